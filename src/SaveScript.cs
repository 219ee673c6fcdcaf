/*
 * Static load and save helpers for boost state kept in ES2 storage under fixed keys. Cockpit
 * master, speedy boat and tedcoin maximizer store a bool, loading false when the key is absent.
 * Espresso boost stores one UTC timestamp per index, under its key with the index appended.
 * Weekend getaway stores a single timestamp. Both timestamp kinds load DateTime.MinValue when
 * nothing was saved.
 */
using UnityEngine;

public class SaveScript : MonoBehaviour
{
    /// <summary>
    /// These strings are the stored keys; changing one makes earlier saves unreachable.
    /// </summary>
    static string ss_cockpitmaster = "ss_cockpitmaster";
    static string ss_speedyboat = "ss_speedyboat";
    static string ss_tedcoinmaximizer = "ss_tedcoinmaximizer";
    static string ss_espressoboost = "ss_espressoboost";
    static string ss_weekendgetaway = "ss_weekendgetaway";

    #region Cockpitmaster
    public static bool LoadCockpitMaster()
    {
        // Checking Exists first gives a default on first run instead of loading a missing key.
        if (ES2.Exists(ss_cockpitmaster))
        {
            return ES2.Load<bool>(ss_cockpitmaster);
        }
        return false;
    }
    public static void SaveCockpitMaster(bool active)
    {
        ES2.Save(active, ss_cockpitmaster);
    }
    #endregion
    #region Speedyboat
    public static bool LoadSpeedyBoat()
    {
        if (ES2.Exists(ss_speedyboat))
        {
            return ES2.Load<bool>(ss_speedyboat);
        }
        return false;
    }
    public static void SaveSpeedyBoat(bool active)
    {
        ES2.Save(active, ss_speedyboat);
    }
    #endregion
    #region Tedcoin Maximizer
    public static bool LoadTedcoinMaximizer()
    {
        if (ES2.Exists(ss_tedcoinmaximizer))
        {
            return ES2.Load<bool>(ss_tedcoinmaximizer);
        }
        return false;
    }
    public static void SaveTedcoinMaximizer(bool active)
    {
        ES2.Save(active, ss_tedcoinmaximizer);
    }
    #endregion
    #region Espresso Boost
    public static System.DateTime LoadEspressoBoost(int index)
    {
        // The index is appended as text, so index 2 uses "ss_espressoboost2".
        if (ES2.Exists(ss_espressoboost +index))
        {
            return ES2.Load<System.DateTime>(ss_espressoboost+index);
        }
        // MinValue is earlier than any saved time.
        return System.DateTime.MinValue;
    }
    public static void SaveEspressoBoost(int index)
    {
        // Stores the current UTC time, so compare it with UtcNow rather than local time.
        ES2.Save(System.DateTime.UtcNow, ss_espressoboost+index);
    }
    #endregion
    #region Weekendgetaway
    public static System.DateTime LoadWeekendGetaway()
    {
        if (ES2.Exists(ss_weekendgetaway))
        {
            return ES2.Load<System.DateTime>(ss_weekendgetaway);
        }
        return System.DateTime.MinValue;
    }
    public static void SaveWeekendGetaway()
    {
        // Stores the current UTC time; the caller passes nothing.
        ES2.Save(System.DateTime.UtcNow, ss_weekendgetaway);
    }
    #endregion
}
