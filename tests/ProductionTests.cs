/*
 * Tests the production chain of the Watermelon island: harvesting a lot, emptying its basket into
 * the silo, packing boxes, shipping them for money and upgrading a lot and the forklift.
 * OpenWatermelon is the shared setup, also used by the manager tests; the tests then work on the
 * lot at child index 2, whose keys read lot2. Time runs through EngineHost, and wait loops are
 * bounded by Time.time so a stalled step fails instead of hanging.
 */
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProductionTests : World
{
    /// <summary>Boots, opens the Watermelon island and returns it.</summary>
    public static AreaScript OpenWatermelon(out LINK link)
    {
        // The island is read from GAMEMANAGER only after half a second past the press, once it has
        // opened.
        link = IslandTests.BootWithScreens();
        GameScene.Area(link, AreaScript.Products.Watermelon);
        EngineHost.Play();
        EngineHost.RunSeconds(3.5f);
        link.MapProducts.Find("Watermelon").GetComponent<AreaButtonScript>().Pressed();
        EngineHost.RunSeconds(0.5f);
        return link.GAMEMANAGER.AreaScript;
    }

    [Fact]
    public void HarvestALot()
    {
        AreaScript area = OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();

        // A press with no manager starts a harvest; five seconds later the basket holds an amount,
        // saved as a string and shown through GetMoneyText with false.
        lot.Press_Lot();
        EngineHost.RunSeconds(5);

        Assert.True(lot.BasketAmount > 0);
        Assert.Equal(lot.BasketAmount.ToString(), ES2.Load<string>("Watermelonlot2basketamount"));
        Assert.Equal(CreditScript.GetMoneyText(lot.BasketAmount, false), lot.BasketAmountText.text);
        // The label's grandparent is the basket bubble, which must be shown.
        Assert.True(lot.BasketAmountText.transform.parent.parent.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void EmptyTheBasketIntoTheSiloAndPackBoxes()
    {
        // 5000 is seeded in the lot's basket, so emptying doesn't wait on a harvest.
        ES2.Save("5000", "Watermelonlot2basketamount");
        AreaScript area = OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();
        TransportScript transport = area.TransportScript;
        SortingMachineScript silo = lot.SortingMachineScript;

        // The loop waits up to 10 seconds for the basket to read 0; the product then rides belt
        // products0 and moves up over three steps.
        lot.PressBasket();
        while (lot.BasketAmount != 0 && Time.time < 10) EngineHost.Step();
        Transform belt = area.transform.Find("BeltProducts/products0");
        Assert.Equal(1, belt.childCount);
        float y = belt.GetChild(0).position.y;
        EngineHost.Step(3);
        Assert.True(belt.GetChild(0).position.y > y);

        // 5000 reached the silo, and one box of 2500 is on its way at once.
        EngineHost.RunSeconds(1);
        Assert.Equal("2500", ES2.Load<string>("WatermelonSM0"));

        EngineHost.RunSeconds(4.5f);
        // After 4.5 more seconds the box sits in the silo's pool with the ToStock trigger; Collect
        // moves its 2500 into the island's boxes, shows only the first box graphic and saves the
        // silo stock as 0.
        OrderBoxScript box = silo.BoxPool.GetComponentInChildren<OrderBoxScript>();
        Assert.Contains("ToStock", box.Animator.triggers);
        box.Collect();
        Assert.Equal(2500, transport.BoxesAmount);
        Assert.Equal("2500", ES2.Load<string>("Watermelonareaboxesamount"));
        Assert.True(transport.BoxesScript.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(transport.BoxesScript.transform.GetChild(1).gameObject.activeSelf);
        Assert.Equal("0", ES2.Load<string>("WatermelonSM0"));
        NoErrors();
    }

    [Fact]
    public void ABasketTipCutShortEmptiesLaterAndABigSiloShowsASmallStock()
    {
        // With trolley level 99 and a silo stock of 1, the stock image sits at its minimum height.
        ES2.Save("5000", "Watermelonlot2basketamount");
        ES2.Save(99, "WatermelonareaTrolleyLevel");
        ES2.Save("1", "WatermelonSM1");
        AreaScript area = OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();
        SortingMachineScript silo = lot.SortingMachineScript;
        BigInteger space = silo.GetSpaceLeftInSilo();
        Assert.Equal(silo.MinSiloStockHeight, silo.SiloStockImage.sizeDelta.y);

        // Toggling the lot off and on three steps in cuts the tip short; the silo's free space is
        // unchanged, so nothing went in.
        lot.PressBasket();
        EngineHost.Step(3);
        lot.gameObject.SetActive(false);
        lot.gameObject.SetActive(true);
        Assert.Equal(space, silo.GetSpaceLeftInSilo());

        // The second tip runs to the end: the basket reads 0 and the free space shrinks by the
        // whole 5000.
        lot.PressBasket();
        while (lot.BasketAmount != 0 && Time.time < 20) EngineHost.Step();
        Assert.Equal(0, lot.BasketAmount);
        Assert.Equal(space - 5000, silo.GetSpaceLeftInSilo());
        NoErrors();
    }

    [Fact]
    public void ShipBoxesForMoney()
    {
        // Shipping 2500 boxes credits 2500 stored, so 100 shown becomes 125.
        ES2.Save("2500", "Watermelonareaboxesamount");
        AreaScript area = OpenWatermelon(out LINK link);
        TransportScript transport = area.TransportScript;
        ForkliftScript forklift = transport.transform.Find("ForkliftHolder/forklift").GetComponent<ForkliftScript>();
        WorkerScript driver = transport.Driver.GetChild(0).GetComponent<WorkerScript>();

        transport.press_transportside();
        Assert.Equal(WorkerScript.WorkStates.Transporting, driver.WorkState);
        Assert.Contains("Transport", forklift.GetComponent<Animator>().triggers);

        // The clip's events, in its order.
        forklift.GetBoxes();
        // GetBoxes already zeroes the island's boxes; the money is checked only after all three
        // events.
        Assert.Equal(0, transport.BoxesAmount);
        forklift.DropBoxes();
        forklift.SetToIdle();

        Assert.Equal("125", link.CreditScript.MoneyAmountText.text);
        Assert.Equal(WorkerScript.WorkStates.Idle, driver.WorkState);
        Assert.Equal("0", ES2.Load<string>("Watermelonareaboxesamount"));
        NoErrors();
    }

    [Fact]
    public void UpgradeALotAndTheForklift()
    {
        AreaScript area = OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();
        TransportScript transport = area.TransportScript;
        LotScreenScript screen = lot.LotScreenScript;

        // UpgradeLot opens the lot screen; X1 selects one level, whose cost text is kept.
        lot.UpgradeLot();
        Assert.True(screen.gameObject.activeSelf);
        screen.SetUpgradeSelectionX1();
        string cost = screen.Buttons.transform.Find("upgradecost/MoneyAmountText").GetComponent<Text>().text;
        Assert.NotEqual("", cost);
        screen.Upgrade();
        Assert.Equal(1, ES2.Load<int>("Watermelonlot2Level"));
        Assert.Equal("2", lot.LevelText.text);
        // The shown cost must equal what left the 10000 stored money, formatted the same way with
        // its unit name.
        Assert.Equal(cost, CreditScript.GetMoneyText(10000 - CreditScript.LoadMoney(CreditScript.CreditTypes.Money), true));

        // UpgradeForklift reuses the lot screen; the current amount in the fifth spec row is the
        // rate that the upgrade must change.
        transport.UpgradeForklift();
        Text rate = screen.Specs.GetChild(4).Find("AmountHolder/AmountHolderNow/amount").GetComponent<Text>();
        string before = rate.text;
        // Per-minute transport at forklift level 1 exceeds level 0 for the same other arguments.
        Assert.True(transport.GetProductionPerMinuteTransportation(AreaScript.Products.Watermelon, 1, 1) > transport.GetProductionPerMinuteTransportation(AreaScript.Products.Watermelon, 1, 0));
        screen.Upgrade();
        Assert.Equal(1, ES2.Load<int>("WatermelonareaForkliftLevel"));
        Assert.NotEqual(before, rate.text);
        NoErrors();
    }

    [Fact]
    public void UpgradeShortOfMoneyBuysNothing()
    {
        // With 0 stored money the upgrade does nothing: level and money stay 0 and the button is
        // not interactable.
        ES2.Save("0", "moneyMoney");
        AreaScript area = OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();

        lot.UpgradeLot();
        lot.LotScreenScript.Upgrade();
        Assert.Equal(0, ES2.Load<int>("Watermelonlot2Level"));
        Assert.Equal("0", link.CreditScript.MoneyAmountText.text);
        Assert.False(lot.LotScreenScript.UpgradeButton.interactable);
        NoErrors();
    }
}
