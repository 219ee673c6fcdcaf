/*
 * Drives one area button on the map. Its game object name must equal a Products member, because
 * Setup and ReceiveIdleCash parse the name and MapScript.OpenArea receives it. Setup fills the
 * cost label, the currency icon and the go-to label, and OnEnable refreshes the idle cash per
 * minute label. Pressing a locked button opens a yes/no screen with Buy as the callback; Buy
 * unlocks the area and saves that state under the name plus "locked". CheckIfEnoughMoney switches
 * the question mark, fruit and coin icons, and an active question mark blocks presses.
 */
using System.Collections;
using System.Collections.Generic;
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;

public class AreaButtonScript : MonoBehaviour
{
    public CreditScript CreditScript;

    MapScript MapScript;
    bool Locked;
    bool Vibrating;
    public AreaScreenScript AreaScreenScript;
    public IdleCashScript IdleCashScript;
    public AreaScript.Products Product;

    public GameObject BoostTag;
    public GameObject PriceTag;
    public BoostScript BoostScript;
    public Transform Boosts;

    public YesNoQuestionScreen YesNoQuestionScreen;

    public LINK LINK;

    public Text Costs;
    public GameObject GoToButton;
    public Text IdleCashAmountText;

    [Space(10)]
    public GameObject Fruit;
    public float FruitJumpHeight;
    public GameObject QuestionMark;
    public GameObject Coins;

    void Awake()
    {
        // MapScript comes from the grandparent, so the button must sit two levels below the object
        // carrying MapScript.
        MapScript = transform.parent.parent.GetComponent<MapScript>();
    }

    public void StartArea()
    {
        MapScript.OpenArea(this.gameObject.name);
    }

    private void OnEnable()
    {
        SetText();

        SetIdleCashDescription();
    }

    void SetText()
    {

    }

    public class AreaButton
    {
        public static CreditScript.CreditTypes GetCostType(AreaScript.Products product)
        {
            CreditScript.CreditTypes type = CreditScript.CreditTypes.Money;

            switch (product)
            {
                case AreaScript.Products.Passionfruit:
                    break;
            }

            return type;
        }
    }

    public void Pressed()
    {
        // CheckIfEnoughMoney shows the question mark only for a locked area that neither currency
        // can pay for, so pressing it does nothing.
        if (QuestionMark.activeSelf)
            return;

        if (Locked)
        {
            // Both prices are passed so the question screen can offer either currency, and Buy
            // runs only if the player confirms.
            YesNoQuestionScreen.SetupScreen(Buy, GetCostAmount(Product), GetCostAmountUnicash(Product));
        }
        else
        {
            MapScript.OpenArea(this.gameObject.name);
        }
    }

    public void Buy()
    {
        Lock(false);
    }

    public void ReceiveIdleCash()
    {
        // Enum.Parse throws if the object name does not exactly match a Products member.
        AreaScript.Products product = (AreaScript.Products)System.Enum.Parse(typeof(AreaScript.Products), this.gameObject.name);

        LINK.UISCREENS.OpenReceiveIdleCashScreen(IdleCashScript.GetOwedIdleCash(product), product);
    }

    /// <summary>
    /// The locked state is kept in memory only. An unlock during play is the only change that gets
    /// saved, and it refreshes the icons at once.
    /// </summary>
    public void Lock(bool locked)
    {
        Locked = locked;

        if (Application.isPlaying && !Locked)
        {
            ES2.Save(false, this.gameObject.name + "locked");
            // Locked is now false, so the amounts are ignored and the unlocked icons are set:
            // fruit shown, question mark and coins hidden.
            CheckIfEnoughMoney(0, 0);
        }
    }

    public void Setup()
    {
        Product = (AreaScript.Products)System.Enum.Parse(typeof(AreaScript.Products), this.gameObject.name);

        Sprite sprite = Resources.Load<Sprite>("sprites/UI/small_" + this.gameObject.name);

        if (sprite == null)
        {
            sprite = Resources.Load<Sprite>("sprites/UI/small_money");
        }

        //Setup costs
        Color[] colors = CreditScript.GetMoneyColors(AreaButton.GetCostType(Product));

        // The first color tints the text and the second tints the outline.
        Costs.color = colors[0];
        Costs.GetComponent<Outline>().effectColor = colors[1];
        Costs.text = CreditScript.GetMoneyText(GetCostAmount(Product));

        Costs.transform.GetChild(0).GetComponent<Image>().sprite = CreditScript.GetMoneySprite(AreaButton.GetCostType(Product));

        GoToButton.transform.GetChild(0).GetComponent<Text>().text = "Go to " + Products.Product.GetProductName(Product) + " island";
    }

    IEnumerator Vibrate()
    {
        Vibrating = true;
        Vector3 StartPos = transform.position;

        float vib = 0.1f;
        float starttime = Time.time;

        while (true)
        {
            transform.position = new Vector3(StartPos.x + Random.Range(-vib, vib), StartPos.y + Random.Range(-vib, vib), transform.position.z);

            if (Time.time > starttime + 0.3f)
            {
                break;
            }

            yield return new WaitForFixedUpdate();
        }

        transform.position = StartPos;
        Vibrating = false;
    }

    public BigInteger GetCostAmount(AreaScript.Products product)
    {
        string cost = LINK.ValueScript.GetAreaCost(product);

        // The cost arrives as a string and is parsed by the BigInteger string constructor, so it
        // is not limited to the range of long.
        return new BigInteger(cost);
    }

    public BigInteger GetCostAmountUnicash(AreaScript.Products product)
    {
        string cost = LINK.ValueScript.GetAreaCostUnicash(product);

        return new BigInteger(cost);
    }

    void SetIdleCashDescription()
    {
        // The per-minute rate is split into display parts. The label's parent is hidden while the
        // first part reads "0", and a non-empty second part goes on its own line.
        string[] text = CreditScript.GetMoneyTextSplit(new BigInteger(LINK.IdleCashScript.GetIdleCashPerMinute(Product)), true);

        IdleCashAmountText.transform.parent.gameObject.SetActive(text[0] != "0");

        if (text[0] != "0")
        {
            IdleCashAmountText.text = text[0];

            if (text[1] != string.Empty)
            {
                IdleCashAmountText.text += "\n" + text[1];
            }
        }
    }

    public void SetGoToText(string gototext, string island)
    {
        GoToButton.transform.GetChild(0).GetComponent<Text>().text = gototext + " " + Products.Product.GetProductName(Product) + " " + island;
    }

    public void CheckIfEnoughMoney(BigInteger money, BigInteger unicash)
    {
        if (Locked)
        {

            // Either currency alone is enough: with a cost of 500 money or 10 unicash, holding 300
            // money and 12 unicash counts as enough.
            bool IsEnough = money >= GetCostAmount(Product) || unicash >= GetCostAmountUnicash(Product);

            // A locked area the player can afford shows fruit and coins; one they cannot afford
            // shows only the question mark.
            QuestionMark.SetActive(!IsEnough);
            Fruit.SetActive(IsEnough);
            Coins.SetActive(IsEnough);
        }
        else
        {
            QuestionMark.SetActive(false);
            Fruit.SetActive(true);
            Coins.SetActive(false);
        }
    }
}
