using UnityEngine;
using Anima2D;

/// <summary>
/// Assigns a fallback material to Anima2D sprite meshes that have none. It scans every loaded
/// GameObject, including inactive ones and assets, and prints the name of each one carrying a
/// sprite mesh, whether fixed or not.
/// </summary>
public class SpriteMeshFixer : MonoBehaviour
{
    public Material SpriteMaterial;

    public void FixPurpleSpriteMesh()
    {
        if (SpriteMaterial != null)
        {
            GameObject[] objects = Resources.FindObjectsOfTypeAll<GameObject>();
            foreach (GameObject obj in objects)
            {
                if (obj.GetComponent<SpriteMeshInstance>())
                {
                    if (obj.GetComponent<SpriteMeshInstance>().sharedMaterial == null)
                    {
                        obj.GetComponent<SpriteMeshInstance>().sharedMaterial = SpriteMaterial;
                    }
                    print(obj.name);
                }
            }
        }
    }
}
