/*
 * Rebuilds the factory list from its first child. It deletes every other child, sets up that
 * template, then clones it once for each remaining AreaScript.Products value, setting up and
 * hiding each clone.
 */
using UnityEngine;

public class FactoryContentScript : MonoBehaviour
{

    void SetupFactories()
    {
        // Counts down and stops above 0, so the template at index 0 survives.
        for (int i = transform.childCount - 1; i > 0; --i)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        transform.GetChild(0).GetComponent<FactoryScript>().SetupFactory();

        // Clones are appended, so each one's sibling index picks its product in SetupFactory.
        for (int i = 0; i < System.Enum.GetValues(typeof(AreaScript.Products)).Length - 1; ++i)
        {
            GameObject newfactory = Instantiate(transform.GetChild(0).gameObject, transform);
            newfactory.GetComponent<FactoryScript>().SetupFactory();
            newfactory.SetActive(false);
        }
    }
}
