/*
 * Builds the Unicash shop list. It keeps the first child as a template, deletes the others and
 * makes six options stacked downward. Each option is filled from an IAP_Product_Unicash for its
 * index.
 */
using UnityEngine;
using ScottGarland;

public class IAP_Unicash : MonoBehaviour
{
    public InAppPurchaseScript InAppPurchaseScript;
    public float SpaceBetweenOptions = 10;

    public void SetupIAPs()
    {
        InAppPurchaseScript = FindObjectOfType<InAppPurchaseScript>();
        for (int i = transform.childCount - 1; i > 0; --i)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        // The template's height sets the spacing step for every clone.
        float optionheight = transform.GetChild(0).GetComponent<RectTransform>().rect.height;

        for (int index = 0; index < 6; index++)
        {
            if (index != 0)
            {
                GameObject newoption = Instantiate(transform.GetChild(0).gameObject, transform);
                newoption.SetActive(true);
                // Each clone sits one option height plus SpaceBetweenOptions below the previous
                // one. With height 100, spacing 10 and the template at y 0, the clones land at
                // -110, -220 and so on.
                newoption.transform.localPosition = new Vector3(0, transform.GetChild(index - 1).localPosition.y - optionheight - SpaceBetweenOptions, 0);
            }

            IAP_Product_Unicash product = new IAP_Product_Unicash(index);

            // The first argument counts down from 5 at index 0 to 0 at index 5, while the product
            // data uses the ascending index.
            transform.GetChild(index).GetComponent<IAPUnicashOption>().SetupOption(5 - index,
                product.GetUnicashAmount(), product.GetMoneyAmount(), product.GetTedcoinAmount(), product.GetTedtokenAmount(), product.GetCosts()
                , product.GetTitle(), product.GetBestOffer(), product.GetMostPopular());
        }
    }
}
