/*
 * Shows one package offer. Setup checks whether the package was bought, then shows either the
 * price button or the purchased badge, sets whether the button can be clicked, and passes the
 * package to PackageIncludedScript. Buy forwards the stored package to the purchase script.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class ShopOfferScript : MonoBehaviour
{
	IAP_Packages.Packages		Package;

	public LINK					LINK;
	public IAP_Packages.Packages	isPackage;

	public PackageIncludedScript PackageIncludedScript;

	public GameObject			PriceButton, Purchased;

	bool			doOnce = true;

	public void	Setup( IAP_Packages.Packages package )
	{
		Package = package;
		bool bought = IAP_Packages.GetPackageBought( package );

		if ( PriceButton == null )
		{
			Debug.Log( "---", gameObject );
		}
		PriceButton.SetActive( !bought );
		Purchased.SetActive( bought );
		GetComponent<Button>().enabled = !bought;

		print( "Setting Pack" );
		PackageIncludedScript.SetPackage( package );
	}

	void OnEnable()
	{
		if ( doOnce )
		{
			// The preset isPackage is applied only on the first enable. With None, setup waits for
			// an explicit Setup call.
			if ( isPackage != IAP_Packages.Packages.None )
			{
				Setup( isPackage );
			}
			doOnce = false;
		}
	}

	public void Buy()
	{
		// Package is assigned only in Setup.
		LINK.InAppPurchaseScript.BuyPackage( Package );
	}
}
