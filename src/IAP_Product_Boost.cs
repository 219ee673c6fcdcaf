/// <summary>
/// One boost of the shop, picked by its index in BoostTypes, and the saved boost inventory: the
/// neon and instant boosts are counted, the permanent ones are owned or not.
/// </summary>
public class IAP_Product_Boost
{
    /// <summary>
    /// The declared order is the index the constructor takes, 0 for Neon0 to 11 for YachtBoost2.
    /// GetDescription2 also relies on Neon and Instant coming before PermMp0.
    /// </summary>
    public enum BoostTypes
    {
        Neon0, Neon1, Neon2, Instant0, Instant1, Instant2, PermMp0, PermMp1, PermMp2, YachtBoost0, YachtBoost1, YachtBoost2
    }

    public BoostTypes BoostType;

    public IAP_Product_Boost(int index)
    {
        // The cast does not check the range, so index 12 gives a value with no named member. The
        // switches below send that value to their default branch.
        BoostType = (BoostTypes)index;
    }

    /// <summary>
    /// The price in whole Unicash; callers scale it by 100 for the stored balance.
    /// </summary>
    public int GetCosts()
    {
        // Looks up the price by a switch on the boost type; e.g. index 4 is Instant1, which
        // returns 350. YachtBoost2 and any unnamed value take the default of 1500.
        switch (BoostType)
        {
            case BoostTypes.Neon0: return 40;
            case BoostTypes.Neon1: return 150;
            case BoostTypes.Neon2: return 400;
            case BoostTypes.Instant0: return 40;
            case BoostTypes.Instant1: return 350;
            case BoostTypes.Instant2: return 1500;
            case BoostTypes.PermMp0: return 500;
            case BoostTypes.PermMp1: return 1000;
            case BoostTypes.PermMp2: return 2000;
            case BoostTypes.YachtBoost0: return 300;
            case BoostTypes.YachtBoost1: return 600;
            default: return 1500;
        }
    }

    public string GetTitle()
    {
        switch (BoostType)
        {
            case BoostTypes.Neon0: return "Neon Boost x2";
            case BoostTypes.Neon1: return "Neon Boost x10";
            case BoostTypes.Neon2: return "Neon Boost x30";
            case BoostTypes.Instant0: return "Instant Multiplier";
            case BoostTypes.Instant1: return "10 Instant Multipliers";
            case BoostTypes.Instant2: return "50 Instant Multipliers";
            case BoostTypes.PermMp0: return "Permanent x2";
            case BoostTypes.PermMp1: return "Permanent x5";
            case BoostTypes.PermMp2: return "Permanent x10";
            case BoostTypes.YachtBoost0: return "Yacht Boost +5%";
            case BoostTypes.YachtBoost1: return "Yacht Boost +10%";
            default: return "Yacht Boost +30%";
        }
    }

    public string GetDescription1()
    {
        switch (BoostType)
        {
            case BoostTypes.Neon0: return "You get 2 times revenue bonus for 10 minutes!";
            case BoostTypes.Neon1: return "You get 10 times revenue bonus for 10 minutes!";
            case BoostTypes.Neon2: return "You get 30 times revenue bonus for 10 minutes!";
            case BoostTypes.Instant0:
            case BoostTypes.Instant1:
            case BoostTypes.Instant2: return "Use your instant multiplier to double your money!";
            case BoostTypes.PermMp0: return "2 times revenue on every island, forever!";
            case BoostTypes.PermMp1: return "5 times revenue on every island, forever!";
            case BoostTypes.PermMp2: return "10 times revenue on every island, forever!";
            case BoostTypes.YachtBoost0: return "5% more idle money, forever!";
            case BoostTypes.YachtBoost1: return "10% more idle money, forever!";
            default: return "30% more idle money, forever!";
        }
    }

    public string GetDescription2()
    {
        // Indices 0 to 5, the Neon and Instant boosts, compare below PermMp0 and get the inventory
        // text. Every later value gets the permanent text.
        return BoostType < BoostTypes.PermMp0 ? "Kept in your inventory until you use it." : "Bought once, works on every island.";
    }

    static string InventoryKey(BoostTypes boosttype)
    {
        // The save key is the prefix plus the member name, e.g. Neon1 gives "BoostInventoryNeon1";
        // a value with no named member uses its number instead.
        return "BoostInventory" + boosttype.ToString();
    }

    static string PermanentKey(BoostTypes boosttype)
    {
        return "PermanentBoost" + boosttype.ToString();
    }

    public static int GetAmountInInventory(BoostTypes boosttype)
    {
        // A type that has never been saved reads as 0 rather than failing the Load.
        return ES2.Exists(InventoryKey(boosttype)) ? ES2.Load<int>(InventoryKey(boosttype)) : 0;
    }

    public static void AddAreaBoosts(int amount, BoostTypes boosttype)
    {
        // Reads the saved count, adds to it and saves the sum under the same key, e.g. 3 stored
        // plus 10 saves 13.
        ES2.Save(GetAmountInInventory(boosttype) + amount, InventoryKey(boosttype));
    }

    public static void RemoveBoosts(int amount, BoostTypes boosttype)
    {
        ES2.Save(GetAmountInInventory(boosttype) - amount, InventoryKey(boosttype));
    }

    public static void AddPermanentBoost(BoostTypes boosttype)
    {
        // Only ever saves true; this file has no call that saves false.
        ES2.Save(true, PermanentKey(boosttype));
    }

    public static bool GetPermanentBoost(BoostTypes boosttype)
    {
        // Returns false when the key is missing, so a boost never bought is not owned.
        return ES2.Exists(PermanentKey(boosttype)) && ES2.Load<bool>(PermanentKey(boosttype));
    }
}
