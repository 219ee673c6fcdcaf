/*
 * Shows a purchase popup: OpenScreen activates it and hands the chosen package to
 * ShopOfferScript.Setup, and CloseScreen hides it.
 */
using UnityEngine;

public class BuyPackageScreen : MonoBehaviour
{
    public ShopOfferScript ShopOfferScript;

    public void OpenScreen(IAP_Packages.Packages package)
    {
        gameObject.SetActive(true);
        ShopOfferScript.Setup(package);
    }

    public void CloseScreen()
    {
        gameObject.SetActive(false);
    }
}
