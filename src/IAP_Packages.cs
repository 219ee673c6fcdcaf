/*
 * Builds a purchasable package. From a Packages value it fills a list of IAP_PackageProduct items,
 * a price tier and a sprite. It also reads and writes an ES2 flag recording whether the package
 * was bought. Every constructor sets Package and then calls SetPackage, where a Unicash index of
 * 999 means no Unicash product is chosen.
 */
using System.Collections.Generic;
using UnityEngine;

public class IAP_Packages : MonoBehaviour
{
    public Packages Package;

    public List<IAP_PackageProduct> products;

    public string Title = string.Empty;
    public string Title2 = string.Empty;
    public string Info = string.Empty;

    public bool isBought;
    public bool hasSprite = true;
    public Sprite PackageSprite;
    public bool ContainsNewManager;

    /// <summary>
    /// This tier stays unless a case overrides it: StarterPack sets c799, and UnicashPack keeps
    /// this value.
    /// </summary>
    public PackagePrices PackagePrice = PackagePrices.c299;

    public IAP_Packages(Packages package)
    {
        Package = package;
        SetPackage();
    }

    public IAP_Packages(Packages package, int unicashindex)
    {
        Package = package;
        // 999 marks "no Unicash index"; any other value picks the IAP_Product_Unicash entry.
        if (unicashindex != 999)
            SetPackage(unicashindex);
        else
            SetPackage();
    }

    public IAP_Packages(AreaScript.Products product)
    {
        Package = GetEventSpecial(product);
        SetPackage();
    }

    void SetPackage()
    {
        SetPackage(999);
    }

    void SetPackage(int unicashindex)
    {
        // The bought flag is read fresh each time the package is built.
        isBought = GetPackageBought(Package);

        // A new list per call, so rebuilding never duplicates items.
        products = new List<IAP_PackageProduct>();
        products.Clear();

        string SpritesPath = "sprites/mainimages/";
        string SpriteName = string.Empty;

        ContainsNewManager = false;

        switch (Package)
        {
            case Packages.StarterPack:
                // StarterPack contains 10000 money, 100 Unicash, 2 of boost index 1, 1 instant
                // multiplier and 5 teddy tokens.
                products.Add(new IAP_PackageProduct(CreditScript.CreditTypes.Money, 10000));
                products.Add(new IAP_PackageProduct(CreditScript.CreditTypes.Unicash, 100));
                products.Add(new IAP_PackageProduct(1, 2));
                products.Add(new IAP_PackageProduct(IAP_PackageProduct.PackageProducts.InstantMultipliers, 1));
                products.Add(new IAP_PackageProduct(IAP_PackageProduct.PackageProducts.TeddyToken, 5));
                ContainsNewManager = false;
                PackagePrice = PackagePrices.c799;
                break;
            case Packages.UnicashPack:
                IAP_Product_Unicash product = new IAP_Product_Unicash(unicashindex);
                // The product's amounts are divided by 100 before they are stored.
                products.Add(new IAP_PackageProduct(CreditScript.CreditTypes.Unicash, product.GetUnicashAmount() / 100));

                // Teddy tokens and TedCoins are added only when their amounts are positive, so the
                // list holds one to three items.
                if (product.GetTedtokenAmount() > 0)
                    products.Add(new IAP_PackageProduct(IAP_PackageProduct.PackageProducts.TeddyToken, product.GetTedtokenAmount() / 100));
                if (product.GetTedcoinAmount() > 0)
                    products.Add(new IAP_PackageProduct(IAP_PackageProduct.PackageProducts.TedCoin, product.GetTedcoinAmount() / 100));
                break;
        }

        PackageSprite = FromResources.GetSprite(SpritesPath + SpriteName);
    }

    public static Packages GetEventSpecial(AreaScript.Products eventproduct)
    {
        Packages EventSpecial = Packages.None;
        switch (eventproduct)
        {
            case AreaScript.Products.Hotdog:
                break;
            case AreaScript.Products.Pizza:
                break;
        }

        return EventSpecial;
    }

    public static bool GetPackageBought(Packages package)
    {
        bool boughtpackage = false;

        // The key is the enum name plus "bought", for example "UnicashPackbought".
        string key = package.ToString() + "bought";

        // StarterPack always reports not bought, whatever is saved under its key.
        if (package == Packages.StarterPack)
        {
            boughtpackage = false;
        }
        else if (ES2.Exists(key))
        {
            boughtpackage = ES2.Load<bool>(key);
        }

        return boughtpackage;
    }

    public void SetBought()
    {
        string key = Package.ToString() + "bought";
        // Writes under the same key that GetPackageBought reads. For StarterPack, that saved value
        // is ignored on the next load.
        ES2.Save(true, key);

        isBought = true;
    }

    public enum PackagePrices
    {
        c99, c199, c299, c399, c499, c599, c699, c799, c899, c999,
        c1099, c1199, c1299, c1399, c1499, c1599, c1699, c1799, c1899, c1999,
        c2099, c2199, c2299, c2399, c2499, c2599, c2699, c2799, c2899, c2999
    }

    public enum Packages
    {
        None, StarterPack, UnicashPack
    }
}
