/*
 * Passes the chosen package straight to ShopOfferScript.Setup, which fills in the offer shown on
 * the event screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventSpecialScript : MonoBehaviour
{
    public EventScreenScript EventScreenScript;
    public Image OfferImage;
    public Text TitleText;
    public Text InfoText;
    public Text ButtonText;
    public ShopOfferScript ShopOfferScript;

    public void SetScreen(IAP_Packages.Packages package)
    {
        ShopOfferScript.Setup(package);
    }
}
