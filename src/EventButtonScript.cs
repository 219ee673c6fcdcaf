/*
 * Spins BackImage every TrickTimeTick seconds. DoTrick wakes on that interval and starts Tricking
 * unless a spin is still running, and Tricking clears TrickRoutine when it ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventButtonScript : MonoBehaviour
{
    public Transform BackImage;

    Coroutine TrickRoutine;
    public float TrickTimeTick = 5f;
    public float RotateSpeed = 50f;
    public float RotatingTime = 1f;
    public float BreakTime = 1f;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(DoTrick());
    }

    private IEnumerator DoTrick()
    {
        while (true)
        {
            yield return new WaitForSeconds(TrickTimeTick);

            if(TrickRoutine == null)
            {
                TrickRoutine = StartCoroutine(Tricking());
            }
        }
    }

    private IEnumerator Tricking()
    {
        float time = RotatingTime;

        float tempRotateSpeed = RotateSpeed;

        // RotatingTime / DivideAmount equals BreakTime, so slowing starts once BreakTime seconds
        // remain, and retractamount takes the speed to zero over BreakTime / fixedDeltaTime steps.
        float DivideAmount = RotatingTime / BreakTime;

        // With the defaults and a 0.02 fixed step, 50 / (1 / 0.02) = 1, so each step removes 1
        // degree of speed and the spin slows from 50 to 0 over the whole second.
        float retractamount = RotateSpeed / ((RotatingTime / DivideAmount) / Time.fixedDeltaTime);

        while (true)
        {
            BackImage.localRotation = Quaternion.Euler(0, 0, BackImage.localRotation.eulerAngles.z + tempRotateSpeed);
            yield return new WaitForFixedUpdate();

            time -= Time.fixedDeltaTime;

            if (time <= (RotatingTime / DivideAmount))
            {
                tempRotateSpeed -= retractamount;

                if(tempRotateSpeed < 0)
                {
                    tempRotateSpeed = 0;
                }
            }

            if(time <= 0)
            {
                break;
            }
        }

        TrickRoutine = null;
        yield break;
    }
}
