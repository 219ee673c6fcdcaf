/*
 * Controls a worker's glow: SetGlowRenderers collects the sprite renderers on descendants named
 * "glow", and the sorting, color and heat methods then act on that list, so it must be filled
 * first. SetGlow only toggles GlowObject.
 */
using System.Collections.Generic;
using UnityEngine;


public class WorkerGlowScript : MonoBehaviour {

	public List<SpriteRenderer> GlowRenderers;
	public int GlowSortingOrder;
	public Color GlowColor = Color.green;
	public bool Glow;
	public GameObject GlowObject;




	public void SetGlowRenderers() {
		GlowRenderers = new List<SpriteRenderer>();
		Transform[] ts = GetComponentsInChildren<Transform>();
		for (int i = 0; i < ts.Length; i++) {
			if (ts[i].gameObject.name == "glow") {
				GlowRenderers.Add(ts[i].GetComponent<SpriteRenderer>());
			}
		}
	}

	public void SetGlowSortingOrder() {
		foreach (SpriteRenderer sr in GlowRenderers) {
			sr.sortingOrder = GlowSortingOrder;
		}
	}

	public void SetGlowColor() {
		SetGlowColor(GlowColor);
	}

	public void SetGlowColor(Color color) {
		foreach (SpriteRenderer sr in GlowRenderers) {
			sr.color = color;
		}
	}

	public void SetGlow() {
		SetGlow(Glow);
	}

	public void SetGlow(bool on) {
		Glow = on;
		GlowObject.SetActive(Glow);
	}

	public void AddHeatComponent() {
		foreach (SpriteRenderer sr in GlowRenderers) {
			// Checks first, so repeated calls never add a second heat component to the same
			// renderer.
			if (!sr.gameObject.GetComponent<_2dxFX_Heat>()) {
				sr.gameObject.AddComponent<_2dxFX_Heat>();
			}
		}
	}


}
