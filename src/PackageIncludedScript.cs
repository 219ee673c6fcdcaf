/*
 * Lays out a package's products in two rows of slots and sets the buy button's price. SetPackage
 * ignores None, builds the package info, decides how many items go in the upper row and rebuilds
 * the slots with Setup. It then fills each slot's icon and amount, and spawns a manager figure for
 * manager products in play mode. The price comes from the store controller, or a placeholder when
 * the store is not ready or not playing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PackageIncludedScript : MonoBehaviour
{

    public LINK LINK;

    public Transform PersonSlot, PersonSlot2;

    IAP_Packages.Packages Package;

    public Text BuyButtonText;

    public int AmountOfItems = 5;

    int UpperAmount = 3, LowerAmount = 2;

    public void Setup()
    {
        // The upper row keeps its first slot as the template, and the lower row is emptied
        // completely.
        for (int i = transform.GetChild(0).childCount - 1; i > 0; i--)
        {
            DestroyImmediate(transform.GetChild(0).GetChild(i).gameObject);
        }

        for (int i = transform.GetChild(1).childCount - 1; i >= 0; i--)
        {
            DestroyImmediate(transform.GetChild(1).GetChild(i).gameObject);
        }

        // Creates AmountOfItems − 1 clones of the template: indices below UpperAmount go to the
        // upper row, the rest to the lower. Example: five items with UpperAmount 3 give three
        // upper slots, counting the template, and two lower slots.
        for (int i = 1; i < AmountOfItems; i++)
        {
            if (i < UpperAmount)
            {
                Instantiate(transform.GetChild(0).GetChild(0).gameObject, transform.GetChild(0));
            }
            else
            {
                Instantiate(transform.GetChild(0).GetChild(0).gameObject, transform.GetChild(1));
            }
        }
    }

    public void Buy()
    {
        LINK.InAppPurchaseScript.BuyPackage(Package);
    }

    public void SetPackage(IAP_Packages.Packages package)
    {
        SetPackage(package, 999);
    }

    public void SetPackage(IAP_Packages.Packages package, int unicashindex)
    {
        if (package == IAP_Packages.Packages.None)
        {
            return;
        }

        Package = package;
        print(Package);

        IAP_Packages packageinfo = new IAP_Packages(package, unicashindex);

        AmountOfItems = packageinfo.products.Count;

        // More than four items puts three in the upper row, otherwise two. Four items therefore
        // split 2 + 2.
        UpperAmount = AmountOfItems > 4 ? 3 : 2;

        Setup();

        for (int i = 0; i < packageinfo.products.Count; i++)
        {
            Transform slot;
            if (i < UpperAmount)
            {
                slot = transform.GetChild(0).GetChild(i);
            }
            else
            {
                // Lower-row slots count from zero, so item i maps to lower child i − UpperAmount.
                slot = transform.GetChild(1).GetChild(i - UpperAmount);
            }

            slot.GetChild(0).GetComponent<Image>().sprite = packageinfo.products[i].Icon;
            slot.GetChild(1).GetComponent<Text>().text = packageinfo.products[i].AmountString;
            if (packageinfo.products[i].PackageProduct == IAP_PackageProduct.PackageProducts.Manager)
            {
                // Manager icons are stretched to the slot's size and centered. The worker figure
                // is spawned only while playing, so edit-mode layout skips it.
                slot.GetChild(0).GetComponent<RectTransform>().sizeDelta = slot.GetComponent<RectTransform>().sizeDelta;
                slot.GetChild(0).localPosition = Vector3.zero;
                if (Application.isPlaying)
                {
                    LINK.InstantWorker.SpawnWorker(PersonSlot, WorkerScript.SpecialWorkStates.None, WorkerScript.Workers.Manager, false, packageinfo.products[i].Manager);
                }
            }
        }

        if (BuyButtonText != null)
        {
            if (Application.isPlaying && InAppPurchaseScript.m_StoreController != null)
            {
                // The store product id is "ifi_package_" followed by the lowercased package name.
                BuyButtonText.text = InAppPurchaseScript.m_StoreController.products.WithID("ifi_package_" + package.ToString().ToLower()).metadata.localizedPriceString;
            }
            else
            {
                BuyButtonText.text = "00.00,-";
            }
        }
    }
}
