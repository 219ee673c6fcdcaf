/*
 * Holds the flags for permanent revenue purchases and a countdown for the global boost. Awake
 * loads the flags, and RevenueBonusMultiplier applies them to an amount. ActiveGlobalBoost adds
 * GlobalBoostTime minutes and saves the boost's end moment. InitGlobalBoost restores the remaining
 * time from that saved moment and enables the countdown. SecondTimer ticks the countdown once per
 * second and pushes it to BoostScreenScript while that screen's object is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BoostScript : MonoBehaviour
{
    public bool PermanentRevenueBoost0;
    public bool PermanentRevenueBoost1;
    public bool PermanentRevenueBoost2;
    public bool PermanentIdleMoneyBoost0;
    public bool PermanentIdleMoneyBoost1;
    public bool PermanentIdleMoneyBoost2;

    /// <summary>
    /// Read as minutes by ActiveGlobalBoost.
    /// </summary>
    public int GlobalBoostTime = 5;
    public int NeonBoostTime = 10;

    public BoostScreenScript BoostScreenScript;

    private TimeSpan GlobalBoostTimer;

    private void Awake()
    {
        LoadPermanentBoosts();
    }

    public void LoadPermanentBoosts()
    {
        PermanentRevenueBoost0 = IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.PermMp0);
        PermanentRevenueBoost1 = IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.PermMp1);
        PermanentRevenueBoost2 = IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.PermMp2);
        PermanentIdleMoneyBoost0 = IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.YachtBoost0);
        PermanentIdleMoneyBoost1 = IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.YachtBoost1);
        PermanentIdleMoneyBoost2 = IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.YachtBoost2);
    }

    public ScottGarland.BigInteger RevenueBonusMultiplier(ScottGarland.BigInteger amount)
    {
        // The multipliers stack: with all three flags set, 7 becomes 7 * 2 * 5 * 10 = 700.
        if (PermanentRevenueBoost0)
        {
            amount *= 2;
        }

        if (PermanentRevenueBoost1)
        {
            amount *= 5;
        }

        if (PermanentRevenueBoost2)
        {
            amount *= 10;
        }

        return amount;
    }

    /// <summary>
    /// Only InitGlobalBoost sets this, and until it runs SecondTimer does not count down.
    /// </summary>
    private bool GlobalBoostInitiated;

    private void Start()
    {
        StartCoroutine(SecondTimer());
    }

    public void ActiveGlobalBoost()
    {
        print(GlobalBoostTimer);
        // Adds to whatever time is left, so two presses with the default of 5 give 10 minutes.
        GlobalBoostTimer += new TimeSpan(0,GlobalBoostTime,0);

        // The saved value is the moment the boost ends: now plus the remaining time.
        // InitGlobalBoost subtracts now from it to get the remainder back.
        ES2.Save(DateTime.UtcNow + GlobalBoostTimer, "GlobalBoostStartTime");
    }

    public TimeSpan GetGlobalTimeLeft()
    {
        return GlobalBoostTimer;
    }

    public DateTime InitGlobalBoost()
    {
        GlobalBoostInitiated = true;

        if (ES2.Exists("GlobalBoostStartTime"))
        {
            DateTime loadstarttime = ES2.Load<DateTime>("GlobalBoostStartTime");

            // An end moment already in the past gives a negative span. SecondTimer's second branch
            // clears it to zero on the next tick.
            GlobalBoostTimer = loadstarttime - DateTime.UtcNow;

            return loadstarttime;
        }

        // With no saved key, the timer stays as it is and MinValue is returned.
        return DateTime.MinValue;
    }

    public void SetGlobalBoostTimer(TimeSpan time)
    {
        GlobalBoostTimer = time;
    }

    public bool GetIfGlobalBoostActive()
    {
        return GlobalBoostTimer > TimeSpan.Zero;
    }

    private IEnumerator SecondTimer()
    {
        while(true)
        {
            yield return new WaitForSeconds(1);
            
            // Each tick removes one second. Example: 00:05:00 reaches zero after 300 ticks, and
            // then neither branch changes it.
            if(GlobalBoostInitiated && GlobalBoostTimer > TimeSpan.Zero)
            {
                GlobalBoostTimer -= TimeSpan.FromSeconds(1);
            }
            else if(GlobalBoostTimer < TimeSpan.Zero)
            {
                GlobalBoostTimer = TimeSpan.Zero;
            }

            // Only the screen object's own active flag is checked; its parents are not.
            if (BoostScreenScript.gameObject.activeSelf)
            {
                BoostScreenScript.SetScreen(GlobalBoostTimer);
            }
            
        }
    }
}
