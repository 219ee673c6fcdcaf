/*
 * Gives a factory the product whose enum index equals its sibling position, names the object after
 * that product and builds its product list. On enable, it sizes the parent content to the height
 * that list recorded.
 */
using UnityEngine;

public class FactoryScript : MonoBehaviour
{
    public AreaScript.Products Product;

    public void SetupFactory()
    {
        // Sibling order defines the product, so the child at index 0 maps to the first Products
        // value.
        Product = (AreaScript.Products)transform.GetSiblingIndex();
        gameObject.name = Product.ToString();

        transform.Find("Products").GetComponent<FactoryProducts>().SetupProducts(Product);
    }

    void OnEnable()
    {
        RectTransform contentrect = transform.parent.GetComponent<RectTransform>();
        contentrect.sizeDelta = new Vector2(contentrect.sizeDelta.x, transform.Find("Products").GetComponent<FactoryProducts>().ContentScreenSize);
    }

    public enum ExtraFactories
    {
        Juice
    }
}
