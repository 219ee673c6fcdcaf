/*
 * Runs the welcome-back popup that pays out money earned while away. SetScreen stores the money
 * and event-currency amounts, fills the texts and opens the screen. The player can then retrieve
 * at once, or watch an ad whose callback, DoubleAmount, multiplies both amounts and animates the
 * texts before the retrieve button returns. ReceiveAmount adds 5% per jet, credits both amounts,
 * resets idle cash and closes. The ad button stays non-interactable from each enable until the ad
 * service reports a rewarded video ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class WelcomeBackScreen : MonoBehaviour
{
  public LINK LINK;
  public Text CashAmountText;
  public Text SpecialCashAmountText;
  public Image SpecialCashIcon;
  public Text TimeGone;
  public Text JetBonusText;
  public Transform PersonSlot;
  public Button WatchAdButton;
  public Button RetrieveButton;
  /// <summary>
  /// Currency of the second amount, kept from SetScreen for the payout and the pop effect.
  /// </summary>
  CreditScript.CreditTypes SpecialCredittype;
  public CashPopScript CashPopScript;
  /// <summary>
  /// DoubleAmount scales these in place, and ReceiveAmount pays whatever they hold.
  /// </summary>
  BigInteger IdleAmount = 100;
  BigInteger IdleAmountSpecial = 100;
  public float IncreaseSpeed = 0.1f;
  Vector3 IncreaseAmount = Vector3.one * 1.3f;
  public Text BaseText;

  public void CloseScreen()
  {
    gameObject.SetActive(false);
  }
  public void OpenScreen()
  {
    gameObject.SetActive(true);
  }

  public void SetScreen(BigInteger amount, BigInteger specialamount, CreditScript.CreditTypes specialcredittype, double timegone)
  {
    EventManager.Event currentevent = LINK.EventManager.GetEvent();
    IdleAmount = amount;
    IdleAmountSpecial = specialamount;
    SpecialCredittype = specialcredittype;

    print(currentevent.EventProduct);
    // The icon follows the current event's product, not the specialcredittype argument.
    SpecialCashIcon.sprite = FromResources.GetBigCashSprite(CreditScript.GetCreditType(currentevent.EventProduct));

    SetTextCash(amount);
    SetTextSpecialCash(specialamount);

    // Shown only during an event and only when the amount is non-zero.
    SpecialCashAmountText.gameObject.SetActive(specialamount != 0 && currentevent.isEvent);

    // timegone is in minutes: 1440 a day and 60 an hour, e.g. 3000 gives 2 days, 2 hours, 0 minutes.
    int days = Mathf.FloorToInt((float)(timegone / 1440));
    int hours = Mathf.FloorToInt((float)((timegone - (days * 1440)) / 60));
    int minutes = (int)timegone - ((days * 1440) + (hours * 60));
    TimeGone.text = LINK.LanguageScript.GetTimeGoneText(days, hours, minutes);
    // Hidden when the player was away for less than one minute.
    TimeGone.gameObject.SetActive(timegone >= 1f);

    int amount_of_jet = JetSetClubScreenScript.GetAmountOfJets();
    JetBonusText.gameObject.SetActive(amount_of_jet > 0);
    if (amount_of_jet > 0)
    {
      // ReceiveAmount pays 5% per jet.
      JetBonusText.text = "+" + (amount_of_jet * 5) + "% bonus";
    }
    // Re-enabled here because DoubleAmount hides both buttons during an earlier visit.
    WatchAdButton.gameObject.SetActive(true);
    RetrieveButton.gameObject.SetActive(true);
    SetBaseText(true);
    OpenScreen();
  }
  void SetBaseText(bool show)
  {
    BaseText.gameObject.SetActive(show);
  }

  public void DoubleAmount()
  {
    SetBaseText(false);
    WatchAdButton.gameObject.SetActive(false);
    RetrieveButton.gameObject.SetActive(false);

    // Zero amounts are skipped, so DoublingAmount never pulses a text whose value stays at zero.
    bool cash = false;
    if (IdleAmount != 0)
    {
      // Triples instead of doubling when VideoGeekSpecial is set, so 500 becomes 1500.
      IdleAmount *= LINK.AdvertisementScript.VideoGeekSpecial ? 3 : 2;
      cash = true;
    }

    bool specialcash = false;
    if (IdleAmountSpecial != 0)
    {
      IdleAmountSpecial *= LINK.AdvertisementScript.VideoGeekSpecial ? 3 : 2;
      specialcash = true;
    }

    StartCoroutine(DoublingAmount(cash, specialcash));
  }

  /// <summary>
  /// Waits 0.2 s, then for each changed text grows it to 1.3 scale, spawns a pop and writes the new
  /// amount at the peak, and shrinks it back. The retrieve button returns only after both
  /// animations finish.
  /// </summary>
  IEnumerator DoublingAmount(bool cash, bool specialcash)
  {
    yield return new WaitForSeconds(0.2f);
    if (cash)
    {
      // The distance from scale 1 to 1.3 on all axes is about 0.52, so with IncreaseSpeed 0.1 the
      // growth takes six fixed steps.
      while (true) { CashAmountText.transform.localScale = Vector3.MoveTowards(CashAmountText.transform.localScale, IncreaseAmount, IncreaseSpeed); if (CashAmountText.transform.localScale == IncreaseAmount) break; yield return new WaitForFixedUpdate(); }

      CashPopScript.SpawnNew(CreditScript.CreditTypes.Money, CashAmountText.transform.position);
      SetTextCash(IdleAmount);

      while (true) { CashAmountText.transform.localScale = Vector3.MoveTowards(CashAmountText.transform.localScale, Vector3.one, IncreaseSpeed); if (CashAmountText.transform.localScale == Vector3.one) break; yield return new WaitForFixedUpdate(); }
    }

    if (specialcash)
    {
      while (true) { SpecialCashAmountText.transform.localScale = Vector3.MoveTowards(SpecialCashAmountText.transform.localScale, IncreaseAmount, IncreaseSpeed); if (SpecialCashAmountText.transform.localScale == IncreaseAmount) break; yield return new WaitForFixedUpdate(); }

      CashPopScript.SpawnNew(SpecialCredittype, SpecialCashAmountText.transform.position);
      SetTextSpecialCash(IdleAmountSpecial);

      while (true) { SpecialCashAmountText.transform.localScale = Vector3.MoveTowards(SpecialCashAmountText.transform.localScale, Vector3.one, IncreaseSpeed); if (SpecialCashAmountText.transform.localScale == Vector3.one) break; yield return new WaitForFixedUpdate(); }
    }
    RetrieveButton.gameObject.SetActive(true);
  }

  public void ReceiveAmount()
  {
    int jetamt = JetSetClubScreenScript.GetAmountOfJets();
    // For 3 jets this is 15%, and 999 then pays 999 + 149, because 14985 / 100 uses integer
    // division.
    int jetpercentage = jetamt * 5;
    if (IdleAmount > 0)
    {
      BigInteger jetamount = IdleAmount * jetpercentage / 100;
      LINK.CreditScript.AddMoney(CreditScript.CreditTypes.Money, IdleAmount + jetamount);
    }
    if (IdleAmountSpecial > 0)
    {
      BigInteger jetamount = IdleAmountSpecial * jetpercentage / 100;
      LINK.CreditScript.AddMoney(SpecialCredittype, IdleAmountSpecial + jetamount);
    }
    // Idle cash is reset even when both amounts were zero.
    LINK.IdleCashScript.ResetAllIdleCash();
    CashPopScript.PopCash(CreditScript.CreditTypes.Money);
    CloseScreen();
  }

  public void WatchAdToDouble()
  {
    // DoubleAmount is passed as the reward callback.
    LINK.AdvertisementScript.WatchAd(DoubleAmount);
  }

  void SetText()
  {

  }
  void SetTextCash(BigInteger amount)
  {
    string[] text = CreditScript.GetMoneyTextSplit(amount, true);
    // The second part goes on its own line only when it is non-empty.
    CashAmountText.text = text[0] + (text[1] != string.Empty ? ("\n" + text[1]) : string.Empty);
  }
  void SetTextSpecialCash(BigInteger amount)
  {
    string[] text = CreditScript.GetMoneyTextSplit(amount, true);
    SpecialCashAmountText.text = text[0] + (text[1] != string.Empty ? ("\n" + text[1]) : string.Empty);
  }


  void OnEnable()
  {
    // Disabled on every open so that Update polls the ad service, and polling stops once the
    // button becomes interactable.
    WatchAdButton.interactable = false;
  }

  void Update()
  {
    if (!WatchAdButton.interactable)
    {
      WatchAdButton.interactable = LINK.AdvertisementScript.GetIfRewardedVideoIsReady();
    }
  }
}
