/*
 * Runs an upgrade panel for either a harvesting lot or one of the two transport stages: LotIndex 0
 * is the trolley (packaging) and 1 is the forklift (transport). SetAwake must run first to bind
 * the row texts and selection markers. Each SetScreen overload clears the other script reference,
 * so later methods tell the mode by which of LotScript or TransportScript is non-null. A reset
 * call stores the target, fills the current stats and selects the x1 step. SetUpgradeCost then
 * prices the chosen steps through GetCost, shows the projected stats and stores Cost and
 * LevelsToAdd. Upgrade spends that stored Cost, applies those levels and redraws the panel.
 */
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;

public class LotScreenScript : MonoBehaviour
{
    /// <summary>
    /// For a lot this holds the lot's index plus one, and in transport mode it holds 0 or 1.
    /// SetNewSpecs receives LotIndex - 1 for a lot, while GetCost receives LotIndex unchanged.
    /// </summary>
    private int LotIndex = 1;
    /// <summary>
    /// These are bound by SetAwake: each Now/New pair is the current and projected value text of
    /// one of the five spec rows under Specs.
    /// </summary>
    private Text Grade, GroundQualityNow, GroundQualityNew, WorkersNow, WorkersNew, WorkSpeedNew, WorkSpeedNow, HarvestMultiplierNow,
        HarvestMultiplierNew, CostAmount, CostAmountName, ProductionPerMinuteNow, ProductionPerMinuteNew;
    public float SpaceBetweenTexts = 10;
    public int MaxUpgradeLevel = 10;
    public Button UpgradeButton;
    public Text UpgradeAmountText;
    public Outline UpgradeAmountTextOutline;
    public GameObject RedArrow;

    /// <summary>
    /// This starts as x1, because x1 is the enum's default value. It is kept across non-reset
    /// refreshes so the chosen step survives an upgrade.
    /// </summary>
    private UpgradeSelections UpgradeSelection;

    private GameObject UpgradeSelection_X1, UpgradeSelection_X10, UpgradeSelection_X50, UpgradeSelection_Max;

    /// <summary>
    /// SetUpgradeCost sets Cost and LevelsToAdd together, and Upgrade reads both, so the price
    /// charged always matches the levels that are added.
    /// </summary>
    private BigInteger Cost;

    private LotScript LotScript;
    private TransportScript TransportScript;
    private AreaScript.Products Product;

    public CreditScript CreditScript;

    public Text GradeText;

    private int LevelsToAdd;

    public Transform Specs;

    public Transform Content;

    public LINK LINK;

    public SoundEffectScript SoundEffectScript;

    public Sprite MachineIcon, TransportIcon;
    public Text TitleText;
    public Image ProductImage;

    public GameObject Buttons;

    private enum UpgradeSelections
    {
        x1,
        x10,
        x50,
        Max
    }

    /// <summary>
    /// The base cost scales the product's value by a truncated percentage equal to 2.5 times its
    /// value over the watermelon value. For example, with a product value of 20 and a watermelon
    /// value of 10, ratio is 5, percentage is 500 and the base is 50*20*500/100 = 5000. Watermelon
    /// itself skips the percentage and gives 50 times its value. A product outside the switch keeps
    /// the initial 500.
    /// </summary>
    public static BigInteger GetBaseCosts(AreaScript.Products product)
    {
        var basecost = (BigInteger)500;

        var productcost = 10f;

        switch (product)
        {
            case AreaScript.Products.Watermelon: productcost = ValueScript.Watermelon; break;
            case AreaScript.Products.Apple: productcost = ValueScript.Apple; break;
            case AreaScript.Products.Coconut: productcost = ValueScript.Coconut; break;
            case AreaScript.Products.Pineapple: productcost = ValueScript.Pineapple; break;
            case AreaScript.Products.Passionfruit: productcost = ValueScript.Passionfruit; break;
            case AreaScript.Products.Pizza: productcost = ValueScript.Pizza; break;
            case AreaScript.Products.Hotdog: productcost = ValueScript.Hotdog; break;
        }

        // Casting to long truncates the fraction, so a ratio of 1.234 becomes 123.
        var ratio = (productcost + productcost + (productcost / 2)) / ValueScript.Watermelon;

        var percentage = (long)(ratio * 100);

        switch (product)
        {
            case AreaScript.Products.Watermelon: basecost = 50 * (BigInteger)(ValueScript.Watermelon); break;
            // This product is computed in floating point before the cast to BigInteger, so very
            // large values lose precision.
            case AreaScript.Products.Apple: basecost = (BigInteger)(50 * ValueScript.Apple * percentage / 100); break;
            case AreaScript.Products.Coconut: basecost = (BigInteger)(50 * ValueScript.Coconut * percentage / 100); break;
            case AreaScript.Products.Pineapple: basecost = (BigInteger)(50 * ValueScript.Pineapple * percentage / 100); break;
            case AreaScript.Products.Passionfruit: basecost = (BigInteger)(50 * ValueScript.Passionfruit * percentage / 100); break;
            case AreaScript.Products.Pizza: basecost = (BigInteger)(50 * ValueScript.Pizza * percentage / 100); break;
            case AreaScript.Products.Hotdog: basecost = (BigInteger)(50 * ValueScript.Hotdog * percentage / 100); break;
        }

        return basecost;
    }

