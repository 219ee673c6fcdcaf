/*
 * Runs one harvesting lot: Awake creates three harvester workers and one manager worker, the lot
 * level is turned into harvest stats and output per minute, harvested amounts pile up in a basket,
 * and the basket is tipped onto the sorting machine's belt. Emptying runs in two coroutine stages:
 * a countdown started by the player or the manager, then a tilt animation that first reserves belt
 * space through EmptyBasketChecker. Basket, harvesters, manager, level and boost time are saved
 * with ES2 and reloaded in Awake. Stats, sprites and the boost key use the lot index, which is the
 * sibling index minus two.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using TMPro;
using UnityEngine.UI;
using ScottGarland;

public class LotScript : MonoBehaviour
{
    public enum Work { Trolley, Forklift }

    public Transform Basket, BasketChild;
    ParticleSystem BasketParticleSystem;
    public Transform BasketMoney;
    public TextMeshProUGUI BasketAmountText;

    /// <summary>
    /// Handle of the tilt animation; it is non-null while a tip is in progress, which stops
    /// EmptyBasket from starting a second one.
    /// </summary>
    Coroutine EmptyBasketRoutine;

    CreditScript CreditScript;
    ObjectPoolCreator ProductPool;

    public GameObject Worker;

    /// <summary>
    /// Save key prefixes built in Awake from the area object's name and this lot's sibling index;
    /// the other keys append a suffix to lot_id.
    /// </summary>
    string lot_id, basketamount_id, harvesters_id, manager_id;

    AreaScript.Products Product;

    BigInteger ProductBasicWorth;

    Transform Harvesters;

    public ManagersScript.Managers AssignedManager;
    public WorkerScript Manager;
    /// <summary>
    /// Level of the assigned manager, saved next to its name by SaveManager.
    /// </summary>
    int ManagerLevel;

    public ManagerOptions ManagerOptions;

    ManagerScreenScript ManagerScreenScript;

    /// <summary>
    /// Zero-based level; the label shows Level + 1, and SetLevel recomputes all derived stats from
    /// it.
    /// </summary>
    public int Level;
    /// <summary>
    /// SetHarvesters clamps this to at most 3 because Awake creates only three workers.
    /// </summary>
    [Range(1, 3)] public int HarvestersAmount = 1;
    public BigInteger BasketAmount = 0;
    /// <summary>
    /// Belt space reserved for the tip in progress. RemoveAmountBasket clears it once the amount
    /// reaches the belt, so OnDisable only returns space that never left the basket.
    /// </summary>
    public BigInteger BasketEmptyingAmount = 0;

    public Transform BeltProducts;

    public LotScreenScript LotScreenScript;
    public SortingMachineScript SortingMachineScript;
    public ManagersScript ManagersScript;

    public Text LevelText;

    Sprite Productsprite;
    Material Productmaterial;
    public Transform GroundExtras;

    public Image BasketBar;
    public AreaScript AreaScript;

    /// <summary>
    /// Per-unit value for this lot, derived in Awake from the area's product value and the lot
    /// index.
    /// </summary>
    public BigInteger ProductValue;
    public LINK LINK;

    /// <summary>
    /// Handle of the countdown stage, EmptyingBasket(bool); EmptyBasketRoutine drives the tilt
    /// instead.
    /// </summary>
    Coroutine EmptyingBasketRoutine;
    /// <summary>
    /// True from the start of a countdown until three seconds after its empty call, which keeps
    /// StartEmptyingBasketRoutine from stacking countdowns.
    /// </summary>
    public bool isEmptyingBasket;

    public Slider BasketSlider;

    public bool BoostActive;
    /// <summary>
    /// Remaining boost seconds; only BoostTimer lowers it, and SetBoost and OnDisable write it to
    /// storage.
    /// </summary>
    float BoostTimeLeft;
    Coroutine BoostTimeRoutine;

    public ParticleSystem ParticleSystem;
    /// <summary>
    /// Set by BoughtEffect so the next OnEnable plays the purchase particles.
    /// </summary>
    bool PlayPS;

    public GameObject UpgradeArrow;

    _2dxFX_Shiny_Reflect BasketShiner;

    public List<WorkerScript> LotHarvesters = new List<WorkerScript>();
    /// <summary>
    /// Part of the basket that fit on the belt at the last EmptyBasketChecker call; EmptyBasket
    /// copies it into BasketEmptyingAmount.
    /// </summary>
    private BigInteger BasketAmountLimit;

    bool AllowEmptyingBasket = true;

    public int BasicLotQuality = 25;
    float HarvestingMultiplier = 1, HarvestingSpeed = 1, GroundQuality = 100;
    BigInteger ProductionPerMinute = 0;

    BigInteger UpgradeCost = 100;
    float UpgradeBonus = 1;

    float BasketEmptySpeed = 7;

    public Color BasketBarNormalColor = Color.red;
    public Color BasketBarBoostColor = Color.magenta;

    int BoostCashPops = 5;

    /// <summary>
    /// Runs after Awake on first activation, so Product and the basket are already set. It restarts
    /// UpgradeChecker because disabling the component stops its coroutines.
    /// </summary>
    void OnEnable()
    {
        // Sprite and material are picked per lot index, so lots of the same product can look
        // different.
        Productsprite = Products.Product.GetProductSprite(Product, transform.GetSiblingIndex() - 2);
        Productmaterial = Products.Product.GetProductMaterial(Product, transform.GetSiblingIndex() - 2);
        SetBasket();
        BasketParticleSystem.GetComponent<ParticleSystemRenderer>().material = Productmaterial;

        if (PlayPS)
        {
            ParticleSystem.GetComponent<ParticleSystemRenderer>().material = Productmaterial;
            ParticleSystem.Play();
        }

        if (Product == AreaScript.Products.Coconut)
        {
        }


        SetLotBackground();
        // Resumes the saved boost; a saved value of 0 or less only resets the bar colour.
        SetBoost(GetBoostTimeLeft());

        StartCoroutine(UpgradeChecker());
        SetUpgradeArrow(false);
    }

    /// <summary>
    /// Shows only the background children named after the product or "Standard"; for Hotdog,
    /// "Standard" is hidden too.
    /// </summary>
    void SetLotBackground()
    {
        var background = transform.Find("Background");

        for (int q = 0; q < background.childCount; q++)
        {
            var productname = background.GetChild(q).gameObject.name;
            if (productname != Product.ToString() && productname != "Standard")
            {
                background.GetChild(q).gameObject.SetActive(false);
            }
            else
            {
                background.GetChild(q).gameObject.SetActive(true);
            }
        }

        if (Product == AreaScript.Products.Hotdog)
        {
            background.Find("Standard").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The loop keeps the last active variant in hierarchy order; if none is active, BasketChild
    /// keeps whatever it held before.
    /// </summary>
    void SetBasket()
    {
        for (int i = 0; i < Basket.GetChild(0).childCount; i++)
        {
            if (Basket.GetChild(0).GetChild(i).gameObject.activeSelf)
            {
                BasketChild = Basket.GetChild(0).GetChild(i);
            }
        }

        // The particle system and the shine component are expected at fixed depths under the
        // chosen basket.
        BasketParticleSystem = BasketChild.GetChild(0).GetChild(0).GetComponent<ParticleSystem>();

        BasketShiner = BasketChild.GetChild(0).GetComponent<_2dxFX_Shiny_Reflect>();
        SetBasketShine(BasketAmount > 0);
    }

    void DisableHarvestOptions()
    {
        for (int i = 0; i < GroundExtras.childCount; i++)
        {
            GroundExtras.GetChild(i).gameObject.SetActive(false);
        }
    }

    void Awake()
    {
        SetBasketBarColor(false);

        Product = transform.parent.parent.GetComponent<AreaScript>().Product;
        // Adds a fifth of the base value per lot index, then truncates to int: base 10 gives 10
        // for lot 0 and 14 for lot 2, and base 7 gives 8 for lot 1 (8.4 truncated).
        ProductValue = (int)(BigInteger.ToInt32(LINK.ValueScript.GetProductValue(Product)) + (transform.GetSiblingIndex() - 2) * (BigInteger.ToInt32(LINK.ValueScript.GetProductValue(Product)) / 5f));

        transform.Find("Basket").Find("Slider").gameObject.SetActive(false);
        CreditScript = FindObjectOfType<CreditScript>();

        ManagerScreenScript = LINK.UISCREENS.Layer1.Find("screen_manager").GetComponent<ManagerScreenScript>();

        Harvesters = transform.Find("Harvesters");
        float harvestingWidth = Harvesters.GetComponent<RectTransform>().rect.width;

        for (int i = 0; i < Harvesters.childCount; i++)
        {
            Harvesters.GetChild(i).gameObject.SetActive(false);
        }

        // Falls back to the "basic" group when no child is named after the product.
        var selectedHarvester = Harvesters.Find(Product.ToString());
        if (selectedHarvester == null)
        {
            selectedHarvester = Harvesters.Find("basic");
        }

        selectedHarvester.gameObject.SetActive(true);
        GameObject w = null;
        // All three harvesters are created now but left inactive; SetHarvesters later activates
        // the first HarvestersAmount of them in list order.
        for (int i = 0; i < 3; i++)
        {
            w = Instantiate(Worker, selectedHarvester.GetChild(i));
            w.GetComponent<WorkerScript>().SetWorker(WorkerScript.Workers.Harvester, ManagersScript.Managers.None, this);
            w.transform.localPosition = new Vector3(0, 0);
            w.SetActive(false);
            LotHarvesters.Add(w.GetComponent<WorkerScript>());
        }

        w = Instantiate(Worker, transform.Find("Manager"));
        // Placed first under "Manager" so SetManager can find it with GetChild(0).
        w.transform.SetSiblingIndex(0);
        w.GetComponent<WorkerScript>().SetWorker(WorkerScript.Workers.Manager, ManagersScript.Managers.None, this);
        w.transform.localPosition = new Vector3(0, 0);
        w.SetActive(false);



        SetProductBasicWorth();

        ProductPool = transform.parent.parent.Find("BeltProducts").GetComponent<ObjectPoolCreator>();
        lot_id = transform.parent.parent.name + "lot" + transform.GetSiblingIndex();
        basketamount_id = lot_id + "basketamount";
        harvesters_id = lot_id + "harvesters";
        manager_id = lot_id + "manager";

        // LoadManager must run before LoadLevel, because SetLevel computes ProductionPerMinute and
        // that includes the bonus of Manager. LoadLevel then reruns SetHarvesters with the
        // level-derived count, and since SetHarvesters only activates workers, any that
        // LoadHarvesters switched on stay on.
        LoadBasket();
        LoadHarvesters();
        LoadManager();
        LoadLevel();

        SetBasket();
        if (BasketParticleSystem != null)
        {
            var main = BasketParticleSystem.main;
            // Particle size scales with the aspect ratio: 1080 by 1920 gives 0.5625 times the base
            // size.
            main.startSize = LINK.ValueScript.FruitBasketParticleBaseSize * ((float)Screen.width / Screen.height);
        }
    }

    void SetBasketBarColor(bool boost)
    {
        BasketBar.color = boost ? BasketBarBoostColor : BasketBarNormalColor;
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Products outside these four cases keep the previous ProductBasicWorth.
    /// </summary>
    void SetProductBasicWorth()
    {
        switch (Product)
        {
            case AreaScript.Products.Watermelon:
                ProductBasicWorth = 100;
                break;
            case AreaScript.Products.Coconut:
                ProductBasicWorth = 140;
                break;
            case AreaScript.Products.Passionfruit:
                ProductBasicWorth = 220;
                break;
            case AreaScript.Products.Hotdog:
                ProductBasicWorth = 120;
                break;
        }
    }

    /// <summary>
    /// Recomputes every level-dependent stat from the lot index and Level, then refreshes the label
    /// and the harvester count.
    /// </summary>
    public void SetSpecifics()
    {
        int lotIndex = transform.GetSiblingIndex() - 2;
        HarvestingMultiplier = GetHarvestingMultiplier(lotIndex, Level);
        HarvestersAmount = GetHarvestersAmount(lotIndex, Level);
        HarvestingSpeed = GetHarvestingSpeed(lotIndex, Level);
        GroundQuality = GetGroundQuality(lotIndex, Level);
        ProductionPerMinute = GetProductionPerMinute(Product, lotIndex, Level);
        SetGroundQualityStat();

        SetLevelText();
        SetHarvesters(HarvestersAmount);
    }

    public int GetHarvestersAmount(int index, int level)
    {
        // Floors 1 + level / 99 * 2: levels 0 to 49 give 1, 50 to 98 give 2, and 99 gives 3.
        float lvl = 1 + (((float)level) / 99 * 2);

        return Mathf.FloorToInt(lvl);
    }

    public float GetHarvestingMultiplier(int index, int level)
    {
        // Rises linearly from 1 at level 0 toward LotMaxMultiplier at level 99; the next line
        // truncates it to two decimals rather than rounding.
        float lvl = 1 + (((LINK.ValueScript.LotMaxMultiplier - 1) / 99) * level);
        lvl = Mathf.FloorToInt(lvl * 100) / 100f;

        return lvl;
    }

    public float GetHarvestingSpeed(int index, int level)
    {
        // Runs linearly from 1 at level 0 to 3 at level 99, truncated to two decimals: level 33
        // gives 1.6667, stored as 1.66.
        float lvl = 1 + (level / 99f * 2);
        lvl = Mathf.FloorToInt(lvl * 100) / 100f;

        return lvl;
    }

    public int GetGroundQuality(int index, int level)
    {
        float basequality = LINK.ValueScript.LotMinGroundQuality;

        // Runs linearly from LotMinGroundQuality at level 0 to LotMaxGroundQuality at level 99,
        // truncated to a whole number.
        float quality = (int)(basequality + (((LINK.ValueScript.LotMaxGroundQuality - basequality) / 99) * level));

        return (int)quality;
    }

    public BigInteger GetUpgradeCost(int index, int level, BigInteger basecost)
    {
        // (level + 1) / 10 is integer division and the power is cast to long, so the multiplier
        // steps 1 (levels 0 to 8), 2 (9 to 18), 3 (19 to 28).
        basecost *= (long)Mathf.Pow(1.5f, 1 + ((level + 1) / 10));

        // Example: basecost 100, index 1, level 9 gives (200 + 200) * 9 = 3600; level 0 always
        // costs 0.
        BigInteger cost = ((basecost * index) + basecost) * level;

        return cost;
    }

    public float GetHarvestingSpeed()
    {
        return HarvestingSpeed;
    }

    public float GetGroundQuality()
    {
        return GroundQuality;
    }

    public float GetHarvestingMultiplier()
    {
        return HarvestingMultiplier;
    }

    public BigInteger GetProductionPerMinute()
    {
        // Recomputes from the current Level and Manager rather than returning the cached
        // ProductionPerMinute field.
        return GetProductionPerMinute(Product, transform.GetSiblingIndex() - 2, Level);
    }

    void SetGroundQualityStat()
    {
    }

    void SetLevelText()
    {
        LevelText.text = (Level + 1).ToString();
    }

    public void UpgradeLot()
    {
        LotScreenScript.gameObject.SetActive(true);
        // Opens the upgrade screen for this lot and hides the arrow that UpgradeChecker may have
        // shown.
        LotScreenScript.SetScreen(this, true, transform.GetSiblingIndex() - 2);
        SetUpgradeArrow(false);
    }

    /// <summary>
    /// Works in hundredths to stay in integers: the harvest time becomes HarvestTimePeriod / speed
    /// * 100, and the yield is multiplied by 60 * 100. Example: period 2, speed 1, value 10, one
    /// harvester gives 10 * 6000 / 200 = 300 per minute. The int speed must come out at least 1, or
    /// the division fails.
    /// </summary>
    public BigInteger GetProductionPerMinute(AreaScript.Products product, int index, int level)
    {
        float spinningspeed = GetHarvestingSpeed(index, level);
        float harvesttime = LINK.ValueScript.HarvestTimePeriod / spinningspeed * 100;
        int speed = (int)harvesttime;

        BigInteger productamount = GetProductValue(index, level) * GetHarvestersAmount(index, level) * 60 * 100;
        BigInteger production = productamount / speed;

        if (Manager != null)
        {
            // The bonus is applied as a whole percentage: 1.25 multiplies by 125 and then divides
            // by 100, truncating.
            production *= (int)(ManagersScript.GetManagerBonus(Manager.Manager, Manager.GetLevel()) * 100);
            production /= 100;
        }

        return production;
    }

    public BigInteger GetProductValue(int index)
    {
        // The "F0" format rounds the factor to a whole number before the BigInteger multiply. At
        // level 0 the factor is 1 * LotMinGroundQuality * 100 / LotMinGroundQuality = 100, so one
        // harvest is worth 100 times ProductValue.
        return new BigInteger((HarvestingMultiplier * GroundQuality * (100f / LINK.ValueScript.LotMinGroundQuality)).ToString("F0")) * ProductValue;
    }

    public BigInteger GetProductValue(int index, int level)
    {
        // Same formula, but the stats are computed for the given level instead of read from the
        // cached fields.
        return new BigInteger((GetHarvestingMultiplier(index, level) * GetGroundQuality(index, level) * (100f / LINK.ValueScript.LotMinGroundQuality)).ToString("F0")) * ProductValue;
    }

    /// <summary>
    /// Manual press: cancels any countdown and empties at once through the immediate path.
    /// </summary>
    public void PressBasket()
    {
        if (EmptyingBasketRoutine != null)
        {
            StopCoroutine(EmptyingBasketRoutine);
        }

        EmptyingBasketRoutine = StartCoroutine(EmptyingBasket(true));
    }

    public void StartEmptyingBasketRoutine()
    {
        // Manager path: starts a countdown only if none is running.
        if (!isEmptyingBasket)
        {
            EmptyingBasketRoutine = StartCoroutine(EmptyingBasket(false));
        }
    }

    /// <summary>
    /// In non-immediate mode it polls every 0.1 s of real time for up to ten seconds of game time,
    /// filling the slider. It stops early when the basket is empty or the manager leaves, and
    /// without a manager nothing is emptied.
    /// </summary>
    IEnumerator EmptyingBasket(bool immediate)
    {
        isEmptyingBasket = true;
        BasketSlider.value = 0;
        BasketSlider.gameObject.SetActive(true);

        float time = Time.time + 10;

        while (!immediate)
        {
            if (BasketAmount == 0 || Time.time >= time || Manager == null)
            {
                break;
            }
            // Elapsed fraction of the ten seconds: 2.5 s in gives 0.25.
            BasketSlider.value = (Time.time - (time - 10)) / 10;
            yield return new WaitForSecondsRealtime(0.1f);
        }

        BasketSlider.gameObject.SetActive(false);
        if (immediate || Manager != null)
        {
            EmptyBasket();
            yield return new WaitForSecondsRealtime(3);
        }

        isEmptyingBasket = false;
    }

    public void EmptyBasket()
    {
        // EmptyBasketChecker comes last because it reserves belt space as a side effect; the
        // short-circuit && reserves space only when the other checks pass.
        if (AllowEmptyingBasket && BasketAmount != 0 && EmptyBasketRoutine == null && EmptyBasketChecker())
        {
            SetBasketShine(false);
            // Only the part that fit in the machine leaves the basket; the rest waits for a later
            // tip.
            BasketEmptyingAmount = BasketAmountLimit;

            EmptyBasketRoutine = StartCoroutine(EmptyingBasket(BasketEmptyingAmount));
        }
    }

    /// <summary>
    /// Tilts the basket to 290 degrees by BasketEmptySpeed degrees per physics step, hands the
    /// amount over a second after the particles start, then tilts back to 0. Each rotation loop
    /// ends only when eulerAngles.z reads exactly its target, and no new tip can start before the
    /// basket is upright again.
    /// </summary>
    IEnumerator EmptyingBasket(BigInteger amount)
    {
        AllowEmptyingBasket = false;

        float emptyangle = 290;

        while (true)
        {
            BasketChild.GetChild(0).rotation = Quaternion.RotateTowards(BasketChild.GetChild(0).rotation, Quaternion.Euler(0, 0, emptyangle), BasketEmptySpeed);
            if (BasketChild.GetChild(0).eulerAngles.z == emptyangle)
                break;
            yield return new WaitForFixedUpdate();
        }

        BasketParticleSystem.Play();

        yield return new WaitForSecondsRealtime(1);

        RemoveAmountBasket(amount);

        yield return new WaitForSecondsRealtime(1);

        while (true)
        {
            BasketChild.GetChild(0).rotation = Quaternion.RotateTowards(BasketChild.GetChild(0).rotation, Quaternion.Euler(0, 0, 0), BasketEmptySpeed);
            if (BasketChild.GetChild(0).eulerAngles.z == 0)
                break;
            yield return new WaitForFixedUpdate();
        }

        EmptyBasketRoutine = null;
        AllowEmptyingBasket = true;
    }

    void RemoveAmountBasket(BigInteger amount)
    {
        BasketAmount -= amount;

        // Sends the amount to the first child of BeltProducts with the lot index, basket height
        // and sprite; clearing BasketEmptyingAmount afterwards marks the reserved space as used.
        BeltProducts.GetChild(0).GetComponent<BeltProductScript>().AddProduct(transform.GetSiblingIndex() - 2, amount, BasketChild.position.y, Productsprite);

        BasketEmptyingAmount = 0;
        SetBasketAmountText();
        SaveBasket();
    }

    public WorkerScript StartBoost()
    {
        // Returns the lot's manager, which is null when none is assigned.
        SetBoost(LINK.ValueScript.ManagerBoostTime);

        return Manager;
    }

    /// <summary>
    /// Each call restarts the timer from timeleft and saves it; a value of 0 or less ends the
    /// boost.
    /// </summary>
    public void SetBoost(float timeleft)
    {
        BoostTimeLeft = timeleft;
        if (BoostTimeRoutine != null)
        {
            StopCoroutine(BoostTimeRoutine);
        }

        if (timeleft > 0f)
        {
            BoostTimeRoutine = StartCoroutine(BoostTimer(timeleft));
        }
        else
        {
            SetBasketBarColor(false);
        }

        SaveBoost(timeleft);

        BoostActive = timeleft > 0f;

        if(Manager!=null)
        {
            Manager.SetBoostAnimation(BoostActive);
        }
    }

    public void SaveBoost(float timeleft)
    {
        int index = transform.GetSiblingIndex() - 2;
        // The boost key uses the product name and lot index, unlike the other keys, which are
        // built from lot_id.
        string id = Product.ToString() + "LotBoost" + index;

        ES2.Save(timeleft, id);
    }

    private float GetBoostTimeLeft()
    {
        int index = transform.GetSiblingIndex() - 2;
        string id = Product.ToString() + "LotBoost" + index;

        float timeleft = 0;

        if (ES2.Exists(id))
        {
            timeleft = ES2.Load<float>(id);
        }

        return timeleft;
    }

    /// <summary>
    /// Counts down in scaled seconds, so it pauses when the time scale is 0 and only runs while the
    /// lot is enabled. It ends with SetBoost(0), which saves 0 and restores the normal bar colour.
    /// </summary>
    IEnumerator BoostTimer(float timeleft)
    {
        BoostCashPops = 5;

        SetBasketBarColor(true);

        while (true)
        {
            yield return new WaitForSeconds(1);
            BoostTimeLeft--;

            if (BoostTimeLeft <= 0)
            {
                break;
            }
        }

        SetBoost(0f);
    }

    void SetBasketAmountText()
    {
        // The panel two levels above the text is hidden at zero, so no empty amount shows.
        BasketAmountText.transform.parent.parent.gameObject.SetActive(BasketAmount > 0);

        if (BasketAmount > 0)
        {
            var text = CreditScript.GetMoneyText(BasketAmount, false);
            BasketAmountText.text = text;
        }
    }

    public void Upgrade()
    {
    }

    public void Press_Lot()
    {
        // Without a manager, a tap starts every active idle harvester; with one, it opens the
        // manager screen.
        if(AssignedManager==ManagersScript.Managers.None)
        {
            for (int i = 0; i < 3; i++)
            {
                WorkerScript w = LotHarvesters[i];

                if (w.gameObject.activeSelf && w.WorkState == WorkerScript.WorkStates.Idle)
                {
                    w.Press();
                }
            }
        }
        else
        {
            OpenManagerOptions();
        }
    }

    public void OpenManagerOptions()
    {
        // With no manager, shows the hire options panel three levels above ManagerOptions.
        if (AssignedManager == ManagersScript.Managers.None)
        {
            ManagerOptions.SetManagerOptions(this);
            ManagerOptions.transform.parent.parent.parent.gameObject.SetActive(true);
        }
        else
        {
            //open Managerscreen
            ManagerScreenScript.SetManagerScreen(this);
            ManagerScreenScript.gameObject.SetActive(true);
        }
    }

    private void OnDisable()
    {
        // Saves the remaining boost so the next OnEnable resumes it.
        SaveBoost(BoostTimeLeft);

        // Disabling stops the emptying coroutines: a tip cut short hands back the belt space it
        // claimed for what has not left the basket yet, and the basket can be emptied again.
        if (EmptyBasketRoutine != null)
        {
            SortingMachineScript.RemoveFromBelt(BasketEmptyingAmount);
            BasketEmptyingAmount = 0;
            EmptyBasketRoutine = null;
            AllowEmptyingBasket = true;
        }
        isEmptyingBasket = false;
    }

    public void BoughtEffect()
    {
        PlayPS = true;
    }

    IEnumerator UpgradeChecker()
    {
        // Every 5 seconds while below the max level, it shows the arrow when one level up is
        // affordable and the lot screen is closed. At max level the loop ends and the arrow keeps
        // its last state.
        while (true)
        {
            if(Level < LotScreenScript.MaxUpgradeLevel)
            {
                var cost = LotScreenScript.GetCost(LotScreenScript.GetBaseCosts(Product), 1, this, null, transform.GetSiblingIndex()-1);

                if (cost[0] <= CreditScript.LoadMoney(CreditScript.CreditTypeUsed) && !LotScreenScript.gameObject.activeSelf)
                {
                    SetUpgradeArrow(true);
                }
                else
                {
                    SetUpgradeArrow(false);
                }
            }
            else
            {
                break;
            }

            yield return new WaitForSeconds(5);
        }
    }

    public void SetUpgradeArrow(bool show)
    {
        UpgradeArrow.SetActive(show);
    }

    public void SetBasketShine(bool show)
    {
        // Not every basket variant carries the shine component.
        if (BasketShiner != null)
        {
            BasketShiner.enabled = show;
        }
    }

    /// <summary>
    /// Checks if there is enough space in the machine and adds the amount that fits to the belt
    /// </summary>
    /// <returns>false when there is no space, true when there is space</returns>
    public bool EmptyBasketChecker()
    {
        // Reserves the smaller of the free silo space and the basket amount: 50 free with 80 in
        // the basket reserves 50 and leaves 30. Equal values take the second branch with the same
        // result, and zero or negative space reserves nothing.
        BigInteger spaceleft = SortingMachineScript.GetSpaceLeftInSilo();

        if (spaceleft > 0)
        {
            if (spaceleft > BasketAmount)
            {
                SortingMachineScript.AddToBelt(BasketAmount);
                BasketAmountLimit = BasketAmount;
            }
            else
            {
                SortingMachineScript.AddToBelt(spaceleft);
                BasketAmountLimit = spaceleft;
            }
            return true;
        }

        return false;
    }

    public void AddLevel(int amount)
    {
        SetLevel(Level + amount);
    }

    public void SetLevel(int level)
    {
        // After recomputing and saving, asks the area to refresh its idle cash, since output
        // depends on the level.
        Level = level;

        SetSpecifics();
        SaveLevel();

        AreaScript.GetIdleCash();
    }

    void SaveLevel()
    {
        ES2.Save<int>(Level, lot_id + "Level");
    }

    void LoadLevel()
    {
        if (ES2.Exists(lot_id + "Level"))
        {
            SetLevel(ES2.Load<int>(lot_id + "Level"));
        }
        else
        {
            // A lot with no saved level starts at level 0.
            SetLevel(0);
        }
    }

    void LoadHarvesters()
    {
        if (ES2.Exists(harvesters_id))
        {
            SetHarvesters(ES2.Load<int>(harvesters_id));
        }
        else
        {
            // Defaults to one harvester; LoadLevel later sets the count from the level.
            SetHarvesters(1);
        }
    }

    void SaveHarvesters()
    {
        ES2.Save(HarvestersAmount, harvesters_id);
    }

    void SetHarvesters(int amount)
    {
        // The clamp matches the three workers from Awake. The loop below never deactivates
        // workers, and the hire button is hidden once three are active.
        if (amount > 3)
            amount = 3;

        HarvestersAmount = amount;

        for (int i = 0; i < HarvestersAmount; i++)
        {
            LotHarvesters[i].gameObject.SetActive(true);
        }

        SaveHarvesters();

        //worker button
        if (HarvestersAmount > 2)
        {
            transform.Find("HireWorkerButton").gameObject.SetActive(false);
        }
    }

    public void AddWorker()
    {
        if (HarvestersAmount < 3)
        {
            SetHarvesters(HarvestersAmount + 1);
        }
    }

    void LoadManager()
    {
        if (ES2.Exists(manager_id))
        {
            // The manager is stored as its enum name, and Enum.Parse throws on an unknown name. A
            // saved None leaves the slot as Awake built it, without saving again.
            ManagersScript.Managers m = (ManagersScript.Managers)System.Enum.Parse(typeof(ManagersScript.Managers), ES2.Load<string>(manager_id));

            if (m != ManagersScript.Managers.None)
            {
                SetManager(true, m, ES2.Load<int>(manager_id + "level"));
            }
        }
        else
        {
            SetManager(false);
        }
    }

    void SaveManager()
    {
        ES2.Save(AssignedManager.ToString(), manager_id);
        ES2.Save(ManagerLevel, manager_id + "level");
    }

    void SetManager(bool active)
    {
        SetManager(active, ManagersScript.Managers.None, 0);
    }

    public void SetManager(bool active, ManagersScript.Managers manager, int level)
    {
        AssignedManager = manager;
        ManagerLevel = level;

        // Uses the worker that Awake placed first under "Manager"; the hire button is shown
        // exactly when this worker is hidden.
        var ManagerTransform = transform.Find("Manager").GetChild(0);

        if (manager != ManagersScript.Managers.None)
        {
            Manager = ManagerTransform.GetComponent<WorkerScript>();
            Manager.SetWorker(WorkerScript.Workers.Manager, manager, this, null, ManagerOptions.Managers.LotManager);
        }
        else
        {
            Manager = null;
        }
        ManagerTransform.gameObject.SetActive(active);
        transform.Find("Manager").Find("button").gameObject.SetActive(!active);

        SaveManager();
    }

    public void FireManager()
    {
        // Removing the manager removes its production bonus, so the area's idle cash is refreshed.
        SetManager(false);
        AreaScript.GetIdleCash();
    }

    void LoadBasket()
    {
        if (ES2.Exists(basketamount_id))
        {
            // The amount is stored as a string because it is a BigInteger; a missing key starts
            // the basket empty.
            SetBasketAmount(ES2.Load<string>(basketamount_id));
        }
        else
        {
            SetBasketAmount(0);
        }
    }

    void SaveBasket()
    {
        string amount = BasketAmount.ToString();
        ES2.Save(amount, basketamount_id);
    }

    void SetBasketAmount(string amount)
    {
        SetBasketAmount(new BigInteger(amount));
    }

    void SetBasketAmount(BigInteger amount)
    {
        BasketAmount = amount;
        SaveBasket();
        SetBasketAmountText();
        if (amount > 0)
        {
            SetBasketShine(true);
        }
        else
        {
            SetBasketShine(false);
        }
    }

    public void AddToBasket(BigInteger amount)
    {
        // Applies the area boost first, then the manager bonus as a whole percentage at the
        // manager's level plus one: 1000 with a 1.5 bonus becomes 1000 * 150 / 100 = 1500, while 3
        // with 1.25 truncates to 3.
        amount = AreaScript.AmountBoostMultiplier(amount);

        if (Manager != null)
        {
            amount *= (int)(ManagersScript.GetManagerBonus(Manager.Manager, Manager.GetLevel() + 1) * 100);
            amount /= 100;
        }

        BasketAmount += amount;
        SetBasketShine(true);

        AddManagerExp(amount);

        SaveBasket();
        SetBasketAmountText();
    }

    void AddManagerExp(BigInteger amount)
    {
        if (AssignedManager != ManagersScript.Managers.None)
        {
            // One experience point per 1000 units, at least 1 per call: 2500 gives 2 and 400 gives
            // 1.
            amount /= 1000;
            if (amount < 1)
            {
                amount = 1;
            }
            ManagersScript.AddXp(AssignedManager, amount);
        }
    }
}
