/*
 * Runs one production area. On enable it loads the saved lot count and double boost state, and
 * registers itself with GAMEMANAGER as the open area. Lots are cloned from the hidden template at
 * child 0 of "Lots", with child 1 holding the buy-lot control, and the count is saved under
 * lots_id. GetIdleCash takes the smallest of managed lot, packaging and transport output per
 * minute and stores it in IdleCashScript. AmountBoostMultiplier applies the boost slots, the
 * revenue bonus and the global boost to an amount.
 */
using System.Collections;
using System.Collections.Generic;
using ScottGarland;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AreaScript : MonoBehaviour
{
    /// <summary>
    /// The order matters: SetupArea maps sibling index minus one onto these values, and area object
    /// names must match them where they are parsed.
    /// </summary>
    public enum Products
    {
        Watermelon,
        Coconut,
        Passionfruit,
        Hotdog,
        Pizza,
        Pineapple,
        Apple,
    }

    public Products Product;

    public CreditScript CreditScript;
    public MapScript MapScript;

    Transform Lots;
    string lots_id;
    public int AmountOfLots;

    public GAMEMANAGER GAMEMANAGER;

    public Transform MainImage;

    [Header("Replacements")]
    public ParticleSystemRenderer BasketParticleSystem;
    public SpriteRenderer BeltProduct;
    public SpriteRenderer HarvestFruit;

    public Image LotGround;

    public TransportScript TransportScript;
    public BoostScript BoostScript;
    public LINK LINK;

    public IdleCashScript IdleCashScript;

    public int MaxAmountOfLots = 10;
    public float LotExtraHeight = 100;

    bool DoubleBoost;

    public Image[] MoneyImages;

    public Color MelonGroundColor;
    public Color HotdogGroundColor;

    void Awake()
    {
        Lots = transform.Find("Lots");
        Lots.GetChild(0).gameObject.SetActive(false);

        gameObject.SetActive(false);

        lots_id = this.gameObject.name + "lots";
    }

    void OnEnable()
    {
        LoadLots();
        LoadDoubleBoost();

        GAMEMANAGER.ProductOpen = Product;
        GAMEMANAGER.AreaScript = this;
    }

    public static BigInteger GetProductAreaMultiplier(Products product)
    {
        // Products without a case, such as Pizza, Pineapple and Apple, keep a multiplier of 1.
        BigInteger amount = 1;

        switch (product)
        {
            case Products.Watermelon: amount = 1; break;
            case Products.Coconut: amount = 1000; break;
            case Products.Passionfruit: amount = 10000000; break;
            case Products.Hotdog: amount = 1; break;
        }

        return amount;
    }

    public BigInteger AmountBoostMultiplier(BigInteger amount)
    {
        // Each boost slot multiplies in turn: index 0 doubles (triples with cockpit master), 1
        // multiplies by 10 and 2 by 30. For example, slots 0 and 1 without cockpit master turn 5
        // into 100.
        for (int i = 0; i < LINK.BoostsScript.BoostSlots.Length; i++)
        {
            int boostindex = LINK.BoostsScript.BoostSlots[i].boostindex;

            if (boostindex == 0)
            {
                amount *= 2 + (SaveScript.LoadCockpitMaster() ? 1 : 0);
            }
            else if (boostindex == 1)
            {
                amount *= 10;
            }

            if (boostindex == 2)
            {
                amount *= 30;
            }
        }

        amount = BoostScript.RevenueBonusMultiplier(amount);

        // The global boost then doubles the amount, or triples it with VideoGeekSpecial; otherwise
        // the factor is 1.
        amount *= (BoostScript.GetIfGlobalBoostActive()) ? LINK.AdvertisementScript.VideoGeekSpecial ? 3 : 2 : 1;

        return amount;
    }

    public BigInteger GetIdleCash()
    {
        BigInteger amount = 0;

        // Without a box manager the area earns no idle cash, and 0 is still recorded as its rate.
        if (TransportScript.AssignedBoxManager == ManagersScript.Managers.None)
        {
            IdleCashScript.SetIdleCashPerMinute(Product, amount);

            return 0;
        }

        BigInteger prodamount = 0;

        Transform lots = transform.Find("Lots");

        // The loop starts at 2 to skip the template lot and the buy-lot control, and only lots
        // with a manager count.
        for (int i = 2; i < lots.childCount; i++)
        {
            LotScript lotscript = lots.GetChild(i).GetComponent<LotScript>();

            if (lotscript.AssignedManager != ManagersScript.Managers.None)
            {
                prodamount += lotscript.GetProductionPerMinute();
            }
        }

        amount = prodamount;

        BigInteger packamount = TransportScript.GetProductionPerMinutePackaging(Product);

        // The slowest stage limits output: lots at 120, packaging at 80 and transport at 100 per
        // minute give 80.
        if (packamount < amount)
        {
            amount = packamount;
        }

        BigInteger transamount = TransportScript.GetProductionPerMinuteTransportation(Product);

        if (transamount < amount)
        {
            amount = transamount;
        }

        IdleCashScript.SetIdleCashPerMinute(Product, amount);

        return amount;
    }

    private void Start()
    {
        GetIdleCash();
    }

    private void OnApplicationQuit()
    {
        // Only the active area refreshes its stored rate on quit.
        if (this.gameObject.activeSelf)
        {
            GetIdleCash();
        }
    }

    public int GetAmountOfLots()
    {
        return this.AmountOfLots;
    }

    public void SetDoubleBoost(bool set)
    {
        DoubleBoost = set;

        // Only turning the boost on records a start time; turning it off leaves the saved key in
        // place.
        if (set)
        {
            ES2.Save(System.DateTime.UtcNow, Product.ToString() + "DoubleBoostTimeStarted");
        }
    }

    public bool GetDoubleBoost()
    {
        return DoubleBoost;
    }

    void LoadDoubleBoost()
    {
        if (ES2.Exists(Product.ToString() + "DoubleBoostTimeStarted"))
        {
            // A start time in the past turns the boost on and schedules it off after as long as
            // has already elapsed. For example, a boost started 5 minutes ago runs 5 more
            // real-time minutes.
            System.TimeSpan timespan = System.DateTime.UtcNow - ES2.Load<System.DateTime>(Product.ToString() + "DoubleBoostTimeStarted");

            if (timespan.TotalMinutes > 0)
            {
                DoubleBoost = true;

                StartCoroutine(TurnOffBoost(timespan));
            }
            else
            {
                DoubleBoost = false;
            }
        }
        else
        {
            DoubleBoost = false;
        }
    }

    IEnumerator TurnOffBoost(System.TimeSpan timespan)
    {
        // This is a realtime wait, so Time.timeScale does not stretch it.
        yield return new WaitForSecondsRealtime((float)timespan.TotalSeconds);
        DoubleBoost = false;
    }

    public void SetupArea()
    {
        int siblingindex = transform.GetSiblingIndex();

        // Sibling 0 is the template and keeps its product and name; sibling 3 becomes Products
        // value 2, Passionfruit.
        if (siblingindex != 0)
        {
            Product = (Products)(siblingindex - 1);
            this.gameObject.name = Product.ToString();
        }

        int groundindex = 0;

        // groundindex is always 0, so the template lot always gets "sprites/lots/lot0".
        transform.Find("Lots").GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("sprites/lots/lot" + groundindex);

        SetMoneyImages();
    }

    void SetMoneyImages()
    {
        Sprite sprite = CreditScript.GetMoneySprite(Product);

        for (int i = 0; i < MoneyImages.Length; i++)
        {
            //Money / Package 
            MoneyImages[i].sprite = sprite;
        }
    }

    void LoadLots()
    {
        if (ES2.Exists(lots_id))
        {
            AmountOfLots = ES2.Load<int>(lots_id);
        }
        else
        {
            // An area with no saved count starts with one lot.
            AmountOfLots = 1;
        }

        SetLots(AmountOfLots);
    }

    void SaveLots()
    {
        ES2.Save(this.AmountOfLots, lots_id);
    }

    void SetLots(int amount)
    {
        SetLots(amount, false);
    }

    void SetLots(int amount, bool effect)
    {
        AmountOfLots = amount;

        //start on third child

        for (int i = Lots.childCount; i < amount + 2; i++)
        {
            // Lots only grow. Creation runs from the current child count up to amount plus 2 to
            // allow for the template and the buy-lot control, and no lot is removed.
            GameObject lotobject = Instantiate(GetLot(), Lots);
            // Rows stack downward: with a lot height of 200 and LotExtraHeight of 100, child 3
            // lands at y = -100 - 200 - 100 = -400.
            lotobject.transform.localPosition = new Vector3(0, -LotExtraHeight + -lotobject.GetComponent<RectTransform>().rect.height * (i - 2) - LotExtraHeight * (i - 2), -3f);

            if (effect)
            {
                // Only AddLot passes true, so loading saved lots plays no bought effect.
                lotobject.GetComponent<LotScript>().BoughtEffect();
            }

            lotobject.SetActive(true);
        }

        SetBuyLot();

        transform.Find("Belt").GetComponent<BeltScript>().SetBelt(amount);

        // Every SetLots call, including the one made while loading, saves the count again.
        SaveLots();
    }

    void SetBuyLot()
    {
        // SetBuyingLot receives true once the maximum lot count is reached.
        if (AmountOfLots >= MaxAmountOfLots)
        {
            Lots.GetChild(1).GetComponent<BuyLotScript>().SetBuyingLot(true);
        }
        else
        {
            Lots.GetChild(1).GetComponent<BuyLotScript>().SetBuyingLot();
        }
    }

    GameObject GetLot()
    {
        return Lots.GetChild(0).gameObject;
    }

    public void AddLot()
    {
        SetLots(AmountOfLots + 1, true);
    }
}
