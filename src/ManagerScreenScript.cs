/*
 * Shows one hired manager and offers firing, promotion and boosts. A SetManagerScreen overload
 * must run before the screen is enabled: it stores the LotScript or the TransportScript and picks
 * the WorkerScript. OnEnable then reads that worker's name, head sprite, level and XP bar. Firing
 * branches on the Manager kind, while boosting and the boost-state check branch on which script is
 * set, testing LotScript first. Promote checks the Money balance and has ManagersScript raise the
 * saved level, which calls back into SetXpStats, and then it removes the cost. While the screen is
 * enabled, a loop refreshes the ad and boost buttons every second.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ScottGarland;

public class ManagerScreenScript : MonoBehaviour {
    private LotScript LotScript;
    private TransportScript TransportScript;
    private GameObject FireQuestion;

    public ManagerOptions.Managers Manager;
    public WorkerScript Worker;
    private ManagersScript ManagersScript;
    public Slider XpBar;
    public Text LevelText;
    private ManagersScript ManagerSpecs;
    private FireQuestionScript FireQuestionScript;
    public Transform Content;
    public Image HeadImage;
    public ManagerOptions ManagerOptions;
    public Text NextPromotionBonusText;
    public SoundEffectScript SoundEffectScript;
    public Button PromoteButton;
    public PromoteButtonScript PromoteButtonScript;
    public Text PromoteButtonText;
    public Text PromoteButtonText2;
    public bool AllowToPromote = false;
    public CreditScript CreditScript;
    public AdvertisementScript AdvertisementScript;
    public Button BoostUnicashButton;
    public Button WatchBoostAdButton;
    private Coroutine CheckingBoostButtonsRoutine;
    public GameObject BoostsButtonsParent;
    public LINK LINK;
    public int BoostCostUnicash = 500;



    void Awake()
    {
        // The scene object named GAMEMANAGER supplies the manager data component.
        ManagersScript = GameObject.Find("GAMEMANAGER").GetComponent<ManagersScript>();

        FireQuestion = Content.Find("FireQuestion").gameObject;
        FireQuestionScript = FireQuestion.GetComponent<FireQuestionScript>();
        // Closing the dialog does not read ManagerSpecs, so this works before any worker is set.
        OpenFireQuestion(false);
    }

    public void SetManagerScreen (LotScript lotscript)
    {
        Manager = ManagerOptions.Managers.LotManager;

        LotScript = lotscript;
        // Clearing the other script matters because later branches test LotScript before
        // TransportScript.
        TransportScript = null;
        Worker = LotScript.Manager;

    }
    public void SetManagerScreen (TransportScript transportscript, ManagerOptions.Managers manager)
    {
        Manager = manager;
        
        TransportScript = transportscript;
        LotScript = null;
        // Any kind other than BoxManager takes the bag manager.
        if (manager == ManagerOptions.Managers.BoxManager)
        {
            Worker = TransportScript.BoxManager;
        }
        else
        {
            Worker = TransportScript.BagManager;
        }

    }
    void OnEnable()
    {
        // The ad button starts disabled each time, and the polling loop enables it once a rewarded
        // video is ready.
        WatchBoostAdButton.interactable = false;
        FireQuestion.SetActive(false);
        // With no worker set, this block is skipped and ManagerSpecs keeps its earlier value.
        if (Worker != null)
        {
            ManagerSpecs = ManagersScript.GetManagerSpecs(Worker.Manager, Worker.Product);
            transform.GetChild(0).GetChild(0).GetComponent<Text>().text = ManagerSpecs.Name;
            HeadImage.sprite = FromResources.GetManagerHeadoptionSprite(Worker.Manager, WorkerScript.GetManagerTheme (Worker.Manager));
            HeadImage.SetNativeSize();

            int level = ManagersScript.GetManagerLevel(Worker.Manager);
            SetXpStats(level, ManagersScript.GetBarValue(level, ManagersScript.GetManagerLevelXp(Worker.Manager)));
        }

        CheckBoosts();


        if (CheckingBoostButtonsRoutine != null)
        {
            StopCoroutine(CheckingBoostButtonsRoutine);
        }
        CheckingBoostButtonsRoutine = StartCoroutine(CheckBoostButtons());
    }

    public void SetXpStats (int level, float xpbarvalue)
    {
        LevelText.text = (level + 1).ToString();
        XpBar.value = xpbarvalue;
        
        SetNextPromotionBonusText(Worker.Manager, level);




        // AddXp caps XP at the next threshold, so the bar reaches exactly 1 there. At level 1,
        // where the thresholds are 100 and 800, 800 XP gives (800-100)/700 = 1 and enables
        // promotion.
        if (xpbarvalue >= 1)
        {
            SetPromoteButton(true);
        }
        else
        {
            SetPromoteButton(false);
        }
    }

    public void FireManager ()
    {
        if (Manager == ManagerOptions.Managers.LotManager)
        {
            FireLotManager();
        }
        else if (Manager == ManagerOptions.Managers.BagManager)
        {
            FireBagManager();
        }
        else if (Manager == ManagerOptions.Managers.BoxManager)
        {
            FireBoxManager();
        }
        
        // Lowering the hire count makes the next hire of this manager cheaper, and the hire list
        // is rebuilt with the new prices.
        ManagersScript.RemoveFromHiredAmount(Worker.Manager);
        ManagerOptions.SetupManagers(ManagerOptions.GAMEMANAGER.ProductOpen);
    }



    public void FireLotManager()
    {
        if (LotScript != null)
        {
            LotScript.FireManager();
            // Idle cash is recalculated once the manager is gone.
            LotScript.AreaScript.GetIdleCash();
        }
        gameObject.SetActive(false);
    }
    public void FireBagManager()
    {
        if (TransportScript != null)
        {
            TransportScript.FireBagManager();
            TransportScript.AreaScript.GetIdleCash();
        }
        gameObject.SetActive(false);
    }
    public void FireBoxManager()
    {
        if (TransportScript != null)
        {
            TransportScript.FireBoxManager();
            TransportScript.AreaScript.GetIdleCash();
        }
        gameObject.SetActive(false);
    }

    /// <summary>
    /// ManagerSpecs is only filled in OnEnable when Worker is set, so opening the dialog needs
    /// that to have happened.
    /// </summary>
    public void OpenFireQuestion(bool open)
    {
        if (open)
        {
            FireQuestionScript.SetName(ManagerSpecs.Name);
        }
        FireQuestion.SetActive(open);
    }


    public void SetNextPromotionBonusText (ManagersScript.Managers manager, int level)
    {
        // The bonus shown is for the next level, so stored level 0 gives 1 + 1/10 = 1.1X.
        NextPromotionBonusText.text = ManagersScript.GetManagerBonus(manager, level + 1).ToString() + "X";
    }
    public void SetPromoteButton (bool set)
    {
        AllowToPromote = set;
        PromoteButton.interactable = set;
        // The cost comes back as two strings, and the second label shows only when its part is
        // non-empty.
        string[] moneytext = CreditScript.GetMoneyTextSplit(ManagersScript.GetPromotionCost(Worker.Manager), true);
        PromoteButtonText.text = moneytext[0];
        PromoteButtonText2.gameObject.SetActive(moneytext[1] != string.Empty);
        PromoteButtonText2.text = moneytext[1];

        PromoteButton.transform.Find("arrow").gameObject.SetActive(set);
    }

    public void Promote()
    {
        if (AllowToPromote)
        {
            // The cost and the Money balance are checked again at the click, so a full bar alone
            // does not promote.
            BigInteger cost = ManagersScript.GetPromotionCost(Worker.Manager);
            if (CreditScript.LoadMoney(CreditScript.CreditTypes.Money) >= cost )
            {
                // PromoteManager raises the saved level and refreshes the screen through
                // ManagersScript's own screen reference before the money is taken.
                ManagersScript.PromoteManager(Worker.Manager);
                CreditScript.RemoveMoney(CreditScript.CreditTypes.Money, cost);
                LINK.CashPopScript.PopCash(CreditScript.CreditTypes.Money);

                Achievement.Achieve(Achievement.ManagerAchievements.MyFirstPromotion);
            }

        }

    }


    public void WatchBoostAd()
    {
        // ActivateBoost runs as the ad callback.
        AdvertisementScript.WatchAd(ActivateBoost);
    }

    public void PayUnicashForBoost()
    {
        // The price is BoostCostUnicash, which is 500 unless it is changed in the inspector.
        if (CreditScript.EnoughMoney( CreditScript.CreditTypes.Unicash, BoostCostUnicash))
        {
            CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, BoostCostUnicash);
            ActivateBoost();
            CheckBoosts();
        }
    }

    public void ActivateBoost()
    {
        WorkerScript manager = null;
        // Lot screens boost the lot, and transport screens boost the bag or box side named by
        // Manager.
        if (LotScript != null)
        {
            manager = LotScript.StartBoost();
        }
        else if (TransportScript != null)
        {
            if (Manager == ManagerOptions.Managers.BagManager)
            {
                manager = TransportScript.StartBagBoost();
            }
            else if (Manager == ManagerOptions.Managers.BoxManager)
            {
                manager = TransportScript.StartBoxBoost();
            }
        }

        // This needs one of the scripts set by SetManagerScreen, because otherwise manager is
        // still null here.
        manager.StartBoostCashPop();

        gameObject.SetActive(false);
    }

    IEnumerator CheckBoostButtons()
    {
        while (true)
        {
            // Readiness is polled only while the button is disabled, so once enabled it stays
            // enabled until the next OnEnable.
            if (WatchBoostAdButton.interactable == false)
            {
                WatchBoostAdButton.interactable = LINK.AdvertisementScript.GetIfRewardedVideoIsReady();
            }

            // This is a scaled-time wait, unlike the real-time wait in the hire rows.
            yield return new WaitForSeconds(1);
            CheckBoosts();
        }
    }

    /// <summary>
    /// Boost buttons hide while the boost of the lot, or of the bag or box manager, runs.
    /// </summary>
    void CheckBoosts()
    {
        if (LotScript != null)
        {
            BoostsButtonsParent.SetActive(!LotScript.BoostActive);
        }
        else if (TransportScript != null)
        {
            BoostsButtonsParent.SetActive(!(Manager == ManagerOptions.Managers.BagManager ? TransportScript.BagBoostActive : TransportScript.BoxBoostActive));
        }
        // The sub-buttons are refreshed only while their parent is shown.
        if (BoostsButtonsParent.activeSelf)
        {
            CheckWatchBoostAdButton();
            CheckPayUnicashForBoostButton();
        }
    }

    void CheckWatchBoostAdButton()
    {
        // Without a ready video, the ad button is hidden rather than just disabled.
        WatchBoostAdButton.gameObject.SetActive(AdvertisementScript.GetIfRewardedVideoIsReady());
    }
    void CheckPayUnicashForBoostButton()
    {
        BoostUnicashButton.interactable = CreditScript.EnoughMoney(CreditScript.CreditTypes.Unicash, BoostCostUnicash);
    }


}
