/*
 * Writes balances into the money, Unicash and special-money Text fields. Money and Unicash each
 * have one overload that loads the stored balance and formats it with GetMoneyText, and one that
 * takes text the caller already formatted.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyUIScript : MonoBehaviour
{

    public Text MoneyText, UnicashText, SpecialMoneyText;

    CreditScript CreditScript;

    EventManager EventManager;
    bool InsideEvent;

    private void Awake()
    {
        // Found once by scene search at wake. FindObjectOfType returns null if no active object of
        // that type exists.
        CreditScript = FindObjectOfType<CreditScript>();
        EventManager = FindObjectOfType<EventManager>();
    }

    public void SetMoney()
    {
        MoneyText.text = CreditScript.GetMoneyText(CreditScript.LoadMoney(CreditScript.CreditTypes.Money));
    }

    public void SetMoney(string text)
    {
        MoneyText.text = text;
    }
    
    public void SetSpecialMoney()
    {
    }

    public void SetSpecialMoney(string text)
    {
        SpecialMoneyText.text = text;
    }

    public void SetUnicash()
    {
        UnicashText.text = CreditScript.GetMoneyText(CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash));
    }
    public void SetUnicash(string text)
    {
        UnicashText.text = text;
    }
}
