/*
 * Computes and pays idle income per product, saved through ES2 under keys built from the product
 * name. "IdleCashPerMinute" holds each product's rate, and "IdleCash" holds the amount owed but
 * not yet collected. On start and when focus returns, LoadIdle measures the time since
 * "LastTimePlayed", weights it for the global and special boosts, and stores the result as owed
 * cash for the welcome-back screen. ReceiveAllIdleCash later pays out the owed cash and resets it
 * to zero. While the game runs, one coroutine pays a minute of income every 60 real seconds and
 * another adds mileage at a pace set by the number of jets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ScottGarland;
using UnityEngine;

public class IdleCash
{
    public BigInteger IdleCashPerMinute;
}

public class IdleCashScript : MonoBehaviour
{

    public CreditScript CreditScript;
    public MapScript MapScript;
    public BoostScript BoostScript;
    public LINK LINK;
    public EventManager EventManager;

    public Transform AreaContent;
    public WelcomeBackScreen WelcomeBackScreen;

    public void ReceiveAllIdleCash()
    {
        // Products are visited by casting 0 up to the enum's value count, so the enum values are
        // taken to run from 0 without gaps.
        for(int i = 0; i < Enum.GetValues(typeof(AreaScript.Products)).Length; i++)
        {

            ReceiveIdleCash((AreaScript.Products)i);
        }
    }

    public void ReceiveIdleCash(AreaScript.Products product)
    {
        // Pays the owed amount into the product's own currency, then sets it to zero.
        CreditScript.AddMoney(product, GetOwedIdleCash(product));
        ResetIdleCash(product);
    }

    public BigInteger GetOwedIdleCash(AreaScript.Products product)
    {
        string IdleCashKey = "IdleCash" + product.ToString();
        // A missing key means nothing is owed; amounts are stored as decimal strings and parsed
        // back into BigInteger.
        if (ES2.Exists(IdleCashKey))
            return new BigInteger(ES2.Load<string>(IdleCashKey));
        return 0;
    }
    public void AddIdleCash(AreaScript.Products product, BigInteger amount)
    {
        string IdleCashKey = "IdleCash" + product.ToString();
        // Appending "" turns the new total into its string form for saving.
        ES2.Save(GetOwedIdleCash(product) + amount + "", IdleCashKey);
    }

    public string GetIdleCashPerMinute(AreaScript.Products product)
    {
        string IdleCashPerMinuteKey = "IdleCashPerMinute" + product.ToString();
        if (ES2.Exists(IdleCashPerMinuteKey))
            return ES2.Load<string>(IdleCashPerMinuteKey);
        return "0";
    }

    public BigInteger GetTotalIdleCashPerMinute()
    {
        BigInteger amount = 0;
        for (int i = 0; i < Enum.GetValues(typeof(AreaScript.Products)).Length; i++)
        {
            string IdleCashPerMinuteKey = "IdleCashPerMinute" + ((AreaScript.Products)i).ToString();

            if (ES2.Exists(IdleCashPerMinuteKey))
                amount += new BigInteger(ES2.Load<string>(IdleCashPerMinuteKey));
        }
        return amount;
    }

    public void SetIdleCashPerMinute(AreaScript.Products product, BigInteger amount)
    {
        // Only a twentieth of the given amount is saved as the rate: 2000 stores 100.
        ES2.Save((amount / 20) + "", "IdleCashPerMinute" + product.ToString());
    }

    /// <summary>
    /// On start-up the amount is put aside as owed idle cash for the welcome-back screen; otherwise
    /// it is paid out at once. Each product starts from the totaltimemultiplier argument.
    /// </summary>
    void AddIdleCash(long amountofminutes, bool startgame, double totaltimemultiplier)
    {
        // Each amount is multiplied by 100 plus the jet count and later divided by 100, so each
        // jet adds one percent: 5 jets give a factor of 105/100.
        int amountofjets = 100 + JetSetClubScreenScript.GetAmountOfJets();

        for (int i = 0; i < Enum.GetValues(typeof(AreaScript.Products)).Length;i++)
        {
            // During live payouts, the area currently opened is skipped while the map is hidden;
            // on start-up no product is skipped.
            if (!MapScript.gameObject.activeInHierarchy && i == (int)MapScript.GetAreaOpened() && !startgame)
                continue;

            AreaScript.Products product = (AreaScript.Products)i;

            double productmultiplier = totaltimemultiplier;

            if (!startgame)
            {
                // Boost slot multipliers, and the special boosts below, apply only to live
                // payouts.
                productmultiplier = AmountBoostMultiplier(product, productmultiplier);
            }

            // The revenue bonus is applied as a whole number through ToInt32.
            productmultiplier *= BigInteger.ToInt32(BoostScript.RevenueBonusMultiplier(1));

            // The multiplier is kept to two decimals by scaling it to a BigInteger, which the
            // division by 100 then undoes: 10 minutes at rate 40 with multiplier 1.5 give 10 * 150
            // * 40 / 100 = 600.
            BigInteger timemultiplier = new BigInteger((int)(productmultiplier * 100));
            BigInteger amount = new BigInteger(amountofminutes) * timemultiplier * new BigInteger(GetIdleCashPerMinute(product));
            amount /= 100;

            amount *= amountofjets;

            if (!startgame)
            {
                amount = SpecialBoostMultiplier(amount);
            }

            amount = IdleCashMultiplier(amount);

            amount /= 100;

            if (startgame)
                AddIdleCash(product, amount);
            else
                CreditScript.AddMoney(product, amount);
        }

        // Saving the time here means the next LoadIdle counts only the time after this payout.
        SetTimeLastPlayed();
    }

    /// <summary>
    /// Each bought special boost multiplies the whole amount by its value, and the factors stack.
    /// </summary>
    BigInteger SpecialBoostMultiplier(BigInteger amount)
    {
        if (LINK.BoostSpecialsScript.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.EspressoBoost))
        {
            amount *= LINK.ValueScript.EspressoBoost1;
        }

        if (LINK.BoostSpecialsScript.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.DoubleEspresso))
        {
            amount *= LINK.ValueScript.EspressoBoost2;
        }

        if (LINK.BoostSpecialsScript.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.TripleEspresso))
        {
            amount *= LINK.ValueScript.EspressoBoost3;
        }

        if (LINK.BoostSpecialsScript.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.WeekendGetaway))
        {
            amount *= LINK.ValueScript.WeekendGetaway;
        }

        return amount;
    }

    /// <summary>
    /// Each boost slot multiplies the running value. Index 0 gives 2, or 3 with cockpit master; 1
    /// gives 10, 2 gives 30, and other indices leave the value alone. Slots holding 0 and 1 turn 1
    /// into 20.
    /// </summary>
    public double AmountBoostMultiplier(AreaScript.Products product, double amount)
    {
        BoostSlot[] boostslots = LINK.BoostsScript.BoostSlots;

        for(int i = 0; i < boostslots.Length;i++)
        {
            int boost = boostslots[i].boostindex;

            if (boost == 0)
            {
                amount *= 2 + (SaveScript.LoadCockpitMaster() ? 1 : 0);
            }
            else if (boost == 1)
            {
                amount *= 10;
            }

            if (boost == 2)
            {
                amount *= 30;
            }
        }

        return amount;


    }

    /// <summary>
    /// Uses the same per-index factors as AmountBoostMultiplier, for a single slot starting from 1.
    /// </summary>
    public double GetBoostMultiplier(int boostindex)
    {
        double amount = 1;

        if (boostindex == 0)
        {
            amount *= 2 + (SaveScript.LoadCockpitMaster() ? 1 : 0);
        }
        else if (boostindex == 1)
        {
            amount *= 10;
        }

        if (boostindex == 2)
        {
            amount *= 30;
        }

        return amount;
    }

    /// <summary>
    /// The yacht boosts add 5, 10 and 30 percent to the idle income.
    /// </summary>
    public BigInteger IdleCashMultiplier(BigInteger amount)
    {
        // Percentages come from a whole one-percent step, so amounts under 100 get no bonus: 250
        // with all three boosts gives 250 + 2 * 45 = 340.
        BigInteger amount1p = amount/100;

        BigInteger totalmultiplier = amount;
        if (BoostScript.PermanentIdleMoneyBoost0)
        {
            totalmultiplier += amount1p * 5;
        }

        if (BoostScript.PermanentIdleMoneyBoost1)
        {
            totalmultiplier += amount1p * 10;
        }

        if (BoostScript.PermanentIdleMoneyBoost2)
        {
            totalmultiplier += amount1p * 30;
        }

        return totalmultiplier;
    }

    public void ResetIdleCash(AreaScript.Products product)
    {
        string IdleCashKey = "IdleCash" + product.ToString();
        ES2.Save("0", IdleCashKey);
    }

    public void ResetAllIdleCash()
    {
        for (int i = 0; i < Enum.GetValues(typeof(AreaScript.Products)).Length; i++)
        {
            ResetIdleCash((AreaScript.Products)i);
        }
    }


    private void Start()
    {
        LoadIdle();
        StartCoroutine(IdleCashUpdate());
        StartCoroutine(MileageUpdate());
    }

    void LoadIdle()
    {
        DateTime timelastplayed = GetTimeLastPlayed();
        // The saved global boost time is its end, and only the part of the boost after the last
        // play counts.
        DateTime globalboosttime = BoostScript.InitGlobalBoost();
        TimeSpan globalboosttaken = TimeSpan.Zero;

        // Only the overlap of the global boost with the time away counts. If the boost ended
        // before the last play, nothing counts; if it is still running, the overlap runs up to
        // now.
        if (timelastplayed < globalboosttime)
        {

            if (DateTime.UtcNow > globalboosttime)
                globalboosttaken = globalboosttime - timelastplayed;
            else
                globalboosttaken = DateTime.UtcNow - timelastplayed;
        }



        double totalminutes = GetTimeGone().TotalMinutes;
        double amountofminutes = totalminutes;

        double globalboostmin = 0;

        if (globalboosttaken.TotalMinutes > 0)//global boost time used
            globalboostmin = globalboosttaken.TotalMinutes;

        // Global boost minutes count double: 60 minutes away with 30 of them boosted gives (30 +
        // 60) / 60 = 1.5.
        double totaltimemultiplier = ((totalminutes - globalboostmin) + (globalboostmin * 2)) / totalminutes;//reverse math | if globalboost = 100% -> return 200% || if zero return 100%
        // Special boost time is added after the ratio is found, as extra minutes weighted by each
        // boost's value, so it lengthens the payout without changing the ratio.
        totalminutes += GetSpecialBoostTimeMp(timelastplayed);

        LINK.UISCREENS.CloseAllScreens();

        // Nothing is credited for one minute or less, while amountofminutes keeps the real time
        // away for the screen.
        if (totalminutes > 1)
        {
            AddIdleCash((long)totalminutes, true, totaltimemultiplier);
            BigInteger[] amount = LoadIdleCash();

            // The screen shows normal and event cash separately and opens only when either amount
            // is non-zero.
            if (amount[0] != 0 || amount[1] != 0)
                WelcomeBackScreen.SetScreen(amount[0], amount[1], CreditScript.GetCreditType(LINK.EventManager.GetEvent().EventProduct), amountofminutes);
        }
    }






    double GetSpecialBoostTimeMp(DateTime timelastplayed)
    {

        DateTime espressotime1 = SaveScript.LoadEspressoBoost(0);
        DateTime espressotime2 = SaveScript.LoadEspressoBoost(1);
        DateTime espressotime3 = SaveScript.LoadEspressoBoost(2);
        DateTime weekendgetawaytime = SaveScript.LoadWeekendGetaway();
        // Each special boost's window ends at its saved start plus its configured hours.
        DateTime espressotime1plus = espressotime1 + new TimeSpan(LINK.ValueScript.EspressoBoost1_Hours, 0, 0);
        DateTime espressotime2plus = espressotime2 + new TimeSpan(LINK.ValueScript.EspressoBoost2_Hours, 0, 0);
        DateTime espressotime3plus = espressotime3 + new TimeSpan(LINK.ValueScript.EspressoBoost3_Hours, 0, 0);
        DateTime weekendgetawaytimeplus = weekendgetawaytime + new TimeSpan(LINK.ValueScript.WeekendGetaway_Hours, 0, 0);

        double timebonus = 0;

        timebonus += GetBoostTime(timelastplayed, espressotime1, espressotime1plus) * LINK.ValueScript.EspressoBoost1;
        timebonus += GetBoostTime(timelastplayed, espressotime2, espressotime2plus) * LINK.ValueScript.EspressoBoost2;
        timebonus += GetBoostTime(timelastplayed, espressotime3, espressotime3plus) * LINK.ValueScript.EspressoBoost3;
        timebonus += GetBoostTime(timelastplayed, weekendgetawaytime, weekendgetawaytimeplus) * LINK.ValueScript.WeekendGetaway;

        return timebonus;
    }

    /// <summary>
    /// Returns the minutes from the last play to the boost end or to now, whichever comes first, or
    /// 0 if the boost ended before the last play.
    /// </summary>
    double GetBoostTime(DateTime timelastplayed, DateTime StartTime, DateTime EndTime)
    {
        double value = 0;

        if(timelastplayed < EndTime)//last time you played
        {
            TimeSpan boostTimeUsed = TimeSpan.Zero;

            if (DateTime.UtcNow > EndTime)
                boostTimeUsed = EndTime - timelastplayed;
            else
                boostTimeUsed = DateTime.UtcNow - timelastplayed;

            value = boostTimeUsed.TotalMinutes;
        }

        return value;
    }



    public BigInteger[] LoadIdleCash()
    {
        // Slot 0 sums the owed cash of all non-event products; slot 1 holds the event product's
        // owed cash, but only while an event is active.
        BigInteger[]amount = new BigInteger[] { 0, 0 };

        EventManager.Event _event = LINK.EventManager.GetEvent();

        for (int i = 0; i < Enum.GetValues(typeof(AreaScript.Products)).Length; i++)
        {

            if (_event.isEvent && (int)_event.EventProduct == i)
            {
                amount[1] = GetOwedIdleCash((AreaScript.Products)i);
            }
            else
                amount[0] += GetOwedIdleCash((AreaScript.Products)i);
        }
        return amount;
    }

    private TimeSpan GetTimeGone()
    {
        TimeSpan timeGone = DateTime.UtcNow - GetTimeLastPlayed();
        // Gaps of 60 seconds or less count as no time away.
        if (timeGone > TimeSpan.FromSeconds(60))
            return timeGone;
        else
            return TimeSpan.Zero;
    }

    public DateTime GetTimeLastPlayed()
    {
        string LASTTIMEPLAYED = "LastTimePlayed";

        if (ES2.Exists(LASTTIMEPLAYED))
            return ES2.Load<DateTime>(LASTTIMEPLAYED);

            // With no saved time, the current time is returned, so a first launch sees no time
            // away.
            return DateTime.UtcNow;
    }

    public void SetTimeLastPlayed()
    {
        string LASTTIMEPLAYED = "LastTimePlayed";
        ES2.Save(DateTime.UtcNow, LASTTIMEPLAYED);
    }

    IEnumerator IdleCashUpdate()
    {
        while (true)
        {
            yield return new WaitForSecondsRealtime(60);
            // Every 60 real seconds, one minute of income is paid, doubled while the global boost
            // is active.
            AddIdleCash(1, false, BoostScript.GetIfGlobalBoostActive() ? 2 : 1);
        }
    }

    IEnumerator MileageUpdate()
    {
        while (true)
        {
            int jetamount = JetSetClubScreenScript.GetAmountOfJets();

            float waittime = 60;

            // The wait drops by 60/22 seconds per jet: with 0 jets it is 60 s, and with 11 jets it
            // is 30 s.
            waittime *= (22 - jetamount)/ 22f;

            yield return new WaitForSecondsRealtime(waittime);

            BigInteger amount = new BigInteger(1);
            // Club members get a random 7 to 13 mileage per tick, since the int Random.Range
            // excludes its maximum; jets then multiply this by (jets + 1) squared, so 3 jets give
            // 16 times.
            if(JetSetClubScreenScript.HasJoinedClub())
                amount *= new BigInteger(UnityEngine.Random.Range(7, 14));

            if (jetamount > 0)
                amount *= new BigInteger((jetamount + 1) * (jetamount + 1));

            CreditScript.AddMileage(amount);
        }
    }

    private void OnApplicationQuit()
    {
        SetTimeLastPlayed();
    }

    /// <summary>
    /// Losing focus saves the time, and regaining focus pays out the time away, so going to the
    /// background works like quitting and relaunching.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        if (focus)
            LoadIdle();
        else
            SetTimeLastPlayed();
    }
}
