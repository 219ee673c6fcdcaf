/*
 * Shows money earned while inactive, hands it to the cash collector on Collect and then hides
 * itself. CollectDouble doubles the stored amount and then takes the same Collect path.
 */
using UnityEngine;
using UnityEngine.UI;
using ScottGarland;

public class WelcomeBackScript : MonoBehaviour
{
  public Text MoneyEarnedText;
  CreditScript CreditScript;
  BigInteger Earned;
  CashCollectScript CashCollectScript;

  void Awake()
  {
    CreditScript = FindObjectOfType<CreditScript>();
    CashCollectScript = FindObjectOfType<CashCollectScript>();
  }
  public void SetWelcomeBackScreen(System.TimeSpan timegone, BigInteger inactivemoneyearned)
  {
    Earned = inactivemoneyearned;
    MoneyEarnedText.text = CreditScript.GetMoneyText(inactivemoneyearned);
  }
  public void Collect()
  {
    CashCollectScript.CollectMoney(Earned);
    gameObject.SetActive(false);
  }
  public void CollectDouble()
  {
    // Earned is set only in SetWelcomeBackScreen, so that must run before either collect method.
    Earned *= 2;
    Collect();
  }
}
