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
	/// Hides every prize view, fills in and pays out cash prizes only, then shows the screen. Other
	/// prize types are shown but not paid out here.
	/// </summary>
	public void SetWOFPrize(WOFPrize wofprize) {
		WOFPrize = wofprize;
		for (int i = 0; i < Prizes.childCount; i++) {
			Prizes.GetChild(i).gameObject.SetActive(false);
		}

		if (wofprize.PrizeType == WOFPrize.PrizeTypes.Cash) {
			SetupMoneyPrize(wofprize.CreditType, wofprize.Amount);
		}
		SetScreen(true);
	}


	private void OnEnable() {
		
	}

	public void SetScreen(bool show) {
		// Only the first child is toggled, so this object stays active.
		transform.GetChild(0).gameObject.SetActive(show);
		if (!show) {
			WheelOfFortuneScript.StopAnimationOfWorkers();
		}
	}


	void SetupMoneyPrize(CreditScript.CreditTypes credittype, BigInteger amount) {
		CashAmountText.text = CreditScript.GetMoneyText(amount);
		CashImage.sprite = FromResources.GetBigCashSprite(credittype);
		// Cash is credited at the moment the prize is shown, so each call pays out again.
		CreditScript.AddMoney(credittype, amount);
		if (credittype == CreditScript.CreditTypes.Unicash)
			CreditScript.SetUnicashText();
		CashPrize.SetActive(true);
	}
}
