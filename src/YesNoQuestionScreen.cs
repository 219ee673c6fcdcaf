/*
 * A purchase confirmation dialog. SetupScreen stores the callback and both prices, shows the
 * formatted cash price and the Unicash price divided by 100, and activates the screen. The cash
 * and Unicash handlers each check their own currency, remove the cost, spawn a pop at their
 * button, run the callback and close all screens; if funds fall short, they open the matching
 * out-of-funds screen. SetupScreen must run before any handler so that BuyDelegate is set.
 */
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class YesNoQuestionScreen : MonoBehaviour
{
    public CreditScript CreditScript;
    public delegate void BuyAction();
    public BuyAction BuyDelegate;

    BigInteger CostAmount;
    BigInteger UnicashCostAmount;
    CreditScript.CreditTypes CreditType;

    public Text AmountText;
    public Text UnicashAmountText;
    public Image CostImage;


    public Button YesButton;
    public Button CashBuyButton;
    public Button UnicashBuyButton;

    public LINK LINK;

    void OnEnable()
    {
        GetComponentInParent<UISCREENS>().SetScreenLayer(true);
    }

    public void SetupScreen(BuyAction buydelegate, BigInteger costs, BigInteger unicashcosts)
    {

        BuyDelegate = buydelegate;

        CostAmount = costs;

        UnicashCostAmount = unicashcosts;

        AmountText.text = CreditScript.GetMoneyText(costs);

        // Integer division, so a Unicash cost of 250 displays as 2.
        UnicashAmountText.text = (unicashcosts / 100).ToString();

        this.gameObject.SetActive(true);
    }

    public void Yes()
    {

        // Yes checks CreditType, which SetupScreen does not assign, and runs the callback without
        // removing any credit.
        if (CreditScript.EnoughMoney(CreditType, CostAmount))
        {
            BuyDelegate();
            GetComponentInParent<UISCREENS>().CloseAllScreens();

        }
    }

    public void No()
    {
        GetComponentInParent<UISCREENS>().CloseAllScreens();
    }

    public void BuyWithCash()
    {

        if (CreditScript.EnoughMoney(CreditScript.CreditTypes.Money, CostAmount))
        {
            CreditScript.RemoveMoney(CreditScript.CreditTypes.Money,CostAmount);
            BuyDelegate();
            LINK.CashPopScript.SpawnNew(CreditScript.CreditTypes.Money, CashBuyButton.transform.position);
            GetComponentInParent<UISCREENS>().CloseAllScreens();
        }
        else
        {
            LINK.UISCREENS.OpenOutOfCashScreen();
        }

    }

    public void BuyWithUnicash()
    {

        if (CreditScript.EnoughMoney(CreditScript.CreditTypes.Unicash, UnicashCostAmount))
        {
          
            CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, UnicashCostAmount);

            LINK.CashPopScript.SpawnNew(CreditScript.CreditTypes.Unicash, UnicashBuyButton.transform.position);
            
            BuyDelegate();
            GetComponentInParent<UISCREENS>().CloseAllScreens();
        }
        else
        {
            LINK.UISCREENS.OpenOutOfUnicashScreen();
        }

    }

}
