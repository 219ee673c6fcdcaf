/*
 * Chooses which vehicle child is shown for an area and forwards grab, drop and idle calls to the
 * driver's WorkerScript. On enable, it hides all children and shows Truck for Hotdog areas and
 * Forklift for any other product. The worker is looked up on first use under Forklift/driver and
 * then cached.
 */
using UnityEngine;

public class ForkliftScript : MonoBehaviour
{
    WorkerScript WorkerScript;
    float timedropped;

    void OnEnable()
    {
        DisableAll();
        // Searching from the parent upward skips this object itself.
        AreaScript.Products product = transform.parent.GetComponentInParent<AreaScript>().Product;

        if (product == AreaScript.Products.Hotdog)
            SetToTruck();
        else
            SetToForklift();

    }
    void DisableAll()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
    void SetToTruck()
    {
        transform.Find("Truck").gameObject.SetActive(true);
    }
    void SetToForklift()
    {
        transform.Find("Forklift").gameObject.SetActive(true);
    }

    public void GetBoxes()
    {
        SetWorkerScript();
        WorkerScript.GrabBox();
    }

    public void DropBoxes()
    {
        SetWorkerScript();
        // Allows at most one drop per second; calls inside that window are ignored. timedropped
        // starts at 0, so the first drop needs game time above one second.
        if (Time.time > timedropped + 1)
        {
            WorkerScript.DropBox();
            print(gameObject);
            timedropped = Time.time;
        }
    }

    public void SetToIdle()
    {
        SetWorkerScript();
        // Sets Idle only when the state differs, so repeated calls do not reapply it.
        if (WorkerScript != null)
            if (WorkerScript.WorkState != WorkerScript.WorkStates.Idle)
                WorkerScript.SetWorkingState(WorkerScript.WorkStates.Idle);
    }

    void SetWorkerScript()
    {
        if (WorkerScript == null)
        {
            // Always reads from the Forklift branch, even when the Truck is the child shown.
            WorkerScript = transform.Find("Forklift").Find("driver").GetChild(0).GetComponent<WorkerScript>();
        }
    }
}
