/*
 * Maps a worker to a pair of 2D offsets, returned as a two-element Vector3 array whose z values
 * are 0. It branches first on the worker's Worker category, then on its Manager or SpecialWorker
 * value, and each listed value maps to fixed coordinates. Any combination that no branch matches
 * falls through to two zero vectors, including the None category.
 */
using UnityEngine;

public class HeadScript : MonoBehaviour
{

    /// <summary>
    /// Static, so callers pass the worker in directly; a null workerscript throws
    /// NullReferenceException at the first field read.
    /// </summary>
    public static Vector3[] GetEyeSlotPositions(WorkerScript workerscript)
    {

        // Default result, kept for Workers.None, for Worker values other than Manager and Special,
        // and for Manager or SpecialWorker values that have no branch below.
        Vector3[] returnvalue = {
            Vector3.zero,
            Vector3.zero
        };

        // Empty branch, so the None category keeps the zero default.
        if (workerscript.Worker == WorkerScript.Workers.None)
        {

        }
        else
        if (workerscript.Worker == WorkerScript.Workers.Manager)
        {
            // Only the Manager field is read in this branch, and SpecialWorker is ignored even if
            // set. For example, MrPickle yields (4.2, 31.5, 0) and (28.7, 34.8, 0).
            if (workerscript.Manager == ManagersScript.Managers.BillyOnaire)
            {
                // A match replaces the default with a new array literal holding the two positions
                // for that value.
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(3.4f, 21.1f, 0),new Vector3(22.4f, 23.1f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.NoriYunioshi)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(-3.3f, 25.7f, 0),new Vector3(17.1f, 28.3f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.BillyOnaire)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(3.839945f, 20.70998f, 0),new Vector3(23.4f, 22.4f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.GreenConspiracist)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(2.1f, 24.3f, 0),new Vector3(21.5f, 27.3f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.WillieWanky)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(-0.8f, 19.6f, 0),new Vector3(15.5f, 22.2f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.NatsyMeanraz)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(-3.500053f, 23.30002f, 0),new Vector3(16.2f, 24.6f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.GirlBoss)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(1.9f, 16.4f, 0),new Vector3(21.4f, 16.9f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.JudyTherma)
            {
                // Here the first entry has the larger x, the reverse of the ordering in every
                // other branch, so code indexing the pair by position gets the points swapped for
                // this manager.
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(21.2f, 18f, 0),new Vector3(-0.6f, 16.99f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.MrPickle)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(4.2f, 31.5f, 0),new Vector3(28.7f, 34.8f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.MrChai)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(1.7f, 19.8f, 0),new Vector3(22.6f, 20.1f, 0)
                    };
            }
            else
        if (workerscript.Manager == ManagersScript.Managers.MrRSilver)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(4.299963f, 19.49998f, 0),new Vector3(24.2f, 20.4f, 0)
                    };
            }

        }
        else
        if (workerscript.Worker == WorkerScript.Workers.Special)
        {
            // Special workers branch on SpecialWorker alone, and the Manager field is not read
            // here.
            if (workerscript.SpecialWorker == WorkerScript.SpecialWorkers.TuxedoJoe)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(-2.300038f, 26.3f, 0),new Vector3(17.9f, 29.2f, 0)
                    };
            }
            else
    if (workerscript.SpecialWorker == WorkerScript.SpecialWorkers.RedDressy)
            {
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(-3.9f, 26.1f, 0),new Vector3(17.9f, 28f, 0)
                    };
            }
            else
    if (workerscript.SpecialWorker == WorkerScript.SpecialWorkers.Hotdogger)
            {
                // Hotdogger uses the same coordinates as NoriYunioshi.
                returnvalue =
                    new Vector3[]
                     {
                            new Vector3(-3.3f, 25.7f, 0),new Vector3(17.1f, 28.3f, 0)
                    };
            }
        }



        // Every call builds its own array, the default included, so a caller can modify the result
        // without affecting later calls.
        return returnvalue;
    }

}