    private void Awake()
    {

    }

    /// <summary>
    /// The five spec rows are looked up by child position 0 to 4 under Specs, matching the rows
    /// that SetupSpecs builds. Each row holds AmountHolder/AmountHolderNow and AmountHolderNew with
    /// an "amount" Text inside. The selection markers are the first child of each button under
    /// UpgradeSelection.
    /// </summary>
    public void SetAwake()
    {
        GroundQualityNow = Specs.GetChild(0).Find("AmountHolder").Find("AmountHolderNow").Find("amount").GetComponent<Text>();
        GroundQualityNew = Specs.GetChild(0).Find("AmountHolder").Find("AmountHolderNew").Find("amount").GetComponent<Text>();

        WorkersNow = Specs.GetChild(1).Find("AmountHolder").Find("AmountHolderNow").Find("amount").GetComponent<Text>();
        WorkersNew = Specs.GetChild(1).Find("AmountHolder").Find("AmountHolderNew").Find("amount").GetComponent<Text>();

        WorkSpeedNow = Specs.GetChild(2).Find("AmountHolder").Find("AmountHolderNow").Find("amount").GetComponent<Text>();
        WorkSpeedNew = Specs.GetChild(2).Find("AmountHolder").Find("AmountHolderNew").Find("amount").GetComponent<Text>();

        HarvestMultiplierNow = Specs.GetChild(3).Find("AmountHolder").Find("AmountHolderNow").Find("amount").GetComponent<Text>();
        HarvestMultiplierNew = Specs.GetChild(3).Find("AmountHolder").Find("AmountHolderNew").Find("amount").GetComponent<Text>();

        ProductionPerMinuteNow = Specs.GetChild(4).Find("AmountHolder").Find("AmountHolderNow").Find("amount").GetComponent<Text>();
        ProductionPerMinuteNew = Specs.GetChild(4).Find("AmountHolder").Find("AmountHolderNew").Find("amount").GetComponent<Text>();

        CostAmount = Buttons.transform.Find("upgradecost").Find("MoneyAmountText").GetComponent<Text>();
        UpgradeSelection_X1 = Buttons.transform.Find("UpgradeSelection").Find("x1").GetChild(0).gameObject;
        UpgradeSelection_X10 = Buttons.transform.Find("UpgradeSelection").Find("x10").GetChild(0).gameObject;
        UpgradeSelection_X50 = Buttons.transform.Find("UpgradeSelection").Find("x50").GetChild(0).gameObject;
        UpgradeSelection_Max = Buttons.transform.Find("UpgradeSelection").Find("max").GetChild(0).gameObject;
    }

    /// <summary>
    /// This redraws the panel for whichever target is stored, without resetting the selection.
    /// Because resetselection is false, the lot overload ignores the index it is given. The
    /// transport overload still uses it to pick the title and icon, which is why LotIndex holds 0
    /// or 1 in transport mode.
    /// </summary>
    public void SetScreen()
    {
        if (LotScript != null) SetScreen(LotScript, false, LotIndex);
        else SetScreen(TransportScript, false, LotIndex);
    }

