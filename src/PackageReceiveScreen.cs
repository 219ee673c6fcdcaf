/*
 * Shows a received package's contents through PackageIncludedScript. Receive calls
 * CreditScript.PopCash for Unicash, refreshes the Unicash text and the instant multiplier button,
 * then closes the screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class PackageReceiveScreen : MonoBehaviour
{

    public Transform ProductsContent;

    public InstantMultiplierButtonScript InstantMultiplierButtonScript;

    [HideInInspector]
    public IAP_Packages.Packages Package;

    public LINK LINK;

    public PackageIncludedScript PackageIncludedScript;

    public CreditScript CreditScript;

    public void SetScreen(IAP_Packages.Packages package)
    {
        // Uses 999 as the Unicash index, the same default PackageIncludedScript.SetPackage uses.
        SetScreen(package, 999);
    }

    public void SetScreen(IAP_Packages.Packages package, int unicashindex)
    {
        PackageIncludedScript.SetPackage(package, unicashindex);
    }

    public void Receive()
    {
        CreditScript.PopCash(CreditScript.CreditTypes.Unicash);
        CreditScript.SetText(CreditScript.CreditTypes.Unicash);
        InstantMultiplierButtonScript.SetAmount();
        gameObject.SetActive(false);
    }
}
