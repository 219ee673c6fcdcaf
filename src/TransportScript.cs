/*
 * Runs one area's packing and transport station in a Unity scene. It spawns lifter and manager
 * workers from a pooled template, keeps a running stock of packed goods, and lets GetBox withdraw
 * that stock one capped load at a time. Stock, lifter count, assigned managers and their levels,
 * and the trolley and forklift levels are saved through ES2 under keys built from the parent
 * object's name, while boost timers are keyed by the area's product. Awake spawns the workers
 * before loading anything, because the set methods find those workers by fixed child paths and
 * sibling positions. Trolley and forklift levels feed the size, speed, lifter and cost formulas
 * here, and a coroutine started on enable polls money to show upgrade arrows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using ScottGarland;
using System;
using UnityEngine.UI;

public class TransportScript : MonoBehaviour
{
    /// <summary>
    /// ES2 keys for this station. Each starts with the parent object's name plus "area", so two
    /// stations whose parents share a name would read and write the same entries.
    /// </summary>
    private string area_id;
    private string bagsamount_id;
    private string boxesamount_id;
    private string bagmanager_id;
    private string boxmanager_id;
    private string lifters_id;
    private CreditScript CreditScript = null;
    /// <summary>
    /// Template copied for every lifter and manager. Awake takes it from the first child of the
    /// object named workerpool.
    /// </summary>
    private GameObject Worker;
    /// <summary>
    /// Packed goods waiting for transport. ES2 stores this as a string via ToString, and LoadBoxes
    /// reads it back through the BigInteger string constructor.
    /// </summary>
    public BigInteger BoxesAmount = 0;
    /// <summary>
    /// Count of lifters made visible by SetLifters. Awake spawns exactly three lifter children, so
    /// values outside 1 to 3 cannot be indexed.
    /// </summary>
    [Range(1, 3)]
    public int LiftersAmount = 1;
    [HideInInspector]
    public Transform Lifters;
    [HideInInspector]
    public Transform Driver;
    private GameObject BagsMoney;
    public TextMeshProUGUI BagsAmountText;
    public GameObject BoxesMoney;
    public TextMeshProUGUI BoxesAmountText;
    public WorkerScript BagManager;
    public WorkerScript BoxManager;
    public ManagersScript.Managers AssignedBagManager = ManagersScript.Managers.None;
    /// <summary>
    /// Levels of the assigned managers. Each is saved next to its manager under the manager key
    /// plus "level".
    /// </summary>
    int BagManagerLevel = 0;
    public ManagersScript.Managers AssignedBoxManager = ManagersScript.Managers.None;
    int BoxManagerLevel = 0;
    public int TrolleyLevel = 0;
    public int ForkliftLevel = 0;
    public ManagerOptions ManagerOptions;
    private ManagerScreenScript ManagerScreenScript;
    private BigInteger BasicBagSize = 5;
    private BigInteger BagSize = 5;
    private float BagLiftingSpeed = 1;
    private float BeltSpeed = 10;
    public BoxesScript BoxesScript;
    private BigInteger BasicBoxSize = 5;
    private BigInteger BoxSize = 5;
    public int BoxAmount = 1;
    public Transform Lots;
    private float TransportingSpeed = 1;
    public LINK LINK;
    public ManagersScript ManagersScript;
    public LotScreenScript LotScreenScript;
    public AreaScript AreaScript;
    public Text TrolleyLevelText;
    public Text ForkliftLevelText;
    BigInteger ProductionPerMinutePackaging = 0;
    BigInteger ProductionPerMinuteTransportation = 0;
    public bool BagBoostActive;
    /// <summary>
    /// Seconds left on the running boost. The timer coroutine lowers this field by one each second.
    /// </summary>
    private float BagBoostTimeLeft;
    public bool BoxBoostActive;
    private float BoxBoostTimeLeft;
    Coroutine BagBoostTimeRoutine;
    Coroutine BoxBoostTimeRoutine;

	public GameObject UpgradeArrowTrolley, UpgradeArrowForklift;

    private void Awake()
    {
        ManagersScript = FindObjectOfType<ManagersScript>();
        CreditScript = FindObjectOfType<CreditScript>();
        ManagerScreenScript = LINK.UISCREENS.Layer1.Find("screen_manager").GetComponent<ManagerScreenScript>();

        Worker = GameObject.Find("workerpool").transform.GetChild(0).gameObject; //sets the worker ref

        // Lifters must be found before the spawning loop below, because the new lifter workers are
        // parented to it.
        Lifters = transform.Find("Lifters");
        Driver = transform.Find("ForkliftHolder").Find("forklift").Find("Forklift").Find("driver");

        // Example: a parent named "farm" yields keys such as "farmarea" and "farmareabagsamount".
        area_id = transform.parent.name + "area";
        bagsamount_id = area_id + "bagsamount";
        boxesamount_id = area_id + "boxesamount";
        bagmanager_id = area_id + "bagmanager";
        boxmanager_id = area_id + "boxmanager";
        lifters_id = area_id + "lifters";

        GameObject newWorker;

        // Three lifters are always spawned and left hidden, and SetLifters later shows the first
        // LiftersAmount of them. Each sits 20 further along x and one further along z, so the
        // third lands at (40, 0, 3).
        for (int i = 0; i < 3; i++) //create Lifters
        {
            newWorker = Instantiate(Worker, Lifters);
            newWorker.GetComponent<WorkerScript>().SetWorker(WorkerScript.Workers.Lifter, ManagersScript.Managers.None, this);
            newWorker.transform.localPosition = new Vector3(20 * i, 0, i + 1);
            newWorker.SetActive(false);
        }

        // Sibling index 0 matters: SetBagManager takes GetChild(0) of BagManager, so this worker
        // must come before the clipboard button and any other children.
        newWorker = Instantiate(Worker, transform.Find("BagManager"));
        newWorker.transform.SetSiblingIndex(0);
        newWorker.GetComponent<WorkerScript>().SetWorker(WorkerScript.Workers.Manager, ManagersScript.Managers.None, this);
        // Only the bag manager's xp bar is mirrored on x. The box manager below keeps the
        // template's scale.
        newWorker.transform.Find("xpbar").localScale = new Vector3(-1, 1, 1);
        newWorker.transform.localPosition = new Vector3(0, 0, 0);
        newWorker.SetActive(false);

        newWorker = Instantiate(Worker, transform.Find("ScissorLift").Find("BoxManager"));
        newWorker.transform.SetSiblingIndex(0);
        newWorker.GetComponent<WorkerScript>().SetWorker(WorkerScript.Workers.Manager, ManagersScript.Managers.None, this);
        newWorker.transform.localPosition = new Vector3(0, 0, 0);
        newWorker.SetActive(false);

        // Loading must follow the spawning above. LoadBoxes computes the visible box count while
        // TrolleyLevel still holds its pre-load value, and LoadTrolleyLevel runs after
        // LoadLifters, so SetSpecifics sets the lifter count from the trolley level last.
        LoadBoxes();

        LoadBagManager();
        LoadBoxManager();

        LoadLifters();

        LoadTrolleyLevel();
        LoadForkliftLevel();
    }

    private void OnEnable()
    {
        // Hides every crate model and then shows only the child named after this station's parent,
        // if one exists.
        Transform crates = transform.Find("Crates");
        for (int i = 0; i < crates.childCount; i++)
        {
            crates.GetChild(i).gameObject.SetActive(false);
        }
        if (crates.Find(transform.parent.gameObject.name))
            crates.Find(transform.parent.gameObject.name).gameObject.SetActive(true);

        // Restores boosts from their saved seconds. A value of 0 leaves them off and starts no
        // timer.
        SetBagBoost(GetBagBoostTimeLeft());
        SetBoxBoost(GetBoxBoostTimeLeft());

        StartCoroutine(UpgradeChecker());

		// StartCoroutine runs the checker's first pass at once, so these calls hide the arrows
		// until its next pass five seconds later.
		SetUpgradeArrowTrolley(false);
		SetUpgradeArrowForklift(false);
    }

    //speed per bag
    public float GetBagLiftingSpeed()
    {
        // Uses the same formula as GetTransportingSpeed. Only the level differs, so equal trolley
        // and forklift levels give the same multiplier.
        return GetWorkSpeed(0, TrolleyLevel);
    }

    //speed per crate
    public float GetTransportingSpeed()
    {
        return GetWorkSpeed(1, ForkliftLevel);
    }

    #region buttons
    public void OpenBagManagerOptions()
    {
        // With no manager, it activates the options panel three parents above ManagerOptions. With
        // a manager already hired, it opens the manager screen for that slot instead.
        if (AssignedBagManager == ManagersScript.Managers.None)
        {
            ManagerOptions.transform.parent.parent.parent.gameObject.SetActive(true);
            ManagerOptions.SetManagerOptions(this, global::ManagerOptions.Managers.BagManager);
        }
        else
        {
            ManagerScreenScript.SetManagerScreen(this, global::ManagerOptions.Managers.BagManager);
            ManagerScreenScript.gameObject.SetActive(true);
        }
    }

    public void OpenBoxManagerOptions()
    {
        if (AssignedBoxManager == ManagersScript.Managers.None)
        {
            ManagerOptions.transform.parent.parent.parent.gameObject.SetActive(true);
            ManagerOptions.SetManagerOptions(this, global::ManagerOptions.Managers.BoxManager);
        }
        else
        {
            ManagerScreenScript.SetManagerScreen(this, global::ManagerOptions.Managers.BoxManager);
            ManagerScreenScript.gameObject.SetActive(true);
        }
    }
    #endregion

    #region lifters
    private void LoadLifters()
    {
        // With nothing saved, one lifter is shown. SetLifters saves immediately, so the key exists
        // from then on.
        if (ES2.Exists(lifters_id))
        {
            SetLifters(ES2.Load<int>(lifters_id));
        }
        else
        {
            SetLifters(1);
        }
    }

    private void SaveLifters()
    {
        ES2.Save(LiftersAmount, lifters_id);
    }

    /// <summary>
    /// Activates children 0 to amount minus 1 and then saves. The amount must not exceed the three
    /// lifters spawned in Awake, or GetChild throws.
    /// </summary>
    private void SetLifters(int amount)
    {
        LiftersAmount = amount;
        for (int index = 0; index < LiftersAmount; index++)
        {
            Lifters.GetChild(index).gameObject.SetActive(true);
        }
        SaveLifters();
    }
    #endregion

    #region manage

    #region load/save
    private void LoadBagManager()
    {
        if (ES2.Exists(bagmanager_id))
        {
            // The manager is stored by enum name, so Enum.Parse throws if a saved name is no
            // longer a member of ManagersScript.Managers.
            ManagersScript.Managers loaded = (ManagersScript.Managers)Enum.Parse(typeof(ManagersScript.Managers), ES2.Load<string>(bagmanager_id));
            // A saved None calls nothing, which leaves the hidden worker from Awake as it is.
            if (loaded != ManagersScript.Managers.None)
            {
                SetBagManager(true, loaded, ES2.Load<int>(bagmanager_id + "level"));
            }
        }
        else
        {
            // With no key at all, the station is set manager-less, and SetBagManager also writes
            // the keys.
            SetBagManager(false);
        }
    }

    private void LoadBoxManager()
    {
        if (ES2.Exists(boxmanager_id))
        {
            ManagersScript.Managers loaded = (ManagersScript.Managers)Enum.Parse(typeof(ManagersScript.Managers), ES2.Load<string>(boxmanager_id));
            if (loaded != ManagersScript.Managers.None)
            {
                SetBoxManager(true, loaded, ES2.Load<int>(boxmanager_id + "level"));
            }
        }
        else
        {
            SetBoxManager(false);
        }
    }

    private void SaveBagManager()
    {
        // Enum name and level are written as a pair. LoadBagManager reads the level only when the
        // name is not None.
        ES2.Save(AssignedBagManager.ToString(), bagmanager_id);
        ES2.Save(BagManagerLevel, bagmanager_id + "level");
    }

    private void SaveBoxManager()
    {
        ES2.Save(AssignedBoxManager.ToString(), boxmanager_id);
        ES2.Save(BoxManagerLevel, boxmanager_id + "level");
    }
    #endregion

    #region set manager
    private void SetBagManager(bool active)
    {
        SetBagManager(active, ManagersScript.Managers.None, 0);
    }

    public void SetBagManager(bool active, ManagersScript.Managers manager, int level)
    {
        // Records the assignment and binds child 0 of BagManager, the worker placed there in
        // Awake, only for a real manager. Then it shows or hides that worker, shows the hire
        // clipboard exactly when no manager is active, and saves.
        AssignedBagManager = manager;
        BagManagerLevel = level;
        Transform managerTransform = transform.Find("BagManager").GetChild(0);
        if (manager != ManagersScript.Managers.None)
        {
            BagManager = managerTransform.GetComponent<WorkerScript>();
            BagManager.SetWorker(WorkerScript.Workers.Manager, manager, null, this, ManagerOptions.Managers.BagManager);
        }
        else
            BagManager = null;
        managerTransform.gameObject.SetActive(active);
        SetBagManagerClipboard(!active);
        SaveBagManager();
    }

    public void FireBagManager()
    {
        // Resets the slot to None with level 0 and saves that, so the next load treats the slot as
        // empty.
        SetBagManager(false);
    }

    private void SetBoxManager(bool active)
    {
        SetBoxManager(active, ManagersScript.Managers.None, 0);
    }

    public void SetBoxManager(bool active, ManagersScript.Managers manager, int level)
    {
        // Mirrors SetBagManager, but for the worker under ScissorLift/BoxManager.
        AssignedBoxManager = manager;
        BoxManagerLevel = level;
        Transform managerTransform = transform.Find("ScissorLift").Find("BoxManager").GetChild(0);
        if (manager != ManagersScript.Managers.None)
        {
            BoxManager = managerTransform.GetComponent<WorkerScript>();
            BoxManager.SetWorker(WorkerScript.Workers.Manager, manager, null, this, ManagerOptions.Managers.BoxManager);
        }
        else
            BoxManager = null;
        managerTransform.gameObject.SetActive(active);
        SetBoxManagerClipboard(!active);
        SaveBoxManager();
    }

    public void FireBoxManager()
    {
        SetBoxManager(false);
    }
    #endregion

    #region clipboards
    private void SetBagManagerClipboard(bool active)
    {
        // The clipboard is the hire button and is visible only while the slot has no active
        // manager.
        transform.Find("BagManager").Find("button").gameObject.SetActive(active);
    }

    private void SetBoxManagerClipboard(bool active)
    {
        transform.Find("ScissorLift").Find("BoxManager").Find("button").gameObject.SetActive(active);
    }
    #endregion

    #endregion

    #region boxes
    private void LoadBoxes()
    {
        // Restores the stock and then redraws the box models. SetBoxesAmount alone does not call
        // SetBoxes.
        if (ES2.Exists(boxesamount_id))
        {
            SetBoxesAmount(ES2.Load<string>(boxesamount_id));
        }
        else
            SetBoxesAmount(0);

        SetBoxes();
    }

    private void SaveBoxes()
    {
        ES2.Save(BoxesAmount.ToString(), boxesamount_id);
    }

    private void SetBoxesAmount(string amount)
    {
        SetBoxesAmount(new BigInteger(amount));
    }

    private void SetBoxesAmount(BigInteger amount)
    {
        // Saves and updates the label but leaves the box models as they are.
        BoxesAmount = amount;
        SaveBoxes();
        SetBoxesAmountText();
    }

    public void AddToBoxes(BigInteger amount)
    {
        // Every unit added counts as bag-manager experience, scaled down in AddManagerExp.
        AddManagerExp(amount, ManagerOptions.Managers.BagManager);

        BoxesAmount += amount;
        SetBoxes();
        SaveBoxes();
        SetBoxesAmountText();
    }

    public void RemoveFromBoxes(BigInteger amount)
    {
        // Clamps the withdrawal so the stock never goes below zero. Example: removing 50 from 30
        // leaves 0.
        if (amount > BoxesAmount)
        {
            amount = BoxesAmount;
        }

        BoxesAmount -= amount;
        SetBoxes();
        SaveBoxes();
        SetBoxesAmountText();
    }

    private void SetBoxes()
    {
        // The cap applies to the raw stock, not to the box count. Above 10000 units, every box
        // child is shown. Otherwise the count is stock divided by box size, so 1000 units with a
        // box size of 400 shows 2 boxes.
        int boundary = 10000;
        if (BoxesAmount > boundary)
        {
            BoxesScript.SetBoxes(BoxesScript.transform.childCount);
        }
        else
            BoxesScript.SetBoxes(BigInteger.ToInt32(BoxesAmount / GetBoxSize()));
    }

    public int GetBoxLiftAmount()
    {
        return BoxAmount;
    }

    public BigInteger GetBox()
    {
        BigInteger amount = 0;
        int bigBoostInt = 1;
        // The box manager's boost multiplies the load by 2, or by 3 with VideoGeekSpecial, and
        // triples that when LoadSpeedyBoat is true. With both flags set, the multiplier is 9.
        if (BoxManager != null && BoxManager.BoostActivated)
        {
            bigBoostInt = (LINK.AdvertisementScript.VideoGeekSpecial ? 3 : 2) * (SaveScript.LoadSpeedyBoat() ? 3 : 1);
        }
        // A load is the boosted box size passed through the area's amount multiplier. GetBox
        // returns the smaller of that and the stock, so an empty stock yields 0.
        BigInteger maxamount = AreaScript.AmountBoostMultiplier(GetBoxSize() * bigBoostInt);
        if (maxamount >= BoxesAmount)
        {
            amount = BoxesAmount;
        }
        else
        {
            amount = maxamount;
        }
        print(amount);
        RemoveFromBoxes(amount);
        SetBoxesAmountText();
        return amount;
    }

    public BigInteger GetBoxesAmount()
    {
        return BoxesAmount;
    }
    #endregion

    #region calculations

    #region transportation numbers
    public BigInteger GetProductionPerMinutePackaging(AreaScript.Products product)
    {
        // The parameterless overloads use the current trolley and forklift levels, with work
        // indices 0 and 1.
        return GetProductionPerMinutePackaging(product, 0, TrolleyLevel);
    }
    public BigInteger GetProductionPerMinuteTransportation(AreaScript.Products product)
    {
        return GetProductionPerMinuteTransportation(product, 1, ForkliftLevel);
    }

    public BigInteger GetProductionPerMinutePackaging(AreaScript.Products product, int index, int level)
    {
        // Fifteen boxes per minute, which is one every four seconds. A box size of 400 gives 6000.
        BigInteger SpeedPerMinutePackaging = GetBoxSize(level) * 60 / 4;
        return SpeedPerMinutePackaging;
    }

    public BigInteger GetProductionPerMinuteTransportation(AreaScript.Products product, int index, int level)
    {
        float FullSpeedUpgradeMultiplier = GetWorkSpeed(index, level);//transportspeed
        // The forklift's base round time is divided by the speed multiplier and truncated to whole
        // seconds. Example: base 10 at speed 1.67 gives 5.98, which becomes 5. With a box size of
        // 400 and 2 boxes per trip, that is 400 × 2 × 60 / 5 = 9600.
        float TransportRoundTime = LINK.ValueScript.ForkliftBaseTime / FullSpeedUpgradeMultiplier;
        int roundseconds = (int)TransportRoundTime;
        BigInteger SpeedPerMinuteTransport = GetBoxSize(TrolleyLevel) * GetAmountOfBoxes(level) * 60 / roundseconds;

        if (BoxManager != null)
        {
            // The manager bonus is applied as a whole percentage. A bonus of 1.25 multiplies by
            // 125 and then divides by 100.
            SpeedPerMinuteTransport *= (int)(ManagersScript.GetManagerBonus(BoxManager.Manager, BoxManager.GetLevel()) * 100f);
            SpeedPerMinuteTransport /= 100;
        }

        return SpeedPerMinuteTransport;
    }
    #endregion

    #region transportation

    public BigInteger GetBoxSize()
    {
        return GetBoxSize(TrolleyLevel);
    }
    public BigInteger GetBoxSize(int level)
    {
        // The base is the product's value times 100. The level bonus is (long)(500·level·level/3)
        // times Size divided by the watermelon value, over 100. Example: value 4, watermelon value
        // 2, level 3 gives 400 + 1500·200/100 = 3400. Level 0 adds nothing.
        BigInteger Size = LINK.ValueScript.GetProductValue(AreaScript.Product) * 100;
        Size += new BigInteger((long)(500f * level * (level / 3f))) * (Size / LINK.ValueScript.GetProductValue(AreaScript.Products.Watermelon)) / 100;
        return Size;
    }

    public BigInteger GetSiloSize()
    {
        return GetSiloSize(TrolleyLevel);
    }
    public BigInteger GetSiloSize(int level)
    {
        // The exponent uses integer division, so it rises every ten levels and the power is
        // truncated to long. Levels 0–8 give 1.5, cast to 1. Levels 9–18 give 2.25, cast to 2. The
        // silo then holds 5 or 10 boxes.
        BigInteger size = GetBoxSize(level) * 5 * (long)Mathf.Pow(1.5f, 1 + ((level + 1) / 10));
        return size;
    }

    public int GetAmountOfBoxes()
    {
        return GetAmountOfBoxes(ForkliftLevel);
    }
    #endregion

    #endregion

    #region UI
    private void SetBoxesAmountText()
    {
        // A stock of zero hides the label's grandparent object entirely.
        bool active = BoxesAmount > 0;
        BoxesAmountText.transform.parent.parent.gameObject.SetActive(active);
        if (active)
        {
            string amount = CreditScript.GetMoneyText(BoxesAmount, false);
            BoxesAmountText.text = amount;
        }
    }
    #endregion

    #region Manager

    public void AddManagerExp(BigInteger amount, ManagerOptions.Managers manager)
    {
        if (manager == ManagerOptions.Managers.BagManager)
        {
            if (AssignedBagManager != ManagersScript.Managers.None)
            {
                // Experience is the amount divided by 1000, but never less than 1. Example: 2500
                // gives 2 and 300 gives 1. Nothing is granted when the slot is empty.
                amount /= 1000;
                if (amount < 1)
                    amount = 1;
                ManagersScript.AddXp(AssignedBagManager, amount);
            }
        }
        else if (manager == ManagerOptions.Managers.BoxManager)
        {
            if (AssignedBoxManager != ManagersScript.Managers.None)
            {
                amount /= 1000;
                if (amount < 1)
                    amount = 1;
                ManagersScript.AddXp(AssignedBoxManager, amount);
            }
        }
    }
    #endregion

    #region upgrades
    public void UpgradeTrolley()
    {
        // Opens the lot screen for this station, with the work index selecting trolley or
        // forklift.
        LotScreenScript.gameObject.SetActive(true);
        LotScreenScript.SetScreen(this, true, (int)LotScript.Work.Trolley);
    }

    public void UpgradeForklift()
    {
        LotScreenScript.gameObject.SetActive(true);
        LotScreenScript.SetScreen(this, true, (int)LotScript.Work.Forklift);
    }

    public BigInteger GetUpgradeCost(int index, int level, BigInteger basecost)
    {
        int sizemultiplier = 1;
        BigInteger cost = 100;
        // Uses the same ten-level step factor as GetSiloSize. sizemultiplier 1 rounds to 100, and
        // dividing by 100 cancels it. Example: base 10 at level 5 gives a trolley cost of 30 × 5 =
        // 150 and a forklift cost of (40 + 25) × 5 = 325. Level 0 gives 0, and any other index
        // gives 100.
        basecost *= (long)Mathf.Pow(1.5f, 1 + ((level + 1) / 10));
        if (index == 0)
        { //trolley
            cost = ((basecost + basecost * 2 + index * 25) * level * Mathf.RoundToInt(sizemultiplier * 100)) / 100;
        }
        else if (index == 1)  //forklift
        {
            cost = ((basecost + basecost * 3 + index * 25) * level * Mathf.RoundToInt(sizemultiplier * 100)) / 100;
        }
        return cost;
    }

    public int GetAmountOfBoxes(int level)
    {
        // Level 0 carries one box, and each level adds (ForkliftMaxBoxAmount − 1)/99 before
        // flooring. Example: a maximum of 10 at level 50 gives 1 + 4 = 5.
        int amount = 1 + Mathf.FloorToInt((float)(LINK.ValueScript.ForkliftMaxBoxAmount - 1) / 99f * level);
        return amount;
    }

    public int GetWorkersAmount(int level)
    {
        // Adds one lifter every ten levels, capped at 3 to match the spawned lifters. Levels 0–9
        // give 1, 10–19 give 2, and 20 or more give 3.
        int amount = Mathf.FloorToInt(1 + 0.1f * level);
        if (amount > 3)
            amount = 3;
        return amount;
    }

    public float GetWorkSpeed(int index, int level)
    {
        // Rises linearly from 1 at level 0 and is rounded to two decimals. Example: a maximum
        // speed of 3 at level 33 gives 1 + 2/99 × 33 = 1.67.
        float speed = 1 + (LINK.ValueScript.ForkliftMaxSpeed - 1) / 99f * level;
        return Mathf.Round(speed * 100f)/100f;
    }

    public void AddTrolleyLevel(int amount)
    {
        SetTrolleyLevel(TrolleyLevel + amount);
    }

    public void SetTrolleyLevel(int level)
    {
        // The order is: adjust lifters for the new level, save, call AreaScript.GetIdleCash, then
        // refresh the label.
        TrolleyLevel = level;
        SetSpecifics();
        SaveTrolleyLevel();

        AreaScript.GetIdleCash();

        SetLevelTextTrolley();
    }

    public void AddForkliftLevel(int amount)
    {
        SetForkliftLevel(ForkliftLevel + amount);
    }

    public void SetForkliftLevel(int level)
    {
        // Unlike SetTrolleyLevel, this changes no workers.
        ForkliftLevel = level;
        SaveForkliftLevel();
        AreaScript.GetIdleCash();

        SetLevelTextForklift();
    }

    public void SetLevelTextTrolley()
    {
        // Levels are zero-based internally and shown one-based, so level 0 displays as "1".
        TrolleyLevelText.text = (TrolleyLevel + 1).ToString();
    }

    public void SetLevelTextForklift()
    {
        ForkliftLevelText.text = (ForkliftLevel + 1).ToString();
    }

    private void SetSpecifics() //makes adjustments that need to be made once this happens
    {
        SetLifters(GetWorkersAmount(TrolleyLevel));
    }
    #endregion

    #region TrolleyLevels
    private void SaveTrolleyLevel()
    {
        ES2.Save(TrolleyLevel, area_id + "TrolleyLevel");
    }

    private void LoadTrolleyLevel()
    {
        if (ES2.Exists(area_id + "TrolleyLevel"))
            SetTrolleyLevel(ES2.Load<int>(area_id + "TrolleyLevel"));
        else
            SetTrolleyLevel(0);
    }

    private void SaveForkliftLevel()
    {
        ES2.Save(ForkliftLevel, area_id + "ForkliftLevel");
    }

    private void LoadForkliftLevel()
    {
        if (ES2.Exists(area_id + "ForkliftLevel"))
            SetForkliftLevel(ES2.Load<int>(area_id + "ForkliftLevel"));
        else
            SetForkliftLevel(0);
    }
    #endregion

    #region Buttons
    public void press_lifterside()
    {
        // Without a manager, a tap makes every visible lifter work. With one, it opens the manager
        // screen.
        if (AssignedBagManager == ManagersScript.Managers.None)
        {
            for (int i = 0; i < Lifters.childCount; i++)
            {
                if (Lifters.GetChild(i).gameObject.activeSelf)
                {
                    Lifters.GetChild(i).GetComponent<WorkerScript>().Press();
                }
            }
        }
        else
        {
            OpenBagManagerOptions();
        }
    }

    public void press_transportside()
    {
        if (AssignedBoxManager == ManagersScript.Managers.None)
        {
            // Expects the driver's first child to carry the WorkerScript that performs the
            // forklift run.
            Driver.GetChild(0).GetComponent<WorkerScript>().Press();
        }
        else
        {
            OpenBoxManagerOptions();
        }
    }
    #endregion

    #region Boost
    public WorkerScript StartBagBoost()
    {
        // Starts a full boost and returns the bag manager, which is null when none is hired.
        SetBagBoost(LINK.ValueScript.ManagerBoostTime);
        return BagManager;
    }

    public WorkerScript StartBoxBoost()
    {
        SetBoxBoost(LINK.ValueScript.ManagerBoostTime);
        return BoxManager;
    }

    public void SetBagBoost(float timeleft)
    {
        BagBoostTimeLeft = timeleft;

        // Any running timer is stopped first, so only one countdown runs per slot.
        if (BagBoostTimeRoutine != null)
            StopCoroutine(BagBoostTimeRoutine);

        if (timeleft > 0)
            BagBoostTimeRoutine = StartCoroutine(BagBoostTimer(timeleft));

        // The given time is saved right away. A zero or negative time turns the boost and its
        // animation off.
        SaveBagBoost(timeleft);
        BagBoostActive = timeleft > 0;
        if(BagManager != null)
            BagManager.SetBoostAnimation(BagBoostActive);
    }

    public void SetBoxBoost(float timeleft)
    {
        BoxBoostTimeLeft = timeleft;

        if (BoxBoostTimeRoutine != null)
            StopCoroutine(BoxBoostTimeRoutine);

        if (timeleft > 0)
            BoxBoostTimeRoutine = StartCoroutine(BoxBoostTimer(timeleft));

        SaveBoxBoost(timeleft);
        BoxBoostActive = timeleft > 0;
        if (BoxManager != null)
            BoxManager.SetBoostAnimation(BoxBoostActive);
    }

    public void SaveBagBoost(float timeleft)
    {
        // Boost keys use the product name rather than area_id, so every station of the same
        // product shares one saved boost.
        string id = AreaScript.Product.ToString() + "BagBoost";
        ES2.Save(timeleft, id);
    }

    public void SaveBoxBoost(float timeleft)
    {
        string id = AreaScript.Product.ToString() + "BoxBoost";
        ES2.Save(timeleft, id);
    }

    private float GetBagBoostTimeLeft()
    {
        string id = AreaScript.Product.ToString() + "BagBoost";
        float timeleft = 0;
        if (ES2.Exists(id))
        {
            timeleft = ES2.Load<float>(id);
        }
        return timeleft;
    }

    private float GetBoxBoostTimeLeft()
    {
        string id = AreaScript.Product.ToString() + "BoxBoost";
        float timeleft = 0;
        if (ES2.Exists(id))
        {
            timeleft = ES2.Load<float>(id);
        }
        return timeleft;
    }

    private IEnumerator BagBoostTimer(float timeleft) {
        while (true) {
            yield return new WaitForSeconds(1);
            // Counts down the field, not the parameter, once per second. When it reaches zero,
            // SetBagBoost(0) saves 0 and turns the animation off.
            BagBoostTimeLeft--;
            if (BagBoostTimeLeft <= 0) {
                break;
            }
        }
        SetBagBoost(0);
    }

    private IEnumerator BoxBoostTimer(float timeleft) {
        while (true) {
            yield return new WaitForSeconds(1);
            BoxBoostTimeLeft--;
            if (BoxBoostTimeLeft <= 0) {
                break;
            }
        }
        SetBoxBoost(0);
    }
    #endregion

    #region arrows
	private IEnumerator UpgradeChecker()
    {
        // Each flag marks a side that has reached MaxUpgradeLevel. The loop ends only when both
        // sides are maxed, leaving the arrows in their last state.
        bool[] Break = new bool[2];
        while (true)
        {
            //stuff for trolley
            if (TrolleyLevel < LotScreenScript.MaxUpgradeLevel)
            {
                BigInteger[] cost = LotScreenScript.GetCost(LotScreenScript.GetBaseCosts(AreaScript.Product), 1, null, this, 0);
                // The arrow shows when one more level is affordable with the current credit type
                // and the lot screen is closed.
                if (cost[0] <= CreditScript.LoadMoney(CreditScript.CreditTypeUsed) && !LotScreenScript.gameObject.activeSelf)
                {
                    SetUpgradeArrowTrolley(true);
                }
                else
                {
                    SetUpgradeArrowTrolley(false);
                }
            }
            else
                Break[0] = true;

            //stuff for forklift
            if (ForkliftLevel < LotScreenScript.MaxUpgradeLevel)
            {
                BigInteger[] cost = LotScreenScript.GetCost(LotScreenScript.GetBaseCosts(AreaScript.Product), 1, null, this, 1);
                if (cost[0] <= CreditScript.LoadMoney(CreditScript.CreditTypeUsed) && !LotScreenScript.gameObject.activeSelf)
                {
                    SetUpgradeArrowForklift(true);
                }
                else
                {
                    SetUpgradeArrowForklift(false);
                }
            }
            else
                Break[1] = true;


            if (Break[0] && Break[1])
                break;
            // Rechecks every five seconds while either side can still be upgraded.
            yield return new WaitForSeconds(5);
        }
    }

    public void SetUpgradeArrowTrolley(bool show)
    {
        UpgradeArrowTrolley.SetActive(show);
    }

    public void SetUpgradeArrowForklift(bool show)
    {
        UpgradeArrowForklift.SetActive(show);
    }

    #endregion
}
