/*
 * Shows the result of a spin and pays it out: the wheel passes the won prize to SetWOFPrize, which
 * rewards it and opens the screen, and hiding the screen through SetScreen(false) stops the
 * clapping workers.
 */
using UnityEngine;
using ScottGarland;
using UnityEngine.UI;

public class WOFPrizeWonScreenScript : MonoBehaviour {

	public CreditScript CreditScript;
	public WOFPrize WOFPrize;
	public Transform Prizes;

	public GameObject CashPrize;
	public Text CashAmountText;
	public Image CashImage;

	public WheelOfFortuneScript WheelOfFortuneScript;



	/// <summary>
	/// Hides every prize view, pays out cash, boost and token prizes, then shows the screen. Teddy and
	/// Tree prizes have no reward here.
	/// </summary>
	public void SetWOFPrize(WOFPrize wofprize) {
		WOFPrize = wofprize;
		for (int i = 0; i < Prizes.childCount; i++) {
			Prizes.GetChild(i).gameObject.SetActive(false);
		}

		if (wofprize.PrizeType == WOFPrize.PrizeTypes.Cash) {
			SetupMoneyPrize(wofprize.CreditType, wofprize.Amount);
		}
		else if (wofprize.PrizeType == WOFPrize.PrizeTypes.Boost) {
			// Boost and token amounts are converted to int; the neon button and instant
			// multipliers are refreshed so the new boosts show at once.
			IAP_Product_Boost.AddAreaBoosts(BigInteger.ToInt32(wofprize.Amount), wofprize.BoostType);
			WheelOfFortuneScript.LINK.NeonsButtonScript.SetAmount();
			WheelOfFortuneScript.LINK.UISCREENS.RefreshInstantMultipliers();
		}
		else if (wofprize.PrizeType == WOFPrize.PrizeTypes.Token) {
			WheelOfFortuneScript.LINK.TeddyScript.AddToken(BigInteger.ToInt32(wofprize.Amount));
		}
		SetScreen(true);
	}


	private void OnEnable() {
		
	}

	public void SetScreen(bool show) {
		transform.GetChild(0).gameObject.SetActive(show);
		if (!show) {
			WheelOfFortuneScript.StopAnimationOfWorkers();
		}
	}


	/// <summary>
	/// Cash is the only type given its own view here; a Unicash prize also needs its displayed
	/// balance refreshed after the add.
	/// </summary>
	void SetupMoneyPrize(CreditScript.CreditTypes credittype, BigInteger amount) {
		CashAmountText.text = CreditScript.GetMoneyText(amount);
		CashImage.sprite = FromResources.GetBigCashSprite(credittype);
		CreditScript.AddMoney(credittype, amount);
		if (credittype == CreditScript.CreditTypes.Unicash)
			CreditScript.SetUnicashText();
		CashPrize.SetActive(true);
	}
}
