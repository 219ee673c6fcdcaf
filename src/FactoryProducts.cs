/*
 * Lays out a factory's product entries by cloning the first child downward. It then records the
 * content height that FactoryScript applies to the scroll area.
 */
using UnityEngine;

public class FactoryProducts : MonoBehaviour
{
    public float ContentScreenSize;
    public float SizeBetween = 2;

    public void SetupProducts(AreaScript.Products product)
    {
        // Keeps only the template at index 0. Products without a case here end with just the
        // template and leave ContentScreenSize unchanged.
        for (int i = transform.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        switch (product)
        {
            case AreaScript.Products.Coconut:
                // Starts at 1 because the template is the first entry. The 11 CoconutProducts
                // values give 10 clones, and clone i sits SizeBetween * i below the template.
                for (int i = 1; i < System.Enum.GetValues(typeof(CoconutProducts)).Length; i++)
                {
                    GameObject newproduct = Instantiate(transform.GetChild(0).gameObject, transform);
                    newproduct.transform.localPosition = transform.GetChild(0).localPosition - new Vector3(0, SizeBetween * i, 0);
                }
                // The height is the distance from the last entry's y to 500. For example, a last
                // entry at y -20 gives 520.
                ContentScreenSize = Mathf.Abs(transform.GetChild(transform.childCount - 1).localPosition.y - 500.0f);
                break;
        }
    }

    public enum CoconutProducts
    {
        Water, Milk, Oil, Bowls, Candybars, Icecream, Cookies, Chips, Pies, Rope, Tableware
    }
}
