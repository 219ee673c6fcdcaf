/*
 * Shows one Unicash pack and starts its purchase, listing each currency amount, the price and one
 * head image. The pack index is counted from the last sibling, so the bottom entry is pack 0, and
 * it forms the store product ID "ifi_unicash_" + index. The store's localized price replaces the
 * fallback dollar price whenever the store controller exists, and OnEnable refreshes that price
 * each time the entry is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPUnicashOption : MonoBehaviour
{
    public Text UnicashAmountText;
    public Text MoneyAmountText;
    public Text TedcoinAmountText;
    public Text TedtokenAmountText;

    public Text PriceText;
    public LINK LINK;

    public void SetupOption(int index, int AmountOfUnicash, int AmountOfMoney, long AmountOfTedcoin, int AmountOfTedtoken, float price, string title, bool bestvalue, bool mostpopular)
    {
        UnicashAmountText.text = CreditScript.GetMoneyText(AmountOfUnicash, true) + "\nUnicash";
        TedcoinAmountText.text = CreditScript.GetMoneyText(AmountOfTedcoin, true) + "\nTedcoin";
        TedtokenAmountText.text = CreditScript.GetMoneyText(AmountOfTedtoken, true) + "\nTedtoken";
        // The Tedcoin and Tedtoken rows are hidden when their amount is zero.
        TedcoinAmountText.transform.parent.gameObject.SetActive(AmountOfTedcoin != 0);
        TedtokenAmountText.transform.parent.gameObject.SetActive(AmountOfTedtoken != 0);

        if (InAppPurchaseScript.m_StoreController != null)
            PriceText.text = InAppPurchaseScript.m_StoreController.products.WithID("ifi_unicash_" + index.ToString()).metadata.localizedPriceString;
        else
            PriceText.text = "$" + price; 

        Transform heads = transform.Find("Heads");
        for (int i = 0; i < heads.childCount; i++)
            heads.GetChild(i).gameObject.SetActive(false);

        // Only one head is shown, picked by reversed sibling index: sibling 0 shows head 5 and
        // sibling 5 shows head 0.
        heads.GetChild(5 - transform.GetSiblingIndex()).gameObject.SetActive(true);
    }

    public void BuyOption()
    {
        // With 6 entries, sibling 0 is pack 5 and sibling 5 is pack 0.
        int index = transform.parent.childCount - transform.GetSiblingIndex() - 1;
        LINK.InAppPurchaseScript.BuyUnicash(index);
    }

    void OnEnable()
    {

        int index = transform.parent.childCount - transform.GetSiblingIndex() - 1;

        if (InAppPurchaseScript.m_StoreController != null)
            PriceText.text = InAppPurchaseScript.m_StoreController.products.WithID("ifi_unicash_" + index.ToString()).metadata.localizedPriceString;


    }
}
