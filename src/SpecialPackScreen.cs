using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the detail screen for one special package: the localized title and description, its
/// sprite, and its theme color on the title, background and close button. A saved flag under the
/// package name marks it bought and replaces the price with a bought label. Otherwise the store's
/// localized price is shown once the store controller exists, and buying is passed to the purchase
/// script.
/// </summary>
public class SpecialPackScreen : MonoBehaviour
{
    public SpecialPack.SpecialPackages SpecialPackage;
    public LINK LINK;
    public Text TitleText, DescriptionText,PriceText, BoughtText;
    public Image MainImage, BackgroundImage, CloseButtonImage;

    public void Setup(SpecialPack.SpecialPackages package)
    {
        SpecialPackage = package;
        Setup();
    }

    public void Setup()
    {
        gameObject.SetActive(true);
        // Index 0 of the returned texts is the title and index 1 the description.
        string[] texts = LINK.LanguageScript.GetSpecialPackText(SpecialPackage);
        TitleText.text = texts[0];
        TitleText.color = SpecialPack.GetPackageColor(SpecialPackage);
        TitleText.GetComponent<OutlineScript>().Setup();
        DescriptionText.text = texts[1];
        MainImage.sprite = FromResources.GetSpecialPackageSprite(SpecialPackage);
        MainImage.SetNativeSize();
        BackgroundImage.color = SpecialPack.GetPackageColor(SpecialPackage);
        CloseButtonImage.color = SpecialPack.GetPackageColor(SpecialPackage);

        bool setPrice = false;
        if (ES2.Exists(SpecialPackage.ToString()) && ES2.Load<bool>(SpecialPackage.ToString()))
        {
            BoughtText.text = LINK.LanguageScript.GetBoughtPackageText();
            BoughtText.gameObject.SetActive(true);
        }
        else
        {
            BoughtText.gameObject.SetActive(false);
            // Outside play mode the price panel is shown without looking up a price; in play mode
            // it needs an initialized store controller.
            if (InAppPurchaseScript.m_StoreController != null || !Application.isPlaying)
            {
                if (Application.isPlaying)
                    PriceText.text = InAppPurchaseScript.m_StoreController.products.WithID("ifi_package_" + SpecialPackage.ToString().ToLower()).metadata.localizedPriceString;
                setPrice = true;
            }
        }       
        // The price panel hides when the package is bought or the store is not ready.
        PriceText.transform.parent.parent.gameObject.SetActive(setPrice);
       
    }

    public void BuyPackage()
    {
        LINK.InAppPurchaseScript.BuySpecialPackage(SpecialPackage);
    }

    public void OpenScreen_VideoGeek()
    {
        Setup(SpecialPack.SpecialPackages.VideoGeekSpecial);
    }
    public void OpenScreen_Halloween()
    {
        Setup(SpecialPack.SpecialPackages.Halloween2018);
    }
}
