/*
 * Holds an amount set by ToStock and animates in through ShowUp from x 100. On Collect it passes
 * the amount to TransportScript and hides itself.
 */
using ScottGarland;
using UnityEngine;

public class OrderBoxScript : MonoBehaviour
{

    public Animator Animator;

    public TransportScript TransportScript;

    BigInteger Holding;

    public void Collect()
    {
        TransportScript.AddToBoxes(Holding);
        gameObject.SetActive(false);
    }

    public void ShowUp()
    {
        transform.localPosition = new Vector3(100, 0, 0);
        Animator.SetTrigger("ShowUp");
    }

    public void ToStock(BigInteger amount)
    {
        Holding = amount;
        Animator.SetTrigger("ToStock");
    }
}
