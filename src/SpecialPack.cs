using UnityEngine;

/// <summary>
/// Provides static lookups for limited-time packages: each package's price tier and theme color,
/// both chosen by a switch over the package enum.
/// </summary>
public class SpecialPack : MonoBehaviour
{
    public IAP_Packages.PackagePrices Price;

    public SpecialPack(SpecialPackages package)
    {

    }

    public enum SpecialPackages { None, VideoGeekSpecial, Halloween2018 }

    public static IAP_Packages.PackagePrices GetPackagePrice(SpecialPackages package)
    {
        switch (package)
        {
            case SpecialPackages.VideoGeekSpecial: return IAP_Packages.PackagePrices.c199;
            case SpecialPackages.Halloween2018: return IAP_Packages.PackagePrices.c199;
        }
        // None and any value without a case fall back to the c999 tier.
        return IAP_Packages.PackagePrices.c999;
    }

    public static Color GetPackageColor(SpecialPackages package)
    {
        string hex = string.Empty;
        switch (package)
        {
            case SpecialPackages.VideoGeekSpecial: hex = "A6FD59"; break;
            case SpecialPackages.Halloween2018: hex = "FF7A00"; break;
            default: hex = "FFFFFF"; break;
        }
        Color color = Color.white;
        // The hex code gets a '#' prefix for Unity's HTML color parser; every package gets a code,
        // with white as the default.
        ColorUtility.TryParseHtmlString("#" + hex, out color);
        return color;
    }
}
