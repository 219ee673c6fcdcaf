/*
 * Fills a lot's ground detail with the sprite of the lot's product. On enable, every fruit holder
 * gets the product sprite; without a Fruitholders child, every child named harvest gets it
 * instead. SetFruitHolders copies the local transforms of the first holder and its sprite onto all
 * other holders so they match.
 */
using UnityEngine;

public class GroundDetailScript : MonoBehaviour
{
    float MaxMoveAmount = 25f;

    void OnEnable()
    {
        // Starts from the parent, so a LotScript on this object itself is skipped.
        LotScript lotscript = transform.parent.GetComponentInParent<LotScript>();
        AreaScript.Products product = lotscript.AreaScript.Product;
        // The product index is the lot's sibling index minus 2. For example, sibling 4 gives index
        // 2, and sibling 2 gives index 0.
        int productindex = lotscript.transform.GetSiblingIndex() - 2;

        // Find returns null when the child is absent, and Unity's implicit bool check treats that
        // as false.
        if (transform.Find("Fruitholders"))
        {
            Transform FruitsHolders = transform.Find("Fruitholders");
            for (int i = 0; i < FruitsHolders.childCount; i++)
            {
                FruitsHolders.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().sprite = Products.Product.GetProductSprite(product, productindex);
            }
        }

        else
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                if (transform.GetChild(i).name == "harvest")
                    transform.GetChild(i).GetChild(0).GetComponent<SpriteRenderer>().sprite = Products.Product.GetProductSprite(product, productindex);
            }
        }
    }

    public void SetFruitHolders()
    {
        if (transform.Find("Fruitholders"))
        {
            Transform FruitsHolders = transform.Find("Fruitholders");

            Transform OriginalSpriteHolder = FruitsHolders.GetChild(0).GetChild(0);
            Transform OriginalSprite = FruitsHolders.GetChild(0).GetChild(0).GetChild(0);

            // Starts at 1 because holder 0 is the source that every other holder is copied from.
            for (int i = 1; i < FruitsHolders.childCount; i++)
            {
                Transform Holder = FruitsHolders.GetChild(i).GetChild(0);
                Transform Sprite = FruitsHolders.GetChild(i).GetChild(0).GetChild(0);

                Holder.localPosition = OriginalSpriteHolder.localPosition;
                Holder.localRotation = OriginalSpriteHolder.localRotation;
                Holder.localScale = OriginalSpriteHolder.localScale;

                Sprite.localPosition = OriginalSprite.localPosition;
                Sprite.localRotation = OriginalSprite.localRotation;
                Sprite.localScale = OriginalSprite.localScale;
            }
        }
    }
}
