/// <summary>
/// One of the six Unicash options of the store. Unicash, Tedcoin and Tedtoken amounts are in
/// hundredths, as the balances are stored.
/// </summary>
public class IAP_Product_Unicash
{
    int Index;

    public IAP_Product_Unicash(int index)
    {
        Index = index;
    }

    public int GetUnicashAmount()
    {
        int[] amounts = { 10000, 55000, 120000, 250000, 650000, 1400000 };
        return amounts[Index];
    }

    public int GetMoneyAmount()
    {
        return 0;
    }

    public long GetTedcoinAmount()
    {
        long[] amounts = { 0, 0, 0, 1000, 5000, 10000 };
        return amounts[Index];
    }

    public int GetTedtokenAmount()
    {
        int[] amounts = { 0, 0, 100, 300, 500, 1000 };
        return amounts[Index];
    }

    /// <summary>
    /// The dollar price shown while the store has not given its own.
    /// </summary>
    public float GetCosts()
    {
        float[] costs = { 0.99f, 4.99f, 9.99f, 19.99f, 49.99f, 99.99f };
        return costs[Index];
    }

    public string GetTitle()
    {
        string[] titles = { "Pile of Unicash", "Bag of Unicash", "Sack of Unicash", "Box of Unicash", "Crate of Unicash", "Vault of Unicash" };
        return titles[Index];
    }

    public bool GetBestOffer()
    {
        return Index == 5;
    }

    public bool GetMostPopular()
    {
        return Index == 2;
    }
}
