/*
 * Writes a given int, as plain decimal digits, into its AmountText label.
 */
using UnityEngine;
using UnityEngine.UI;

public class JetsButtonScript : MonoBehaviour
{
    public Text AmountText;

    public void SetAmount(int amount)
    {
        AmountText.text = amount.ToString();
    }
}
