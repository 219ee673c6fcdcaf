/*
 * Rebuilds the badge row. It deletes every child but the first and sets that template up as
 * Watermelon, then clones it three times and sets the clones to Coconut, Pineapple and Apple, in
 * that order.
 */
using UnityEngine;
using Products;

public class ProductBadgesScript : MonoBehaviour
{
    public void Setup()
    {
        // Stops at index 1 so child 0 survives as the template. DestroyImmediate shrinks
        // childCount at once, so each clone below lands at index i.
        for (int i = transform.childCount - 1; i > 0; i--) DestroyImmediate(transform.GetChild(i).gameObject);

        transform.GetChild(0).GetComponent<LotsBadgesScript>().Setup(AreaScript.Products.Watermelon);

        var product = AreaScript.Products.Watermelon;
        for (int i = 1; i < 4; i++)
        {
            Instantiate(transform.GetChild(0).gameObject, transform);

            switch (i)
            {
                case 1: product = AreaScript.Products.Coconut; break;
                case 2: product = AreaScript.Products.Pineapple; break;
                case 3: product = AreaScript.Products.Apple; break;
            }
            transform.GetChild(i).GetComponent<LotsBadgesScript>().Setup(product);
        }
    }
}
