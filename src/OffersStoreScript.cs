/*
 * On every enable, rebuilds the offer list from the available in-app packages by cloning the first
 * child once per package. It then resizes itself and its parent to fit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OffersStoreScript : MonoBehaviour
{

    private void OnEnable()
    {
        CheckOffers();
    }

    void CheckOffers()
    {
        Setup(InAppPurchaseScript.GetAvailablePackages());
    }

    public void Setup(List<IAP_Packages> packages)
    {
        for (int i = transform.childCount - 1; i > 0 ; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        // The template shows only when there is at least one package. With none, the loop is
        // skipped and the height works out to top padding minus one spacing.
        transform.GetChild(0).gameObject.SetActive(packages.Count != 0);
        for (int i = 0; i < packages.Count; i++)
        {
            if(i != 0)
            {
                GameObject newOffer = Instantiate(transform.GetChild(0).gameObject, transform);
                newOffer.SetActive(true);
            }

            transform.GetChild(i).GetComponent<ShopOfferScript>().Setup(packages[i].Package);
        }

        RectTransform rect = GetComponent<RectTransform>();
        GridLayoutGroup grid = GetComponent<GridLayoutGroup>();
        // Height is top padding plus cells plus gaps. For example, padding 20, three cells of 200
        // and spacing 10 give 20 + 600 + 20 = 640.
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, grid.padding.top + grid.cellSize.y * packages.Count + grid.spacing.y * (packages.Count - 1));

        RectTransform parentrect = transform.parent.GetComponent<RectTransform>();
        float contentheight = 0;
        for (int i = 0; i < transform.parent.childCount; i++)
        {
            // Sums each sibling's sizeDelta height plus 50. sizeDelta equals the height only for
            // rects that are not stretched.
            contentheight += transform.parent.GetChild(i).GetComponent<RectTransform>().sizeDelta.y + 50;
        }
        parentrect.sizeDelta = new Vector2(parentrect.sizeDelta.x, contentheight);
    }
}
