/*
 * Drives the rating flow: each screen method picks the panel the rating screen shows, then has
 * UISCREENS open that screen. LikeGame sends a yes to the rate panel and a no to the feedback
 * panel, while RateGame and LeaveFeedback open external pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserRatingScript : MonoBehaviour
{
  UISCREENS UISCREENS;
  public RatingScreenScript RatingScreenScript;
  void Awake()
  {
    UISCREENS = FindObjectOfType<UISCREENS>();
    // Replaces any Inspector value with the rating screen found under Layer1.
    RatingScreenScript = UISCREENS.Layer1.Find("screen_rating").GetComponent<RatingScreenScript>();
  }
  void launchMarket()
  {
  }

  public void LikeGame(bool like)
  {
    if (like)
    {
      RateScreen();
    }
    else
    {
      FeedbackScreen();
    }
  }
  public void RateGame()
  {
    Application.OpenURL("market://details?id=com.example.clawking20180415");
  }
  public void LeaveFeedback()
  {
    Application.OpenURL("http://support.example/support_center.html");
  }

  public void LikeScreen()
  {
    // The panel is chosen first, and OpenRatingScreen then closes all screens and reactivates the
    // rating screen.
    RatingScreenScript.OpenLikeScreen();
    UISCREENS.OpenRatingScreen();
  }
  public void RateScreen()
  {
    RatingScreenScript.OpenRateScreen();
    UISCREENS.OpenRatingScreen();
  }
  public void FeedbackScreen()
  {
    RatingScreenScript.OpenFeedback();
    UISCREENS.OpenRatingScreen();
  }
}
