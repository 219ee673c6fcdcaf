/*
 * Builds the boost shop. It keeps the first child as a template, deletes the others and makes
 * twelve options, cloning the template for indexes 1 to 11. Each option is filled from an
 * IAP_Product_Boost for its index.
 */
using UnityEngine;

public class IAP_Boosts : MonoBehaviour
{
    public InAppPurchaseScript InAppPurchaseScript;
    public BoostScript BoostScript;

    void Start()
    {

    }

    public void SetupIAPs()
    {
        InAppPurchaseScript = FindObjectOfType<InAppPurchaseScript>();
        for (int i = transform.childCount - 1; i > 0; --i)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        int boostamount = 12;

        for (int index = 0; index < boostamount; index++)
        {
            if (index != 0)
            {
                // Clones are appended, so the child index matches the loop index that
                // GetChild(index) below relies on.
                GameObject newoption = Instantiate(transform.GetChild(0).gameObject, transform);
                newoption.SetActive(true);
            }

            IAP_Product_Boost product = new IAP_Product_Boost(index);
            // Index 0 fills the template itself; it is not cloned.
            transform.GetChild(index).GetComponent<IAPBoostOption>().SetupOption(index,
                product.GetCosts(), product.GetTitle(), product.GetDescription1(), product.GetDescription2());
        }
    }
}
