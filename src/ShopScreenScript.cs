/*
 * Switches a shop panel between two tabs, a currency store and a boosts screen, and tints each tab
 * button with the activated or disabled color. Turning either tab on first turns both off and
 * resets the shared container to its origin, then shows the chosen one. The boosts tab also
 * rebuilds its offer list from the purchase script before it appears, and each enable opens the
 * currency tab.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopScreenScript : MonoBehaviour
{
    public Color DisabledColor, ActivatedColor;
    public GameObject UnicashStore, BoostScreen;
    public GameObject UnicashButton, BoostButton;
    public ShopSpecialOffers ShopSpecialOffers;
    public InAppPurchaseScript InAppPurchaseScript;

    public System.Collections.Generic.List<IAP_Packages> SpecialOffers;

    void OnEnable()
    {
        UnicashView(true);
    }

    void DisableAllViews()
    {
        UnicashView(false);
        BoostsView(false);
        // Resets the store's parent to its local origin, so every tab switch starts from the same
        // position; the calls above pass false, so they never loop back here.
        UnicashStore.transform.parent.localPosition = Vector3.zero;
    }

    public void UnicashView(bool enabled)
    {
        if (enabled)
            DisableAllViews();
        UnicashStore.SetActive(enabled);
        UnicashButton.GetComponent<Image>().color = GetColor(enabled);
    }

    public void BoostsView(bool enabled)
    {
        if (enabled)
        {
            SetSpecialOffers();
            DisableAllViews();
        }
        BoostScreen.SetActive(enabled);
        BoostButton.GetComponent<Image>().color = GetColor(enabled);
    }

    Color GetColor(bool set)
    {
        if (set)
            return ActivatedColor;
        return DisabledColor;
    }

    void GetSpecialOffers()
    {
        SpecialOffers = InAppPurchaseScript.GetAvailablePackages();
    }

    void SetSpecialOffers()
    {
        GetSpecialOffers();
        ShopSpecialOffers.Setup(SpecialOffers);
    }

}
