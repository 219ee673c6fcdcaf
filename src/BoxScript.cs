/*
 * Sizes a UI Image box for a given count: SetBox gives the Image its own copy of a loaded
 * material, sets the height to 64 units per count and tiles the texture vertically to match.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class BoxScript : MonoBehaviour
{
    void Start()
    {
        
    }

    public void SetBox(int amount)
    {
        // Instantiating the material gives this box a private copy, so changing its texture scale
        // leaves other boxes using the shared asset untouched.
        Material mat = Instantiate(Resources.Load<Material>("sprites/boxmaterial"));
        GetComponent<Image>().material = mat;
        RectTransform rt = GetComponent<RectTransform>();
        rt.sizeDelta = new Vector2(128, 64 * amount);

        // Tiling is half the count, e.g. amount 4 gives a 128x256 rect with the texture repeated
        // twice vertically.
        GetComponent<Image>().material.mainTextureScale = new Vector2(1,amount/2f);
    }

    [HideInInspector]
    public int exAmount = 0;
    public int Amount = 1;
    public int MaxAmount = 1;
}
