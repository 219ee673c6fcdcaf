/*
 * Spins the back image now and then while the button is active: a loop started in Start checks
 * every TrickTimeTick seconds and starts one spin if none is running, and the spin clears
 * TrickRoutine when it is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WOFButtonScript : MonoBehaviour {

	public Transform BackImage;
	public Animator Animator;
	public float TrickTimeTick = 5, RotateSpeed = 50, RotatingTime = 1, BreakTime = 1;
	Coroutine TrickRoutine;
	bool ButtonActive;


	void Start() {
		StartCoroutine(DoTrick());
	}

	public void SetActive(bool active) {
		ButtonActive = active;
		Animator.SetBool("Active", active);
		Animator.SetBool("Inactive", !active);
	}

	IEnumerator DoTrick() {
		while (true) {
			yield return new WaitForSeconds(TrickTimeTick);
			if (TrickRoutine == null && ButtonActive) {
				TrickRoutine = StartCoroutine(Tricking());
				GetComponent<Animator>().SetTrigger("Trigger");
			}
		}
	}

	IEnumerator Tricking() {
		float time = RotatingTime;
		float rotatespeed = RotateSpeed;
		float DivideAmount = RotatingTime / BreakTime;
		// RotatingTime / DivideAmount equals BreakTime, so the speed drops in even steps:
		// RotateSpeed 50, BreakTime 1 and a 0.02 fixed step give 1 degree less per step, reaching
		// 0 after 50 steps.
		float retractamount = RotateSpeed / ((RotatingTime / DivideAmount) / Time.fixedDeltaTime);
		while (true) {
			BackImage.localRotation = Quaternion.Euler(0, 0, BackImage.localRotation.eulerAngles.z + rotatespeed);
			yield return new WaitForFixedUpdate();
			time -= Time.fixedDeltaTime;
			if (time <= (RotatingTime / DivideAmount)) {
				rotatespeed -= retractamount;
				if (rotatespeed < 0)
					rotatespeed = 0;
			}
			if (time <= 0)
				break;
		}

		TrickRoutine = null;

	}


}
