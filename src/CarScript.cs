/*
 * Deactivates the GameObject it is attached to through a public Deactivate method.
 */
using UnityEngine;

public class CarScript : MonoBehaviour
{
    public void Deactivate()
    {
        gameObject.SetActive(false);
    }
}
