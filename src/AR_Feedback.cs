/*
 * Opens external pages in the browser: a help page for feedback and a social profile.
 */
using UnityEngine;
using UnityEngine.UI;

public class AR_Feedback : MonoBehaviour {

    public void Feedback()
    {
        Application.OpenURL("http://solrerix.com/help.html");
    }


    public void Instagram()
    {
        Application.OpenURL("http://instagram.com/idlefruitisland");
    }
}
