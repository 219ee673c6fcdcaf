/*
 * Scatters soil sprites over the ground and selects which product's ground detail is shown.
 * SetSoil keeps the first child of Soil as a template, deletes the rest and places AmountOfSoil
 * copies in rows. x advances by a random step and wraps once it passes the ground width, dropping
 * the row by twice SoilMaxDistance. Each y jitters by up to SoilMaxDistance either way.
 */
using System.Collections.Generic;
using UnityEngine;

public class GroundDetailsScript : MonoBehaviour
{
    public int AmountOfSoil = 100;

    public float SoilMinDistance = 10;
    public float SoilMaxDistance = 20;

    void SetGround()
    {
        SetSoil();
    }

    void SetSoil()
    {
        Transform parent = transform.Find("Soil");

        List<Sprite> soilimages = new List<Sprite>();
        for (int i = 0; i < 3; i++)
        {
            // Loads soil1, soil2 and soil3, which are picked at random for each placed sprite.
            soilimages.Add(Resources.Load<Sprite>("sprites/grounddetails/soil/soil" + (i + 1)));
        }

        for (int i = parent.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(parent.GetChild(i).gameObject);
        }

        // The first x is random between 0 and SoilMaxDistance, and the first row sits at
        // -SoilMaxDistance.
        float curX = Random.Range(0, SoilMaxDistance);
        float curY = -SoilMaxDistance;
        for (int i = 0; i < AmountOfSoil; i++)
        {
            GameObject soil;
            if (i == 0)
            {
                // The template itself becomes the first soil, so there are AmountOfSoil sprites in
                // total, not one extra.
                soil = parent.GetChild(0).gameObject;
            }
            else
            {
                soil = Instantiate(parent.GetChild(0).gameObject, parent);
            }

            soil.GetComponent<SpriteRenderer>().sprite = soilimages[Random.Range(0, soilimages.Count)];

            soil.transform.localPosition = new Vector3(curX, curY + Random.Range(-SoilMaxDistance, SoilMaxDistance));
            curX += Random.Range(SoilMinDistance, SoilMaxDistance);

            float groundwidth = GetComponent<RectTransform>().rect.width;
            // With the defaults and a width of 300, curX 310 wraps to 10 and curY moves from -20
            // to -60.
            if (curX > groundwidth)
            {
                curX -= groundwidth;
                curY -= SoilMaxDistance * 2;
            }
        }
    }

    void OnEnable()
    {
        
    }

    public void SetGroundDetail()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }

        // Hides every child, then shows only the one whose name equals the area's product enum
        // name.
        transform.Find(GetComponentInParent<AreaScript>().Product.ToString()).gameObject.SetActive(true);
    }
}
