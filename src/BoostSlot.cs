/*
 * One of three slots that holds a timed boost, where a boostindex of 999 means the slot is empty.
 * SetBoost stops any running countdown, then either shows the boost icon and starts the per-second
 * Timing coroutine or hides the icon for 999. Every change is saved through the parent
 * BoostsScript, using this slot's sibling index. That sibling order must therefore match the
 * BoostSlots array order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoostSlot : MonoBehaviour
{
    public UISCREENS UISCREENS;
    public TimeSpan TimeLeft;

    public Text Timer;
    
    public Image BoostImage;
    public float SecondsLeft;
    private Coroutine timeroutine;

    public NeonBoostNeedlesScript NeonBoostNeedlesScript;

    public int boostindex = 999;

    public void Pressed()
    {
        // A press opens the boost screen only when the slot is empty.
        if(boostindex == 999)
            UISCREENS.OpenBoostScreen();
    }

    public void SetBoost(int boosttype, float seconds)
    {
        if (timeroutine != null)
            StopCoroutine(timeroutine);

        boostindex = boosttype;

        if (boosttype != 999)
        {
            BoostImage.transform.parent.gameObject.SetActive(true);

            BoostImage.sprite = FromResources.GetNeonBoostInsideSprite(boosttype);
            SecondsLeft = seconds;
            timeroutine = StartCoroutine(Timing());
        }
        else
        {
            BoostImage.transform.parent.gameObject.SetActive(false);
        }

        SaveBoost();
    }

    private void SaveBoost()
    {
        GetComponentInParent<BoostsScript>().SaveBoost(transform.GetSiblingIndex());
    }

    private IEnumerator Timing()
    {
        while(true)
        {
            yield return new WaitForSeconds(1);

            // Counts whole seconds from the starting value and saves whenever the count is a
            // multiple of 5. Example: from 600, saves happen at 595, 590 and so on. Reaching 0 or
            // less empties the slot through SetBoost(999, 0), which also saves.
            SecondsLeft--;

            if(SecondsLeft <= 0)
            {
                SetBoost(999,0);
                break;
            }
            else
            {
                if (SecondsLeft % 5 == 0)
                {
                    SaveBoost();
                }
            }
        }
    }
}
