using UnityEngine;
using TMPro;
using System.Collections;
using ScottGarland;

/// <summary>
/// Keeps a silo of sorted product stock in ten slots, saves each slot, and animates stock leaving
/// in boxes. Amounts sent toward the silo are counted by AddToBelt and subtracted again when
/// AddStock moves them into a slot, so free space covers both. A polling coroutine starts a removal
/// chain when stock exists: each removal takes part of the biggest slot and plays silo particles,
/// then MovingToBox fills a pooled box and triggers the next removal until the silo is empty. After
/// every change a target fill height is recomputed, and coroutines ease the silo image toward it.
/// </summary>
public class SortingMachineScript : MonoBehaviour {

    BigInteger StockAmount, SiloStockAmount, SiloSize;
    float SiloStockImageSize;
    public LINK LINK;
    public ParticleSystem PS_Silo;
    public ParticleSystemRenderer PSR_Silo;
    public RectTransform SiloStockImage;
    public AreaScript AreaScript;
    BigInteger MovingStock;
    /// <summary>
    /// Slot i is saved under the area's product name plus "SM" plus i.
    /// </summary>
    public BigInteger[] Stock = new BigInteger[10];
    public TextMeshProUGUI StockAmountText;
    public TransportScript TransportScript;
    Coroutine AdjustSiloStockRoutine, MovingToBoxRoutine;
    public Animator PipeAnimator;
    public ParticleSystem PS_Pipe;
    public ParticleSystemRenderer PSR_Pipe;
    public ObjectPoolCreator BoxPool;

    /// <summary>
    /// The record starts at 10000, so SetBiggestStock saves only amounts above that; OnBelt counts
    /// amounts still on their way into the silo.
    /// </summary>
    BigInteger BiggestStockReached = 10000, OnBelt = 0;

    public float StockSizeChangeSpeed = 1;
    public float MaxSiloStockHeight = 115, MinSiloStockHeight = 45;
    public bool AllowStockRemoval = true;

	// Use this for initialization
	public void Start () {
        // Particle size scales with the screen aspect ratio, e.g. the base size times about 1.78
        // on a 1920×1080 screen.
        float ScreenAspect = (float)Screen.width / Screen.height;
        ParticleSystem.MainModule main = PS_Silo.main;
        main.startSize = LINK.ValueScript.FruitSortingParticleBaseSize * ScreenAspect;
        main = PS_Pipe.main;
        main.startSize = LINK.ValueScript.FruitSortingParticleBaseSize * ScreenAspect;

        LoadStock();

        StartCoroutine(CheckStock());
        StartCoroutine(AdjustingSiloStock());
	}

    public void LoadStock() {
        Stock = new BigInteger[10];
        for (int i = 0; i < Stock.Length; i++) {
            string key = AreaScript.Product.ToString() + "SM" + i;
            // Missing keys load as 0, so a new product starts with an empty silo.
            Stock[i] = ES2.Exists(key) ? new BigInteger(ES2.Load<string>(key)) : 0;
        }
        StockAmount = GetStockAmount();
        SetStockAmountText();
        SiloStockAmount = StockAmount;
        string biggeststock_id = AreaScript.Product.ToString() + "BiggestStockReached";
        BigInteger biggeststock = ES2.Exists(biggeststock_id) ? new BigInteger(ES2.Load<string>(biggeststock_id)) : 0;
        SetBiggestStock(biggeststock);

        SetSiloStockImage();
        SetSiloStockImage(SiloStockImageSize);
    }

    public void SaveStock() {
        for (int i = 0; i < Stock.Length; i++)
        {
            string key = AreaScript.Product.ToString() + "SM" + i;
            ES2.Save(Stock[i].ToString(), key);
        }
    }

    void SetStockAmountText()
    {
        // Hides the grandparent panel of the counter while the silo is empty.
        StockAmountText.transform.parent.parent.gameObject.SetActive(StockAmount > 0);
        if (StockAmount > 0)
            StockAmountText.text = CreditScript.GetMoneyText(StockAmount, false);
    }

    void SetBiggestStock(BigInteger amount) {
        // Only a new record is saved; lower amounts leave the stored value alone.
        if (amount > BiggestStockReached) {
            BiggestStockReached = amount;
            string biggeststock_id = AreaScript.Product.ToString() + "BiggestStockReached";
            ES2.Save(BiggestStockReached.ToString(), biggeststock_id);
        }
    }

    public void AddStock(int index, BigInteger amount)
    {
        // The amount leaves the belt count as it enters the slot, which keeps GetSpaceLeftInSilo
        // consistent.
        RemoveFromBelt(amount);
        Stock[index] += amount;
        StockAmount += amount;
        SetStockAmountText();
        // All ten slots are rewritten on each change.
        SaveStock();
        SetBiggestStock(StockAmount);
        SetSiloStockImage();
    }

    public void RemoveStock() {
        RemoveStock(TransportScript.GetBoxSize());
    }

    public void RemoveStock(BigInteger amount) {
        RemoveStock(GetBiggestStockIndex(), amount);
    }

