/*
 * Draws one wheel slot: SetupPrize hides all child views, then shows only the one that matches the
 * prize type and fills its icon and text. A None prize, or any type without a branch, leaves every
 * view hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class WheelOfFortunePrizeScript : MonoBehaviour {

	public CreditScript CreditScript;
	public WOFPrize WOFPrize;

	/// <summary>
	/// These views must be children of this object, because DisablePrizes hides them by walking the
	/// children.
	/// </summary>
	public Transform MoneyPrize, ManagerPrize, BoostPrize, TeddyPrize, TreePrize, TokenPrize;

	public Image MoneyIcon;
	public Text MoneyText;
	public Image ManagerIcon;
	public Image BoostIcon;
	public Text BoostText;

	public Text TokenText;


	public void SetupPrize(WOFPrize prize) {
		DisablePrizes();
		WOFPrize = prize;
		if (prize.PrizeType == WOFPrize.PrizeTypes.Cash) {
			MoneyPrize.gameObject.SetActive(true);
			MoneyIcon.sprite = CreditScript.GetBigMoneySprite(prize.CreditType);
			MoneyText.text = CreditScript.GetMoneyText(prize.Amount);
			// The first color tints the amount text and the second its outline, so the credit type
			// sets both.
			Color[] colors = CreditScript.GetMoneyColors(prize.CreditType);
			MoneyText.color = colors[0];
			MoneyText.GetComponent<Outline>().effectColor = colors[1];
			
		} else if (prize.PrizeType == WOFPrize.PrizeTypes.Manager) {
			ManagerPrize.gameObject.SetActive(true);
			ManagerIcon.sprite = ManagersScript.GetHeadOption(prize.Manager);
		} else if (prize.PrizeType == WOFPrize.PrizeTypes.Boost) {
			BoostPrize.gameObject.SetActive(true);
			BoostIcon.sprite = IAPBoostOption.GetBoostSprite(prize.BoostType);
			BoostText.text = prize.Amount.ToString();
		} else if (prize.PrizeType == WOFPrize.PrizeTypes.Teddy) {
			TeddyPrize.gameObject.SetActive(true);
		} else if (prize.PrizeType == WOFPrize.PrizeTypes.Tree) {
			TreePrize.gameObject.SetActive(true);
		} else if (prize.PrizeType == WOFPrize.PrizeTypes.Token) {
			TokenPrize.gameObject.SetActive(true);
			TokenText.text = prize.Amount.ToString();
		}
	}

	void DisablePrizes() {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}

}
