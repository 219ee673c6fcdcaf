/*
 * Keeps each manager's progress in ES2 save keys, built from the manager's enum name plus a suffix
 * (level, levelxp, AwaitingPromotion, AmountOfManagersHired), or with a ManagerUnlocked prefix.
 * Instances created with new serve as spec records, which GetManagerSpecs fills with the name,
 * price, currency, head sprite and XP-derived level stats. XP moves through AddXp, which stops at
 * the next level's total threshold of 100 × level³ and raises the awaiting flag. PromoteManager
 * clears the flag and raises the stored level, so later XP counts again. AddXp refreshes the
 * linked screen when it shows that manager, and PromoteManager always refreshes it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using ScottGarland;
using UnityEngine.Events;
using System.Collections.Generic;

public class ManagersScript : MonoBehaviour {
    /// <summary>
    /// None is value 0, and both the hire rows and LoadLevelXp map integers onto this order. Save
    /// keys use the names, so reordering changes the list order but not the stored data.
    /// </summary>
    public enum Managers
    {
        None,
        NoriYunioshi,
        NatsyMeanraz,
        WillieWanky,
        HolyTriangle,
        GreenConspiracist,
        ArnoldWaltszeneger,
        BillyOnaire,
        GirlBoss,
        JudyTherma,
        MrDaddy,
        MrChai,
        MrRSilver,
        MrPickle,
    }


    /// <summary>
    /// These spec fields are filled by GetManagerSpecs on a fresh instance.
    /// </summary>
    [HideInInspector]
    public string Name;
    [HideInInspector]
    public string Cost;
    [HideInInspector]
    public CreditScript.CreditTypes CostType;
    [HideInInspector]
    public Sprite HeadSprite;
    [HideInInspector]
    public int Level;
    [HideInInspector]
    public long XpNow;
    [HideInInspector]
    public long XpPreviousLevel;
    [HideInInspector]
    public long XpNextLevel;

    /// <summary>
    /// SetVars writes all ten stat fields together, and their defaults are 1.
    /// </summary>
    [Header("Harvesting Manager")]
    float HarvestingSpeed = 1;
    float HarvestingMultiplier = 1f;
    float ProductQuality = 1f;
    long BasketSize = 1;

    [Header("Lifting Manager")]
    float ConveyorbeltSpeed = 1;
    long BagSize = 1;
    float BagTransportSpeed = 1f;
    [Header ("Transporter Manager")]
    long CrateSize = 1;
    float CrateLiftMultiplier = 1;
    float ForkliftSpeed = 1;

    public ManagerScreenScript ManagerScreenScript;


    /// <summary>
    /// Both lists are indexed by the enum's integer value and are filled in Awake.
    /// </summary>
    List<BigInteger> LevelXp = new List<BigInteger>();
    List<BigInteger> Levels = new List<BigInteger>();



    public ManagersScript() { }
    public ManagersScript(Managers manager)
    {

    }
    void Awake ()
    {
        LoadLevelXp();
    }


    /// <summary>
    /// Returns the same fixed stats, with a basket size of 5 and everything else 1, whatever
    /// manager and level are passed.
    /// </summary>
    public ManagersScript GetVars(Managers manager, int level)
    {
        ManagersScript managersScript = new ManagersScript();

        managersScript.SetVars(1f, 1f, 1f, 5, 1f, 1, 1f, 1, 1f, 1f);
        return managersScript;
        
    }

    public void SetVars( float harvestingSpeed, float harvestingMultiplier, float productQuality, long basketSize, float conveyorbeltSpeed, long bagSize, float bagTransportSpeed, long crateSize, float crateLiftMultiplier, float forkliftSpeed)
    {
        HarvestingSpeed = harvestingSpeed;
        HarvestingMultiplier = harvestingMultiplier;
        ProductQuality = productQuality;
        BasketSize = basketSize;

        ConveyorbeltSpeed = conveyorbeltSpeed;
        BagSize = bagSize;
        BagTransportSpeed = bagTransportSpeed;

        CrateSize = crateSize;
        CrateLiftMultiplier = crateLiftMultiplier;
        ForkliftSpeed = forkliftSpeed;
    }













    public static ManagersScript GetManagerSpecs(Managers manager)
    {
        return GetManagerSpecs(manager, AreaScript.Products.Watermelon);
    }
    public static ManagersScript GetManagerSpecs (Managers manager, AreaScript.Products product)
    {
        ManagersScript managerspecs = new ManagersScript();
        // Every spec uses the currency that the scene's CreditScript currently reports.
        CreditScript creditscript = FindObjectOfType<CreditScript>();
        
        managerspecs.CostType = creditscript.CreditTypeUsed;
        // This default is kept for None, which no case below handles.
        string costs = "10000";

        


        switch (manager)
        {
            case Managers.NoriYunioshi:
                managerspecs.Name = "Nori Yunioshi";
                // Appending "00" to the decimal base multiplies it by 100, so a base of 25 becomes
                // "2500".
                costs = ValueScript.NoriYunioshi + "00";
                break;

            case Managers.NatsyMeanraz:
                managerspecs.Name = "Natsy Meanraz";
                costs = ValueScript.NatsyMeanraz + "00";

                break;

            case Managers.WillieWanky:
                managerspecs.Name = "Willie Wanky";
                costs = ValueScript.WillieWanky + "00";

                break;

            case Managers.HolyTriangle:
                managerspecs.Name = "Holly Triangle";
                costs = ValueScript.HolyTriangle + "00";

                break;

            case Managers.GreenConspiracist:
                managerspecs.Name = "Green Conspiracist";
                costs = ValueScript.GreenConspiracist + "00";

                break;

            case Managers.ArnoldWaltszeneger:
                managerspecs.Name = "A. Waltszenegger";
                costs = ValueScript.ArnoldWaltszeneger + "00";

                break;

            case Managers.BillyOnaire:
                managerspecs.Name = "Billy O'naire";
                costs = ValueScript.BillyOnaire + "00";

                break;

            case Managers.GirlBoss:
                managerspecs.Name = "Girl Boss";
                costs = ValueScript.GirlBoss + "00";

                break;

            case Managers.JudyTherma:
                managerspecs.Name = "Judy Therma";
                costs = ValueScript.JudyTherma + "00";

                break;

            case Managers.MrPickle:
                managerspecs.Name = "Mr. Pickle";
                costs = ValueScript.MrPickle + "00";

                break;

            case Managers.MrDaddy:
                managerspecs.Name = "Phil Didi";
                costs = ValueScript.MrDaddy + "00";

                break;

            case Managers.MrChai:
                managerspecs.Name = "Chai T-Latte";
                costs = ValueScript.MrChai + "00";

                break;

            case Managers.MrRSilver:
                managerspecs.Name = "R. Silver";
                costs = ValueScript.MrRSilver + "00";

                break;
        }

        // The price comes from the manager's own base scaled by the hire count and the product.
        managerspecs.Cost = GetCosts( manager, costs, product);



        // This is the same path that GetHeadOption uses.
        managerspecs.HeadSprite = Resources.Load<Sprite>( "sprites/workers/manager/" + manager.ToString () + "/headoption");



        BigInteger[] levelstats = GetLevelStats(manager);
        // ToInt32 needs each figure to fit an int, and the highest threshold GetLevelStats
        // reports, 100 × 100³ = 100,000,000, does.
        managerspecs.Level = BigInteger.ToInt32(levelstats[0]);
        managerspecs.XpPreviousLevel = BigInteger.ToInt32(levelstats[1]);
        managerspecs.XpNextLevel = BigInteger.ToInt32(levelstats[2]);
        managerspecs.XpNow = BigInteger.ToInt32(levelstats[3]);

        return managerspecs;

    }


    public static string GetCosts (Managers manager, string costs, AreaScript.Products product)
    {
        // Hires are counted from one. With two already hired, amountbought is 3 and the base is
        // multiplied by 27 before the product factor.
        int amountbought = GetAmountHired(manager) + 1;
        return (new BigInteger(costs) * (amountbought * amountbought * amountbought) * (LotScreenScript.GetBaseCosts (product) / 1000)).ToString();
    }


    public static int GetAmountHired(Managers manager)
    {
        int amounthired = 0;
        // A missing key reads as zero hires.
        string PrefName = manager + "AmountOfManagersHired";

        if (ES2.Exists(PrefName))
        {
            amounthired = ES2.Load<int>(PrefName);
        }

        return amounthired;
    }
    public static void AddToHiredAmount(Managers manager)
    {
        string PrefName = manager + "AmountOfManagersHired";
        ES2.Save(GetAmountHired(manager) + 1, PrefName);
    }
    public static void RemoveFromHiredAmount(Managers manager)
    {
        string PrefName = manager + "AmountOfManagersHired";
        // Nothing here stops the count from going below zero.
        ES2.Save(GetAmountHired(manager) - 1, PrefName);
    }

    public static bool GetIfManagerIsLocked (Managers manager)
    {
        string prefname = "ManagerUnlocked" + manager.ToString();
        // The managers that the wheel of fortune gives away start locked.
        bool locked = manager == Managers.BillyOnaire || manager == Managers.MrDaddy || manager == Managers.MrChai || manager == Managers.MrRSilver;
        // Outside play mode, the saved flag is not read and the default stands.
        if (!Application.isPlaying)
            return locked;

        
        if (locked)
        {
            // Managers that start locked stay locked until a true flag is saved. All other
            // managers are never locked, whatever is saved.
            if (!ES2.Exists(prefname) || (ES2.Exists(prefname) && !ES2.Load<bool>(prefname)))
            {
                return true;
            }
        }
        return false;
    }

    public static void UnlockManager( Managers manager)
    {
        string prefname = "ManagerUnlocked" + manager.ToString();
        ES2.Save(true, prefname);
    }








    void LoadLevelXp ()
    {
        LevelXp.Clear();

        // Casting 0 to 13 in turn keeps the list positions equal to the enum values.
        for (int i = 0; i < Enum.GetValues(typeof(Managers)).Length; i++)
        {
            LevelXp.Add(GetManagerLevelXp((Managers)i));
            Levels.Add(GetLevelStats(LevelXp[i])[0]);
        }

    }
    public static BigInteger GetManagerLevelXp (Managers manager)
    {
        BigInteger LevelXp = 0;

        if (ES2.Exists(manager.ToString() + "levelxp"))
        {
            // XP is stored as a decimal string and parsed back into a BigInteger, and a missing
            // key means 0.
            LevelXp = new BigInteger(ES2.Load<string>(manager.ToString() + "levelxp"));
        }

        return LevelXp;
    }

    public void AddXp (Managers manager, BigInteger amount)
    {
        string Promotionpref = manager.ToString() + "AwaitingPromotion";
        // While a promotion is pending, new XP is dropped.
        if (ES2.Exists(Promotionpref) && ES2.Load<bool>(Promotionpref))
            return;

        
        int managerlevel = GetManagerLevel(manager);
        BigInteger CurrentXp = GetManagerLevelXp(manager) + amount;
        // Managers cannot level up automatically, they need to be promoted manually
        if (CurrentXp > GetAmountXp(managerlevel + 1))
        {
            // For example, stored level 1 with 750 XP gaining 100 gives 850, which is above
            // GetAmountXp(2) = 800, so the flag is set and the XP is saved as 800. Exactly 800
            // does not set the flag, though the bar already reads 1.
            ES2.Save(true, Promotionpref);
            CurrentXp = GetAmountXp(managerlevel + 1);
        }


        ES2.Save(CurrentXp.ToString(), manager.ToString() + "levelxp");
        // This needs ManagerScreenScript and its Worker to be assigned, and the bar updates only
        // when the open screen shows this manager.
        if (ManagerScreenScript.gameObject.activeSelf && ManagerScreenScript.Worker.Manager == manager)
        {
            ManagerScreenScript.SetXpStats(managerlevel, GetBarValue(managerlevel, CurrentXp));
        }
        
    }
    public static float GetBarValue(int level, BigInteger xp)
    {
        // Progress is measured between the totals for level and level + 1. At level 1, 450 XP
        // gives (450-100)/(800-100) = 0.5, and anything past the upper total gives 1.
        long amountxpprevious = GetAmountXp(level);
        

        if (xp - amountxpprevious > GetAmountXp(level+1) - amountxpprevious)
            return 1;
        
        // ToInt64 needs the XP to fit a long.
        return (float)((double)(BigInteger.ToInt64(xp) - amountxpprevious)/(GetAmountXp(level +1) - amountxpprevious)); 
    }
    public void PromoteManager (Managers manager)
    {
        string Promotionpref = manager.ToString() + "AwaitingPromotion";
        ES2.Save(false, Promotionpref);

        // XP is not changed, so after a promotion at the cap the bar restarts at 0: 800 XP at new
        // level 2 gives (800-800)/(2700-800).
        int managerlevel = GetManagerLevel(manager);
        string PrefName = manager.ToString() + "level";
        ES2.Save(managerlevel + 1, PrefName);

        ManagerScreenScript.SetXpStats(managerlevel + 1, GetBarValue(managerlevel + 1, GetManagerLevelXp(manager)));
    }
    public static bool GetIfAwaitingPromotion (Managers manager)
    {
        bool awaiting = false;
        string Promotionpref = manager.ToString() + "AwaitingPromotion";
        if (ES2.Exists(Promotionpref))
        {
            awaiting = ES2.Load<bool>(Promotionpref);
        }

        return awaiting;
    }

    public static float GetManagerBonus (Managers manager, int level)
    {
        // The manager does not enter the formula, and level 3 gives 1.3.
        return 1 + level / 10f;
    }
    public BigInteger GetPromotionCost (Managers manager)
    {
        // Stored level 0 costs 100 × 1³ = 100 and stored level 2 costs 2700, the same figures as
        // the XP thresholds.
        int level = GetManagerLevel(manager)+1;
        return 100 * level * level * level;
    }


    public static int GetManagerLevel (Managers manager)
    {


        int level = 0;
        string PrefName = manager.ToString() + "level";

        if (ES2.Exists(PrefName))
        {
            // Without a saved level, a manager is at level 0.
            level = ES2.Load<int>(PrefName);
        }

        return level;
    }
    /// <summary>
    /// Returns {level, last threshold reached, next threshold, XP}.
    /// </summary>
    public static BigInteger[] GetLevelStats(Managers manager)
    {
        return GetLevelStats(GetManagerLevelXp(manager));
    }
    /// <summary>
    /// XP is measured against each level's total threshold, as AddXp does. 1000 XP passes 100 and
    /// 800 and then stops at 2700, giving {2, 800, 2700, 1000}.
    /// </summary>
    public static BigInteger[] GetLevelStats (BigInteger amountxp)
    {
        BigInteger[] levels = { 0, 0, 0, 0 };
        // Only the thresholds for levels 1 to 100 are tested, so XP at or above 100,000,000
        // returns {100, 100000000, 0, 0}.
        int maxlevel = 101;
        for (int i = 1; i < maxlevel; i++)
        {
            if (amountxp >= GetAmountXp(i))
            {
                levels[0] += 1;
                levels[1] = GetAmountXp(i);
            }
            else
            {
                levels[2] = GetAmountXp(i);
                levels[3] = amountxp;
                break;
            }
        }

        return levels;

    }
    public static long GetAmountXp (int index)
    {
        // The result is computed in int before it widens to long, so it is exact only up to index
        // 277, where 100 × index³ still fits an int.
        return 100 * index * index * index;
    }







    public static Sprite GetHeadOption(Managers manager)
    {
        return Resources.Load<Sprite>("sprites/workers/manager/" + manager.ToString() + "/headoption");
    }



    public static Sprite GetManagerSprite(Managers manager, string name, ClothesContent.Theme theme)
    {
        string path;

        Sprite sprite = null;

        // The theme folder is tried first. With theme None or a missing themed asset, the plain
        // path under the manager's folder is used, and null comes back if neither exists.
        if (theme != ClothesContent.Theme.None)
        {
            path = "sprites/workers/manager/" + manager.ToString() + "/" + theme.ToString() + "/" + name;
            sprite = Resources.Load<Sprite>(path);
        }
        

        if (sprite == null)
        {
            path = "sprites/workers/manager/" + manager.ToString() + "/" + name;
            sprite = Resources.Load<Sprite>(path);
        }

        return sprite;

    }


    public static Anima2D.SpriteMesh GetManagerSpriteMesh(Managers manager, string name, ClothesContent.Theme theme)
    {
        string path;

        Anima2D.SpriteMesh spritemesh = null;

        // Uses the same themed-then-plain lookup as GetManagerSprite, for sprite meshes.
        if (theme != ClothesContent.Theme.None)
        {
            path = "sprites/workers/manager/" + manager.ToString() + "/" + theme.ToString() + "/" + name;
            spritemesh = Resources.Load<Anima2D.SpriteMesh>(path);
        }


        if (spritemesh == null)
        {
            path = "sprites/workers/manager/" + manager.ToString() + "/" + name;
            spritemesh = Resources.Load<Anima2D.SpriteMesh>(path);
        }

        return spritemesh;

    }





}
