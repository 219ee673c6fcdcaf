/*
 * Sells one instant multiplier for a fixed cost, adds it to the Instant0 stock, and refreshes the
 * multiplier screen on the same object and the instant multiplier display. Without enough Unicash
 * it opens the out-of-Unicash screen instead.
 */
using ScottGarland;
using UnityEngine;

public class IMBoostStoreScreen : MonoBehaviour
{
    public LINK LINK;
    public Transform Inventory;

    /// <summary>
    /// Unscaled cost: 40 means 4000 Unicash is checked and removed.
    /// </summary>
    int CostAmount = 40;

    public void Buy()
    {
        BigInteger amountofUnicash = CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash);

        // The balance is compared with the amount removed below, 100 times the cost.
        if (amountofUnicash >= CostAmount * 100)
        {
            LINK.CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, CostAmount * 100);
            IAP_Product_Boost.AddAreaBoosts(1, IAP_Product_Boost.BoostTypes.Instant0);

            SetInventory();
            GetComponent<InstantMultiplierScreen>().CheckMultiplierAmount();
            LINK.UISCREENS.RefreshInstantMultipliers();
        }
        else
            LINK.UISCREENS.OpenOutOfUnicashScreen();
    }

    public void OpenScreen()
    {
        gameObject.SetActive(true);
       
    }

    public void CloseScreen()
    {
        gameObject.SetActive(false);
       
    }


    /// <summary>
    /// Counts the shared Instant0 stock, which boost shop indices 3 to 5 also fill.
    /// </summary>
    public int GetInventoryAmount()
    {
        return IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0);
    }

    private void OnEnable()
    {
    }

    public void SetInventory()
    {
        int amount = GetInventoryAmount();
    }
}
