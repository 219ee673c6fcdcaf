/*
 * Drives a club screen whose membership flag and jet count live in ES2 storage under two keys.
 * SetScreen reads both and pushes them into the buttons, texts, seal and inventory whenever the
 * screen is enabled or the player joins. Buying a jet reloads the count, charges Unicash at a
 * price that rises with that count, saves the new count and refreshes the screen and a separate
 * jets button. Cashing out turns stored mileage into Money and resets mileage to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class JetSetClubScreenScript : MonoBehaviour
{

    public LINK LINK;

    public Button JoinButton;
    public Button BuyButton;
    public Button CashOutButton;

    public Text MileageText;
    public Text JetAmountText;

    public JetSetClubInventory JetSetClubInventory;

    public GameObject Seal;

    public bool Joined = false;

    /// <summary>
    /// Cached jet count: SetScreen and BuyJet load it from storage, and AddJet increments it.
    /// </summary>
    int HasAmountOfJets;

    public Text CostAmountText;

    static string joinedsavestring = "JetSetClubJoined";
    static string jetssavestring = "JetSetClubAmountOfJets";

    void OnEnable()
    {

        SetScreen();

    }

    void SetScreen()
    {

        Joined = HasJoinedClub();

        JoinButton.gameObject.SetActive(!Joined);

        Seal.SetActive(!Joined);

        HasAmountOfJets = GetAmountOfJets();

        JetSetClubInventory.SetAmount(HasAmountOfJets);

        SetCostAmountText();

        SetBuyButton();

        SetCashOutButton();

        SetJetAmountText();

    }

    /// <summary>
    /// Returns false when nothing has been saved yet.
    /// </summary>
    public static bool HasJoinedClub()
    {

        bool HasJoined = false;

        if (ES2.Exists(joinedsavestring))
        {
            HasJoined = ES2.Load<bool>(joinedsavestring);
        }

        return HasJoined;

    }

    public static int GetAmountOfJets()
    {

        int AmountOfJets = 0;

        if (ES2.Exists(jetssavestring))
        {
            AmountOfJets = ES2.Load<int>(jetssavestring);
        }

        return AmountOfJets;

    }

    void SetBuyButton()
    {

        // Shown only for members holding fewer than 20 jets, the same cap BuyJet checks.
        BuyButton.gameObject.SetActive(HasJoinedClub() && (HasAmountOfJets < 20));

    }

    void SetCashOutButton()
    {

        // Compares the displayed text, so mileage counts as zero only when the text is exactly
        // "0".
        CashOutButton.interactable = ((MileageText.text != "0") && Joined);

    }

    public void AddJet()
    {

        HasAmountOfJets += 1;

        ES2.Save(HasAmountOfJets, jetssavestring);

        JetSetClubInventory.SetAmount(HasAmountOfJets);

        SetCostAmountText();

        SetBuyButton();

        SetJetAmountText();

        LINK.JetsButtonScript.SetAmount(HasAmountOfJets);

    }

    public void Join()
    {

        ES2.Save(true, joinedsavestring);

        Achievement.Achieve(Achievement.SpecialAchievements.JoinedJetSetClub);

        // SetScreen rereads the saved flag, so the join button and seal hide at once.
        SetScreen();

        LINK.JetSetClubButtonScript.gameObject.SetActive(true);

    }

    public void SetJetAmountText()
    {

        JetAmountText.text = HasAmountOfJets + " X";

    }

    public void BuyJet()
    {

        HasAmountOfJets = GetAmountOfJets();

        // The Unicash charge is 100 times the displayed cost: with 2 jets, GetJetCost gives 200
        // and 20000 is charged.
        int JetCost = GetJetCost() * 100;

        if (HasAmountOfJets < 20)
        {

            if (CreditScript.LoadMoney(CreditScript.CreditTypes.Unicash) >= JetCost)
            {

                AddJet();

                LINK.CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, JetCost);

            }
            else
            {

                LINK.UISCREENS.OpenOutOfUnicashScreen();

            }

        }

    }

    void SetCashOutButton(bool enabled)
    {

        CashOutButton.interactable = enabled;

    }

    public void SetMileageText(string amount)
    {

        MileageText.text = amount;

        SetCashOutButton();

    }

    void SetCostAmountText()
    {

        CostAmountText.text = GetJetCost().ToString();

    }

    int GetJetCost()
    {

        int JetCost = 100;

        // Each owned jet adds 50: 0 jets cost 100, and 3 jets cost 250.
        JetCost += HasAmountOfJets * 50;

        return JetCost;

    }

    public void CashOut()
    {

        // Stored mileage is credited as Money at 100 per unit, then set to 0.
        LINK.CreditScript.AddMoney(CreditScript.CreditTypes.Money, LINK.CreditScript.LoadMileage() * 100);

        LINK.CreditScript.SetMileage(0);

        LINK.CashPopScript.PopCash(CreditScript.CreditTypes.Money);

    }

}
