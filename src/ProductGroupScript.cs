/*
 * On Awake, reads the product of the AreaScript two levels up. It then fills itself with copies of
 * its first child showing that product's sprite: 5 copies for Watermelon, 10 for Coconut and 1 for
 * any other product.
 */
using UnityEngine;
using Products;

public class ProductGroupScript : MonoBehaviour
{
    AreaScript.Products product;

    void Awake()
    {
        var amount = 1;

        product = transform.parent.parent.GetComponent<AreaScript>().Product;

        switch (product)
        {
            case AreaScript.Products.Watermelon: amount = 5; break;
            case AreaScript.Products.Coconut: amount = 10; break;
        }

        SetupGroups(amount);
    }

    void SetupGroups(int amount)
    {
        // Keeps child 0 as the template and destroys any earlier copies.
        for (int i = transform.childCount -1; i > 0; i--) DestroyImmediate(transform.GetChild(i).gameObject);

        // Path uses the enum name, for example "sprites/products/Coconut". The sprite is set
        // before cloning so every copy inherits it.
        transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("sprites/products/" + product.ToString());

        // The template stays, so the group ends with amount + 1 children.
        for (int i = 0; i < amount; i++)
        {
            Instantiate(transform.GetChild(0).gameObject, transform);
        }
    }

    void FixedUpdate()
    {

    }
}
