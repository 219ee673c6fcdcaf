/*
 * Saves and loads the three boost slots under the keys "Boost<i>" and "Boost<i>Time". Start pushes
 * the saved values into the slots, and all slots are saved whenever the app loses focus.
 */
using UnityEngine;

public class BoostsScript : MonoBehaviour
{
    public BoostSlot[] BoostSlots;

    private void Start()
    {
        LoadBoosts();
    }

    public void LoadBoosts()
    {
        int[] boosts = GetBoosts();
        float[] times = GetBoostsSecondsLeft();

        // Loops over three entries, so BoostSlots needs at least three. Each SetBoost saves its
        // slot again, which rewrites the values just loaded.
        for (int i = 0; i < boosts.Length; i++)
        {
            BoostSlots[i].SetBoost(boosts[i], times[i]);
        }
    }

    private int[] GetBoosts()
    {
        int[] boosts = new int[3];

        for (int i = 0; i < boosts.Length; i++)
        {
            string ID = "Boost" + i;

            // A missing key leaves the slot empty (999). A missing time key loads 0 seconds.
            boosts[i] = ES2.Exists(ID) ? ES2.Load<int>(ID) : 999;
        }

        return boosts;
    }

    private float[] GetBoostsSecondsLeft()
    {
        float[] seconds = new float[3];

        for (int i = 0; i < seconds.Length; i++)
        {
            string ID = "Boost" + i + "Time";

            seconds[i] = ES2.Exists(ID) ? ES2.Load<float>(ID) : 0;
        }

        return seconds;
    }

    public void SaveBoosts()
    {
        for (int i = 0; i < BoostSlots.Length; i++)
        {
            SaveBoost(i);
        }
    }

    public void SaveBoost(int index)
    {
        string ID = "Boost" + index;

        ES2.Save(BoostSlots[index].boostindex, ID);

        ID = "Boost" + index + "Time";

        ES2.Save(BoostSlots[index].SecondsLeft, ID);
    }

    private void OnApplicationFocus(bool focus)
    {
        // On focus loss the remaining seconds are saved, and the next Start reloads them as they
        // are.
        if (!focus)
            SaveBoosts();
    }
}
