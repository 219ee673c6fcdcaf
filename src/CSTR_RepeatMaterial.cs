/*
 * Gives a UI Image its own copy of Material showing Texture, tiled by the RectTransform size, with
 * the set offset and tint. Nothing happens until SetMaterial is called, and then only if both
 * Material and Texture are set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CSTR_RepeatMaterial : MonoBehaviour
{
    public Vector2 BasicTileSize = new Vector2(1, 1);
    public Vector2 TextureOffset;
    public Material Material;
    public Texture Texture;
    public Color Color = Color.white;

    Vector3 exSize;
    Vector3 exPos;
    Color exColor;

    public void SetMaterial()
    {
        if (Texture != null && Material != null)
        {
            Image img = this.GetComponent<Image>();

            if (img.material != null)
            {
                img.material = null;
            }
            img.material = Instantiate(Material);
            img.material.SetTexture("_MainTex", Texture);
            Vector2 size = this.GetComponent<RectTransform>().rect.size;
            // Tiling is tile size times rect size over 1000: BasicTileSize (1,1) on a 500x250 rect
            // gives a texture scale of 0.5 by 0.25.
            Vector2 tileSize = new Vector2(BasicTileSize.x * size.x, BasicTileSize.y * size.y) / 1000.0f;
            img.material.mainTextureScale = new Vector2(tileSize.x, tileSize.y);
            img.material.mainTextureOffset = TextureOffset;
            img.material.color = Color;
        }
    }
}
