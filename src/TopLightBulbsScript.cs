using UnityEngine;

/// <summary>
/// Places one bulb at each child of BulbLocations: the first child of Bulbs is kept as a template,
/// the others are destroyed, and the template is cloned for every further location.
/// </summary>
public class TopLightBulbsScript : MonoBehaviour
{
    public Transform BulbLocations, Bulbs;

    public void Setup()
    {
        for (int i = Bulbs.childCount - 1; i > 0; i--)
            DestroyImmediate(Bulbs.GetChild(i).gameObject);

        // With no locations the template stays where it was.
        for (int i = 0; i < BulbLocations.childCount; i++)
        {
            GameObject bulb = Bulbs.GetChild(0).gameObject;
            if (i != 0)
            {
                bulb = Instantiate(Bulbs.GetChild(0).gameObject, Bulbs);
            }
            bulb.transform.position = BulbLocations.GetChild(i).position;
        }
    }
}