    public void SetScreen(LotScript lotscript, bool resetselection, int index)
    {
        TitleText.gameObject.SetActive(false);

        TransportScript = null;

        if (resetselection)
        {
            LotScript = lotscript;

            // The index is stored plus one so that GetCost and the lot's cost fallback receive a
            // value of at least 1. SetNewSpecs later passes LotIndex - 1 to recover the original
            // index.
            LotIndex = index + 1;

            // The AreaScript is searched for starting from the lot's parent, and its Product
            // drives the base cost and the production figures.
            Product = LotScript.transform.parent.GetComponentInParent<AreaScript>().Product;

            SetAllSpecs();

            SetUpgradeSelectionX1();

            SetImage(Products.Product.GetProductSprite(Product, index));

            SetGrade(0);
        }
        else
        {
            SetAllSpecs();

            SetUpgradeCost();
        }
    }

    public void SetScreen(TransportScript transportscript, bool resetselection, int index)
    {
        // The title and icon are set on every call, reset or not, based on index. An index other
        // than 0 or 1 leaves both unchanged.
        if(index == 0)
        {
            SetTitle(LINK.LanguageScript.GetPackagingName());
            SetImage(MachineIcon);
        }
        else if(index == 1)
        {
            SetTitle(LINK.LanguageScript.GetTransportName());
            SetImage(TransportIcon);
        }

        LotScript = null;

        if (resetselection)
        {
            TransportScript = transportscript;

            LotIndex = index;

            Product = TransportScript.transform.GetComponentInParent<AreaScript>().Product;

            SetAllSpecs();

            SetUpgradeSelectionX1();
        }
        else
        {
            SetAllSpecs();

            SetUpgradeCost();
        }
    }

    void SetTitle(string title)
    {
        TitleText.gameObject.SetActive(true);
        TitleText.text = title;
    }

    void SetImage(Sprite sprite)
    {
        ProductImage.sprite = sprite;
        // SetNativeSize sizes the image to the sprite's pixel size, and the next line doubles it.
        // A 64x64 sprite therefore ends up at 128x128.
        ProductImage.SetNativeSize();
        ProductImage.rectTransform.sizeDelta = new Vector2(ProductImage.rectTransform.sizeDelta.x * 2, ProductImage.rectTransform.sizeDelta.y * 2);
    }

    void SetGrade(int addinglevels)
    {
        // A level string like " + 3" is added only when addinglevels is non-zero.
        var level = addinglevels == 0 ? string.Empty : " + " + addinglevels;

        if (LotScript != null)
        {
            transform.Find("Grade " + LotScript.Level + level);
        }
        else if (LotIndex == 0)
        {
            transform.Find("Grade " + TransportScript.TrolleyLevel + level);
        }
        else if (LotIndex == 1)
        {
            transform.Find("Grade " + TransportScript.ForkliftLevel + level);
        }
    }

    void SetGradeText(int levelnow, int levelnew)
    {
        // Levels are stored from zero and shown from one. Going from level 2 to level 5 therefore
        // reads "Grade 3 -> 6".
        GradeText.text = "Grade " + (levelnow + 1) + " -> " + (levelnew + 1);
    }

    void SetGradeText(int level)
    {
        GradeText.text = "Grade " + (level + 1);
    }

    /// <summary>
    /// Only the current values are written here, so the projected values in SetUpgradeCost are
    /// compared against up-to-date texts.
    /// </summary>
    void SetAllSpecs()
    {
        SetGroundQuality();
        SetWorkers();
        SetWorkSpeed();
        SetHarvestMultiplier();
        SetProductionPerMinute();
    }

    /// <summary>
    /// The four selection methods share one pattern: hide every marker, show the chosen one, store
    /// the step and reprice. They are public, presumably so the UI buttons can call them.
    /// </summary>
    public void SetUpgradeSelectionX1()
    {
        DisableAllUpgradeSelections();
        UpgradeSelection_X1.SetActive(true);
        UpgradeSelection = UpgradeSelections.x1;
        SetUpgradeCost();
    }
    public void SetUpgradeSelectionX10()
    {
        DisableAllUpgradeSelections();
        UpgradeSelection_X10.SetActive(true);
        UpgradeSelection = UpgradeSelections.x10;
        SetUpgradeCost();
    }
    public void SetUpgradeSelectionX50()
    {
        DisableAllUpgradeSelections();
        UpgradeSelection_X50.SetActive(true);
        UpgradeSelection = UpgradeSelections.x50;
        SetUpgradeCost();
    }
    public void SetUpgradeSelectionMax()
    {
        DisableAllUpgradeSelections();
        UpgradeSelection_Max.SetActive(true);
        UpgradeSelection = UpgradeSelections.Max;
        SetUpgradeCost();
    }
    void DisableAllUpgradeSelections()
    {
        UpgradeSelection_X1.SetActive(false);
        UpgradeSelection_X10.SetActive(false);
        UpgradeSelection_X50.SetActive(false);
        UpgradeSelection_Max.SetActive(false);
    }

