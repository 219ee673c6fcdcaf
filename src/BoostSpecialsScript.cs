/*
 * Builds and runs the specials shop. Setup turns a template first child into six cards and gives
 * them costs, texts and sprites. Buy checks that the special is not already active and compares
 * the Unicash balance with the cost. If the balance is enough, it records the purchase through
 * SaveScript, refreshes every card and then removes the money; if not, it opens the out-of-Unicash
 * screen. GetIfPermanentBoostIsBought and GetPercentageSpecialBoost work out the timed specials
 * from a saved start moment and hour durations read from ValueScript.
 */
using System;
using UnityEngine;

public class BoostSpecialsScript : MonoBehaviour
{
    public LINK LINK;

    /// <summary>
    /// Child i always maps to the value i + 1, so None is never assigned to a card. The six values
    /// after it map to children 0 to 5, and sprite names and Colors use the same mapping.
    /// </summary>
    public enum BoostSpecials
    {
        None,
        EspressoBoost,
        DoubleEspresso,
        TripleEspresso,
        CockpitMaster,
        SpeedyBoat,
        WeekendGetaway
    }

    public Color[] Colors;

    public void Setup()
    {
        // The loop stops before index 0, so the template is kept. DestroyImmediate removes the
        // children at once, so the clones below are numbered from 1.
        for (int i = transform.childCount - 1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        int amount = 6;

        for (int i = 0; i < amount; i++)
        {
            if (i != 0)
            {
                // Each clone is added as the last child. With only the template left, the clone
                // made at step i sits at child index i.
                GameObject newspecial = Instantiate(transform.GetChild(0).gameObject, transform);
                newspecial.SetActive(true);
                newspecial.name = transform.GetChild(0).gameObject.name;
            }

            // The cast happens before the addition, which gives the same result as i + 1: i 0 is
            // EspressoBoost and i 5 is WeekendGetaway.
            transform.GetChild(i).GetComponent<BoostSpecialScript>().BoostSpecial = (BoostSpecials)i + 1;
            transform.GetChild(i).GetComponent<BoostSpecialScript>().SetupCost();
        }

        SetupTexts();
        SetupSprites();
    }

    public void SetupTexts()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // texts[0] is the title and texts[1] the description. Colors needs at least as many
            // entries as there are children.
            string[] texts = LINK.LanguageScript.GetBoostSpecialText((BoostSpecials)i + 1);

            transform.GetChild(i).GetComponent<BoostSpecialScript>().SetupTexts(texts[0], Colors[i], texts[1]);
        }
    }

    private void SetupSprites()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            // The enum name forms the resource path, for example
            // "sprites/UI/boostspecial/SpeedyBoat".
            transform.GetChild(i).GetComponent<BoostSpecialScript>()
                .SetupSprite(Resources.Load<Sprite>("sprites/UI/boostspecial/" + (BoostSpecials)(i + 1)));
        }
    }

    public void Buy(BoostSpecials boostspecial)
    {
        if (!GetIfPermanentBoostIsBought(boostspecial))
        {
            // The card shows whole Unicash; the stored balance is 100 times that.
            ScottGarland.BigInteger cost = new ScottGarland.BigInteger(LINK.ValueScript.GetSpecialBoostCost(boostspecial)) * 100;
            if (CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash) >= cost)
            {
                // Permanent specials store a flag. Timed specials store a moment that the checks
                // below read as their start time.
                switch (boostspecial)
                {
                    case BoostSpecials.CockpitMaster:
                        SaveScript.SaveCockpitMaster(true);
                        break;
                    case BoostSpecials.SpeedyBoat:
                        SaveScript.SaveSpeedyBoat(true);
                        break;
                    case BoostSpecials.EspressoBoost:
                        SaveScript.SaveEspressoBoost(0);
                        break;
                    case BoostSpecials.DoubleEspresso:
                        SaveScript.SaveEspressoBoost(1);
                        break;
                    case BoostSpecials.TripleEspresso:
                        SaveScript.SaveEspressoBoost(2);
                        break;
                    case BoostSpecials.WeekendGetaway:
                        SaveScript.SaveWeekendGetaway();
                        break;
                }

                // Every card is refreshed before the money is removed, so a card's
                // CheckIfPurchased sees the new state.
                for (int i = 0; i < transform.childCount; i++)
                {
                    transform.GetChild(i).GetComponent<BoostSpecialScript>().CheckIfPurchased();
                }

                LINK.CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, cost);
            }
            else
            {
                LINK.UISCREENS.OpenOutOfUnicashScreen();
            }
        }
    }

    public bool GetIfPermanentBoostIsBought(BoostSpecials boostspecial)
    {
        switch (boostspecial)
        {
            case BoostSpecials.CockpitMaster:
                return SaveScript.LoadCockpitMaster();
            case BoostSpecials.SpeedyBoat:
                return SaveScript.LoadSpeedyBoat();
            case BoostSpecials.EspressoBoost:
                // A timed special is active while the time since its saved start is under its
                // duration. With a 3-hour duration, a start 2 hours ago is active and one 4 hours
                // ago is not.
                return (DateTime.UtcNow - SaveScript.LoadEspressoBoost(0)) <
                        new TimeSpan(LINK.ValueScript.EspressoBoost1_Hours,0,0);
            case BoostSpecials.DoubleEspresso:
                return (DateTime.UtcNow - SaveScript.LoadEspressoBoost(1)) <
                        new TimeSpan(LINK.ValueScript.EspressoBoost2_Hours,0,0);
            case BoostSpecials.TripleEspresso:
                return (DateTime.UtcNow - SaveScript.LoadEspressoBoost(2)) <
                        new TimeSpan(LINK.ValueScript.EspressoBoost3_Hours,0,0);
            case BoostSpecials.WeekendGetaway:
                return (DateTime.UtcNow - SaveScript.LoadWeekendGetaway()) <
                        new TimeSpan(LINK.ValueScript.WeekendGetaway_Hours, 0, 0);
            // None and any unlisted value count as not bought.
            default: return false;
        }
    }

    public float GetPercentageSpecialBoost(BoostSpecials boostspecial)
    {
        switch (boostspecial)
        {
            case BoostSpecials.EspressoBoost:
                // The elapsed share of the duration: 1.5 hours into 3 hours gives 0.5. It goes
                // past 1 after expiry, and the permanent specials return 0.
                return (float)((DateTime.UtcNow - SaveScript.LoadEspressoBoost(0)).TotalSeconds / new TimeSpan(LINK.ValueScript.EspressoBoost1_Hours, 0, 0).TotalSeconds);
            case BoostSpecials.DoubleEspresso:
                return (float)((DateTime.UtcNow - SaveScript.LoadEspressoBoost(1)).TotalSeconds / new TimeSpan(LINK.ValueScript.EspressoBoost2_Hours, 0, 0).TotalSeconds);
            case BoostSpecials.TripleEspresso:
                return (float)((DateTime.UtcNow - SaveScript.LoadEspressoBoost(2)).TotalSeconds / new TimeSpan(LINK.ValueScript.EspressoBoost3_Hours, 0, 0).TotalSeconds);
            case BoostSpecials.WeekendGetaway:
                return (float)((DateTime.UtcNow - SaveScript.LoadWeekendGetaway()).TotalSeconds / new TimeSpan(LINK.ValueScript.WeekendGetaway_Hours, 0, 0).TotalSeconds);
            default: return 0;
        }
    }
}
