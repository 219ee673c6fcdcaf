using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the offer list by cloning its first child once per package, then resizes itself and its
/// parent to fit the rows; buy and open requests are passed on to the purchase script and the
/// screen manager.
/// </summary>
public class ShopSpecialOffers : MonoBehaviour
{
    public InAppPurchaseScript InAppPurchaseScript;
    public UISCREENS UISCREENS;

    public void Setup(List<IAP_Packages> packages)
    {
        // Destroys every child except the template at index 0, working from the end and
        // immediately, so the child indices used below match the rebuilt list.
        for (int i = transform.childCount - 1; i > 0; i--)
            DestroyImmediate(transform.GetChild(i).gameObject);

        // With no packages the template is hidden and no rows follow.
        transform.GetChild(0).gameObject.SetActive(packages.Count != 0);

        for (int i = 0; i < packages.Count; i++)
        {
            if (i != 0)
            {
                GameObject offer = Instantiate(transform.GetChild(0).gameObject, transform);
                offer.SetActive(true);
            }
            transform.GetChild(i).GetComponent<ShopOfferScript>().Setup(packages[i].Package);
        }

        RectTransform own = GetComponent<RectTransform>();
        GridLayoutGroup grid = GetComponent<GridLayoutGroup>();
        // Height is top padding plus one cell per package plus spacing between rows: padding 10,
        // cell 200, spacing 20 and 3 packages give 10 + 600 + 40 = 650.
        own.sizeDelta = new Vector2(own.sizeDelta.x, grid.padding.top + grid.cellSize.y * packages.Count + grid.spacing.y * System.Math.Max(packages.Count - 1, 0));

        RectTransform parent = transform.parent.GetComponent<RectTransform>();
        // The parent is 50 units taller than the list, e.g. 700 for the 650 above.
        parent.sizeDelta = new Vector2(parent.sizeDelta.x, own.sizeDelta.y + 50);
    }

    public void BuyPackage(IAP_Packages.Packages package)
    {
        InAppPurchaseScript.BuyPackage(package);
    }

    public void OpenScreen(IAP_Packages.Packages package)
    {
        UISCREENS.OpenPackageScreen(package);
    }
}
