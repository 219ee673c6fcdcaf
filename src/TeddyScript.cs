using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stores the player's tedcoins, tokens, remaining mining seconds and tedcoin value with ES2, and
/// runs two coroutines. Mining pays a random coin reward every 5 to 14 seconds while mining time
/// remains, and the value changer nudges the exchange value up or down every 5 to 59 seconds. Each
/// change is saved at once and pushed to the mining screen when it is active, and saved mining
/// seconds resume on Start.
/// </summary>
public class TeddyScript : MonoBehaviour {

    public LINK LINK;
    static string tedcoinsavestring = "TedcoinAmount", miningsavestring = "MiningSecondsAmount";
    string tedtokensavestring = "TedTokenAmount";
    /// <summary>
    /// minings counts seconds to the next reward; it starts at 10 and is not reset when mining
    /// restarts.
    /// </summary>
    int MiningSeconds, minings = 10;
    Coroutine MiningRoutine;
    string TedcoinValueSaveString = "TedcoinValue";
    public float TedcoinValue = 1;

    private void Start()
    {
        LoadMining();
        StartCoroutine(TedcoinValueChanger());
    }

    //TEDCOIN
    public double LoadTedCoin()
    {
        double tedcoin = 0f;
        // A missing key reads as 0.
        if (ES2.Exists(tedcoinsavestring))
        {
            tedcoin = ES2.Load<double>(tedcoinsavestring);
        }
        return tedcoin;
    }

    public void AddTedcoin(double amount) {
        double newamount = LoadTedCoin() + amount;
        ES2.Save(newamount, tedcoinsavestring);

        if (LINK.TeddyScreenScript.gameObject.activeInHierarchy)
            LINK.TeddyScreenScript.SetTedCoinText();
    }

    public void AddTedcoin(int amount)
    {
        AddTedcoin((double)amount);
    }

    //TEDTOKEN
    public int LoadTedToken() {
        int tedtokens = 0;
        if (ES2.Exists(tedtokensavestring)) {
            tedtokens = ES2.Load<int>(tedtokensavestring);
        }
        return tedtokens;
    }

    public void AddToken(int amount) {
        // Negative amounts spend tokens, as the screen's StartMining does with -1.
        int newamount = LoadTedToken() + amount;
        ES2.Save(newamount, tedtokensavestring);

        if (LINK.TeddyScreenScript.gameObject.activeInHierarchy)
            LINK.TeddyScreenScript.SetTedTokenText();
    }

    //MINING

    public void LoadMining()
    {
        int leftSeconds = 0;
        if (ES2.Exists(miningsavestring))
        {
            leftSeconds = ES2.Load<int>(miningsavestring);
        }
        // Only a positive saved count restarts mining; the screen's mining state follows either
        // way.
        if (leftSeconds > 0)
            StartMining(leftSeconds);
        LINK.TeddyScreenScript.SetMining(leftSeconds > 0);
    }

    public void StartMining(int seconds) {
        // Adds to the seconds left rather than replacing them, and restarting the coroutine keeps
        // a single countdown running.
        MiningSeconds += seconds;
        SaveMiningSeconds();
        if (MiningRoutine != null)
            StopCoroutine(MiningRoutine);
        MiningRoutine = StartCoroutine(Mining());
    }

    void SaveMiningSeconds() {
        ES2.Save<int>(MiningSeconds, miningsavestring);
    }

    void SetMinings()
    {
        // Integer overload with an exclusive maximum, so the next reward comes after 5 to 14
        // seconds.
        minings = Random.Range(5,15);
    }

    IEnumerator Mining(){
        SetMiningText();
        while (MiningSeconds > 0)
        {
            // Each one-second tick decrements the reward counter and the remaining seconds, and it
            // saves the seconds so a restart resumes from them.
            yield return new WaitForSeconds(1);
            minings--;
            if (minings == 0)
            {
                ReceiveMiningReward();
                SetMinings();
            }

            RemoveMiningSecond();
            SetMiningText();
        }
        LINK.TeddyScreenScript.StopMining();
    }

    void RemoveMiningSecond()
    {
        MiningSeconds--;
        SaveMiningSeconds();
    }

    void ReceiveMiningReward() {
        AddTedcoin(GetMinedTedcoin());
        LINK.MiningScript.PlayPSCoin();
    }

    void SetMiningText() {
        if (LINK.MiningScript.gameObject.activeInHierarchy)
            LINK.MiningScript.SetMiningText(MiningSeconds);
    }

    double GetMinedTedcoin() {
        double amount = Random.Range(0.005f, 0.05f);
        // A base of 0.005–0.05 times a 0.1–2 multiplier gives 0.0005 to 0.1, e.g. 0.02 × 1.5 =
        // 0.03.
        return amount * Random.Range(0.1f, 2);
    }

    //TEDCOINVALUE

    IEnumerator TedcoinValueChanger()
    {
        TedcoinValue = LoadTedcoinValue();
        while (true)
        {
            ChangeTedcoinValue();
            // Integer overload: waits 5 to 59 whole seconds.
            yield return new WaitForSeconds(Random.Range(5, 60));
        }
    }

    float LoadTedcoinValue()
    {
        if (ES2.Exists(TedcoinValueSaveString))
        {
            return ES2.Load<float>(TedcoinValueSaveString);
        }
        return 1;
    }

    void ChangeTedcoinValue()
    {
        float currentvalue = LoadTedcoinValue();
        // Range(0, 2) returns 0 or 1, an even coin flip.
        bool increase = Random.Range(0,2) == 1;
        if (increase)
        {
            // Rises shrink and falls grow as the value climbs: at 1 a step is up to 0.005 up or
            // 0.0045 down, at 2 up to 0.0025 up or 0.009 down.
            currentvalue += Random.Range(0.0001f, 0.005f * (1/ currentvalue));
            // The arrow flashes before the new value is saved; SetTedcoinValue refreshes the text
            // again afterwards.
            LINK.TeddyScreenScript.SetTedcoinToCashText(true, true);
        }           
        else
        {
            currentvalue -= Random.Range(0.0001f, 0.0045f * currentvalue);
            LINK.TeddyScreenScript.SetTedcoinToCashText(true, false);
        }         
        SetTedcoinValue(currentvalue);
    }

    void SetTedcoinValue(float value)
    {
        ES2.Save(value, TedcoinValueSaveString);

        TedcoinValue = value;
        if (LINK.TeddyScreenScript.gameObject.activeInHierarchy)
            LINK.TeddyScreenScript.SetTedcoinToCashText();
    }
}
