/*
 * Sells one Neon0 boost for Unicash and shows how many are held. Buy checks the stored balance,
 * removes the price, adds one boost and refreshes this screen and the Neons button count. When the
 * balance is short, it opens the out-of-Unicash screen instead. SetInventory also runs on every
 * enable.
 */
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;

public class NeonBoostStoreScreen : MonoBehaviour
{

    public LINK LINK;

    public Transform Inventory;

    public Text AmountText;

    public BoostSlot BoostSlot;

    public IAPBoostOption IAPBoostOption;

    /// <summary>
    /// Price in whole Unicash; the stored balance is 100 times that.
    /// </summary>
    int CostAmount = 40;

    string savestring = "NeonBoostInventoryAmount";

    public void Buy()
    {
        BigInteger unicash = CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash);
        // Example: with CostAmount 40, the stored balance must be at least 4000.
        if (unicash >= CostAmount * 100)
        {
            LINK.CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, CostAmount * 100);
            IAP_Product_Boost.AddAreaBoosts(1, IAP_Product_Boost.BoostTypes.Neon0);
            SetInventory();
            LINK.NeonsButtonScript.SetAmount();
        }
        else
        {
            LINK.UISCREENS.OpenOutOfUnicashScreen();
        }
    }

    public void OpenScreen()
    {
        gameObject.SetActive(true);
    }

    public void CloseScreen()
    {
        gameObject.SetActive(false);
    }

    public int GetInventoryAmount()
    {
        return IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0);
    }

    private void OnEnable()
    {
        SetInventory();
    }

    public void SetInventory()
    {
        int amount = GetInventoryAmount();
        AmountText.text = amount.ToString() + " left!";

        // Use is allowed only when boosts remain, boostindex equals 999 and SecondsLeft is zero.
        bool canuse = amount > 0 && BoostSlot.boostindex == 999 && BoostSlot.SecondsLeft == 0;
        IAPBoostOption.SetUseButton(canuse);
    }
}
