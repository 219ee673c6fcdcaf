/*
 * Keeps each currency balance, the mileage count and the wheel-of-fortune spin count in ES2
 * storage, and mirrors them into UI text. Balances and mileage are saved as strings so that
 * BigInteger values survive, under keys built from the credit type name. Every add or remove
 * loads, sums, saves and then refreshes text. Amounts are whole cents, and GetMoneyTextSplit turns
 * them into a number plus a short or long size suffix. On start the shown credit is set to Money,
 * and one spin is granted on each new local calendar day.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System;
using ScottGarland;
using System.Linq;

public class CreditScript : MonoBehaviour
{
    /// <summary>
    /// The names of these members double as save-key suffixes and as the product names that
    /// AddMoney(product) recognises.
    /// </summary>
    public enum CreditTypes
    {
        Money,
        Unicash,
        Hotdog,
        Pizza,
    }

    /// <summary>
    /// Currency whose balance and icon the main money display currently shows.
    /// </summary>
    public CreditTypes CreditTypeUsed;

    public WelcomeBackScript WelcomeBackScreen;

    public Text MoneyAmountText;
    public Text MoneyNameText;
    public Text UnicashAmountText;
    public Text UnicashNameText;
    public CashPopScript CashPopScript;
    public GameObject MoneyObject;
    public GameObject UnicashObject;
    public Image MoneyIcon;

    MoneyUIScript MoneyUIScript;
    public WheelOfFortuneScript WheelOfFortuneScript;
    public Text WOFSpinAmountText;
    public GameObject WOFNotification;

    public LINK LINK;

    Coroutine PoppingAnimationRoutine;

    /// <summary>
    /// Returned by GetIncomeMultiplier; this class leaves it at 1.
    /// </summary>
    float incomeboostmultiplier = 1f;

    /// <summary>
    /// Filled with the CreditTypes names in Awake, so that AddMoney can test whether a product name
    /// is also a currency name.
    /// </summary>
    List<string> CredittypesList = new List<string>();

    void Awake()
    {
        MoneyUIScript = FindObjectOfType<MoneyUIScript>();

        CredittypesList.Clear();
        string[] NamesOfProducts = Enum.GetNames(typeof(CreditTypes));
        CredittypesList = new List<string>(NamesOfProducts);

        // Mileage text goes out through LINK already in Awake, so LINK must be set when Awake
        // runs.
        SetMileageText(LoadMileage());
    }

    public static int LoadWOFSpins()
    {
        if (ES2.Exists("WOFSpins"))
        {
            return ES2.Load<int>("WOFSpins");
        }

        return 0;
    }

    public void AddWOFSpins(int amount)
    {
        int spins = LoadWOFSpins();
        print("Amount of spins: " + spins);

        // The new total is saved and shown at once; the print only logs the count from before the
        // addition.
        ES2.Save<int>(spins + amount, "WOFSpins");

        SetWOFSpinAmountText(spins + amount);
    }

    public BigInteger LoadMileage()
    {
        BigInteger amount = 0;

        if (ES2.Exists(mileagesavestring))
        {
            amount = new BigInteger(ES2.Load<string>(mileagesavestring));
        }

        return amount;
    }

    /// <summary>
    /// Loads, sums, saves as a decimal string and refreshes the club screen text.
    /// </summary>
    public void AddMileage(BigInteger amount)
    {
        BigInteger mileage = LoadMileage() + amount;

        ES2.Save<string>(mileage.ToString(), mileagesavestring);

        SetMileageText(mileage);
    }

    public void SetMileage(BigInteger amount)
    {
        ES2.Save<string>(amount.ToString(), mileagesavestring);

        SetMileageText(amount);
    }

    public void SetMileageText(BigInteger amount)
    {
        int amountint = 0;

        // The display is capped at 999,999,999 so the value fits an Int32; higher mileage stays
        // saved in full but shows as the cap.
        if(amount > 999999999)
        {
            amountint = 999999999;
        }
        else
        {
            amountint = BigInteger.ToInt32(amount);
        }

        // The "n0" format adds group separators of the current culture, so 1234567 shows as
        // 1,234,567.
        LINK.JetSetClubScreenScript.SetMileageText(amountint.ToString("n0"));
    }

    void SetWOFSpinAmountText(int amount)
    {
        WOFSpinAmountText.text = amount.ToString();

        // The wheel button is shown only while at least one spin is held.
        LINK.WOFButtonScript.SetActive(amount > 0);
    }

    public DateTime GetDayLastReceivedWOFSpins()
    {
        // MinValue is used when no date was saved, so the first check ever counts as a new day.
        DateTime time = DateTime.MinValue;

        if (ES2.Exists("DayLastReceivedWOFSpin"))
        {
            time = ES2.Load<DateTime>("DayLastReceivedWOFSpin");
        }

        // Time of day is stripped, so comparisons are made between calendar dates.
        return time - time.TimeOfDay;
    }

    public void SaveDayLastReceivedWOFSpins()
    {
        ES2.Save<DateTime>(DateTime.Today, "DayLastReceivedWOFSpin");
    }

    public bool CheckIfWOFSpinToAdd()
    {
        DateTime dayLastSpinReceived = GetDayLastReceivedWOFSpins();

        DateTime Today = DateTime.Today;

        // The span is positive only when today is a later date than the saved one; a clock set
        // back to an earlier date gives a negative span and no spin.
        if ((Today - dayLastSpinReceived).TotalDays > 0)
        {
            //We add a WOF!
            AddWOFSpins(1);
        }

        // Today is saved on every check, even when no spin was added, so a second check on the
        // same day finds a zero gap.
        SaveDayLastReceivedWOFSpins();

        // Reports whether a spin was added; CheckWOFSpins uses this to decide whether it must
        // refresh the text itself.
        return (Today - dayLastSpinReceived).TotalDays > 0;
    }

    public void CheckWOFSpins()
    {
        // The count is read before the daily check. When a spin is added, AddWOFSpins has already
        // shown the new total, so this loaded count is shown only when nothing was added.
        int amount = LoadWOFSpins();
        if (!CheckIfWOFSpinToAdd())
        {
            SetWOFSpinAmountText(amount);
        }

        WheelOfFortuneScript.SetupNewPrizes();
    }

    public void PopCash(AreaScript.Products product)
    {
        CashPopScript.PopCash(product);
    }

    public void PopCash()
    {
        CashPopScript.PopCash();
    }

    public void PopCash(CreditTypes credittype)
    {
        CashPopScript.SpawnNew(credittype);
    }

    public float GetIncomeMultiplier()
    {
        return incomeboostmultiplier;
    }

    // Start is called before the first frame update
    void Start()
    {
        SetCreditToUse(CreditTypes.Money);

        SetUnicashText();

        CheckWOFSpins();
    }

    public void SetCreditToUse(CreditTypes credittype)
    {
        CreditTypeUsed = credittype;

        // The icon follows the chosen currency, and SetCreditText then loads that currency's
        // balance.
        MoneyIcon.sprite = FromResources.GetBigCashSprite(credittype);

        SetCreditText();
    }

    public void SetCreditText()
    {
        // Full names are used here, so balances under one million whole units show with two
        // decimals and no K.
        string[] splitmoney = GetMoneyTextSplit(LoadMoney(CreditTypeUsed), true);

        MoneyAmountText.text = splitmoney[0];
        MoneyNameText.text = splitmoney[1];
    }

    public void SetUnicashText()
    {
        string[] splitmoney = GetMoneyTextSplit(LoadMoney(CreditTypes.Unicash), true);

        UnicashAmountText.text = splitmoney[0];
        UnicashNameText.text = splitmoney[1];
    }

    public static BigInteger LoadMoney(AreaScript.Products product)
    {
        return LoadMoney(GetCreditType(product));
    }

    /// <summary>
    /// Balances are stored as strings under "money" plus the credit type name, for example
    /// moneyHotdog.
    /// </summary>
    public static BigInteger LoadMoney(CreditTypes credittype)
    {
        if (ES2.Exists("money" + credittype.ToString()))
        {
            return new BigInteger(ES2.Load<string>("money" + credittype.ToString()));
        }
        else
        {
            // With no save yet, Unicash starts at 0 and every other currency at 10000 cents, which
            // displays as 100.
            if(credittype == CreditTypes.Unicash)
            {
                return new BigInteger("0");
            }
            else
            {
                return new BigInteger("10000");
            }
        }
    }

    public void SaveMoney(CreditTypes credittype, BigInteger amount)
    {
        ES2.Save<string>(amount.ToString(), "money" + credittype.ToString());

        // Map buttons are rechecked after every save, but only while the map is active in the
        // hierarchy.
        if(LINK.MapScript.gameObject.activeInHierarchy)
            LINK.MapScript.CheckButtons();
    }

    public void SetMoneyText(Text text, CreditTypes credittype)
    {
        text.text = GetMoneyText(LoadMoney(credittype));
    }

    public void AddMoney(AreaScript.Products product, BigInteger amount)
    {
        // A product whose name matches a CreditTypes name is paid in that currency, so Hotdog pays
        // Hotdog credit; any other product, for example Watermelon, pays Money.
        if (CredittypesList.Contains(product.ToString()))
        {
            CreditTypes credittype = (CreditTypes)Enum.Parse(typeof(CreditTypes), product.ToString());

            AddMoney(credittype, amount);
        }
        else
        {
            AddMoney(CreditTypes.Money, amount);
        }
    }

    public void AddMoneyButton()
    {
        AddMoney(AreaScript.Products.Watermelon, new BigInteger(AddMoneyButtonAmount));
    }

    public void AddHotdogMoneyButton()
    {
        AddMoney(AreaScript.Products.Hotdog, new BigInteger(AddMoneyButtonAmount));
    }

    public void AddUnicashMoneyButton()
    {
        AddMoney(CreditTypes.Unicash, new BigInteger(AddMoneyButtonAmount));
        SetUnicashText();
    }

    /// <summary>
    /// Amount, as a decimal string of cents, that the three Add...MoneyButton methods give.
    /// </summary>
    public string AddMoneyButtonAmount = "10000";

    public void AddMoney(CreditTypes credittype, BigInteger amount)
    {
        BigInteger totalamount = LoadMoney(credittype) + amount;

        SaveMoney(credittype, totalamount);

        // Only the selected currency's text is refreshed here; callers that change Unicash refresh
        // its text themselves.
        if (credittype == CreditTypeUsed)
        {
            SetCreditText();
        }
    }

    public void AddMoney(CreditTypes credittype, BigInteger amount, Text text)
    {
        AddMoney(credittype, amount);
        SetMoneyText(text, credittype);
    }

    public void RemoveMoney(CreditTypes credittype, BigInteger amount)
    {
        // Removal is AddMoney with the amount negated, so it saves and refreshes the same way. The
        // Unicash text is refreshed here because AddMoney refreshes only the selected currency.
        AddMoney(credittype, -amount);

        if(credittype == CreditTypes.Unicash)
        {
            SetUnicashText();
        }
    }

    public bool EnoughMoney(CreditTypes credittype, BigInteger amountofcents)
    {
        bool Enoughmoney = false;

        // Compares the saved balance in the same cent units, including the 10000 default for a
        // currency never saved.
        if (LoadMoney(credittype) >= amountofcents)
        {
            Enoughmoney = true;
        }

        return Enoughmoney;
    }

    public void SetMoneyText()
    {
        SetMoneyText(LoadMoney(CreditTypes.Money));
    }

    public void SetMoneyText(BigInteger amountofcents)
    {
        MoneyAmountText.text = GetMoneyText(amountofcents);
    }

    public void SetMoneyText(CreditTypes credittype)
    {
        SetMoneyText(LoadMoney(credittype));
    }

    public void SetUnicashText(BigInteger amountofcents)
    {
        UnicashAmountText.text = GetMoneyText(amountofcents);
    }

    public void SetText(CreditTypes credittype)
    {
        // Currencies other than Money and Unicash have no text refreshed here.
        if (credittype == CreditTypes.Money)
        {
            SetMoneyText();
        }
        else if (credittype == CreditTypes.Unicash)
        {
            SetUnicashText();
        }
    }

    /// <summary>
    /// Scales the grandparent of the amount text up to 1.1 and back to 1, moving the scale vector
    /// at most 0.1 per fixed step. The distance is about 0.17, so it takes two steps up and two
    /// steps down.
    /// </summary>
    IEnumerator PoppingAnimation()
    {
        Transform moneytransform = MoneyAmountText.transform.parent.parent;

        bool increase = true;

        while (true)
        {
            if (increase)
            {
                moneytransform.localScale = Vector3.MoveTowards(moneytransform.localScale, Vector3.one * 1.1f, 0.1f);

                // Exact equality works here because MoveTowards returns the target itself once the
                // target is within reach.
                if (moneytransform.localScale == Vector3.one * 1.1f)
                {
                    increase = false;
                }
            }
            else
            {
                moneytransform.localScale = Vector3.MoveTowards(moneytransform.localScale, Vector3.one, 0.1f);

                if (moneytransform.localScale == Vector3.one)
                {
                    break;
                }
            }

            yield return new WaitForFixedUpdate();
        }

        yield break;
    }

    public void ReceiveInactiveMoney(System.TimeSpan timegone)
    {

        print("Minutes gone: " + timegone.TotalMinutes.ToString());

        string[] minutes = timegone.TotalMinutes.ToString().Split('.');
    }

    public static string GetMoneyText(BigInteger amount)
    {
        return GetMoneyText(amount, false);
    }

    /// <summary>
    /// Joins number and suffix with nothing between them; the long names already carry a leading
    /// space, giving for example "25M" or "25 Million".
    /// </summary>
    public static string GetMoneyText(BigInteger amount, bool fullname)
    {
        string[] result = GetMoneyTextSplit(amount, fullname);

        string money_string = string.Empty;

        for (int i = 0; i < result.Length; i++)
        {
            if (i != 0)
            {
                money_string += string.Empty + result[i];
            }
            else
            {
                money_string += result[i];
            }
        }

        return money_string;
    }

    public static string[] GetMoneyTextSplit(BigInteger amount, bool fullname)
    {
        // This is the digit count of the amount minus 3; for example, 12345678 cents has 8 digits,
        // which gives 5.
        int amountlength = amount.ToString().Length - 3;

        // The suffix index is 1 for 9 to 11 digits (millions), 2 for 12 to 14 digits (billions),
        // and so on.
        int NumberId = Mathf.FloorToInt((float)(amountlength - 3) / 3);


        float amounttransformed = 0;
        string namestring = string.Empty;

        // Below 9 digits, that is under one million whole units, the value fits an Int32 and is
        // shown directly.
        if (amountlength < 6)
        {
            // The short form starts at 6 digits (1,000 whole units): 12345678 cents / 100000 gives
            // 123.46 with suffix K.
            if (amountlength >= 3 && !fullname)
            {
                amounttransformed = BigInteger.ToInt32(amount) / 100000f;
                namestring = "K";
            }
            else
            {
                // Otherwise cents become whole units: 12345678 becomes 123,456.78.
                amounttransformed = BigInteger.ToInt32(amount) / 100f;
            }
        }
        else
        {
            if (fullname)
            {
                // NumberId indexes both name enums, so their member order must stay in step with
                // the powers of 1000.
                namestring = " " + ((NumberDictionary)NumberId).ToString();
            }
            else
            {
                namestring = ((NumberAbbreviationsDictionary)NumberId).ToString();
            }

            BigInteger Divider = 1;
            // Divider is 1000 to the power NumberId+1. For millions that is 10^6: 2500000000 cents
            // / 10^6 = 2500, and then / 100 gives 25 M.
            for (int i = 0; i < NumberId + 1; i++)
            {
                for (int p = 0; p < 3; p++)
                {
                    Divider = BigInteger.Multiply(Divider, 10);
                }
            }

            amounttransformed = BigInteger.ToInt32(BigInteger.Divide(amount, Divider)) / 100f;
        }

        string amountstring = amounttransformed.ToString("N2");

        // Zero decimals are dropped, so "25.00" becomes "25", while "1.50" keeps both digits.
        if (amountstring.EndsWith("00"))
        {
            amountstring = amounttransformed.ToString("N0");
        }

        string[] splitstring = { amountstring, namestring };

        return splitstring;
    }

    public enum NumberAbbreviationsDictionary
    {
        None,
        M, //Million
        B, //Billion
        T, //Trillion
        Qa, //Quadrillion
        Qi, //Quintillion
        Sx, //Sextillion
        Sp, //Septillion
        Oc, //Octillion
        No, //Nonillion
        Dc, //Decillion
        Ud, //Undecillion
        Dd, //Duodecillion
        Td, //Tredecillion
        Qad, //Quattuordecillion
        Qid, //Quindecillion
        Sxd, //Sexdecillion
        Spd, //Septendecillion
        Ocd, //Octodecillion
        Nod, //Novemdecillion
        Vg, //Vigintillion
        Uvg, //Unvigintillion
        Dvg, //Duovigintillion
        Tvg, //Trevigintillion
        Qavg, //Quattuorvigintillion
        Qivg, //Quinvigintillion
        Sxvg, //Sexvigintillion
        Spvg, //Septenvigintillion
        Ocvg, //Octovigintillion
        Novg, //Novemvigintillion
        Tg, //Trigintillion 1e+100
        Utg, //Untrigintillion 1e+103
        Dtg, //Duotrigintillion 1e+106
    }

    public enum NumberDictionary
    {
        None,
        Million, //Million
        Billion, //Billion
        Trillion, //Trillion
        Quadrillion, //Quadrillion
        Quintillion, //Quintillion
        Sextillion, //Sextillion
        Septillion, //Septillion
        Octillion, //Octillion
        Nonillion, //Nonillion
        Decillion, //Decillion
        Undecillion, //Undecillion
        Duodecillion, //Duodecillion
        Tredecillion, //Tredecillion
        Quattuordecillion, //Quattuordecillion
        Quindecillion, //Quindecillion
        Sexdecillion, //Sexdecillion
        Septendecillion, //Septendecillion
        Octodecillion, //Octodecillion
        Novemdecillion, //Novemdecillion
        Vigintillion, //Vigintillion
        Unvigintillion, //Unvigintillion
        Duovigintillion, //Duovigintillion
        Trevigintillion, //Trevigintillion
        Quattuorvigintillion, //Quattuorvigintillion
        Quinvigintillion, //Quinvigintillion
        Sexvigintillion, //Sexvigintillion
        Septenvigintillion, //Septenvigintillion
        Octovigintillion, //Octovigintillion
        Novemvigintillion, //Novemvigintillion
        Trigintillion, //Trigintillion 1e+100
        Untrigintillion, //Untrigintillion 1e+103
        Duotrigintillion, //Duotrigintillion 1e+106
    }

    public Sprite GetBigMoneySprite(AreaScript.Products product)
    {
        return GetBigMoneySprite(GetCreditType(product));
    }

    public Sprite GetBigMoneySprite(CreditTypes credittype)
    {
        // Falls back to the generic big_money sprite when no sprite is named after the credit
        // type.
        Sprite bigmoneysprite = Resources.Load<Sprite>("sprites/UI/big_" + credittype.ToString());

        if (bigmoneysprite == null)
        {
            bigmoneysprite = Resources.Load<Sprite>("sprites/UI/big_money");
        }

        return bigmoneysprite;
    }

    public Sprite GetMoneySprite(AreaScript.Products product)
    {
        return GetMoneySprite(GetCreditType(product));
    }

    public Sprite GetMoneySprite(CreditTypes credittype)
    {
        // Same fallback for the small sprite, to small_money.
        Sprite moneysprite = Resources.Load<Sprite>("sprites/UI/small_" + credittype.ToString());

        if (moneysprite == null)
        {
            moneysprite = Resources.Load<Sprite>("sprites/UI/small_money");
        }

        return moneysprite;
    }

    /// <summary>
    /// Only Hotdog and Pizza products have their own currency here; all others map to Money.
    /// </summary>
    public static CreditTypes GetCreditType(AreaScript.Products product)
    {
        if(product == AreaScript.Products.Hotdog)
        {
            return CreditTypes.Hotdog;
        }

        if(product == AreaScript.Products.Pizza)
        {
            return CreditTypes.Pizza;
        }

        return CreditTypes.Money;
    }

    public Color[] GetMoneyColors(CreditTypes credittype)
    {
        Color color; Color color2;

        string hexcolor;
        string hexcolor2;

        // Returns two colours as a pair; Money and Pizza share the last pair.
        if (credittype == CreditTypes.Hotdog)
        {
            hexcolor = "F3CF71";
            hexcolor2 = "EEA841";
        }
        else if (credittype == CreditTypes.Unicash)
        {
            hexcolor = "FF00FF";
            hexcolor2 = "AB00AB";
        }
        else
        {
            hexcolor = "C4E582";
            hexcolor2 = "8BAC58";
        }


        ColorUtility.TryParseHtmlString("#" + hexcolor, out color);
        ColorUtility.TryParseHtmlString("#" + hexcolor2, out color2);

        return new Color[] { color, color2 };
    }

    public static Material GetMoneyMaterial(CreditTypes credittype)
    {
        // Loads the CashPop material named after the credit type from Resources.
        return Resources.Load<Material>("sprites/UI/CashPop" + credittype.ToString());
    }

    /// <summary>
    /// Save key for the mileage string.
    /// </summary>
    private readonly static string mileagesavestring = "MileageAmount";

}
