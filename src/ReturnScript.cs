/*
 * On Awake, refreshes the money and Unicash texts on the CreditScript on the same object. It
 * starts saving the UTC time under "DateTime" every 10 real-time seconds and calls
 * ReceiveInactiveMoney with a 30-minute span. Gaining focus saves the time too; losing focus or
 * quitting calls Suspend.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ReturnScript : MonoBehaviour
{
    private CreditScript CreditScript;

    void Awake()
    {
        CreditScript = GetComponent<CreditScript>();

        CreditScript.SetMoneyText(CreditScript.CreditTypeUsed);

        CreditScript.SetUnicashText();

        StartCoroutine(SaveDateTimeRoutine());

        // Means 0 hours, 30 minutes, 0 seconds.
        CreditScript.ReceiveInactiveMoney(new System.TimeSpan(0, 30, 0));
    }

    void OnApplicationFocus(bool focus)
    {
        # region Epoch Timer
        if (focus)
        {
            SaveDateTime();
        }
        else
        {
            Suspend();
        }
        # endregion
    }

    void OnApplicationQuit()
    {
        Suspend();
    }

    void Suspend()
    {
    }

    private IEnumerator SaveDateTimeRoutine()
    {
        while (true)
        {
            // Realtime waits ignore Time.timeScale, so the save keeps its pace while the game is
            // paused.
            yield return new WaitForSecondsRealtime(10);
            SaveDateTime();
        }
    }

    void SaveDateTime()
    {
        ES2.Save(System.DateTime.UtcNow, "DateTime");
    }


}
