/*
 * Exercises the boost features end to end in a simulated engine: a timed global boost from an ad,
 * neon slot boosts, instant multipliers, permanent shop boosts and timed special boosts, plus the
 * out-of-unicash path. Most tests seed saved values with ES2 before booting, then drive the
 * screens directly and check both the text on screen and the stored inventory. Unicash and money
 * are saved as whole hundredths and shown divided by 100, so a saved "5000" reads as 50. Two tests
 * reboot with EngineHost.Reset and GameScene.Boot to show that a running or bought boost comes
 * back from the save.
 */
using System;
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BoostTests : World
{
    [Fact]
    public void GlobalBoostByWatchingAnAd()
    {
        LINK link = GameScene.Boot();
        AreaScript area = GameScene.Area(link, AreaScript.Products.Watermelon);
        EngineHost.Play();
        EngineHost.Step();
        // With no boost running, the multiplier applied to a base of 100 gives back 100 unchanged.
        Assert.Equal(new BigInteger(100), area.AmountBoostMultiplier(100));

        link.UISCREENS.OpenGlobalBoostScreen();
        BoostScreenScript gauge = link.UISCREENS.Layer2.Find("screen_globalboost").GetComponent<BoostScreenScript>();
        gauge.WatchAd();
        // The saved value lies more than four minutes past now, so watching the ad stores a time
        // ahead of the clock rather than the moment of watching.
        Assert.True(ES2.Load<DateTime>("GlobalBoostStartTime") > DateTime.UtcNow + TimeSpan.FromMinutes(4));
        EngineHost.RunSeconds(1);
        // One second in, the countdown reads 4:59, so the ad boost runs five minutes.
        Assert.Equal("Boost Active: 00:04:59", gauge.BoostActiveText.text);
        Assert.Equal(new BigInteger(200), area.AmountBoostMultiplier(100));

        link.AdvertisementScript.VideoGeekSpecial = true;
        // The flag raises the result from 200 to 300 while the ad boost is still active.
        Assert.Equal(new BigInteger(300), area.AmountBoostMultiplier(100));

        // 310 seconds is past the five-minute end, so the text and the multiplier both go back to
        // their idle values.
        EngineHost.RunSeconds(310);
        Assert.Equal("Boost Inactive", gauge.BoostActiveText.text);
        Assert.Equal(new BigInteger(100), area.AmountBoostMultiplier(100));
        NoErrors();
    }

    [Fact]
    public void BuyANeonBoostUseItInASlotAndKeepItOverARestart()
    {
        // 5000 hundredths is 50 unicash; after the neon purchase 10 remain, so one neon costs 40.
        ES2.Save("5000", "moneyUnicash");
        LINK link = IslandTests.BootWithScreens();
        IAP_Boosts shop = BoostScreens.Shop(link);
        AreaScript area = GameScene.Area(link, AreaScript.Products.Watermelon);
        EngineHost.Play();
        EngineHost.Step();
        NeonBoostStoreScreen store = link.UISCREENS.Layer1.Find("screen_neonbooststore").GetComponent<NeonBoostStoreScreen>();

        // Pressing an empty slot opens the neon store rather than the inventory.
        link.BoostsScript.BoostSlots[1].Pressed();
        Assert.True(store.gameObject.activeSelf);
        store.Buy();
        Assert.Equal("1", link.NeonsButtonScript.AmountText.text);
        Assert.Equal("1 left!", store.AmountText.text);
        Assert.Equal("10", link.CreditScript.UnicashAmountText.text);

        link.UISCREENS.OpenBoostInventoryScreen(1);
        BoostsInventory inventory = link.UISCREENS.Layer1.Find("screen_boostinventory").GetComponentInChildren<BoostsInventory>();
        Assert.True(inventory.transform.GetChild(0).Find("UseButton").gameObject.activeSelf);
        inventory.UseBoost(0);
        Assert.Equal(0, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0));
        // Using the first inventory entry puts the Neon0 boost, index 0, into slot 1 and doubles
        // the multiplier to 200.
        Assert.Equal(0, link.BoostsScript.BoostSlots[1].boostindex);
        Assert.Equal(new BigInteger(200), area.AmountBoostMultiplier(100));
        EngineHost.RunSeconds(10);
        // Ten seconds gone with 590 left means the neon boost lasts 600 seconds.
        Assert.Equal(590, link.BoostsScript.BoostSlots[1].SecondsLeft);

        // Focus loss is sent before Reset; after the reboot slot 1 still holds boost 0 with 590
        // seconds, so both the slot and its remaining time come back from the save.
        EngineHost.SendFocus(false);
        EngineHost.Reset();
        link = GameScene.Boot();
        BoostScreens.Shop(link);
        EngineHost.Play();
        EngineHost.Step();
        Assert.Equal(0, link.BoostsScript.BoostSlots[1].boostindex);
        Assert.Equal(590, link.BoostsScript.BoostSlots[1].SecondsLeft);
        // Slot 0 was never filled and reads boostindex 999.
        Assert.Equal(999, link.BoostsScript.BoostSlots[0].boostindex);
        NoErrors();
    }

    [Fact]
    public void InstantMultipliersFromTheStoreAndTheShop()
    {
        // 1000 unicash; one instant multiplier from the store leaves 960, a cost of 40.
        ES2.Save("100000", "moneyUnicash");
        LINK link = IslandTests.BootWithScreens();
        IAP_Boosts shop = BoostScreens.Shop(link);
        EngineHost.Play();
        EngineHost.Step();
        IMBoostStoreScreen store = link.UISCREENS.Layer1.Find("screen_instantstore").GetComponent<IMBoostStoreScreen>();

        store.Buy();
        Assert.Equal("1 left!", store.GetComponent<InstantMultiplierScreen>().AmountText.text);
        Assert.Equal("1", link.InstantMultiplierButtonScript.AmountText.text);
        Assert.Equal("960", link.CreditScript.UnicashAmountText.text);

        // Shop option 4 adds ten instants (1 to 11) and takes 350 unicash, 960 to 610.
        shop.transform.GetChild(4).GetComponent<IAPBoostOption>().Buy();
        Assert.Equal(11, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0));
        Assert.Equal("11", link.InstantMultiplierButtonScript.AmountText.text);
        Assert.Equal("610", link.CreditScript.UnicashAmountText.text);
        NoErrors();
    }

    [Fact]
    public void UsingAnInstantMultiplierDoublesTheMoneyInUse()
    {
        // Two instants are put in the inventory before boot, with money at its starting 100.
        IAP_Product_Boost.AddAreaBoosts(2, IAP_Product_Boost.BoostTypes.Instant0);
        LINK link = IslandTests.BootWithScreens();
        BoostScreens.Shop(link);
        EngineHost.Play();
        EngineHost.Step();
        InstantMultiplierScreen screen = link.UISCREENS.Layer1.Find("screen_instantstore").GetComponent<InstantMultiplierScreen>();

        // Using one doubles the money in use, 100 to 200, and drops the count to 1.
        screen.UseIt();
        Assert.Equal("200", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("1 left!", screen.AmountText.text);
        Assert.Equal("1", link.InstantMultiplierButtonScript.AmountText.text);

        // The last one doubles again; with none left nothing is spent or added.
        screen.UseIt();
        screen.UseIt();
        Assert.Equal("400", link.CreditScript.MoneyAmountText.text);
        Assert.Equal(0, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0));
        NoErrors();
    }

    [Fact]
    public void ShortOfUnicashEachBuyOpensTheOutOfUnicashScreen()
    {
        // 39.99 unicash is just under the 40 a neon or an instant costs, so none of the four
        // purchases goes through and the balance stays the same.
        ES2.Save("3999", "moneyUnicash");
        LINK link = IslandTests.BootWithScreens();
        IAP_Boosts shop = BoostScreens.Shop(link);
        BoostSpecialsScript cards = SpecialBoostScreens.Cards(link);
        EngineHost.Play();
        EngineHost.Step();
        GameObject outofunicash = link.UISCREENS.Layer1.Find("screen_outofunicash").gameObject;

        foreach (Action buy in new Action[] {
            link.UISCREENS.Layer1.Find("screen_neonbooststore").GetComponent<NeonBoostStoreScreen>().Buy,
            link.UISCREENS.Layer1.Find("screen_instantstore").GetComponent<IMBoostStoreScreen>().Buy,
            shop.transform.GetChild(0).GetComponent<IAPBoostOption>().Buy,
            cards.transform.GetChild(0).GetComponent<BoostSpecialScript>().Buy })
        {
            // Hiding the screen before each buy makes the following assert prove that this
            // particular buy opened it.
            outofunicash.SetActive(false);
            buy();
            Assert.True(outofunicash.activeSelf);
        }
        Assert.Equal("39.99", link.CreditScript.UnicashAmountText.text);
        Assert.Equal(0, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0));
        Assert.Equal(0, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0));
        Assert.False(cards.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.EspressoBoost));
        NoErrors();
    }

    [Fact]
    public void PermanentBoostsMultiplyRevenueAndIdleIncomeAndStayOwned()
    {
        // 5000 unicash, and 1000 hundredths (10 money) per minute of idle income for Coconut.
        ES2.Save("500000", "moneyUnicash");
        ES2.Save("1000", "IdleCashPerMinuteCoconut");
        LINK link = IslandTests.BootWithScreens();
        IAP_Boosts shop = BoostScreens.Shop(link);
        AreaScript area = GameScene.Area(link, AreaScript.Products.Watermelon);
        EngineHost.Play();
        EngineHost.Step();
        // Children 6 and 9 of the shop are the options bought here, so their place in the shop
        // decides which boost each index is.
        IAPBoostOption perm = shop.transform.GetChild(6).GetComponent<IAPBoostOption>();
        IAPBoostOption yacht = shop.transform.GetChild(9).GetComponent<IAPBoostOption>();

        perm.Buy();
        yacht.Buy();
        // Together the two buys cost 800 unicash, 5000 to 4200, and double the multiplier; the
        // bought options hide their price or disable their button.
        Assert.Equal(new BigInteger(200), area.AmountBoostMultiplier(100));
        Assert.False(perm.PriceButton.activeSelf);
        Assert.False(yacht.ScreenButton.interactable);
        Assert.Equal("4,200", link.CreditScript.UnicashAmountText.text);

        // A minute of idle income from the closed island: 1000 per minute, twice, plus 5%.
        EngineHost.RunSeconds(60.5f);
        // 121 is the starting 100 plus 21: 10 per minute doubled to 20, plus 5% of that, 1, makes
        // 21.
        Assert.Equal("121", link.CreditScript.MoneyAmountText.text);

        EngineHost.Reset();
        link = GameScene.Boot();
        shop = BoostScreens.Shop(link);
        EngineHost.Play();
        EngineHost.Step();
        // After the reboot the shop's parent is activated and stepped once before the options are
        // read; option 6 stays bought, while option 7, never bought, still shows a price.
        shop.transform.parent.gameObject.SetActive(true);
        EngineHost.Step();
        Assert.False(shop.transform.GetChild(6).GetComponent<IAPBoostOption>().PriceButton.activeSelf);
        Assert.True(shop.transform.GetChild(7).GetComponent<IAPBoostOption>().PriceButton.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ASpecialBoostIsPaidInUnicashAndEndsAfterItsHours()
    {
        // 150 unicash; the espresso costs 100, leaving 50.
        ES2.Save("15000", "moneyUnicash");
        ES2.Save("1000", "IdleCashPerMinuteCoconut");
        LINK link = IslandTests.BootWithScreens();
        BoostSpecialsScript cards = SpecialBoostScreens.Cards(link);
        EngineHost.Play();
        EngineHost.Step();
        BoostSpecialScript espresso = cards.transform.GetChild(0).GetComponent<BoostSpecialScript>();
        Assert.Equal("100", espresso.CostAmount.text);

        espresso.Buy();
        Assert.Equal("50", link.CreditScript.UnicashAmountText.text);
        Assert.True(espresso.purchased.activeSelf);
        Assert.False(espresso.price.activeSelf);
        Assert.True(espresso.Clock.activeSelf);
        Assert.True(cards.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.EspressoBoost));

        // Idle income is tripled while the espresso lasts.
        EngineHost.RunSeconds(60.5f);
        // 130 is the starting 100 plus 10 per minute tripled to 30.
        Assert.Equal("130", link.CreditScript.MoneyAmountText.text);

        // Writing the start time 13 hours back makes the espresso read as no longer bought, so it
        // lasts less than 13 hours.
        ES2.Save(DateTime.UtcNow - TimeSpan.FromHours(13), "ss_espressoboost0");
        Assert.False(cards.GetIfPermanentBoostIsBought(BoostSpecialsScript.BoostSpecials.EspressoBoost));
        NoErrors();
    }
}
