/*
 * Rebuilds the area list from its first child. Every other child is destroyed, the template is set
 * up, and one deactivated clone per Products value is added. Each clone takes its product from its
 * sibling index through SetupArea, so clones at index 1 to 7 become Watermelon to Apple.
 */
using UnityEngine;

public class AreaContentScript : MonoBehaviour
{
    void Awake()
    {

    }

    void SetupAreas()
    {
        for (int i = transform.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        transform.GetChild(0).GetComponent<AreaScript>().SetupArea();

        for (int i = 0; i < System.Enum.GetValues(typeof(AreaScript.Products)).Length; i++)
        {
            GameObject newarea = Instantiate(transform.GetChild(0).gameObject, transform);

            newarea.GetComponent<AreaScript>().SetupArea();
            newarea.SetActive(false);
        }

    }
}
