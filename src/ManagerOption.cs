/*
 * Runs one row of the manager hire list. SetupManager fills the row from the spec that
 * ManagersScript.GetManagerSpecs builds, which gives the name, the cost string and the currency,
 * and it reads the saved lock state. While the row is enabled, a polling loop keeps the hire
 * button in step with the balance and the lock. Hire charges the cost and hands the chosen manager
 * to the parent ManagerOptions, which rebuilds the list. Hire and SetLevel take the manager from
 * the sibling index plus one. That matches the Manager field because ManagerOptions builds row i
 * at sibling position i.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ScottGarland;

public class ManagerOption : MonoBehaviour {
    public Color Color1;
    public Color Color2;
    public Color MoneyColor1;
    public Color MoneyColor2;
    public Color HotdogColor;
    [HideInInspector]
    public string Costs;
    [HideInInspector]
    public CreditScript.CreditTypes CostType;
    public CreditScript CreditScript;
    private Button HireButton;
    public ManagersScript ManagersScript;
    public Text CostText;
    public LINK LINK;
    public ManagersScript.Managers Manager;
    public bool Locked;
    public Text LevelText;
    private Coroutine CheckIfEnoughRoutine;
    public GameObject LockScreen;

    public Image HeadImage;

    void Awake()
    {
        HireButton = transform.Find("HireButton").GetComponent<Button>();
    }

    public void Hire()
    {
        // The lock is checked again here because the button state is refreshed only every two
        // seconds.
        if (Locked)
            return;

        if (CheckIfEnoughMoney())
        {
            CreditScript.RemoveMoney(CostType, new BigInteger(Costs));
            print("manageroption: " + -new BigInteger(Costs));
            // The sibling index plus one gives the enum value, so the second row (index 1) hires
            // the manager with value 2.
            transform.parent.GetComponent<ManagerOptions>().HireManager((ManagersScript.Managers)(transform.GetSiblingIndex()+1));
        }
    }
    bool CheckIfAllowedToHire()
    {
        return CheckIfEnoughMoney() && !Locked;
    }

    bool CheckIfEnoughMoney()
    {
        bool enoughmoney = false;
        if (CreditScript.EnoughMoney(CostType, new BigInteger(Costs)))
        {
            enoughmoney = true;
        }
        return enoughmoney;
    }
    void OnEnable()
    {
        // Stopping the stored routine keeps a single polling loop per row across repeated enables.
        if (CheckIfEnoughRoutine != null)
        {
            StopCoroutine(CheckIfEnoughRoutine);
        }  
        CheckIfEnoughRoutine = StartCoroutine(CheckIfEnough());
        
        SetLevel();
        CheckIfLocked();
    }
    private void CheckIfLocked()
    {
        // Locked was read at setup. If the saved state no longer reports the manager as locked,
        // the row unlocks and saves the unlock again.
        if (Locked && !ManagersScript.GetIfManagerIsLocked(Manager))
        {
            UnlockManager();
        }
    }
    private void UnlockManager()
    {
        Locked = false;
        ManagersScript.UnlockManager(Manager);
        SetLockScreen();
    }
    private void SetLockScreen()
    {
        CostText.gameObject.SetActive(!Locked);
        LockScreen.SetActive(Locked);
    }
    void SetLevel()
    {
        // Stored levels start at 0, so a new manager shows "1".
        LevelText.text = (ManagersScript.GetManagerLevel((ManagersScript.Managers)(transform.GetSiblingIndex()+1))+1).ToString();
    }

    IEnumerator CheckIfEnough()
    {
        while (true)
        {
            HireButton.interactable = CheckIfEnoughMoney() && !Locked;
            // This is a real-time wait, so the check keeps running when Time.timeScale is zero.
            yield return new WaitForSecondsRealtime(2);
        }
        
    }
    public void SetupManager( int index)
    {
        SetupManager(index, AreaScript.Products.Watermelon);
    }
    void SetBackgroundColor (int index)
    {
        if (index % 2 == 0)
        {
            GetComponent<Image>().color = Color1;
        }
        else
        {
            GetComponent<Image>().color = Color2;
        }
    }
    public void SetupManager(int index, AreaScript.Products product)
    {
        SetBackgroundColor(index);

        // Value 0 is None, so row 0 shows the first real manager.
        Manager = (ManagersScript.Managers)(index + 1);
        ManagersScript managerspecs = ManagersScript.GetManagerSpecs(Manager, product);




        Locked = ManagersScript.GetIfManagerIsLocked(Manager);

        gameObject.name = Manager.ToString();

        SetLockScreen();

        transform.Find("Name").GetComponent<Text>().text = managerspecs.Name;
        CostText.text = CreditScript.GetMoneyText(new BigInteger(managerspecs.Cost), true);
        // The cost is kept as a decimal string and parsed into a BigInteger on each check and on
        // Hire.
        Costs = managerspecs.Cost;
        CostType = managerspecs.CostType;

        // The label takes the second colour of the currency's pair, and the icon on its first
        // child takes the currency sprite.
        transform.Find("Cost").GetComponent<Text>().color = CreditScript.GetMoneyColors(CostType) [1];
        transform.Find("Cost").GetChild(0).GetComponent<Image>().sprite = CreditScript.GetMoneySprite (CostType);

        SetHeadImage();

    }

    void Start ()
    {
        // Start runs after Awake and OnEnable, so this repeats the head sprite for whatever
        // Manager holds by then.
        SetHeadImage();
    }

    public void SetHeadImage()
    {
        HeadImage.sprite = FromResources.GetManagerHeadoptionSprite(Manager, WorkerScript.GetManagerTheme(Manager));
        HeadImage.SetNativeSize();
    }

}
