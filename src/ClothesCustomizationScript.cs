/*
 * Rebuilds one child per CustomizationScript.Items value except the first, naming each after its
 * value. For example, four values give three children named after values 1 to 3, with child 0 as
 * the template.
 */
using UnityEngine;

public class ClothesCustomizationScript : MonoBehaviour {

    public void Setup()
    {
        for (int i = transform.childCount - 1; i > 0; i--) DestroyImmediate(transform.GetChild(i).gameObject);
        for (int i = System.Enum.GetValues(typeof(CustomizationScript.Items)).Length-1, j = 0; j < i; j++)
        {
            if (j != 0)
            {
                GameObject newitem = Instantiate(transform.GetChild(0).gameObject, transform);
                newitem.SetActive(true);
            }
            transform.GetChild(j).gameObject.name = ((CustomizationScript.Items)(j + 1)).ToString(); //Changes name to match textureset names
        }
    }
}
