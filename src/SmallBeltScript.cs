using UnityEngine;

/// <summary>
/// Scrolls a shared belt material by lowering its vertical texture offset by BeltSpeed /
/// BeltSpeedOffset each physics step, about 0.0007 with the defaults, and only while the speed is
/// positive.
/// </summary>
public class SmallBeltScript : MonoBehaviour {

    Material Material;
    public float BeltSpeed = 1F, BeltSpeedOffset = 1420;

    void Awake() {
        Material = GetComponent<MeshRenderer>().sharedMaterial;
    }

    void FixedUpdate()
    {
        if (BeltSpeed > 0)
            Material.mainTextureOffset = new Vector2(0, Material.mainTextureOffset.y - BeltSpeed / BeltSpeedOffset);
    }
}
