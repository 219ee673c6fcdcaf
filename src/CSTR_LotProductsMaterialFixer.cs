/*
 * Rescales the main texture of each lot product material so that its sprite fits a common
 * 256-pixel reference. FixMaterials walks the product ids of six product lines and fetches each
 * material and sprite through Products.Product. It passes each pair to SetMaterial, which writes
 * the texture scale and a centring offset onto the material.
 */
using UnityEngine;

public class CSTR_LotProductsMaterialFixer : MonoBehaviour
{
    /// <summary>
    /// Instance entry point that only forwards to the static FixMaterials.
    /// </summary>
    public void FixMaterial()
    {
        FixMaterials();
    }

    public static void FixMaterials()
    {
        // Each loop covers ids 0 up to the member count of that line's product enum minus one, so
        // each enum member gets one material fixed.
        for (int productid = 0; productid < System.Enum.GetValues(typeof(Products.Product.WatermelonProducts)).Length; productid++)
        {
            SetMaterial(Products.Product.GetProductMaterial(AreaScript.Products.Watermelon, productid), Products.Product.GetProductSprite(AreaScript.Products.Watermelon, productid));
        }

        for (int productid = 0; productid < System.Enum.GetValues(typeof(Products.Product.HotdogProducts)).Length; productid++)
        {
            SetMaterial(Products.Product.GetProductMaterial(AreaScript.Products.Hotdog, productid), Products.Product.GetProductSprite(AreaScript.Products.Hotdog, productid));
        }

        for (int productid = 0; productid < System.Enum.GetValues(typeof(Products.Product.CoconutProducts)).Length; productid++)
        {
            SetMaterial(Products.Product.GetProductMaterial(AreaScript.Products.Coconut, productid), Products.Product.GetProductSprite(AreaScript.Products.Coconut, productid));
        }

        for (int productid = 0; productid < System.Enum.GetValues(typeof(Products.Product.PineappleProducts)).Length; productid++)
        {
            SetMaterial(Products.Product.GetProductMaterial(AreaScript.Products.Pineapple, productid), Products.Product.GetProductSprite(AreaScript.Products.Pineapple, productid));
        }

        for (int productid = 0; productid < System.Enum.GetValues(typeof(Products.Product.PizzaProducts)).Length; productid++)
        {
            SetMaterial(Products.Product.GetProductMaterial(AreaScript.Products.Pizza, productid), Products.Product.GetProductSprite(AreaScript.Products.Pizza, productid));
        }

        for (int productid = 0; productid < System.Enum.GetValues(typeof(Products.Product.AppleProducts)).Length; productid++)
        {
            SetMaterial(Products.Product.GetProductMaterial(AreaScript.Products.Apple, productid), Products.Product.GetProductSprite(AreaScript.Products.Apple, productid));
        }
    }

    public static void SetMaterial(Material material, Sprite sprite)
    {
        // Reference pixel size that the texture scale is measured against.
        float oldsize = 256;

        // A missing material or sprite is logged and skipped, and the loop in FixMaterials carries
        // on with the next id.
        if(material == null || sprite == null)
        {
            Debug.LogError("Material: " + material + "  Sprite: " + sprite);
            return;
        }

        Vector2 newsize = sprite.rect.size;
        // Scale is 256 over the sprite's pixel size: a 128x128 sprite gives scale 2 and the
        // texture shows at half size, while a 512 sprite gives 0.5, a zoom.
        material.mainTextureScale = new Vector2(oldsize / newsize.x, oldsize / newsize.y);
        // The offset is -(scale-1)/2, which keeps the scaled texture centred: scale 2 gives -0.5,
        // mapping UVs 0..1 to -0.5..1.5, and scale 0.5 gives 0.25, mapping them to 0.25..0.75.
        material.mainTextureOffset = new Vector2(-((material.mainTextureScale.x - 1) / 2), -((material.mainTextureScale.y - 1) / 2));
    }
}