    /// <summary>
    /// The current level is read from the lot or from the trolley or forklift chosen by LotIndex.
    /// When it is below MaxUpgradeLevel, the chosen step is priced and the buttons are updated. At
    /// the maximum, the buttons are hidden and no projection is shown.
    /// </summary>
    private void SetUpgradeCost()
    {
        BigInteger basecost = GetBaseCosts(Product);

        var costs = new BigInteger[2] { 0, 0 };

        var levels = 0;

        if (TransportScript != null)
        {
            if (LotIndex == 0)
            {
                levels = TransportScript.TrolleyLevel;
            }
            else
            {
                levels = TransportScript.ForkliftLevel;
            }
        }
        else if (LotScript != null)
        {
            levels = LotScript.Level;
        }

        if (levels < MaxUpgradeLevel)
        {
            SetUpgradeButtons(true);

            switch (UpgradeSelection)
            {
                case UpgradeSelections.x1:
                    // Each step is clamped so the target never passes MaxUpgradeLevel. With level
                    // 7 and a maximum of 10, x1 prices 1 level while x10, x50 and Max price 3.
                    costs = GetCost(basecost, 1 + levels > MaxUpgradeLevel ? MaxUpgradeLevel - levels : 1);
                    break;
                case UpgradeSelections.x10:
                    costs = GetCost(basecost, 10 + levels > MaxUpgradeLevel ? MaxUpgradeLevel - levels : 10);
                    break;
                case UpgradeSelections.x50:
                    costs = GetCost(basecost, 50 + levels > MaxUpgradeLevel ? MaxUpgradeLevel - levels : 50);
                    break;
                case UpgradeSelections.Max:
                    // With 9999 the clamp almost always applies, so Max prices every level up to
                    // MaxUpgradeLevel. GetCost may then cut this back to what the money covers.
                    costs = GetCost(basecost, 9999 + levels > MaxUpgradeLevel ? MaxUpgradeLevel - levels : 9999);
                    break;
            }

            // The button is disabled when the total is unaffordable. It is also disabled when the
            // total is zero, which happens when GetCost stops before the first level.
            if (costs[0] > CreditScript.LoadMoney(CreditScript.CreditTypeUsed) || costs[0] == 0)
            {
                SetUpgradeButton(false);
            }
            else
            {
                SetUpgradeButton(true);
            }

            // costs[1] is the absolute target level, not a count of levels. It feeds the projected
            // stats directly, and the count is taken from it just below.
            SetNewSpecs(LotIndex - 1, BigInteger.ToInt32(costs[1]));

            var texts = CreditScript.GetMoneyTextSplit(costs[0], true);

            Cost = costs[0];

            if (LotScript != null)
            {
                // For example, a target of 10 at current level 7 gives LevelsToAdd = 3.
                LevelsToAdd = BigInteger.ToInt32(costs[1]) - LotScript.Level;
            }
            else if (LotIndex == 0)
            {
                LevelsToAdd = BigInteger.ToInt32(costs[1]) - TransportScript.TrolleyLevel;
            }
            else if (LotIndex == 1)
            {
                LevelsToAdd = BigInteger.ToInt32(costs[1]) - TransportScript.ForkliftLevel;
            }

            CostAmount.text = texts[0] + texts[1];

            // A zero total blanks the price text and disables the button, overriding the money
            // text written above.
            if (costs[0] == 0)
            {
                CostAmount.text = string.Empty;
                SetUpgradeButton(false);
            }
        }
        else
        {
            SetUpgradeButtons(false);
            // With the default maximum of 10 this shows "Grade 11", because SetGradeText adds one
            // to the stored level.
            SetGradeText(MaxUpgradeLevel);
            SetNewSpecsDisabled();
        }
    }

    void SetUpgradeButtons(bool shown)
    {
        Buttons.SetActive(shown);
    }

    private BigInteger[] GetCost(BigInteger basecost, int times)
    {
        return GetCost(basecost, times, LotScript, TransportScript, LotIndex);
    }

