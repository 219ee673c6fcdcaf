/*
 * Relays the screen's buttons to the wheel, and ignores a close request while the wheel is still
 * spinning.
 */
using UnityEngine;

public class WheelOfFortuneScreen : MonoBehaviour {

	public WheelOfFortuneScript WheelOfFortuneScript;
	public InstantWorker InstantWorker;
	public Transform PersonSlot;


	void Awake() {

	}

	public void Spin() {
		WheelOfFortuneScript.Spin();
	}

	public void CloseScreen() {
		if (!WheelOfFortuneScript.isSpinning)
			gameObject.SetActive(false);
	}



}
