/*
 * Drives the "buy next lot" entry placed below an area's lots. On enable it positions itself under
 * the existing rows and computes two prices, one in the area's currency and one in Unicash. Both
 * prices are cached in fields by SetBuyCost, so the buy buttons charge whatever was last computed.
 * A purchase checks the balance, deducts, and asks the grandparent AreaScript to add a lot;
 * otherwise it opens an out-of-funds screen.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using ScottGarland;

public class BuyLotScript : MonoBehaviour
{
    BigInteger BuyCost;
    BigInteger BuyCostUnicash;
    public CreditScript CreditScript;
    public AreaScript AreaScript;
    public Image MoneyIcon;
    public TextMeshProUGUI UnicashAmountText;
    public LINK LINK;

    private void OnEnable()
    {
        SetBuyingLot();
    }
    /// <summary>
    /// Hides the entry once the maximum is reached; otherwise lays it out and reprices it.
    /// </summary>
    public void SetBuyingLot(bool maxreached)
    {
        if (maxreached)
        {
            gameObject.SetActive(false);
        }
        else
        {
            SetBuyingLot();
        }
    }

    public void SetBuyingLot()
    {
        // Two children are left out of the row count, e.g. 5 children place this entry 3 rows
        // down.
        int amount = transform.parent.childCount - 2;

        // Each row is the first child's rect height plus LotExtraHeight; the offset is negated so
        // rows stack downward.
        transform.localPosition = -new Vector3(0, (transform.parent.GetChild(0).GetComponent<RectTransform>().rect.height + AreaScript.LotExtraHeight) * amount, 1);

        SetBuyCost();
        SetGroundQuality();
    }

    public void SetBuyCost()
    {
        BuyCost = GetLotCost();
        Transform cost = transform.Find("BuyButtonCash").Find("Cost");
        cost.Find("amount").GetComponent<TextMeshProUGUI>().text = CreditScript.GetMoneyText(BuyCost);

        MoneyIcon.sprite = CreditScript.GetMoneySprite(AreaScript.Product);

        BuyCostUnicash = GetLotCostUnicash();
        UnicashAmountText.text = BuyCostUnicash.ToString();
    }
    BigInteger GetLotCost()
    {
        BigInteger cost = LINK.ValueScript.GetProductValue(AreaScript.Product);

        cost = cost * 4;

        int currentlots = AreaScript.GetAmountOfLots();

        int multiplier = currentlots * currentlots * currentlots;

        // Multiplying before the final division keeps truncation to one step, e.g. value 10, 2
        // lots, base cost 5: cost 40, multiplier 8, 8 * (4000 * 5) / 1000 = 160.
        BigInteger newcost = multiplier * ((cost * 100) * LotScreenScript.GetBaseCosts(AreaScript.Product)) / 1000;

        return newcost;
    }
    BigInteger GetLotCostUnicash()
    {
        int currentlots = AreaScript.GetAmountOfLots();

        BigInteger amount = 0;
        // Sums 5 per lot index, e.g. 3 lots give 5 + 10 + 15 = 30.
        for (int i = 1; i < currentlots + 1; i++)
        {
            amount += 5 * i;
        }
        return amount;
    }
    void SetGroundQuality()
    {

    }
    public void BuyLot()
    {
        if (CreditScript.LoadMoney(CreditScript.CreditTypeUsed) >= BuyCost)
        { 
            CreditScript.RemoveMoney(CreditScript.CreditTypeUsed,BuyCost);
            transform.parent.parent.GetComponent<AreaScript>().AddLot();
        }
        else
        {
            LINK.UISCREENS.OpenOutOfCashScreen();
        }
    }
    public void BuyLotWithUnicash()
    {
        // The shown Unicash price is scaled by 100 for the check and the deduction, so a shown 30
        // needs a stored balance of 3000.
        if (CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash) >= BuyCostUnicash * 100)
        {
            CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, BuyCostUnicash * 100);
            transform.parent.parent.GetComponent<AreaScript>().AddLot();
        }
        else
        {
            LINK.UISCREENS.OpenOutOfUnicashScreen();
        }
    }
}
