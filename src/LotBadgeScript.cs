/*
 * Shows one lot badge for a product, with its image and name chosen by sibling position and its
 * level out of 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class LotBadgeScript : MonoBehaviour
{
    public Image ProductImage;
    public Image Background;
    public GameObject Badge;
    public Text LevelText;
    public Sprite CompletedBackground;
    public GameObject DarkMask;

    public void Setup(AreaScript.Products product)
    {
        // The badge's place among its siblings decides which lot of the product it shows.
        int sibIndex = transform.GetSiblingIndex();
        gameObject.name = Products.Product.GetProductName(product, sibIndex);
        ProductImage.material = Products.Product.GetProductMaterial(product, sibIndex);
    }

    public void SetLevel(int level)
    {
        LevelText.text = level + "/100";
        if (level == 100)
        {
            SetBackgroundCompleted();
        }
        // At level 0 the mask darkens the badge. The completed sprite, once set, is never reset
        // here.
        DarkMask.SetActive(level == 0);
    }

    private void SetBackgroundCompleted()
    {
        Background.sprite = CompletedBackground;
    }
}
