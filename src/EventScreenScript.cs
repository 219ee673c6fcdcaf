/*
 * Drives the event panel. SetEventScreen picks the label and countdown from an EventManager.Event,
 * and shows the progress slider only while an event is running. Enabling the panel refreshes the
 * special offer through EventSpecialScript. GoToEvent moves the map content to a fixed point and
 * closes every screen under the parent UISCREENS.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EventScreenScript : MonoBehaviour
{
    public EventManager EventManager;
    public GameObject BuyScreen;
    public AreaScript.Products EventProduct;
    private AreaScript.Products exEventProduct;

    private IAP_Packages OfferPackage;
    public Button OfferButton;

    public GameObject NowOnSaleButton;
    public Text EventText;
    public Text TimerText;
    public Slider TimeSlider;
    public Transform MapContent;
    public EventSpecialScript EventSpecialScript;

    public LINK LINK;
    public InAppPurchaseScript InAppPurchaseScript;
    public PackageBuyScreen PackageBuyScreen;
    public UISCREENS UISCREENS;

    bool doOnce = true;

    void Awake()
    {

    }

    void OnEnable()
    {
        SetOffer();
    }

    public void SetEventScreen(EventManager.Event eventinfo)
    {
        if (eventinfo.isEvent)
        {
            //this part shows if an event is on right now
            EventText.text = "Event Ends:";
            // While an event runs, its Progress becomes the slider value. Before an event starts,
            // the slider is hidden and 0 is passed.
            SetTimer(eventinfo.TimeLeftTillEventEnds,true, eventinfo.Progress);
        }
        else
        {
            EventText.text = "Event Starts:";
            //data that checks when the next event starts
            SetTimer(eventinfo.TimeLeftTillEventStarts, false, 0);
        }
    }

    void SetTimer(TimeSpan timeleft, bool TimerEnabled, float percentage)
    {
        // Each part of the span is written separately. For example, 1 day 2 h 3 m 4 s gives "1d
        // 2h  3m  4s". Days holds whole days, so spans longer than a day are not cut short.
        TimerText.text = timeleft.Days + "d  " + timeleft.Hours + "h  " + timeleft.Minutes + "m  " + timeleft.Seconds + "s";
        // The slider is written only while it is shown.
        TimeSlider.gameObject.SetActive(TimerEnabled);
        if (TimerEnabled)
            TimeSlider.value = percentage;
    }

    public void GoToEvent()
    {
        // Keeps the current z and sets x to 590 and y to -450 in local space before the screens
        // close.
        MapContent.localPosition = new Vector3(590, -450f, MapContent.localPosition.z);
        GetComponentInParent<UISCREENS>().CloseAllScreens();
    }

    public void SetOffer()
    {
        // The offer comes from the event product held by LINK's EventManager, not from this
        // component's EventProduct field.
        EventSpecialScript.SetScreen(IAP_Packages.GetEventSpecial(LINK.EventManager.EventProduct));
    }

    public void BuyOffer()
    {
        PackageBuyScreen.SetScreen(OfferPackage.Package);
    }

    void OnDisable()
    {
        doOnce = true;
    }
}
