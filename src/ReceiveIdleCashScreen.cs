/*
 * Two-step dialog for collecting idle cash for one product. SetupScreen must run first. It stores
 * the product, looks up the credit type and colours, fills the first screen with the owed amount
 * and shows it. WatchedAd switches to the second screen, showing double that amount, and sets a
 * flag. ReceiveCash pays the single or doubled amount, resets the owed idle cash, clears the flag
 * and closes all screens.
 */
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class ReceiveIdleCashScreen : MonoBehaviour
{
    public CreditScript CreditScript;
    public AdvertisementScript AdvertisementScript;
    public IdleCashScript IdleCashScript;
    public UISCREENS UISCREENS;
    public GameObject Screen1, Screen2;

    public Image MoneyIcon1;
    public Text MoneyText1;
    public Image MoneyIcon2;
    public Text MoneyText2;
    bool Doubled;

    AreaScript.Products Product;
    CreditScript.CreditTypes CreditType;
    Color[] CreditColors;

    public void WatchedAd()
    {
        Doubled = true;
        // Recomputes the amount from IdleCashScript rather than keeping a stored value.
        MoneyText2.text = CreditScript.GetMoneyText(IdleCashScript.GetOwedIdleCash(Product) * 2);
        // Index 0 is the text colour and index 1 the outline, so the array needs two entries.
        MoneyText2.color = CreditColors[0];
        MoneyText2.GetComponent<Outline>().effectColor = CreditColors[1];
        MoneyIcon2.sprite = CreditScript.GetMoneySprite(CreditType);
        Screen1.SetActive(false);
        Screen2.SetActive(true);
    }

    public void ReceiveCash()
    {
        if(Doubled)
        {
            CreditScript.AddMoney(Product, IdleCashScript.GetOwedIdleCash(Product) * 2);
        }
        else
        {
            CreditScript.AddMoney(Product, IdleCashScript.GetOwedIdleCash(Product));
        }

        // Runs after AddMoney, so the payment uses the owed amount from before the reset.
        IdleCashScript.ResetIdleCash(Product);
        CreditScript.PopCash();
        // Cleared so the next session starts undoubled.
        Doubled = false;
        UISCREENS.CloseAllScreens();
    }

    /// <summary>
    /// The shown amount comes from GetOwedIdleCash; earned is not read.
    /// </summary>
    public void SetupScreen(BigInteger earned, AreaScript.Products product)
    {
        Product = product;

        CreditType = CreditScript.GetCreditType(Product);
        CreditColors = CreditScript.GetMoneyColors(CreditType);

        MoneyText1.text = CreditScript.GetMoneyText(IdleCashScript.GetOwedIdleCash(Product));
        MoneyText1.color = CreditColors[0];
        MoneyText1.GetComponent<Outline>().effectColor = CreditColors[1];
        MoneyIcon1.sprite = CreditScript.GetMoneySprite(CreditType);

        Screen2.SetActive(false);
        Screen1.SetActive(true);

    }
}
