using UnityEngine;
using UnityEngine.UI;

public class InstantMultiplierScreen : MonoBehaviour
{
    public Text AmountText;
    public LINK LINK;

    public void CheckMultiplierAmount()
    {
        AmountText.text = IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0) + " left!";
    }

    /// <summary>
    /// The "Use it!" button: one instant multiplier doubles the balance of the wallet in use.
    /// </summary>
    public void UseIt()
    {
        if (IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0) < 1)
            return;

        IAP_Product_Boost.RemoveBoosts(1, IAP_Product_Boost.BoostTypes.Instant0);
        CreditScript.CreditTypes credittype = LINK.CreditScript.CreditTypeUsed;
        LINK.CreditScript.AddMoney(credittype, CreditScript.LoadMoney(credittype));

        CheckMultiplierAmount();
        LINK.UISCREENS.RefreshInstantMultipliers();
    }
}
