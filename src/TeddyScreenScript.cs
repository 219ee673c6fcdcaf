using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the coin-mining screen: opening it hides the convert screen, shows mining, clears the
/// arrows and refreshes the token, coin and exchange texts. Starting mining spends one token for 60
/// seconds or opens the out-of-token screen. Exchange rate changes flash an up or down arrow for
/// one second.
/// </summary>
public class TeddyScreenScript : MonoBehaviour {

    public LINK LINK;
    public GameObject StartMiningButton, Mining;
    public Text TedTokenAmountText, TedCoinAmountText;
    public GameObject AddMinuteButton, MiningScreen;
    public Text TedcoinToCashText;
    Coroutine IncreaseShowRoutine;
    public GameObject UpArrow, DownArrow;
    bool doOnce = true;

    private void OnEnable()
    {
        LINK.ConvertScreenScript.gameObject.SetActive(false);
        MiningScreen.SetActive(true);
        SetArrowsOff();
        SetTedTokenText();
        SetTedCoinText();
        SetTedcoinToCashText();
        SetAddMinuteButton();
    }

    public void CloseScreen() {
        gameObject.SetActive(false);
    }

    public void OpenScreen()
    {
        gameObject.SetActive(true);
    }

    public void StartMining() {
        // With no tokens the out-of-token screen opens and nothing is spent.
        if (LINK.TeddyScript.LoadTedToken() > 0) {
            LINK.TeddyScript.AddToken(-1);
            SetMining(true);
            // TeddyScript adds these seconds to any time left, so a running session grows by a
            // minute.
            LINK.TeddyScript.StartMining(60);
            SetAddMinuteButton();
        } else
        {
            LINK.UISCREENS.OpenOutOfTedtokenScreen();
        }  
    }

    void SetAddMinuteButton() {
        int tedtokens = LINK.TeddyScript.LoadTedToken();
        // The add-minute button shows only while a token remains.
        AddMinuteButton.SetActive(tedtokens > 0);
    }

    public void StopMining() {
        SetMining(false);
    }

    public void SetMining(bool active)
    {
        Mining.SetActive(active);
        StartMiningButton.SetActive(!active);
    }

    public void SetTedTokenText() {
        int amount = LINK.TeddyScript.LoadTedToken();
        // Singular only for exactly 1: 1 gives "1 Ted Token available!", 0 gives "0 Ted Tokens
        // available!".
        TedTokenAmountText.text = amount.ToString() + " Ted Token" + (amount == 1 ? string.Empty : "s") + " available!";
        print(" Ted Token " + amount);
    }

    public void SetTedCoinText()
    {
        // Five decimals, e.g. 0.0123456 shows as 0.01235.
        TedCoinAmountText.text = LINK.TeddyScript.LoadTedCoin().ToString("F5");
    }

    public void GainTedcoinEffect(double amount) {
    }

    public void SetTedcoinToCashText() {
        SetTedcoinToCashText(false, false);
    }

    public void SetTedcoinToCashText(bool show_increasement, bool up) {
        // Shows the cash value of one tedcoin.
        TedcoinToCashText.text = CreditScript.GetMoneyText(LINK.ConvertScreenScript.GetAmountOfConvertCash(1));
        // Coroutines need an active object, so the arrows flash only while the screen is shown; a
        // new flash stops the previous one, so the 1-second timer restarts.
        if (show_increasement && gameObject.activeInHierarchy)
        {
            if (IncreaseShowRoutine != null)
                StopCoroutine(IncreaseShowRoutine);
            IncreaseShowRoutine = StartCoroutine(TedcoinValueIncreasement(up));
        }     
    }

    IEnumerator TedcoinValueIncreasement(bool up) {
        SetArrows(up);
        yield return new WaitForSeconds(1F);
        SetArrowsOff();
    }

    void SetArrowsOff() {
        UpArrow.SetActive(false);
        DownArrow.SetActive(false);
    }

    void SetArrows(bool up) {
        UpArrow.SetActive(up);
        DownArrow.SetActive(!up);
    }

}
