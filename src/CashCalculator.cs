/*
 * A plain class that works out per-product income figures when constructed. It maps the product to
 * the credit type of the same name, or to Money, and reads saved uninitiated idle cash from ES2.
 * It then derives idle cash per minute from cash per minute, so the constructor must set
 * CashPerMinute before calling GetIdleCashPerMinute.
 */
using System.Collections.Generic;
using UnityEngine;
using ScottGarland;

public class CashCalculator
{
    public CreditScript.CreditTypes CreditType;
    public AreaScript.Products Product;
    public BigInteger CashPerMinute = 0;
    public BigInteger IdleCashPerMinute = 0;
    public BigInteger IdleCashUninitiated = 0;

    public CashCalculator(AreaScript.Products product)
    {
        Product = product;
        CreditType = GetCreditType();
        IdleCashUninitiated = GetUninitiatedIdleCash();
        CashPerMinute = GetCashPerMinute();
        IdleCashPerMinute = GetIdleCashPerMinute();
    }

    CreditScript.CreditTypes GetCreditType()
    {
        string[] allvalues = System.Enum.GetNames(typeof(CreditScript.CreditTypes));

        List<string> valuelist = new List<string>(allvalues);

        // Matched by enum name: a product whose name also appears in CreditTypes gets that type,
        // and any other product gets Money.
        if (valuelist.Contains(Product.ToString()))
        {
            return (CreditScript.CreditTypes)System.Enum.Parse(typeof(CreditScript.CreditTypes), Product.ToString());
        }
        else
        {
            return CreditScript.CreditTypes.Money;
        }
    }

    BigInteger GetUninitiatedIdleCash()
    {
        string key = "IdleCashUninitiated" + Product.ToString();

        if (ES2.Exists(key))
        {
            // The value is saved as a string and parsed back into a BigInteger; a missing key
            // gives 0.
            return new BigInteger(ES2.Load<string>(key));
        }

        return 0;
    }

    BigInteger GetCashPerMinute()
    {
        return 0;
    }

    BigInteger GetIdleCashPerMinute()
    {
        // Integer division, e.g. 25 per minute gives 2 idle.
        return CashPerMinute / 10;
    }
}
