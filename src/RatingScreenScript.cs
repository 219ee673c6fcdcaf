/*
 * Switches the rating panel between the "like", "feedback" and "rate" children of options.
 */
using UnityEngine;

public class RatingScreenScript : MonoBehaviour
{
    public Transform options;

    /// <summary>
    /// Hides every option so only the one opened right after stays visible.
    /// </summary>
    void CloseAllOptions()
    {
        for (int i = 0; i < options.childCount; i++)
            options.GetChild(i).gameObject.SetActive(false);
    }

    public void OpenLikeScreen()
    {
        CloseAllOptions();
        options.Find("like").gameObject.SetActive(true);
    }

    public void OpenFeedback()
    {
        CloseAllOptions();
        options.Find("feedback").gameObject.SetActive(true);
    }

    public void OpenRateScreen()
    {
        CloseAllOptions();
        options.Find("rate").gameObject.SetActive(true);
    }
}
