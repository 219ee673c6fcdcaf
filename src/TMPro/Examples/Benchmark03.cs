// Benchmark
using UnityEngine;
using TMPro;


namespace TMPro.Examples
{
    /// <summary>
    /// In Start, spawns NumberOfNPC objects at the world origin, each showing a yellow "@" at size
    /// 96, using TextMeshPro or the legacy TextMesh depending on SpawnType.
    /// </summary>
    public class Benchmark03 : MonoBehaviour
    {

        /// <summary>
        /// 0 selects TextMeshPro, and any other value selects the legacy TextMesh.
        /// </summary>
        public int SpawnType = 0;
        public int NumberOfNPC = 12;
        /// <summary>
        /// Read only on the TextMesh path; if it is left unassigned, that path throws at
        /// TheFont.material.
        /// </summary>
        public Font TheFont;


        void Awake()
        {

        }

        // Use this for initialization
        void Start()
        {
            // A NumberOfNPC of zero or less spawns nothing.
            for (int i = 0; i < NumberOfNPC; i++)
            {
                if (SpawnType == 0)
                {
                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);

                    TextMeshPro textMeshPro = go.AddComponent<TextMeshPro>();
                    // ORing Center with itself is just Center.
                    textMeshPro.alignment = TextAlignmentOptions.Center | TextAlignmentOptions.Center;
                    textMeshPro.fontSize = 96;
                    textMeshPro.text = "@";
                    textMeshPro.color = new Color32(255, 255, 0, 255);
                }
                else
                {

                    GameObject go = new GameObject();
                    go.transform.position = new Vector3(0, 0, 0);


                    TextMesh textMesh = go.AddComponent<TextMesh>();
                    // The renderer takes the font's material so it draws with the same font that
                    // the TextMesh lays out.
                    textMesh.GetComponent<Renderer>().sharedMaterial = TheFont.material;
                    textMesh.font = TheFont;
                    textMesh.anchor = TextAnchor.MiddleCenter;
                    textMesh.fontSize = 96;
                    textMesh.color = new Color32(255, 255, 0, 255);
                    textMesh.text = "@";
                }

            }
        }
    }
}
