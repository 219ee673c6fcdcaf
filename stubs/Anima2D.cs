// Stand-in for Anima2D (skinned 2D sprite meshes): components that hold the mesh, material and order set on them.
using UnityEngine;

namespace Anima2D
{
    public class SpriteMesh : Object { }

    public class SpriteMeshInstance : MonoBehaviour
    {
        public SpriteMesh spriteMesh { get; set; }
        public Material sharedMaterial { get; set; }
        public int sortingOrder { get; set; }
    }
}
