using UnityEngine;

/// <summary>
/// Resources loaders; paths are built from enum names, so renaming a value needs a matching asset
/// rename. Missing assets give null.
/// </summary>
public class FromResources
{
    public static Sprite GetSprite(string sprite)
    {
        return Resources.Load<Sprite>(sprite);
    }

    public static Sprite GetCashSprite(CreditScript.CreditTypes credittype)
    {
        return Resources.Load<Sprite>("sprites/UI/small_" + credittype.ToString());
    }

    public static Sprite GetBigCashSprite(CreditScript.CreditTypes credittype)
    {
        return Resources.Load<Sprite>("sprites/UI/big_" + credittype.ToString());
    }

    public static Sprite GetNeonBoostSprite(int BoostIndex)
    {
        return Resources.Load<Sprite>("sprites/UI/shop/boosts/Neon" + BoostIndex.ToString());
    }

    public static Sprite GetNeonBoostInsideSprite(int BoostIndex)
    {
        return Resources.Load<Sprite>("sprites/UI/shop/boosts/NeonInside" + BoostIndex.ToString());
    }

    public static Sprite GetManagerHeadoptionSprite(ManagersScript.Managers manager)
    {
        return GetManagerHeadoptionSprite(manager, ClothesContent.Theme.None);
    }

    /// <summary>
    /// Lookup order: the theme's headoption, then the theme's head, then the manager's own
    /// headoption. The result can still be null.
    /// </summary>
    public static Sprite GetManagerHeadoptionSprite(ManagersScript.Managers manager, ClothesContent.Theme theme)
    {
        Sprite Head = Resources.Load<Sprite>("sprites/workers/manager/"+manager.ToString()+"/"+theme.ToString()+"/headoption");

        if(Head == null)
            Head = Resources.Load<Sprite>("sprites/workers/manager/" + manager.ToString() + "/" + theme.ToString() + "/head");
        if(Head == null)
            Head = Resources.Load<Sprite>("sprites/workers/manager/" + manager.ToString() + "/headoption");

        return Head;
    }

    public static Sprite GetSpecialPackageSprite(SpecialPack.SpecialPackages package)
    {
        return Resources.Load<Sprite>("sprites/UI/specialpacks/" + package.ToString());
    }
}
