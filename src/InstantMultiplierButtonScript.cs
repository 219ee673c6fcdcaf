/*
 * Shows the instant multiplier count by copying the inventory's Instant0 boost amount into a text
 * when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstantMultiplierButtonScript : MonoBehaviour
{
    public Text AmountText;

    void Start()
    {
        // The text is filled once here and only changes when SetAmount is called again.
        SetAmount();
    }

    public void SetAmount()
    {
        // Shows the Instant0 count from the inventory.
        AmountText.text = IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0).ToString();
    }
}
