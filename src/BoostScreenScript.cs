/*
 * Animates a gauge needle and a slider for the global boost. SetScreen turns the time left into a
 * target from 0 to 1, where one hour or more fills the gauge, and adds a random wiggle to it.
 * FixedUpdate moves NeedleValue toward that target and drives both the needle rotation and the
 * slider from the same value. When the needle arrives, it picks a new wiggled target. The
 * LosingPower coroutine is restarted on each enable and keeps switching OverrideValue between 0
 * and 2 once per second. BoostScript calls SetScreen every second while this screen is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BoostScreenScript : MonoBehaviour
{
    public AdvertisementScript AdvertisementScript;

    public BoostScript BoostScript;

    public Text BoostActiveText;

    public Slider BoostSlider;
    public Transform Needle;

    public float NeedleOffset;

    /// <summary>
    /// The range of needle values that SetSlider maps onto the slider range; by default this is 0
    /// to 1.
    /// </summary>
    public float NeedleToSliderValueMin, NeedleToSliderValueMax = 1;
    public float NeedleToSliderMp = 1;

    public float SliderValueMin, SliderValueMax = 1;

    public float NeedleMp = 360;

    /// <summary>
    /// Only values of 1 or less replace the real time. The default of 999, or the 2 set by
    /// LosingPower, leaves the real time in effect.
    /// </summary>
    [Range(0, 1.01f)]
    public float OverrideValue = 999;

    private float NewNeedleValue, NeedleValue;

    // wiggles
    public float NeedleWiggleAmount = 5;
    public float NeedleWiggleSpeed = 0.5f;
    private int randomrange;

    private Coroutine LosingPowerRoutine;

    public void OpenScreen()
    {
        gameObject.SetActive(true);
    }

    public void CloseScreen()
    {
        gameObject.SetActive(false);
    }

    public void WatchAd()
    {
        AdvertisementScript.WatchAd(BoostScript.ActiveGlobalBoost);
    }

    private void OnEnable()
    {
        if (LosingPowerRoutine != null)
            StopCoroutine(LosingPowerRoutine);

        LosingPowerRoutine = StartCoroutine(LosingPower());

        SetScreen(BoostScript.GetGlobalTimeLeft());
    }

    public void SetScreen(TimeSpan boosttimeleft)
    {
        // 30 minutes left gives 0.5, and anything over one hour is clamped to 1 below.
        float boostvalue = (float)boosttimeleft.TotalHours;

        if (OverrideValue <= 1)
            boostvalue = OverrideValue;

        if (boostvalue > 1)
            boostvalue = 1;

        SetNeedleValue(boostvalue);

        // The text counts as active only for a strictly positive time.
        SetBoostActiveText(boosttimeleft > TimeSpan.Zero, boosttimeleft.ToString());
    }

    public void SetSlider(float value)
    {
        float InValue = NeedleToSliderValueMax - NeedleToSliderValueMin;
        // Linear remap from the needle range to the slider range. Example: with needle range 0 to
        // 1 and slider range 0.2 to 0.8, a value of 0.25 gives 0.2 + 0.25 * 0.6 = 0.35.
        float percToOriginalValue = (value - NeedleToSliderValueMin) / InValue;
        float NeedleSliderValue = SliderValueMax - SliderValueMin;

        float newVal = percToOriginalValue * NeedleSliderValue;
        float fin = SliderValueMin + newVal;

        BoostSlider.value = fin;
    }

    private void SetNeedleValue(float value)
    {
        // The wiggle is a uniform offset between -NeedleWiggleAmount and +NeedleWiggleAmount,
        // added to a value that is otherwise between 0 and 1.
        NewNeedleValue = value + UnityEngine.Random.Range(-NeedleWiggleAmount, NeedleWiggleAmount);
    }

    public void SetNeedle(float value)
    {
        Needle.localRotation = Quaternion.Euler(0,0, (value * NeedleMp) + NeedleOffset);
    }

    public void SetBoostActiveText(bool isactive, string timetext)
    {
        // A TimeSpan under a day prints as "hh:mm:ss" plus any fraction. The first 8 characters
        // keep "00:04:59" and drop the fraction.
        BoostActiveText.text = isactive ? "Boost Active: " + timetext.Substring(0,8) : "Boost Inactive";
    }

    private void FixedUpdate()
    {
        float speed = NeedleWiggleSpeed;
        // Only a target more than 0.05 above the needle switches to the faster 0.2 per step.
        // Downward moves always use NeedleWiggleSpeed.
        if (NewNeedleValue - NeedleValue > 0.05f)
        {
            speed = 0.2f;
        }

        NeedleValue = Mathf.MoveTowards(NeedleValue, NewNeedleValue, speed);

        // When the needle reaches its target, a new wiggled target is drawn around it, so the
        // needle keeps moving without a new SetScreen call.
        if(NeedleValue ==NewNeedleValue)
        {
            SetNeedleValue(NeedleValue);
        }

        SetNeedle(NeedleValue);
        SetSlider(NeedleValue);
    }

    private IEnumerator LosingPower()
    {
        while(true)
        {
            yield return new WaitForSeconds(1);

            // The integer overload gives 0 or 1. A 0 right after a 0 becomes 1, so OverrideValue
            // is never 0 two seconds in a row; the sequence of draws 0, 0, 1 gives 0, 2, 2.
            int rand = UnityEngine.Random.Range(0, 2);

            if (rand == 0 && randomrange == 0)
            {
                randomrange = 1;
            }
            else
            {
                randomrange = rand;
            }

            if (randomrange == 0)
            {
                OverrideValue = 0;
            }
            else
            {
                OverrideValue = 2;
            }
        }
    }
}
