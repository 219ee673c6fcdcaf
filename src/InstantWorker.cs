using UnityEngine;

/// <summary>
/// Puts a display figure (a manager, a special worker or the mascot) into a slot: a copy of the
/// worker prefab becomes the slot's only child, dressed and posed, without a lot worker's routines.
/// </summary>
public class InstantWorker : MonoBehaviour
{
    public GameObject Worker;

    public void SpawnWorker(Transform slot, WorkerScript.SpecialWorkStates specialworkstate, WorkerScript.Workers worker)
    {
        SpawnWorker(slot, specialworkstate, worker, false, WorkerScript.SpecialWorkers.None, ManagersScript.Managers.None);
    }

    public void SpawnWorker(Transform slot, WorkerScript.SpecialWorkStates specialworkstate, WorkerScript.Workers worker, bool normalroutine, WorkerScript.SpecialWorkers specialworker)
    {
        SpawnWorker(slot, specialworkstate, worker, normalroutine, specialworker, ManagersScript.Managers.None);
    }

    public void SpawnWorker(Transform slot, WorkerScript.SpecialWorkStates specialworkstate, WorkerScript.Workers worker, bool normalroutine, ManagersScript.Managers manager)
    {
        SpawnWorker(slot, specialworkstate, worker, normalroutine, WorkerScript.SpecialWorkers.None, manager);
    }

    void SpawnWorker(Transform slot, WorkerScript.SpecialWorkStates specialworkstate, WorkerScript.Workers worker, bool normalroutine, WorkerScript.SpecialWorkers specialworker, ManagersScript.Managers manager)
    {
        // Immediately, so that the new figure is child 0 when the caller reads it.
        for (int i = slot.childCount - 1; i >= 0; i--)
            DestroyImmediate(slot.GetChild(i).gameObject);

        GameObject figure = Instantiate(Worker, slot);
        WorkerScript workerscript = figure.GetComponent<WorkerScript>();
        workerscript.SetNormalRoutine(normalroutine);
        workerscript.SpecialWorker = specialworker;
        workerscript.SetBodyParts();
        workerscript.SetWorker(worker, manager);

        if (specialworkstate == WorkerScript.SpecialWorkStates.Trumpet)
            workerscript.SetTrumpeteer();
        else if (specialworkstate == WorkerScript.SpecialWorkStates.Samba)
            workerscript.SetSambaballer();
        else if (specialworkstate == WorkerScript.SpecialWorkStates.WelcomingBack)
            workerscript.WelcomeBack();

        // An active copy ran OnEnable with the prefab's own settings: start it again as dressed.
        if (figure.activeSelf)
            workerscript.StartWorker();
        else
            figure.SetActive(true);
    }
}
