/*
 * Lets the player trade tedcoins for money. A stepper picks an amount in steps of 0.001, never
 * below 0.001 and never above the cached balance. A repeating coroutine speeds up the stepping,
 * and a preview shows the cash the amount would give. Convert pays out the chosen amount, deducts
 * it, and resets the stepper to the minimum.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class ConvertScreenScript : MonoBehaviour {

    public LINK LINK;

    public Text ConvertTedcoinAmountText;
    public Text ConvertCashAmountText;
    public double ConvertTedcoinAmount;
    public BigInteger ConvertCashAmount;
    public Transform ConvertButton;
    Coroutine ConvertRoutine;

    /// <summary>
    /// Balance used as the cap for increases; it is reloaded in OnEnable and at the start of each
    /// ChangingAmount run, not after Convert.
    /// </summary>
    double AmountOfTedcoins;

    public void Convert()
    {
        double tedcoins = LINK.TeddyScript.LoadTedCoin();
        if (tedcoins >= ConvertTedcoinAmount)
        {
            LINK.CreditScript.AddMoney(CreditScript.CreditTypes.Money, GetAmountOfConvertCash(ConvertTedcoinAmount));
            LINK.TeddyScript.AddTedcoin(-ConvertTedcoinAmount);
            LINK.CashPopScript.SpawnNew(CreditScript.CreditTypes.Money, ConvertButton.position);
            // Setting the minimum and then decreasing clamps the amount to 0.001 and refreshes
            // both texts.
            ConvertTedcoinAmount = 0.001f;
            DecreaseConvertAmount(1);
        }
        CheckConvertButton(LINK.TeddyScript.LoadTedCoin());
    }

    private void OnEnable()
    {
        AmountOfTedcoins = LINK.TeddyScript.LoadTedCoin();
        ConvertTedcoinAmount = 0.001f;
        DecreaseConvertAmount(1);
        CheckConvertButton(AmountOfTedcoins);
    }

    void CheckConvertButton(double amount)
    {
        // The button is hidden whenever the balance cannot cover the 0.001 minimum.
        ConvertButton.gameObject.SetActive(amount >= .001);
    }

    /// <summary>
    /// Each call alternates. A running stepping routine is stopped; otherwise a new one is started,
    /// after first opening the out-of-tedcoins screen if the balance is zero or below.
    /// </summary>
    public void ChangeAmount(bool increase)
    {
        if(ConvertRoutine != null)
        {
            StopCoroutine(ConvertRoutine);
            ConvertRoutine = null;
        }
        else
        {
            if (LINK.TeddyScript.LoadTedCoin() <= 0)
                LINK.UISCREENS.OpenOutOfTedcoinsScreen();
            ConvertRoutine = StartCoroutine(ChangingAmount(increase));
        }
    }

    IEnumerator ChangingAmount(bool increase)
    {
        float multiplier = 1;
        AmountOfTedcoins = LINK.TeddyScript.LoadTedCoin();
        while(true)
        {
            if (increase) IncreaseConvertAmount(multiplier);
            else DecreaseConvertAmount(multiplier);
            yield return new WaitForSeconds(.1f);
            // The step grows by 25% every 0.1 seconds: 0.001, then 0.00125, then 0.0015625, and so
            // on.
            multiplier *= 1.25f;
        }
    }

    private void IncreaseConvertAmount(float multiplier)
    {
        double step = 0.001 * multiplier;
        if (ConvertTedcoinAmount + step <= AmountOfTedcoins)
        {
            ConvertTedcoinAmount += step;
        }
        else
        {
            // Past the balance, the amount snaps to the balance rounded down to three decimals;
            // for example, 0.0157 becomes 0.015.
            ConvertTedcoinAmount = GetHighestAmountOfTedcoin();
        }
        CorrectConvertTedcoinAmount();
        SetTedcoinAmountText();
        SetCashConvertAmount();
    }

    public void DecreaseConvertAmount(float multiplier)
    {
        double step = 0.001 * multiplier;
        ConvertTedcoinAmount -= step;
        if (ConvertTedcoinAmount < 0.001) ConvertTedcoinAmount = 0.001;
        CorrectConvertTedcoinAmount();
        SetTedcoinAmountText();
        SetCashConvertAmount();
    }

    void CorrectConvertTedcoinAmount()
    {
        // Rounds to three decimals through float; for example, 0.001 + 0.001 + 0.00125 = 0.00325
        // becomes 0.003.
        ConvertTedcoinAmount = Mathf.Round((float)ConvertTedcoinAmount * 1000f) / 1000d;
    }

    void SetTedcoinAmountText()
    {
        ConvertTedcoinAmountText.text = ConvertTedcoinAmount.ToString();
    }

    void SetCashAmountText()
    {
        ConvertCashAmountText.text = CreditScript.GetMoneyText(ConvertCashAmount);
    }

    void SetCashConvertAmount()
    {
        ConvertCashAmount = GetAmountOfConvertCash(ConvertTedcoinAmount);
        SetCashAmountText();
    }

    public BigInteger GetAmountOfConvertCash(double tedcoins)
    {
        BigInteger modifier = new BigInteger("1000");
        // Scales the amount by a million times TedcoinValue and truncates it to a long;
        // multiplying by 1000 and then dividing by 1000 gives back that same value. With a
        // TedcoinValue of 5, 0.002 tedcoins gives 10000.
        BigInteger amount = (long)(tedcoins * 1000000 * LINK.TeddyScript.TedcoinValue) * modifier / 1000;
        return amount;
    }

    double GetHighestAmountOfTedcoin()
    {
        double result = Mathf.Floor((float)AmountOfTedcoins * 1000f) / 1000f;
        // A balance below 0.001 floors to 0 and is replaced by the minimum step.
        if (result == 0) result = 0.001;
        return result;
    }
}
