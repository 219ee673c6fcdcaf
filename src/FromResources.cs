/*
 * Static helpers that build Resources paths from enum names or indexes and load sprites from them.
 * Resources.Load returns null when no sprite exists at a path, so callers can receive null.
 */
using UnityEngine;

public class FromResources
{
    public static Sprite GetSprite(string sprite)
    {
        return Resources.Load<Sprite>(sprite);
    }

    public static Sprite GetCashSprite(CreditScript.CreditTypes credittype)
    {
        // The path uses the enum name, so renaming a CreditTypes value needs a matching asset
        // name.
        return Resources.Load<Sprite>("sprites/UI/small_" + credittype.ToString());
    }

    public static Sprite GetBigCashSprite(CreditScript.CreditTypes credittype)
    {
        return Resources.Load<Sprite>("sprites/UI/big_" + credittype.ToString());
    }

    public static Sprite GetNeonBoostSprite(int boostindex)
    {
        // The index is appended as text. For example, index 2 loads
        // "sprites/UI/shop/boosts/Neon2".
        return Resources.Load<Sprite>("sprites/UI/shop/boosts/Neon" + boostindex.ToString());
    }

    public static Sprite GetNeonBoostInsideSprite(int boostindex)
    {
        return Resources.Load<Sprite>("sprites/UI/shop/boosts/NeonInside" + boostindex.ToString());
    }

    public static Sprite GetManagerHeadoptionSprite(ManagersScript.Managers manager)
    {
        // Uses the theme None when no theme is given.
        return GetManagerHeadoptionSprite(manager, ClothesContent.Theme.None);
    }

    public static Sprite GetManagerHeadoptionSprite(ManagersScript.Managers manager, ClothesContent.Theme theme)
    {
        // Tries three paths in order: the theme's headoption, the theme's head, then the manager's
        // unthemed headoption. For manager X with theme None, that is .../X/None/headoption, then
        // .../X/None/head, then .../X/headoption.
        Sprite head = Resources.Load<Sprite>("sprites/workers/manager/"+manager.ToString()+"/"+theme.ToString()+"/headoption");

        if(head == null)
            head = Resources.Load<Sprite>("sprites/workers/manager/" + manager.ToString() + "/" + theme.ToString() + "/head");
        if(head == null)
            head = Resources.Load<Sprite>("sprites/workers/manager/" + manager.ToString() + "/headoption");

        return head;
    }

    public static Sprite GetSpecialPackageSprite(SpecialPack.SpecialPackages package)
    {
        return Resources.Load<Sprite>("sprites/UI/specialpacks/" + package.ToString());
    }
}
