/*
 * Builds a vertical chart of number names from the CreditScript.NumberDictionary enum. SetNames
 * clones the first child of Names for each chosen name, sizes the money bar to the number of enum
 * values, then spaces all names up the Names rect, alternating left and right. Positioning comes
 * last because it needs the clones to exist.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyScreen : MonoBehaviour
{

    public Transform Names;

    public Slider MoneyBar;

    public float BarSizePerName = 10;

    void SetNames()
    {
        // Clears earlier clones, keeping child 0 as the template.
        for (int i = Names.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(Names.GetChild(i).gameObject);
        }

        // Skips the first two enum values and the last one. With ten values that is indices 2 to
        // 8, which makes seven clones.
        for (int i = 2; i < System.Enum.GetValues(typeof(CreditScript.NumberDictionary)).Length - 1; i++)
        {
            GameObject NameObject = Instantiate(Names.GetChild(0).gameObject, Names);
            RectTransform NameTransform = NameObject.GetComponent<RectTransform>();
            // Even-indexed names are anchored to the right edge with left pivots and left-aligned
            // text offset by 60 units. Odd ones keep the template's layout.
            if (i % 2 == 0)
            {
                NameTransform.anchorMin = new Vector2(1, 0.5f);
                NameTransform.anchorMax = new Vector2(1, 0.5f);

                NameTransform.pivot = new Vector2(0, 0.5f);

                RectTransform NameRect = NameObject.transform.GetChild(0).GetComponent<RectTransform>();

                NameRect.pivot = new Vector2(0, 0.5f);

                NameRect.localPosition = new Vector3(60, NameRect.localPosition.y, NameRect.localPosition.z);
                NameRect.GetComponent<Text>().alignment = TextAnchor.MiddleLeft;
            }
            NameObject.transform.GetChild(0).GetComponent<Text>().text = ((CreditScript.NumberDictionary)i).ToString();
            NameObject.SetActive(true);
        }

        SetMoneyBar();

        SetNamesPosition();
    }

    void SetMoneyBar()
    {
        // Bar height is BarSizePerName per enum value, e.g. 10 × 12 = 120 for twelve values. Its
        // parent is made 2000 units taller than the bar.
        MoneyBar.GetComponent<RectTransform>().sizeDelta = new Vector2(MoneyBar.GetComponent<RectTransform>().sizeDelta.x, BarSizePerName * (System.Enum.GetValues(typeof(CreditScript.NumberDictionary)).Length));

        MoneyBar.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(MoneyBar.transform.parent.GetComponent<RectTransform>().sizeDelta.x, MoneyBar.GetComponent<RectTransform>().sizeDelta.y + 2000);
    }

    void SetNamesPosition()
    {
        RectTransform NamesRect = Names.GetComponent<RectTransform>();

        float height = NamesRect.rect.height;

        // Even spacing: child i sits at height YSpace × (i + 1), on the left edge for even i and
        // the right edge for odd i. The template child 0 is placed too.
        float YSpace = height / Names.childCount;

        for (int i = 0; i < Names.childCount; i++)
        {
            if (i % 2 == 0)
            {
                Names.GetChild(i).localPosition = new Vector3(-(NamesRect.rect.width / 2), YSpace * (i + 1), Names.GetChild(0).localPosition.z);
            }
            else
            {
                Names.GetChild(i).localPosition = new Vector3(NamesRect.rect.width / 2, YSpace * (i + 1), Names.GetChild(0).localPosition.z);
            }
        }
    }
}
