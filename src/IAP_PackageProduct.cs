/*
 * Describes one item inside an IAP package: its kind, amount, icon and display strings. Each
 * constructor fills in defaults for the fields it does not use and passes everything to
 * SetPackageProduct, which picks the icon and text for each kind. Amounts are ScottGarland
 * BigInteger values.
 */
using UnityEngine;
using ScottGarland;

public class IAP_PackageProduct
{
    public PackageProducts PackageProduct;
    public CreditScript.CreditTypes CreditType;

    public string BasicString;
    public string AmountString;
    public Sprite Icon = null;

    public BigInteger ProductAmount;
    public int BoostIndex;
    public ManagersScript.Managers Manager;

    public IAP_PackageProduct(PackageProducts product, BigInteger amount)
    {
        // Used for kinds that need no credit type, manager or boost index, such as
        // InstantMultipliers or TeddyToken.
        SetPackageProduct(product, amount, CreditScript.CreditTypes.Money, 0, ManagersScript.Managers.None);
    }

    public IAP_PackageProduct(ManagersScript.Managers manager)
    {
        // A manager always comes as a single item.
        SetPackageProduct(PackageProducts.Manager, 1, CreditScript.CreditTypes.Money, 0, manager);
    }

    public IAP_PackageProduct(CreditScript.CreditTypes credittype, BigInteger amount)
    {
        SetPackageProduct(PackageProducts.Credit, amount, credittype, 0, ManagersScript.Managers.None);
    }

    public IAP_PackageProduct(int boostindex, BigInteger amount)
    {
        // The boost index is 1-based here; see the offset applied when the icon is chosen.
        SetPackageProduct(PackageProducts.Boost, amount, CreditScript.CreditTypes.Money, boostindex, ManagersScript.Managers.None);
    }

    void SetPackageProduct(PackageProducts product, BigInteger amount, CreditScript.CreditTypes credittype, int boostindex, ManagersScript.Managers manager)
    {
        PackageProduct = product;
        ProductAmount = amount;
        // Reset so that kinds which set no amount text show an empty string.
        AmountString = string.Empty;

        CreditType = credittype;

        switch (product)
        {
            case PackageProducts.Credit:
                Icon = FromResources.GetBigCashSprite(credittype);
                BasicString = string.Empty;
                switch (credittype)
                {
                    case CreditScript.CreditTypes.Unicash:
                        // Unicash shows its plain number. Every other credit type goes through
                        // GetMoneyText with the amount times 100, so 10000 money is formatted from
                        // 1000000.
                        AmountString = ProductAmount.ToString();
                        break;
                    default:
                        AmountString = CreditScript.GetMoneyText(ProductAmount * 100);
                        break;
                }
                break;
            case PackageProducts.Boost:
                // boostindex is 1-based and BoostTypes is 0-based, so index 1 maps to the first
                // BoostTypes value.
                Icon = IAPBoostOption.GetBoostSprite((IAP_Product_Boost.BoostTypes)(boostindex - 1));
                AmountString = ProductAmount.ToString() + "x";

                BoostIndex = boostindex;

                // Only indexes 1 to 3 set BasicString. Any other index leaves it null, because
                // this method runs only from the constructors.
                switch (boostindex)
                {
                    case 1:
                        BasicString = "Neon Boost x2";
                        break;
                    case 2:
                        BasicString = "Neon Boost x10";
                        break;
                    case 3:
                        BasicString = "Neon Boost x30";
                        break;
                }
                break;
            case PackageProducts.InstantMultipliers:
                Icon = FromResources.GetSprite("sprites/UI/shop/boosts/Instant0");
                AmountString = ProductAmount.ToString() + "x";
                BasicString = "Instant Multiplier";
                break;
            case PackageProducts.Manager:
                // The manager's head sprite and name come from its specs, and no amount text is
                // shown.
                ManagersScript managerspecs = ManagersScript.GetManagerSpecs(manager);
                Manager = manager;
                Icon = managerspecs.HeadSprite;
                AmountString = string.Empty;
                BasicString = managerspecs.Name;
                break;
            case PackageProducts.TeddyToken:
                // TeddyToken and TedCoin set no BasicString, so it stays null.
                Icon = FromResources.GetSprite("sprites/UI/Teddy");
                AmountString = ProductAmount.ToString() + "x";
                break;
            case PackageProducts.TedCoin:
                Icon = FromResources.GetSprite("sprites/UI/TedCoin");
                AmountString = ProductAmount.ToString() + "x";
                break;
        }
    }

    public enum PackageProducts
    {
        /// <summary>
        /// None comes first, so it is the default value of the enum.
        /// </summary>
        None, Credit, Boost, InstantMultipliers, Manager, TeddyToken, TedCoin
    }
}
