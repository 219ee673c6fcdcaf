/*
 * Passes the chosen boost slot index to BoostsInventory, which refreshes its options for that
 * slot.
 */
using UnityEngine;

public class BoostInventoryScreen : MonoBehaviour
{
    public BoostsInventory BoostsInventory;

    public void Set(int index)
    {
        BoostsInventory.SetBoosts(index);
    }
}
