/*
 * Opens the game's store listing through a market URI so players can rate it.
 */
using UnityEngine;
using UnityEngine.UI;

public class AR_RatingScript : MonoBehaviour {
	
	public void Rate()
    {
        Application.OpenURL("market://details?id=com.solrerix.idlefruitisland");
    }
}
