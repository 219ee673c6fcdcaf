/*
 * Adds a UI Outline if one is missing, then sets its color and offset. The color is NewColor when
 * OverrideColor is set. Otherwise it comes from the Text, else the Image, falling back to
 * NewColor.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class OutlineScript : MonoBehaviour
{

    public bool OverrideColor;

    public float OutlineSize = 0.5f;

    public Color NewColor = Color.black;

    public void Setup()
    {
        if(!GetComponent<Outline>())
        {
            gameObject.AddComponent<Outline>();
        }

        Color color = NewColor;
        if (!OverrideColor)
        {
            if (GetComponent<Text>())
            {
                color = GetComponent<Text>().color;
            }
            else if (GetComponent<Image>())
            {
                color = GetComponent<Image>().color;
            }
        }

        GetComponent<Outline>().effectColor = color;
        // Both axes use OutlineSize, so 0.5 gives an effect distance of (0.5, 0.5).
        GetComponent<Outline>().effectDistance = new Vector2(OutlineSize, OutlineSize);
    }
}
