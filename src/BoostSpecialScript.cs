/*
 * One card in the specials shop. On enable it asks the parent BoostSpecialsScript whether its
 * special is bought, and shows either the price or the purchased marker. For the timed specials
 * (all except SpeedyBoat and CockpitMaster), it shows a clock and runs NeedleRoutine. That routine
 * turns the needle by the elapsed share of the duration once per second. Buy forwards to the
 * parent only while the card is not marked as purchased. The card needs a BoostSpecialsScript
 * above it in the hierarchy.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BoostSpecialScript : MonoBehaviour
{
    public LINK LINK;

    // components
    public Image MainImage;
    public Text Title, Description;
    public Text CostAmount;

    public string Costs;

    public BoostSpecialsScript.BoostSpecials BoostSpecial;

    private bool isPurchased;

    public GameObject purchased, price;

    public GameObject Clock;
    public Transform Needle;

    private Coroutine needleroutine;

    private void Start()
    {
        SetupCost();
    }

    private void OnEnable()
    {
        CheckIfPurchased();
    }

    public void CheckIfPurchased()
    {
        isPurchased = GetComponentInParent<BoostSpecialsScript>().GetIfPermanentBoostIsBought(BoostSpecial);
        price.SetActive(!isPurchased);
        purchased.SetActive(isPurchased);

        // The two permanent specials never expire, so they get no clock or needle routine.
        if (BoostSpecial != BoostSpecialsScript.BoostSpecials.SpeedyBoat && BoostSpecial != BoostSpecialsScript.BoostSpecials.CockpitMaster)
        {
            SetClock(isPurchased);

            if (isPurchased)
            {
                // Stopping the previous routine keeps at most one needle loop per card when this
                // is re-run after a Buy.
                if (needleroutine != null)
                    StopCoroutine(needleroutine);

                needleroutine = StartCoroutine(NeedleRoutine());
            }
        }
    }

    public void SetupTexts(string title, Color titlecolor, string description)
    {
        Title.text = title;
        Title.color = titlecolor;
        Description.text = description;
    }

    public void SetupSprite(Sprite sprite)
    {
        MainImage.sprite = sprite;
        MainImage.SetNativeSize();
    }

    public void SetupCost()
    {
        // The cost string is shown as it is. The parent also parses it as whole Unicash when
        // buying.
        Costs = LINK.ValueScript.GetSpecialBoostCost(BoostSpecial);
        CostAmount.text = Costs;
    }

    public void Buy()
    {
        if (!isPurchased)
            GetComponentInParent<BoostSpecialsScript>().Buy(BoostSpecial);
    }

    // clock
    private void SetClock(bool show)
    {
        Clock.SetActive(show);
    }
    
    /// <summary>
    /// Once a timed special runs out, the card is checked again and shows its price.
    /// </summary>
    private IEnumerator NeedleRoutine()
    {
        // The needle is set before the first wait, so it is correct right after enabling.
        while(GetComponentInParent<BoostSpecialsScript>().GetIfPermanentBoostIsBought(BoostSpecial))
        {
            SetNeedle();
            yield return new WaitForSeconds(1);
        }
        CheckIfPurchased();
    }

    private void SetNeedle()
    {
        SetNeedle(GetComponentInParent<BoostSpecialsScript>().GetPercentageSpecialBoost(BoostSpecial));
    }

    private void SetNeedle(float percentage)
    {
        // A negative z turns the needle clockwise: 0.25 gives -90 degrees, and 1 gives a full
        // turn.
        Needle.localRotation = Quaternion.Euler(new Vector3(0, 0, -percentage * 360f));
    }
}
