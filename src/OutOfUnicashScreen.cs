/*
 * A prompt shown when Unicash runs short. Going to the store opens the Unicash shop before hiding
 * this screen, and the offerwall button only hides it.
 */
using UnityEngine;

public class OutOfUnicashScreen : MonoBehaviour
{

    public UISCREENS UISCREENS;

    public void CloseScreen()
    {
        gameObject.SetActive(false);
    }

    public void GoToStore()
    {
        UISCREENS.OpenShopUnicashScreen();
        CloseScreen();
    }

    public void OpenOfferwall()
    {
        CloseScreen();
    }

    public void OpenScreen()
    {
        gameObject.SetActive(true);
    }
}