    public void RemoveStock(int index, BigInteger amount)
    {
        // A slot that holds no more than the request gives up everything it has: a slot of 30 and
        // a box of 50 move 30 and leave 0.
        if (Stock[index] > amount)
        {
            Stock[index] -= amount;
        }
        else {
            amount = Stock[index];
            Stock[index] = 0;
        }
        // The total drops by the clamped amount, not the requested one.
        StockAmount -= amount;
        SetStockAmountText();
        SaveStock();
        SetBiggestStock(StockAmount);
        MovingStock = amount;
        SetSiloStockImage();
        // The silo particles take the material of the product variant in that slot and restart.
        PSR_Silo.material = Products.Product.GetProductMaterial(AreaScript.Product, index);
        PS_Silo.Stop();
        PS_Silo.Play();
        MovingToBoxRoutine = StartCoroutine(MovingToBox(index, amount));
    }

    /// <summary>
    /// Ties keep the lowest index, so an all-zero silo returns slot 0.
    /// </summary>
    int GetBiggestStockIndex() {
        int index = 0;
        for (int i = 1; i < Stock.Length; i++) {
            if (Stock[i] > Stock[index])
                index = i;

        }
        return index;
    }

    BigInteger GetStockAmount() {
        BigInteger amount = 0;
        for (int i = 0; i < Stock.Length; i++) {
            amount += Stock[i];
        }
        return amount;
    }


    /// <summary>
    /// Snaps the image to the target once, then steps it by at most StockSizeChangeSpeed every 0.1
    /// seconds; CheckStock applies the same step, so together they can move it up to twice that.
    /// </summary>
    IEnumerator AdjustingSiloStock() {
        SiloStockImage.sizeDelta = new Vector2(SiloStockImage.sizeDelta.x, SiloStockImageSize);
        while (true)
        {
            SiloStockImage.sizeDelta =
                Vector2.MoveTowards(SiloStockImage.sizeDelta,
                new Vector2(SiloStockImage.sizeDelta.x, SiloStockImageSize), StockSizeChangeSpeed);
            yield return new WaitForSeconds(.1F);
        }
    }

    /// <summary>
    /// Sets the target height between the min and max, in proportion to stock divided by silo size.
    /// For example, stock 50 in a silo of 100 gives 0.50, and 45 + 70 × 0.5 = 80.
    /// </summary>
    void SetSiloStockImage()
    {
        float SizeHeight = MaxSiloStockHeight - MinSiloStockHeight;
        // Fill is a whole percentage before the division by 100, so fractions drop: 1 unit in a
        // silo of 300 gives 0 and the minimum height.
        float Fill = BigInteger.ToInt32(StockAmount * 100 / TransportScript.GetSiloSize()) / 100f;

        // An empty silo ends at the minimum height and a full or overfull one at the maximum.
        if (!(Fill >= 0))
            Fill = 0;
        if (Fill > 1)
            Fill = 1;
        SizeHeight *= Fill;

        SiloStockImageSize = MinSiloStockHeight + SizeHeight;
    }

    void SetSiloStockImage(float height) {
    }



    /// <summary>
    /// Runs the box sequence. 0.5 s after the silo particles the pipe vibrates and a pooled box
    /// appears, 2 s later the pipe particles start, and 1.5 s after that the box receives the
    /// amount. Remaining stock starts the next removal at once; an empty silo reopens
    /// AllowStockRemoval for CheckStock.
    /// </summary>
    IEnumerator MovingToBox(int index, BigInteger amount)
    {
        yield return new WaitForSeconds(.5F);
        PipeAnimator.SetTrigger("Vibrate");
        OrderBoxScript orderBox = BoxPool.GetObjectFromThisPool().GetComponent<OrderBoxScript>();
        orderBox.ShowUp();
        yield return new WaitForSeconds(2F);
        PSR_Pipe.material = Products.Product.GetProductMaterial(AreaScript.Product, index);
        PS_Pipe.Play();
        yield return new WaitForSeconds(1.5F);
        orderBox.ToStock(amount);
        if (StockAmount > 0)
            RemoveStock();
        else
            AllowStockRemoval = true;
    }


    /// <summary>
    /// Every 0.1 s it starts a removal chain when the flag allows it and stock exists, and it
    /// clears the flag so that only MovingToBox reopens it.
    /// </summary>
    IEnumerator CheckStock() {
        while (true)
        {
            yield return new WaitForSeconds(0.1F);
            if (AllowStockRemoval && StockAmount > 0)
            {
                AllowStockRemoval = false;
                RemoveStock();
            }
            SiloStockImage.sizeDelta = Vector2.MoveTowards(SiloStockImage.sizeDelta, new Vector2(SiloStockImage.sizeDelta.x, SiloStockImageSize), StockSizeChangeSpeed);
        }
    }

    public BigInteger GetSpaceLeftInSilo() {
        // This is negative when stock plus belt exceed the silo size.
        BigInteger Space = TransportScript.GetSiloSize() - (StockAmount + OnBelt);
        return Space;
    }

    public bool CheckIfSpaceInSilo() {
        // The comparison is strict, so an exactly full silo counts as having no space.
        return StockAmount + OnBelt < TransportScript.GetSiloSize();
    }

    public void AddToBelt(BigInteger amount) {
        OnBelt += amount;
    }
    public void RemoveFromBelt(BigInteger amount) {
        OnBelt -= amount;
    }
}