    /// <summary>
    /// The method adds up the per-level upgrade costs from the current level up to the target. It
    /// returns [total cost, target level]. Level i+1's cost comes from the owning script, with
    /// basecost * lotindex used when that cost is 0.
    /// </summary>
    public BigInteger[] GetCost(BigInteger basecost, int times, LotScript lotscript, TransportScript transportscript, int lotindex)
    {
        var result = new BigInteger[2] { 0, 0 };

        var level = 0;

        if(lotscript != null)
        {
            level = lotscript.Level;
        }
        else if(lotindex == 0)
        {
            level = transportscript.TrolleyLevel;
        }
        else if(lotindex == 1)
        {
            level = transportscript.ForkliftLevel;
        }

        // times changes here from a count of levels into the absolute target level, which is also
        // the loop's end.
        times += level;

        // The money is read once, because it is only needed for the early stop below.
        var money = CreditScript.LoadMoney(CreditScript.CreditTypeUsed);

        for (int i = level; i < times; i++)
        {
            BigInteger upgcost = 0;

            if (lotscript != null)
            {
                upgcost = lotscript.GetUpgradeCost(lotindex, i + 1, basecost);

                if (upgcost == 0) // LEGACY
                {
                    upgcost = BigInteger.Multiply(basecost, new BigInteger(lotindex));
                }

                // The early stop applies only when the target level exceeds 50, so with the
                // default MaxUpgradeLevel of 10 it never triggers. When it does, the target
                // becomes the last level whose running total still fits the money. For example,
                // with 100 money and level costs of 40, 40 and 40, the loop stops at the third
                // level and the target is level + 2.
                if (times > 50 && result[0] + upgcost > money)
                {
                    times = i;
                    break;
                }
            }
            else if(lotindex == 0)
            {
                upgcost = transportscript.GetUpgradeCost(lotindex, i + 1, basecost);

                if (upgcost == 0) // LEGACY
                {
                    upgcost = BigInteger.Multiply(basecost, new BigInteger(lotindex));
                }

                if (times > 50 && result[0] + upgcost > money)
                {
                    times = i;
                    break;
                }
            }
            else if(lotindex == 1)
            {
                upgcost = transportscript.GetUpgradeCost(lotindex, i + 1, basecost);

                if (upgcost == 0)
                {
                    upgcost = BigInteger.Multiply(basecost, new BigInteger(lotindex));
                }

                if (times > 50 && result[0] + upgcost > money)
                {
                    times = i;
                    break;
                }
            }

            // If the loop breaks, the cost of the level that did not fit is not added, so
            // result[0] covers only the levels up to the shortened target.
            result[0] += upgcost;
        }

        result[1] = times;

        // A total that is not positive is reported as 0, which SetUpgradeCost treats as "cannot
        // upgrade".
        if (result[0] <= 0)
            result[0] = 0;

        return result;
    }

