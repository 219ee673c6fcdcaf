/*
 * Opens the leaderboard UI through Unity's Social API.
 */
using UnityEngine;

public class LoginScript : MonoBehaviour
{
    public void ShowLeaderboard()
    {
        Social.ShowLeaderboardUI();
    }
}
