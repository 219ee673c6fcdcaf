/*
 * Drives one boost entry in a shop list by filling its labels and sprite, selling the boost for
 * Unicash and spending a boost from stock. The entry's position among its siblings is its product
 * index, so Buy and Start both read transform.GetSiblingIndex and build an IAP_Product_Boost from
 * it. Indices below 3 add area boosts, 3 to 5 add to the shared Instant0 stock, and 6 to 11 unlock
 * permanent boosts. For permanent boosts the price button is hidden and the entry is made
 * non-interactive, both on purchase and again at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPBoostOption : MonoBehaviour
{
    public LINK LINK;
    public GameObject PriceButton;
    public Button ScreenButton;
    public GameObject UseButton;

    // IAP SETTINGS

    public void SetupOption(int index, int price, string title, string description1, string description2)
    {
        // The Price child is optional, and entries without it skip the price label; its first
        // child must carry the Text.
        if (transform.Find("Price"))
            transform.Find("Price").GetChild(0).GetComponent<Text>().text = price.ToString();

       

        RectTransform boostImage = transform.Find("Image").GetComponent<RectTransform>();
        // The image sprite comes from the boost type of the product built for this index.
        IAP_Product_Boost product = new IAP_Product_Boost(index);
        boostImage.GetComponent<Image>().sprite = GetBoostSprite(product.BoostType);

        float Y = 0;
        if (index == 0 || index == 1 || index == 2)
        {
        }
        else if (index == 3 || index == 4 || index == 5)
        {
            Y = 50;
        }
        else if (index == 6 || index == 7 || index == 8)
        {
            Y = 83;
        }
        else if (index == 9)
        {
            Y = 84;
        }
        else if (index == 10)
        {
            Y = 64;
        }
        else if (index == 11)
        {
            Y = 21.715f;
        }

        transform.Find("title").Find("TitleText").GetComponent<Text>().text = title;
        transform.Find("description1").GetComponent<Text>().text = description1;
        transform.Find("description2").GetComponent<Text>().text = description2;
    }

    /// <summary>
    /// Loads the sprite named after the enum value from the Resources path below. Instant1 and
    /// Instant2 share the Instant0 sprite, and the three yacht boosts share the JetBoost sprite.
    /// </summary>
    public static Sprite GetBoostSprite(IAP_Product_Boost.BoostTypes boosttype)
    {
        string spritename = boosttype.ToString();

        if (boosttype == IAP_Product_Boost.BoostTypes.Instant1 || boosttype == IAP_Product_Boost.BoostTypes.Instant2)
            spritename = IAP_Product_Boost.BoostTypes.Instant0.ToString();
        else if (boosttype == IAP_Product_Boost.BoostTypes.YachtBoost0 || boosttype == IAP_Product_Boost.BoostTypes.YachtBoost1 || boosttype == IAP_Product_Boost.BoostTypes.YachtBoost2)
            spritename = "JetBoost";

        return Resources.Load<Sprite>("sprites/UI/shop/boosts/" + spritename);
    }

    /// <summary>
    /// The index serves both as the boost type and as the position in BoostSlots, so it must be
    /// valid for both. Nothing happens when none are in stock; otherwise one is removed before the
    /// slot is set with 600.
    /// </summary>
    public void UseBoost(int index)
    {
        if(IAP_Product_Boost.GetAmountInInventory((IAP_Product_Boost.BoostTypes)index) > 0)
        {
            IAP_Product_Boost.RemoveBoosts(1, (IAP_Product_Boost.BoostTypes)index);

            LINK.BoostsScript.BoostSlots[index].SetBoost(index,600);
            LINK.SoundEffectScript.PlayAudioClip(SoundEffectScript.AudioClips.Clock);
            LINK.UISCREENS.CloseAllScreens();
        }
    }

    public void Buy()
    {
        // The sibling index is the product index, so reordering the entries under the parent
        // changes what each one sells.
        int index = transform.GetSiblingIndex();
        IAP_Product_Boost product = new IAP_Product_Boost(index);

        // The price is the product cost times 100 in Unicash: a cost of 5 checks and then removes
        // 500.
        if (LINK.CreditScript.EnoughMoney(CreditScript.CreditTypes.Unicash, product.GetCosts() * 100))
        {
            LINK.CreditScript.RemoveMoney(CreditScript.CreditTypes.Unicash, product.GetCosts() * 100);
            LINK.CashPopScript.PopCash(CreditScript.CreditTypes.Unicash);


            if (index < 3)//area guest boosts
            {
                IAP_Product_Boost.AddAreaBoosts(1, (IAP_Product_Boost.BoostTypes)index);
                LINK.NeonsButtonScript.SetAmount();

            }
            else if(index < 6)//mutliplier boosts
            {
                int amount = 1;

                // Index 3 gives 1, 4 gives 10 and 5 gives 50.
                if (index == 4)
                    amount = 10;
                else if (index == 5)
                    amount = 50;

                // All sizes fill the one instant multiplier inventory, Instant0.
                IAP_Product_Boost.AddAreaBoosts(amount, IAP_Product_Boost.BoostTypes.Instant0);
                LINK.NeonsButtonScript.SetAmount();
                LINK.UISCREENS.RefreshInstantMultipliers();
            }
            else if (index < 9)//PERMANENT boosts !!!
            {
                // After the permanent boost is saved, BoostScript reloads its permanent boosts and
                // the entry's price button is hidden.
                IAP_Product_Boost.AddPermanentBoost((IAP_Product_Boost.BoostTypes)index);
                LINK.BoostScript.LoadPermanentBoosts();

                DisableButton();
            }
            else if (index < 12)//PERMANENT boosts !!!
            {
                IAP_Product_Boost.AddPermanentBoost((IAP_Product_Boost.BoostTypes)index);
                LINK.BoostScript.LoadPermanentBoosts();

                DisableButton();
            }
        }
        else
            LINK.UISCREENS.OpenOutOfUnicashScreen();
    }

    private void DisableButton()
    {       
            PriceButton.SetActive(false);
            ScreenButton.interactable = false;
    }

    void Start()
    {
        // Restores the locked state for permanent boosts already owned, casting the sibling index
        // to the boost type as Buy does.
        if(IAP_Product_Boost.GetPermanentBoost((IAP_Product_Boost.BoostTypes)transform.GetSiblingIndex()))
        {
            DisableButton();       
        }
    }

    public void SetUseButton(bool show)
    {
        UseButton.SetActive(show);
    }
}
