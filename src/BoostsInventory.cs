/*
 * Lists the three boost types as options and fills a boost slot with one of them. Setup rebuilds
 * the children from the first child as a template and fills them from IAP_Product_Boost(i). It
 * also registers each "description1" Text in LanguageScript.BoostInventoryInfo. SetBoosts stores
 * the slot index that UseBoost later fills and shows how many of each boost the player owns.
 * SetBoosts must therefore run before UseBoost, or slot 0 is used.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoostsInventory : MonoBehaviour
{
    public LanguageScript LanguageScript;

    private int SlotIndex;

    public GAMEMANAGER GAMEMANAGER;
    public LINK LINK;

    public UIScreenScript UIScreenScript;

    public void Setup()
    {
        // Stops before index 0 so the template survives; the clones made below are added after it.
        for(int i = transform.childCount -1; i > 0 ; i--)
        {
            DestroyImmediate(transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < 3; i++)
        {
            if (i != 0)
            {
                GameObject newoption = Instantiate(transform.GetChild(0).gameObject, transform);
                newoption.SetActive(true);
            }

            IAP_Product_Boost iap = new IAP_Product_Boost(i);

            int costs = iap.GetCosts();

            string title = iap.GetTitle();
            string desc1 = iap.GetDescription1();
            string desc2 = iap.GetDescription2();

            transform.GetChild(i).GetComponent<IAPBoostOption>().SetupOption(i, costs, title, desc1, desc2);

            // BoostInventoryInfo needs at least three entries.
            LanguageScript.BoostInventoryInfo[i] = transform.GetChild(i).Find("description1").GetComponent<Text>();
        }
    }

    private void OnEnable()
    {
    }

    public void SetBoosts(int index)
    {
        SlotIndex = index;

        for (int i = 0; i < transform.childCount; i++)
        {
            // Child index i is cast to BoostTypes, so the children must follow the enum order
            // starting at 0.
            int amount = IAP_Product_Boost.GetAmountInInventory((IAP_Product_Boost.BoostTypes)i);

            // With none left, the use button and count are hidden, so that option cannot be used
            // from this screen.
            if (amount == 0)
            {
                transform.GetChild(i).Find("UseButton").gameObject.SetActive(false);
                transform.GetChild(i).Find("Amount").gameObject.SetActive(false);
            }
            else
            {
                transform.GetChild(i).Find("UseButton").gameObject.SetActive(true);
                transform.GetChild(i).Find("Amount").gameObject.SetActive(true);

                // Shows, for example, "2 left!".
                transform.GetChild(i).Find("Amount").GetChild(0).GetComponent<Text>().text = amount + " left!";
            }
        }
    }

    public void UseBoost(int index)
    {
        if(IAP_Product_Boost.GetAmountInInventory((IAP_Product_Boost.BoostTypes)index) > 0)
        {
            // One boost is taken from the inventory before the slot is filled. It runs for 600
            // seconds, which is 10 minutes.
            IAP_Product_Boost.RemoveBoosts(1, (IAP_Product_Boost.BoostTypes)index);

            LINK.BoostsScript.BoostSlots[SlotIndex].SetBoost(index, 600);

            LINK.UISCREENS.CloseAllScreens();
        }
    }
}
