/*
 * Fills a purchase screen for a package. SetScreen builds the package data, writes the title, info
 * and one row per product by cloning the first row, writes the price, then shows the screen. Buy
 * hands the package id to the purchase script.
 */
using UnityEngine;
using UnityEngine.UI;

public class PackageBuyScreen : MonoBehaviour
{

    public Text PriceAmountText;
    public Transform ProductsContent;

    [HideInInspector]
    public IAP_Packages Package;

    public Text TitleText, InfoText;

    public InAppPurchaseScript InAppPurchaseScript;

    public void SetScreen(IAP_Packages.Packages package)
    {
        Package = new IAP_Packages(package);

        SetProductContent();
        SetPackagePrice();

        gameObject.SetActive(true);
    }

    void SetProductContent()
    {
        TitleText.text = Package.Title2;
        InfoText.text = Package.Info;
        // Keeps row 0 as the template. With no products, that row keeps its earlier content.
        for (int i = ProductsContent.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(ProductsContent.GetChild(i).gameObject);
        }
        for (int i = 0; i < Package.products.Count; i++)
        {
            if (i != 0)
            {
                GameObject newProduct = Instantiate(ProductsContent.GetChild(0).gameObject, ProductsContent);
                newProduct.name = ProductsContent.GetChild(0).gameObject.name;
            }
            // Each row has the amount-and-name text at child 0 and the icon at child 1.
            ProductsContent.GetChild(i).GetChild(0).GetComponent<Text>().text = Package.products[i].AmountString + "" + Package.products[i].BasicString;
            ProductsContent.GetChild(i).GetChild(1).GetComponent<Image>().sprite = Package.products[i].Icon;
        }
    }

    void SetPackagePrice()
    {
        // Shows the whole part of PackagePrice with .99 appended. Both 4.5 and 4.99 display as
        // $4.99.
        PriceAmountText.text = "$" + (int)Package.PackagePrice + ".99";
    }

    public void Buy()
    {
        InAppPurchaseScript.BuyPackage(Package.Package);
    }
}