    /// <summary>
    /// index is the lot's own index, passed as LotIndex - 1, and level is the absolute target
    /// level. Each mode fills only the rows it uses with values for that level.
    /// </summary>
    void SetNewSpecs(int index, int level)
    {
        if (LotScript != null)
        {
            GroundQualityNew.text = LotScript.GetGroundQuality(index, level) + "%";
            WorkersNew.text = LotScript.GetHarvestersAmount(index, level) + "";
            WorkSpeedNew.text = LotScript.GetHarvestingSpeed(index, level) + "x";
            HarvestMultiplierNew.text = LotScript.GetHarvestingMultiplier(index, level) + "x";
            ProductionPerMinuteNew.text = CreditScript.GetMoneyText(LotScript.GetProductionPerMinute(Product, index, level));

            SetGradeText(LotScript.Level, level);
        }
        else if (LotIndex == 0)
        {
            // In trolley mode the first row shows box size and the second shows silo size. Their
            // titles are set by SetGroundQuality and SetWorkers.
            GroundQualityNew.text = CreditScript.GetMoneyText(TransportScript.GetBoxSize(level)) + "";
            WorkersNew.text = CreditScript.GetMoneyText(TransportScript.GetSiloSize(level)) + "";
            ProductionPerMinuteNew.text = CreditScript.GetMoneyText(TransportScript.GetProductionPerMinutePackaging(Product, LotIndex, level));

            SetGradeText(TransportScript.TrolleyLevel, level);
        }
        else if(LotIndex == 1)
        {
            GroundQualityNew.text = CreditScript.GetMoneyText(TransportScript.GetBoxSize()) + "";
            WorkersNew.text = TransportScript.GetAmountOfBoxes(level) + "";
            WorkSpeedNew.text = TransportScript.GetWorkSpeed(LotIndex, level) + "x";
            ProductionPerMinuteNew.text = CreditScript.GetMoneyText(TransportScript.GetProductionPerMinuteTransportation(Product, LotIndex, level));

            SetGradeText(TransportScript.ForkliftLevel, level);
        }

        // Every projected holder is hidden first, and only the rows whose new text differs from
        // the current text are shown again, so rows an upgrade does not change show no arrow or
        // second value.
        SetNewSpecsDisabled();

        if (GroundQualityNew.text != GroundQualityNow.text)
        {
            GroundQualityNew.transform.parent.gameObject.SetActive(true);
        }
        if (WorkersNew.text != WorkersNow.text)
        {
            WorkersNew.transform.parent.gameObject.SetActive(true);
        }
        if (WorkSpeedNew.text != WorkSpeedNow.text)
        {
            WorkSpeedNew.transform.parent.gameObject.SetActive(true);
        }
        if (HarvestMultiplierNew.text != HarvestMultiplierNow.text)
        {
            HarvestMultiplierNew.transform.parent.gameObject.SetActive(true);
        }
        if (ProductionPerMinuteNew.text != ProductionPerMinuteNow.text)
        {
            ProductionPerMinuteNew.transform.parent.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// This hides only the projected-value holders, the parents of the New texts. The current
    /// values stay visible.
    /// </summary>
    void SetNewSpecsDisabled()
    {
        GroundQualityNew.transform.parent.gameObject.SetActive(false);
        WorkersNew.transform.parent.gameObject.SetActive(false);
        WorkSpeedNew.transform.parent.gameObject.SetActive(false);
        HarvestMultiplierNew.transform.parent.gameObject.SetActive(false);
        ProductionPerMinuteNew.transform.parent.gameObject.SetActive(false);
    }

    void SetTitle(Transform trans, string titletext)
    {
        // The Text's parent chain goes amount holder, then AmountHolder, then the spec row, and
        // "title" is looked up inside that row.
        var text = trans.parent.parent.parent.Find("title").GetComponent<Text>();
        text.text = titletext;
    }

    void SetGroundQuality()
    {
        // The title is set to "Ground Quality" first and then overwritten in transport mode. This
        // is needed because the same row is reused across modes.
        var title = GroundQualityNow.transform.parent.parent.parent.Find("title").GetComponent<Text>();
        title.text = "Ground Quality";
        if (LotScript != null)
        {
            GroundQualityNow.text = LotScript.GetGroundQuality() + "%";
        }
        else
        {
            title.text = "Box Size";
            GroundQualityNow.text = CreditScript.GetMoneyText(TransportScript.GetBoxSize());
        }
    }

    void SetWorkers()
    {
        SetTitle(WorkersNow.transform, "Workers");

        // The whole row is made visible again, because an earlier mode may have hidden it.
        WorkersNow.transform.parent.parent.parent.gameObject.SetActive(true);

        if (LotScript != null)
        {
            WorkersNow.text = LotScript.HarvestersAmount + "";
        }
        else if (LotIndex == 0)
        {
            SetTitle(WorkersNow.transform, "Silo Size");
            WorkersNow.text = CreditScript.GetMoneyText(TransportScript.GetSiloSize());
        }
        else if (LotIndex == 1)
        {
            SetTitle(WorkersNow.transform, "Amount Of Boxes");
            WorkersNow.text = TransportScript.GetAmountOfBoxes(TransportScript.ForkliftLevel) + "";
        }
    }

    void SetWorkSpeed()
    {
        SetTitle(WorkSpeedNow.transform, "Work Speed");

        WorkSpeedNow.transform.parent.parent.parent.gameObject.SetActive(true);

        if (LotScript != null)
        {
            WorkSpeedNow.text = LotScript.GetHarvestingSpeed() + "x";
        }
        else if (LotIndex == 0) // Disabled
        {
            // The trolley has no work speed, so the whole row is hidden. That also hides its
            // projected value.
            WorkSpeedNow.transform.parent.parent.parent.gameObject.SetActive(false);
        }
        else if(LotIndex == 1)
        {
            WorkSpeedNow.text = TransportScript.GetWorkSpeed(1, TransportScript.ForkliftLevel) + "x";
        }
    }

    void SetHarvestMultiplier()
    {
        SetTitle(HarvestMultiplierNow.transform, "Harvest Multiplier");

        if (LotScript != null)
        {
            HarvestMultiplierNow.transform.parent.parent.parent.gameObject.SetActive(true);
            HarvestMultiplierNow.text = LotScript.GetHarvestingMultiplier() + "x";
        }
        else
        {
            // Transport modes have no harvest multiplier, so this row is hidden whenever no lot is
            // set.
            HarvestMultiplierNow.transform.parent.parent.parent.gameObject.SetActive(false);
        }
    }

    void SetProductionPerMinute()
    {
        if (LotScript != null)
        {
            SetTitle(ProductionPerMinuteNow.transform, "Production Per Minute");
            ProductionPerMinuteNow.text = CreditScript.GetMoneyText(LotScript.GetProductionPerMinute());
        }
        else if (LotIndex == 0)
        {
            SetTitle(ProductionPerMinuteNow.transform, "Packaging Per Minute");
            ProductionPerMinuteNow.text = CreditScript.GetMoneyText(TransportScript.GetProductionPerMinutePackaging(Product));
        }
        else if(LotIndex == 1)
        {
            SetTitle(ProductionPerMinuteNow.transform, "Transporting Per Minute");
            ProductionPerMinuteNow.text = CreditScript.GetMoneyText(TransportScript.GetProductionPerMinuteTransportation(Product));
        }
    }

    /// <summary>
    /// Cost and LevelsToAdd come from the most recent SetUpgradeCost, and the money is checked
    /// again at click time. SetScreen runs even when the purchase fails, so the price, button state
    /// and projections always reflect the current money and level.
    /// </summary>
    public void Upgrade()
    {
        var money = CreditScript.LoadMoney(CreditScript.CreditTypeUsed);

        if (Cost <= money)
        {
            CreditScript.RemoveMoney(CreditScript.CreditTypeUsed, Cost);

            if (LotScript != null)
            {
                // LevelsToAdd is relative to the level at pricing time, so it lands on exactly the
                // target level that was priced and shown.
                LotScript.AddLevel(LevelsToAdd);
            }
            else if (LotIndex == 0)
            {
                TransportScript.AddTrolleyLevel(LevelsToAdd);
            }
            else if (LotIndex == 1)
            {
                TransportScript.AddForkliftLevel(LevelsToAdd);
            }

            CreditScript.PopCash(CreditScript.CreditTypeUsed);

            SetGrade(0);
        }

        SetScreen();
    }

    void SetUpgradeButton(bool available)
    {
        UpgradeButton.interactable = available;
        RedArrow.SetActive(available);

        // When the upgrade is unavailable, both colours are red. Only the second colour is used,
        // for both the price text and its outline.
        var colors = available ? CreditScript.GetMoneyColors(CreditScript.CreditTypeUsed) : new Color[2] { Color.red, Color.red };
        UpgradeAmountText.color = colors[1];
        UpgradeAmountTextOutline.effectColor = colors[1];
    }

    /// <summary>
    /// The spec rows are rebuilt as five copies of the first row, with the separator named "line"
    /// kept and moved to the end. SetAwake expects exactly this layout.
    /// </summary>
    void SetupSpecs()
    {
        // The loop runs backwards and uses DestroyImmediate so that child indices and childCount
        // stay valid while removing. Child 0 is never removed, because it is the template.
        for (int i = Specs.childCount - 1; i > 0; i--)
        {
            if (Specs.GetChild(i).gameObject.name != "line")
            {
                DestroyImmediate(Specs.GetChild(i).gameObject);
            }
        }

        var rectheight = Specs.GetChild(0).GetComponent<RectTransform>().rect.height;

        for (int i = 1; i < 5; i++)
        {
            var gameobj = Instantiate(Specs.GetChild(0).gameObject, Specs);
            // Each copy is shifted down by (row height + spacing) times its number. With a row
            // height of 40 and spacing of 10, copies sit at -50, -100, -150 and -200 from the
            // template.
            gameobj.transform.localPosition = Specs.GetChild(0).localPosition - new Vector3(0, (rectheight + SpaceBetweenTexts) * i, 0);
            gameobj.name = "spec" + i;
        }

        // An index at or past the last sibling moves the separator to the end of the child list.
        Specs.Find("line").SetSiblingIndex(Specs.childCount);
    }
}
