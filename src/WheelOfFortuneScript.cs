/*
 * Builds and runs the prize wheel. Setup clones one template child in each of five containers into
 * AmountOfSlices slices, then colors, rotates and fills them. On enable the wheel is scaled to the
 * screen, two workers are spawned and the prizes are rebuilt from current idle income. Spin uses
 * one stored spin, turns the wheel at full speed and then slows it, and CheckWinning maps the
 * resting angle to a slot and hands its prize to the won screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using ScottGarland;

public class WheelOfFortuneScript : MonoBehaviour {

	public CreditScript CreditScript;
	public Transform Circle, Hitboxes, Pins, Slices, Prizes;
	public int AmountOfSlices = 10;
	public Color Color1 = Color.red, Color2 = Color.yellow;
	public List<Color> Colors = new List<Color>();
	/// <summary>
	/// Rotation of each line in ascending order; OrderSlices writes it and CheckWinning searches it
	/// to find the winning slot.
	/// </summary>
	public List<float> Angles = new List<float>();
	public Color SpecialColor = Color.green;
	public bool HasSpecial = true;
	public float HitboxMp = 10;
	public float FillAmount;
	public Transform Wheel;
	public float SpinStartSpeed = 5, SpinStartBreakTime = 3, SpinBreakTime = 3, SpinBreakSpeed = .1f, SpinBreakTimeMp = 10, SpinEndSpeed = .01f, SpinRecoverSpeed = .01f;
	/// <summary>
	/// Stays true until 2 seconds after the wheel stops; WheelOfFortuneScreen.CloseScreen refuses
	/// to close while it is set.
	/// </summary>
	public bool isSpinning;
	public InstantWorker InstantWorker;
	public Transform PersonSlotMan, PersonSlotWoman;
	public LINK LINK;
	public Button SpinButton;
	Coroutine SpinRoutine;

	int WinIndex;

	public WOFPrize[] WOFPrizes = new WOFPrize[11];
	public WOFPrizeWonScreenScript WOFPrizeWonScreenScript;
	

	public void Setup() {
		// Each loop stops at index 1, so every clone is destroyed and child 0 stays as the
		// template; going backwards keeps the remaining indexes valid.
		for (int i = Slices.childCount-1; i > 0; i--) {
			DestroyImmediate(Slices.GetChild(i).gameObject);
		}
		for (int i = Pins.childCount - 1; i > 0; i--) {
			DestroyImmediate(Pins.GetChild(i).gameObject);
		}
		for (int i = Hitboxes.childCount - 1; i > 0; i--) {
			DestroyImmediate(Hitboxes.GetChild(i).gameObject);
		}
		for (int i = Circle.childCount - 1; i > 0; i--) {
			DestroyImmediate(Circle.GetChild(i).gameObject);
		}
		for (int i = Prizes.childCount - 1; i > 0; i--) {
			DestroyImmediate(Prizes.GetChild(i).gameObject);
		}
		// With 10 slices FillAmount is 0.1, so each slice fills a tenth of the circle and the
		// hitbox radius is 10 × 0.1 = 1.
		FillAmount = 1f / AmountOfSlices;
		Slices.GetChild(0).GetComponent<Image>().fillAmount = FillAmount;
		Hitboxes.GetChild(0).GetChild(0).GetComponent<CircleCollider2D>().radius = HitboxMp * FillAmount;
		Hitboxes.GetChild(0).gameObject.name = "hitbox" + 0;
		Slices.GetChild(0).gameObject.name = "slice" + 0;
		Pins.GetChild(0).gameObject.name = "pinholder" + 0;
		Circle.GetChild(0).gameObject.name = "line" + 0;
		Prizes.GetChild(0).gameObject.name = "prize" + 0;

		// OrderSlices indexes all five containers by slice index, so their child counts must
		// match.
		for (int n = 0; n < AmountOfSlices; n++) {
			if (n != 0) {
				GameObject newSlice = Instantiate(Slices.GetChild(0).gameObject, Slices);
				newSlice.SetActive(true);
				newSlice.name = "slice" + n;

				GameObject newPin = Instantiate(Pins.GetChild(0).gameObject, Pins);
				newPin.SetActive(true);
				newPin.name = "pinholder" + n;

				GameObject newHitbox = Instantiate(Hitboxes.GetChild(0).gameObject, Hitboxes);
				newHitbox.SetActive(true);
				newHitbox.name = "hitbox" + n;

				GameObject newLine = Instantiate(Circle.GetChild(0).gameObject, Circle);
				newLine.SetActive(true);
				newLine.name = "line" + n;

				GameObject newPrize = Instantiate(Prizes.GetChild(0).gameObject, Prizes);
				newPrize.SetActive(true);
				newPrize.name = "prize" + n;
			}
			

		}
		
		SetColorSlices();

		OrderSlices();

		SetupNewPrizes();

		
	}

	private void OnEnable() {
		isSpinning = false;
		// The button is shown only when spins are stored; hiding the won screen also stops any
		// clapping left from the last spin.
		SetSpinButton(CreditScript.LoadWOFSpins() > 0, false);
		WOFPrizeWonScreenScript.SetScreen(false);
		SetWheelSize();
		SetPersons();
		SetupNewPrizes();
	}

	public void SetWheelSize() {
		// Half the height-to-width ratio, capped at 1: a screen 1080 wide and 1920 high gives
		// 0.89, and one 2400 high gives 1.11, which is capped to 1.
		float size = (float)Screen.height / 2 / Screen.width;
		if (size > 1)
			size = 1;
		transform.localScale = new Vector3(size, size, transform.localScale.z);
	}


	void SetPersons() {
		//Man
		InstantWorker.SpawnWorker(PersonSlotMan, WorkerScript.SpecialWorkStates.None, WorkerScript.Workers.Special, false, WorkerScript.SpecialWorkers.TuxedoJoe);


		//Woman
		InstantWorker.SpawnWorker(PersonSlotWoman, WorkerScript.SpecialWorkStates.None, WorkerScript.Workers.Special, false, WorkerScript.SpecialWorkers.RedDressy);
	}


	void SetColorSlices() {
		for (int i = 0; i < Slices.childCount; i++) {
			Color color = Colors.Count > i ? Colors[i] : Color1;
			Slices.GetChild(i).GetComponent<Image>().color = color;
		}
	}

	void OrderSlices() {
		Angles.Clear();
		
		for (int i = 0; i < Slices.childCount; i++) {
			// Slices, pins and lines are turned half a slice further than hitboxes and prizes:
			// with 10 slices, slice 3 sits at 3 × 36 + 18 = 126 degrees and prize 3 at 108.
			Slices.GetChild(i).localRotation = Quaternion.Euler(0, 0, 0 + (i * (360f / Slices.childCount) + (FillAmount / 2) * 360));
			Pins.GetChild(i).localRotation = Quaternion.Euler(0, 0, 0 + (i * (360f / Pins.childCount) + (FillAmount / 2) * 360));
			Hitboxes.GetChild(i).localRotation = Quaternion.Euler(0, 0, 0 + (i * (360f / Hitboxes.childCount)));
			Circle.GetChild(i).localRotation = Quaternion.Euler(0, 0, 0 + (i * (360f / Circle.childCount) + (FillAmount / 2) * 360));
			Angles.Add(0 + (i * (360f / Circle.childCount) + (FillAmount / 2) * 360));
			Prizes.GetChild(i).localRotation = Quaternion.Euler(0, 0, 0 + (i * (360f / Prizes.childCount)));
		}
	}

	public void SetupNewPrizes() {
		SetupPrizeLists();
		BigInteger idlecashmodifier = LINK.IdleCashScript.GetTotalIdleCashPerMinute();
		// Idle cash per minute is floored at 10000 and then divided by 10000 with integer
		// division, so the multiplier is at least 1: 250000 per minute gives 25, which makes slot
		// 1 worth 75000 × 25 = 1875000.
		if (idlecashmodifier < 10000)
			idlecashmodifier = 10000;
		idlecashmodifier = idlecashmodifier / 10000;

		for (int i = 0; i < Prizes.childCount; i++) {
			WOFPrize prize = null;
			if (i == 0) {
				prize = new WOFPrize(WOFPrize.PrizeTypes.Teddy);
			} else if (i == 1) {
				prize = new WOFPrize(CreditScript.CreditTypes.Money, 75000 * idlecashmodifier);
			}
			else if (i == 2) {
				prize = new WOFPrize(IAP_Product_Boost.BoostTypes.Neon0, 1);
			}
			else if (i == 3) {
				prize = new WOFPrize(CreditScript.CreditTypes.Money, 100000 * idlecashmodifier);
			}
			else if (i == 4) {
				prize = new WOFPrize(WOFPrize.PrizeTypes.Token, 5);
			}
			else if (i == 5) {
				prize = new WOFPrize(CreditScript.CreditTypes.Money, 10000 * idlecashmodifier);
			}
			else if (i == 6) {
				prize = new WOFPrize(IAP_Product_Boost.BoostTypes.Instant0, 1);
			}
			else if (i == 7) {
				prize = new WOFPrize(CreditScript.CreditTypes.Money, 25000 * idlecashmodifier);
			}
			else if (i == 8) {
				prize = new WOFPrize(WOFPrize.PrizeTypes.Tree);
			}
			else if (i == 9) {
				prize = new WOFPrize(CreditScript.CreditTypes.Money, 500000 * idlecashmodifier);
			}
			else if (i == 10) {
				prize = new WOFPrize(WOFPrize.PrizeTypes.Token, 2);
			}
			SetPrize(i, prize);

		}

	}

	void SetPrize(int index, WOFPrize prize) {
		WOFPrizes[index] = prize;
		Prizes.GetChild(index).GetComponent<WheelOfFortunePrizeScript>().SetupPrize(prize);
	}

	public void SetupPrizes() {
		SetupPrizeLists();
	}


	public void SetupPrizeLists() {
		SetupManagerPrizeList();
		SetupMoneyPrizeList();
		SetupUnicashPrizeList();
	}


	public List<ManagersScript.Managers> PrizeList_Managers = new List<ManagersScript.Managers>();

	void SetupManagerPrizeList() {
		// Starts from four candidate managers and keeps only those still locked; unlocked ones are
		// collected first and removed afterwards, because removing from the list inside its own
		// foreach would throw.
		PrizeList_Managers.Clear();
		PrizeList_Managers.Add(ManagersScript.Managers.BillyOnaire);
		PrizeList_Managers.Add(ManagersScript.Managers.MrDaddy);
		PrizeList_Managers.Add(ManagersScript.Managers.MrChai);
		PrizeList_Managers.Add(ManagersScript.Managers.MrRSilver);
		List<ManagersScript.Managers> GottenManagersList = new List<ManagersScript.Managers>();
		foreach (ManagersScript.Managers prizeManager in PrizeList_Managers) {
			if (!ManagersScript.GetIfManagerIsLocked(prizeManager)) {
				GottenManagersList.Add(prizeManager);
			}
		}
		for (int i = 0; i < GottenManagersList.Count; i++) {
			PrizeList_Managers.Remove(GottenManagersList[i]);
		}
	}

	ManagersScript.Managers GetManagerFromPrizeList() {
		ManagersScript.Managers prize = ManagersScript.Managers.None;
		// Random.Range with ints excludes the upper bound, so this is a 50 in 100 chance;
		// otherwise, or when no locked candidates remain, None is returned. The pick stays in the
		// list.
		if (Random.Range(0,100) < 50 && PrizeList_Managers.Count > 0) {
			prize = PrizeList_Managers[Random.Range(0, PrizeList_Managers.Count)];
		}
		return prize;
	}

	public List<int> PrizeList_Money = new List<int>();

	void SetupMoneyPrizeList() {
		PrizeList_Money.Clear();
		PrizeList_Money.Add(100);
		PrizeList_Money.Add(1000);
		PrizeList_Money.Add(2500);
		PrizeList_Money.Add(5000);
		PrizeList_Money.Add(7500);
		PrizeList_Money.Add(10000);
	}

	/// <summary>
	/// Draws without replacement: once all six amounts are taken it returns 100 until
	/// SetupMoneyPrizeList refills the list.
	/// </summary>
	int GetMoneyFromPrizeList() {
		int prize = 100;
		if (PrizeList_Money.Count > 0) {
			int randomindex = Random.Range(0, PrizeList_Money.Count);
			prize = PrizeList_Money[randomindex];
			PrizeList_Money.RemoveAt(randomindex);
		}
		return prize;
	}

	public List<int> PrizeList_Unicash = new List<int>();

	void SetupUnicashPrizeList() {
		PrizeList_Unicash.Clear();
		PrizeList_Unicash.Add(5);
		PrizeList_Unicash.Add(25);
		PrizeList_Unicash.Add(50);
	}

	/// <summary>
	/// Draws without replacement like the money list, and falls back to 5 once its three amounts
	/// are used.
	/// </summary>
	int GetUnicashFromPrizeList() {
		int prize = 5;
		if (PrizeList_Unicash.Count > 0) {
			int randomindex = Random.Range(0, PrizeList_Unicash.Count);
			prize = PrizeList_Unicash[randomindex];
			PrizeList_Unicash.RemoveAt(randomindex);
		}
		return prize;
	}


	/// <summary>
	/// on shows or hides the button; while spinning it cannot be pressed and its second child
	/// replaces the first.
	/// </summary>
	public void SetSpinButton(bool on, bool spinning) {
		SpinButton.gameObject.SetActive(on);
		SpinButton.interactable = !spinning;
		SpinButton.transform.GetChild(0).gameObject.SetActive(!spinning);
		SpinButton.transform.GetChild(1).gameObject.SetActive(spinning);
	}

	public void Spin() {
		// Needs a stored spin and no spin in progress; the spin is deducted inside the coroutine.
		if (CreditScript.LoadWOFSpins() > 0 && SpinRoutine == null) {
			SpinRoutine = StartCoroutine(Spinning());
		}
	}

	IEnumerator Spinning() {
		isSpinning = true;
		SetSpinButton(true, true);
		CreditScript.AddWOFSpins(-1);
		float starttime = Time.time;
		float spinspeed = SpinStartSpeed;
		// The full-speed phase lasts SpinStartBreakTime plus up to one random second and turns the
		// wheel spinspeed degrees per physics step.
		float spinstartbreaktime = SpinStartBreakTime + Random.Range(0f, 1f);
		while (true) {
			Wheel.Rotate(0, 0, spinspeed);
			if (Time.time > starttime + spinstartbreaktime) {
				break;
			}
			yield return new WaitForFixedUpdate();
		}
		
		while (true) {
			// Each step keeps 1 - SpinBreakSpeed / 10 of the speed. With the defaults that is
			// 0.99, so 5 degrees falls below 0.01 after about 619 steps.
			spinspeed = spinspeed - (SpinBreakSpeed * (spinspeed / 10));
			Wheel.Rotate(0, 0, spinspeed);
			if (spinspeed < SpinEndSpeed) {
				break;
			}
			yield return new WaitForFixedUpdate();
		}
		CheckWinning();
		// SpinRoutine is cleared before the 2-second pause, while isSpinning and the disabled
		// button last until the pause ends.
		SpinRoutine = null;
		yield return new WaitForSeconds(2);
		SetSpinButton(CreditScript.LoadWOFSpins() > 0, false);
		isSpinning = false;
	}

	void CheckWinning() {
		WinIndex = 0;
		// Finds the first line angle above the wheel's resting angle. With 10 slices the angles
		// are 18, 54, 90, 126 and so on; at 100 degrees the search stops at 3, which gives slot 10
		// - 3 = 7. An angle past all lines ends at the count and also gives slot 0.
		while (WinIndex < Angles.Count) {
			if (Wheel.localEulerAngles.z < Angles[WinIndex]) {
				break;
			}
			WinIndex++;
		}

		// Slices are counted in the opposite direction to the wheel's rotation. A full turn falls
		// back to prize 0. For example, with 11 slices 11 minus 0 gives 11, which becomes 0.
		WinIndex = Angles.Count - WinIndex;
		if (WinIndex >= Angles.Count)
			WinIndex = 0;
		print("Win Index: " + WinIndex);

		WOFPrizeWonScreenScript.SetWOFPrize(WOFPrizes[WinIndex]);
		if (PersonSlotWoman.childCount > 0) {
			PersonSlotWoman.GetChild(0).GetComponent<WorkerScript>().ClappingAnimation();
		}
		if (PersonSlotMan.childCount > 0) {
			PersonSlotMan.GetChild(0).GetComponent<WorkerScript>().ClappingAnimation();
		}
	}


	public void StopAnimationOfWorkers() {
		if (PersonSlotWoman.childCount > 0) {
			PersonSlotWoman.GetChild(0).GetComponent<WorkerScript>().StopClapping();
		}
		if (PersonSlotMan.childCount > 0) {
			PersonSlotMan.GetChild(0).GetComponent<WorkerScript>().StopClapping();
		}
	}

	void FixedUpdate() {

	}
}
