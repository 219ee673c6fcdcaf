/*
 * Opens another game's store listing through a market URI.
 */
using UnityEngine;

public class AppPromotionScreenScript : MonoBehaviour
{
    public void TryClawKing()
    {
        Application.OpenURL("market://details?id=com.solrerix.clawking20180415");
    }
}
