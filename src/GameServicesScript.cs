/*
 * Opens the platform Social achievement and leaderboard screens. Start calls SignInGoogle, whose
 * body is empty.
 */
using UnityEngine;

public class GameServicesScript : MonoBehaviour
{
    void Start()
    {
        SignInGoogle();
    }

    public void SignInGoogle()
    {
    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }

    public void ShowLeaderboards()
    {
        Social.ShowLeaderboardUI();
    }
}
