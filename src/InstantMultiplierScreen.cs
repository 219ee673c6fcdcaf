using UnityEngine;
using UnityEngine.UI;

public class InstantMultiplierScreen : MonoBehaviour
{
    public Text AmountText;

    public void CheckMultiplierAmount()
    {
        AmountText.text = IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0) + " left!";
    }
}
