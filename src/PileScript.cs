/*
 * Holds a bag count for a pile. SetPile without arguments passes AmountOfBags, 10 by default, to
 * the int overload.
 */
using UnityEngine;

public class PileScript : MonoBehaviour
{

    [HideInInspector]
    public int exAmountOfBags;

    public int AmountOfBags = 10;

    public void SetPile()
    {
        SetPile(AmountOfBags);
    }

    public void SetPile(int amountofbags)
    {
    }
}
