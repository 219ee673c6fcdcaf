/*
 * Switches between the CEO, badge and settings panels: each Open method first hides every direct
 * child of Screen, then activates its own panel.
 */
using UnityEngine;

public class MainScreenScript : MonoBehaviour
{
    public Transform Screen;

    public GameObject CEOScreen, BadgeScreen, SettingsScreen;

    public void OpenCEOScreen()
    {
        CloseAllScreens();

        CEOScreen.SetActive(true);
    }

    public void OpenBadgeScreen()
    {
        CloseAllScreens();

        BadgeScreen.SetActive(true);
    }

    public void OpenSettingsScreen()
    {
        CloseAllScreens();

        SettingsScreen.SetActive(true);
    }

    /// <summary>
    /// Only direct children of Screen are hidden; deeper objects keep their own state.
    /// </summary>
    void CloseAllScreens()
    {
        for (int i = 0; i < Screen.childCount; i++)
        {
            Screen.GetChild(i).gameObject.SetActive(false);
        }
    }
}
