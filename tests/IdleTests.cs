/*
 * Tests the idle-income features: per-minute earnings of closed islands, idle cash owed to one
 * island, the welcome-back payout for time away, and the jet club's jets and mileage. Each test
 * seeds saved values through ES2 before GameScene.Boot, wires the screens it needs, then drives
 * time with EngineHost and reads shown text and saved keys. The money assertions read the display
 * as a hundredth of the stored amount: 10000 stored shows as 100.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IdleTests : World
{
    /// <summary>
    /// Parses a shown amount with the invariant culture, so a decimal point reads the same on any
    /// machine locale; a unit letter in the text would make it throw.
    /// </summary>
    static double Amount(Text text)
    {
        return double.Parse(text.text, System.Globalization.CultureInfo.InvariantCulture);
    }

    [Fact]
    public void ClosedIslandsEarnEachMinuteAndOwedIdleCashIsCollected()
    {
        // Both values are saved as strings in stored units: a rate of 500 per minute and 2000
        // already owed to Coconut.
        ES2.Save("500", "IdleCashPerMinuteCoconut");
        ES2.Save("2000", "IdleCashCoconut");
        LINK link = GameScene.Boot();
        ReceiveIdleCashScreen screen = IdleScreens.ReceiveIdleCash(link);
        EngineHost.Play();
        // 61 seconds lets one full minute pass, so one 500 tick lands: 10000 + 500 stored shows as
        // 105.
        EngineHost.RunSeconds(61);
        NoErrors();
        Assert.Equal("105", link.CreditScript.MoneyAmountText.text);

        // Collecting opens the receive screen with the owed 2000 shown as 20; the ad doubles it to
        // 40.
        link.MapProducts.Find("Coconut").GetComponent<AreaButtonScript>().ReceiveIdleCash();
        Assert.True(screen.gameObject.activeSelf);
        Assert.Equal("20", screen.MoneyText1.text);
        screen.WatchedAd();
        Assert.Equal("40", screen.MoneyText2.text);
        // Receiving credits the doubled 40, so 105 becomes 145; it also saves the owed amount as 0
        // and closes the screen.
        screen.ReceiveCash();
        Assert.Equal("145", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("0", ES2.Load<string>("IdleCashCoconut"));
        Assert.False(screen.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void WelcomeBackPaysTheTimeAwayWithTheGlobalBoostAndTheEventCurrency()
    {
        ES2.Save(DateTime.UtcNow - TimeSpan.FromMinutes(120), "LastTimePlayed");
        ES2.Save(DateTime.UtcNow + TimeSpan.FromMinutes(5), "GlobalBoostStartTime");
        ES2.Save("100", "IdleCashPerMinuteWatermelon");
        ES2.Save("100", "IdleCashPerMinuteHotdog");
        LINK link = GameScene.Boot();
        WelcomeBackScreen screen = IdleScreens.WelcomeBack(link);
        EventManager events = link.EventManager;
        // The event window is set to span now, from 0h today to 23h tomorrow, before Play so the
        // first frame already sees it.
        events.MapScript = link.MapScript;
        events.EventStart_Day = DateTime.UtcNow.DayOfWeek;
        events.StartHour = 0;
        events.EventEnd_Day = DateTime.UtcNow.AddDays(1).DayOfWeek;
        events.EndHour = 23;
        EngineHost.Play();
        EngineHost.Step();

        // Two hours away, all of them under the global boost: about 120 × 100 × 2 (the multiplier
        // is cut to two decimals).
        Assert.True(screen.gameObject.activeSelf);
        Assert.InRange(Amount(screen.CashAmountText), 238, 240);
        Assert.Equal(screen.CashAmountText.text, screen.SpecialCashAmountText.text);
        Assert.True(screen.SpecialCashAmountText.gameObject.activeSelf);
        Assert.Equal("sprites/UI/big_Hotdog", screen.SpecialCashIcon.sprite.name);

        // The doubled amount is read only after two seconds; its range is twice the one above.
        screen.WatchAdToDouble();
        EngineHost.RunSeconds(2);
        double doubled = Amount(screen.CashAmountText);
        Assert.InRange(doubled, 476, 480);
        screen.ReceiveAmount();
        // The doubled amount is credited both as money and as Hotdog currency in stored units: a
        // doubled 478 gives 100 + 478 on screen and 10000 + 47800 saved.
        Assert.Equal(100 + doubled, Amount(link.CreditScript.MoneyAmountText));
        Assert.Equal((10000 + doubled * 100).ToString(), ES2.Load<string>("moneyHotdog"));
        Assert.Equal("0", ES2.Load<string>("IdleCashWatermelon"));
        Assert.False(screen.gameObject.activeSelf);

        // Losing focus saves the current time as LastTimePlayed; the check allows five seconds.
        EngineHost.SendFocus(false);
        Assert.True(DateTime.UtcNow - ES2.Load<DateTime>("LastTimePlayed") < TimeSpan.FromSeconds(5));
        NoErrors();
    }

    [Fact]
    public void WelcomeBackDoublesOnlyTheMinutesBeforeTheGlobalBoostEnded()
    {
        ES2.Save(DateTime.UtcNow - TimeSpan.FromMinutes(150), "LastTimePlayed");
        ES2.Save(DateTime.UtcNow - TimeSpan.FromMinutes(140), "GlobalBoostStartTime");
        ES2.Save("400", "IdleCashPerMinuteCoconut");
        LINK link = GameScene.Boot();
        WelcomeBackScreen screen = IdleScreens.WelcomeBack(link);
        EngineHost.Play();
        EngineHost.Step();

        // 10 of 150 minutes boosted: 150 × 4.00 × 1.06 (160/150 cut to two decimals).
        Assert.Equal("636", screen.CashAmountText.text);
        NoErrors();
    }

    [Fact]
    public void JoinTheJetSetClubBuyJetsAndCashOutMileage()
    {
        // 15000 stored unicash shows as 150; one jet leaves 50, so a second purchase falls short.
        ES2.Save("15000", "moneyUnicash");
        LINK link = IslandTests.BootWithScreens();
        JetSetClubScreenScript club = IdleScreens.JetSetClub(link);
        EngineHost.Play();

        club.Join();
        Assert.True(ES2.Load<bool>("JetSetClubJoined"));
        Assert.True(ES2.Load<bool>("AchJoinedJetSetClub"));
        Assert.True(link.JetSetClubButtonScript.gameObject.activeSelf);
        Assert.False(club.Seal.activeSelf);

        club.BuyJet();
        Assert.Equal("1", link.JetSetClubInventory.AmountText.text);
        Assert.Equal("1", link.JetsButtonScript.AmountText.text);
        Assert.Equal("50", link.CreditScript.UnicashAmountText.text);

        club.BuyJet();
        // The failed purchase opens the out-of-unicash screen and keeps the jet count at one.
        Assert.True(link.UISCREENS.Layer1.Find("screen_outofunicash").gameObject.activeSelf);
        Assert.Equal(1, JetSetClubScreenScript.GetAmountOfJets());

        EngineHost.RunSeconds(60);
        // Thousands separators are stripped from the mileage text before parsing.
        long mileage = long.Parse(club.MileageText.text.Replace(",", ""));
        Assert.InRange(mileage, 7 * 4, 13 * 4);
        club.CashOut();
        // Cashing out adds mileage × 100 to the 10000 stored money; GetMoneyText with true is
        // compared with the amount and unit name texts joined.
        Assert.Equal(CreditScript.GetMoneyText(10000 + mileage * 100, true), link.CreditScript.MoneyAmountText.text + link.CreditScript.MoneyNameText.text);
        Assert.Equal("0", club.MileageText.text);
        NoErrors();
    }
}
