/*
 * Rebuilds its children into Amount copies of child 0. For neon boosts, it then writes each
 * child's BoostSlot into BoostsScript.BoostSlots by index.
 */
using UnityEngine;

public class BasicGameObjectMultiplier : MonoBehaviour
{
    public bool isNeonBoosts;
    public BoostsScript BoostsScript;

    public int Amount = 2;

    public void Setup()
    {
        for (int i = transform.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        // Child 0 is kept, so Amount minus 1 clones give Amount children; an Amount of 2 adds one
        // clone.
        for (int i = 0; i < Amount - 1; i++)
        {
            GameObject copy = Instantiate(transform.GetChild(0).gameObject, transform);
            copy.SetActive(true);
        }

        if (isNeonBoosts)
        {
            if (BoostsScript != null)
            {
                for (int i = 0; i < transform.childCount; i++)
                {
                    // BoostSlots must hold at least as many entries as there are children.
                    BoostsScript.BoostSlots[i] = transform.GetChild(i).GetComponent<BoostSlot>();
                }
            }
        }
    }
}
