/*
 * Registers six consumable Unicash products (indexes 0 to 5) and one non-consumable product for
 * each package and special-pack value other than None, then turns purchases the service approves
 * back into rewards. The service answers initialisation through OnInitialized, which stores the
 * controller that every Buy method needs. Each Buy method rebuilds a product id the same way
 * registration did. ProcessPurchase maps an approved id back to a Unicash index, a package or a
 * special pack, then either grants through Grant or saves a flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The store listener: registers the Unicash options, the packages and the special packs with the
/// billing service, starts their purchases and grants what a confirmed purchase holds. A declined
/// purchase grants nothing.
/// </summary>
public class InAppPurchaseScript : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Static, so every instance shares it; it stays null until OnInitialized runs, and
    /// BuyProductID checks for that.
    /// </summary>
    public static IStoreController m_StoreController;

    public LINK LINK;
    public PackageReceiveScreen PackageReceiveScreen;

    /// <summary>
    /// A Unicash id is this prefix plus the index in decimal: index 3 gives "ifi_unicash_3", and
    /// ProcessPurchase reads the 3 back from the suffix.
    /// </summary>
    const string UnicashID = "ifi_unicash_";
    /// <summary>
    /// Packages and special packs share this prefix, and the rest of the id is the lower-cased enum
    /// name, so only those names tell the two kinds apart.
    /// </summary>
    const string PackageID = "ifi_package_";

    void Start()
    {
        InitializePurchasing();
    }

    public void InitializePurchasing()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        for (int i = 0; i < 6; i++)
            builder.AddProduct(UnicashID + i, ProductType.Consumable);
        // UnicashPack is registered here as a non-consumable too; only GetAvailablePackages leaves
        // it out.
        foreach (IAP_Packages.Packages package in Enum.GetValues(typeof(IAP_Packages.Packages)))
            if (package != IAP_Packages.Packages.None)
                builder.AddProduct(PackageID + package.ToString().ToLower(), ProductType.NonConsumable);
        foreach (SpecialPack.SpecialPackages package in Enum.GetValues(typeof(SpecialPack.SpecialPackages)))
            if (package != SpecialPack.SpecialPackages.None)
                builder.AddProduct(PackageID + package.ToString().ToLower(), ProductType.NonConsumable);

        // The service answers later through OnInitialized or OnInitializeFailed; until then
        // m_StoreController stays null.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// The offers of the shop: every package but the Unicash pack, bought or not.
    /// </summary>
    public static List<IAP_Packages> GetAvailablePackages()
    {
        List<IAP_Packages> packages = new List<IAP_Packages>();
        foreach (IAP_Packages.Packages package in Enum.GetValues(typeof(IAP_Packages.Packages)))
            if (package != IAP_Packages.Packages.None && package != IAP_Packages.Packages.UnicashPack)
                packages.Add(new IAP_Packages(package));
        return packages;
    }

    public void BuyUnicash(int index)
    {
        BuyProductID(UnicashID + index);
    }

    public void BuyPackage(IAP_Packages.Packages package)
    {
        BuyProductID(PackageID + package.ToString().ToLower());
    }

    public void BuySpecialPackage(SpecialPack.SpecialPackages package)
    {
        BuyProductID(PackageID + package.ToString().ToLower());
    }

    void BuyProductID(string productId)
    {
        // Before initialisation a purchase is dropped with only a log line; no failure callback is
        // raised.
        if (m_StoreController == null)
        {
            Debug.Log("BuyProductID FAIL. Not initialized.");
            return;
        }
        m_StoreController.InitiatePurchase(m_StoreController.products.WithID(productId));
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        string id = args.purchasedProduct.definition.id;

        if (id.StartsWith(UnicashID))
        {
            // For "ifi_unicash_4" the substring is "4" and the index is 4; a suffix that is not
            // digits makes int.Parse throw FormatException.
            int index = int.Parse(id.Substring(UnicashID.Length));
            Grant(new IAP_Packages(IAP_Packages.Packages.UnicashPack, index));
            OpenReceiveScreen(IAP_Packages.Packages.UnicashPack, index);
            return PurchaseProcessingResult.Complete;
        }

        // Packages are tried before special packs, so an id that matches a package never reaches
        // the loop below.
        foreach (IAP_Packages.Packages package in Enum.GetValues(typeof(IAP_Packages.Packages)))
        {
            if (id == PackageID + package.ToString().ToLower())
            {
                IAP_Packages bought = new IAP_Packages(package);
                Grant(bought);
                bought.SetBought();
                OpenReceiveScreen(package, 999);
                return PurchaseProcessingResult.Complete;
            }
        }

        // A special pack goes through neither Grant nor the receive screen: it gets its saved
        // flag, the LoadVideoGeekSpecial call and a refresh of the special-pack screen. This loop
        // does not return, so the remaining values are still compared before the final Complete.
        foreach (SpecialPack.SpecialPackages package in Enum.GetValues(typeof(SpecialPack.SpecialPackages)))
        {
            if (id == PackageID + package.ToString().ToLower())
            {
                // The pack's themes and rewards read this flag under the pack's own name.
                ES2.Save(true, package.ToString());
                LINK.AdvertisementScript.LoadVideoGeekSpecial();
                if (LINK.SpecialPackScreen.gameObject.activeSelf)
                    LINK.SpecialPackScreen.Setup();
            }
        }
        // An id that matches nothing also ends here and is still reported as Complete.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        Debug.Log("OnPurchaseFailed: " + product.definition.id + ", " + failureReason);
    }

    /// <summary>
    /// Credits are whole amounts, stored in hundredths; boosts count from 1 for BoostTypes 0.
    /// </summary>
    void Grant(IAP_Packages package)
    {
        foreach (IAP_PackageProduct product in package.products)
        {
            switch (product.PackageProduct)
            {
                case IAP_PackageProduct.PackageProducts.Credit:
                    // An amount of 5 adds 500 here.
                    LINK.CreditScript.AddMoney(product.CreditType, product.ProductAmount * 100);
                    break;
                case IAP_PackageProduct.PackageProducts.Boost:
                    // BoostIndex 1 gives BoostTypes value 0 and 2 gives 1, and so on; the amount
                    // is converted to an int first.
                    IAP_Product_Boost.AddAreaBoosts(ScottGarland.BigInteger.ToInt32(product.ProductAmount), (IAP_Product_Boost.BoostTypes)(product.BoostIndex - 1));
                    break;
                case IAP_PackageProduct.PackageProducts.InstantMultipliers:
                    // Instant multipliers always go to Instant0, whatever BoostIndex holds.
                    IAP_Product_Boost.AddAreaBoosts(ScottGarland.BigInteger.ToInt32(product.ProductAmount), IAP_Product_Boost.BoostTypes.Instant0);
                    break;
                case IAP_PackageProduct.PackageProducts.Manager:
                    ManagersScript.UnlockManager(product.Manager);
                    break;
                case IAP_PackageProduct.PackageProducts.TeddyToken:
                    LINK.TeddyScript.AddToken(ScottGarland.BigInteger.ToInt32(product.ProductAmount));
                    break;
                case IAP_PackageProduct.PackageProducts.TedCoin:
                    LINK.TeddyScript.AddTedcoin(ScottGarland.BigInteger.ToInt32(product.ProductAmount));
                    break;
            }
        }
        // Refreshed once, after every product of the package has been added.
        LINK.NeonsButtonScript.SetAmount();
    }

    void OpenReceiveScreen(IAP_Packages.Packages package, int unicashindex)
    {
        PackageReceiveScreen.gameObject.SetActive(true);
        PackageReceiveScreen.SetScreen(package, unicashindex);
    }
}
