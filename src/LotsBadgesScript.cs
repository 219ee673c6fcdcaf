/*
 * Builds ten lot badges for one product from a single template child, then fills in their levels
 * from saved ES2 data. The saved keys are built from the object's name, which Setup sets to the
 * product name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LotsBadgesScript : MonoBehaviour
{
    public AreaScript.Products Product;

    public void Setup(AreaScript.Products product)
    {
        Product = product;
        // The loop stops before index 0, so the first child survives as the template.
        // DestroyImmediate updates childCount at once, so the clones below land at indices 1–9.
        for (int x = transform.childCount - 1; x > 0; x--)
        {
            DestroyImmediate(transform.GetChild(x).gameObject);
        }
        transform.GetChild(0).GetComponent<LotBadgeScript>().Setup(Product);
        for (int x = 1; x < 10; x++)
        {
            Instantiate(transform.GetChild(0).gameObject, transform);
            transform.GetChild(x).GetComponent<LotBadgeScript>().Setup(Product);
        }
        gameObject.name = Product.ToString();
    }

    private void OnEnable()
    {
        FetchStats(0);
    }

    public void FetchStats(float waitseconds)
    {
        StartCoroutine(Fetching(waitseconds));
    }

    IEnumerator Fetching(float waitseconds)
    {
        yield return new WaitForSeconds(waitseconds);
        for (int x = 0; x < 10; x++)
        {
            // Badge x reads lot x+2. For example, with x=0 the key is "<name>lot2Level".
            string productlotname = name + "lot" + (x + 2);
            int level = 0;
            if (ES2.Exists(productlotname + "Level"))
                level = ES2.Load<int>(productlotname + "Level") + 1;
            transform.GetChild(x).GetComponent<LotBadgeScript>().SetLevel(level);
        }
    }
}
