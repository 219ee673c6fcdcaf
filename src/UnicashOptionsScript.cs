/*
 * Rebuilds the six unicash purchase options from the first child used as a template. All other
 * children are destroyed, the template is cloned five times, and slot i is filled from product 5 -
 * i, so slots list products 5 down to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class UnicashOptionsScript : MonoBehaviour
{
  public void Setup()
  {
    // Destroys immediately so that childCount and GetChild indexes are already updated within this
    // same call.
    for (int i = transform.childCount - 1; i > 0; i--)
    {
      DestroyImmediate(transform.GetChild(i).gameObject);
    }
    int amountofoptions = 6;
    for (int i = 0; i < amountofoptions; i++)
    {
      if (i != 0)
      {
        GameObject newoption = Instantiate(transform.GetChild(0).gameObject, transform);
        newoption.SetActive(true);
        newoption.name = transform.GetChild(0).gameObject.name;
      }
      IAP_Product_Unicash product = new IAP_Product_Unicash(5 - i);

      transform.GetChild(i).GetComponent<IAPUnicashOption>().SetupOption(5-i, product.GetUnicashAmount(), product.GetMoneyAmount(), product.GetTedcoinAmount(), product.GetTedtokenAmount(), product.GetCosts(), product.GetTitle(), product.GetBestOffer(), product.GetMostPopular());
    }
  }
}
