/*
 * Drives the wheel of fortune and the Tedcoin screens in a booted scene: the daily spin grant, a
 * full spin and its payout, direct payment of each prize kind, token-based mining across a
 * restart, and converting Tedcoins to cash. State that has to outlast EngineHost.Reset, such as
 * WOFSpins and MiningSecondsAmount, is read back through ES2. Cash payouts are checked by
 * formatting the expected total with CreditScript.GetMoneyText and comparing it with the money
 * amount and name texts joined.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WheelAndTeddyTests : World
{
    [Fact]
    public void TheDailySpinTurnsTheWheelAndPaysThePrize()
    {
        LINK link = GameScene.Boot();
        WheelOfFortuneScript wheel = GameScreens.Wheel(link);
        EngineHost.Play();
        EngineHost.Step();

        // The day's spin is granted at start, once.
        Assert.Equal(1, ES2.Load<int>("WOFSpins"));
        Assert.Equal("1", link.CreditScript.WOFSpinAmountText.text);
        Assert.True(link.WOFButtonScript.Animator.GetBool("Active"));
        // A second check on the same day leaves the count at 1, so the grant is not repeated.
        link.CreditScript.CheckWOFSpins();
        Assert.Equal(1, ES2.Load<int>("WOFSpins"));

        link.UISCREENS.OpenWheelOfFortuneScreen();
        // Opening the screen seats the two special workers whose animators later receive the
        // Clapping trigger.
        Assert.Equal(WorkerScript.SpecialWorkers.TuxedoJoe, wheel.PersonSlotMan.GetChild(0).GetComponent<WorkerScript>().SpecialWorker);
        Assert.Equal(WorkerScript.SpecialWorkers.RedDressy, wheel.PersonSlotWoman.GetChild(0).GetComponent<WorkerScript>().SpecialWorker);
        // Spinning through the screen on the wheel's parent takes the spin from the save at once,
        // before the wheel stops.
        wheel.transform.parent.GetComponent<WheelOfFortuneScreen>().Spin();
        Assert.Equal(0, ES2.Load<int>("WOFSpins"));
        float angle = wheel.Wheel.localEulerAngles.z;
        // Five steps must already change the angle, so the wheel turns over time; the loop below
        // then waits for isSpinning to clear, bounded at 60 seconds of game time so a wheel that
        // never stops fails rather than hangs.
        EngineHost.Step(5);
        Assert.NotEqual(angle, wheel.Wheel.localEulerAngles.z);

        while (wheel.isSpinning && Time.time < 60) EngineHost.Step();
        WOFPrizeWonScreenScript won = wheel.WOFPrizeWonScreenScript;
        Assert.True(won.transform.GetChild(0).gameObject.activeSelf);
        Assert.Contains("Clapping", wheel.PersonSlotMan.GetChild(0).GetComponent<Animator>().triggers);
        // The prize is whatever the wheel landed on, so the money is checked only when it is cash.
        if (won.WOFPrize.PrizeType == WOFPrize.PrizeTypes.Cash)
            Assert.Equal(CreditScript.GetMoneyText(10000 + won.WOFPrize.Amount, true), link.CreditScript.MoneyAmountText.text + link.CreditScript.MoneyNameText.text);

        // No spin left: nothing happens.
        wheel.Spin();
        Assert.False(wheel.isSpinning);
        Assert.Equal(0, ES2.Load<int>("WOFSpins"));
        NoErrors();
    }

    [Fact]
    public void ATenSliceWheelPaysThePrizeUnderThePointer()
    {
        LINK link = GameScene.Boot();
        WheelOfFortuneScript wheel = GameScreens.Wheel(link);
        wheel.AmountOfSlices = 10;
        // Setup runs again so the wheel is laid out for the new slice count before start.
        wheel.Setup();
        EngineHost.Play();
        EngineHost.Step();
        link.UISCREENS.OpenWheelOfFortuneScreen();
        // The spin turns the wheel by 312 degrees here: it stops at 36, between the first two lines,
        // where prize 9 sits under the pointer.
        wheel.Wheel.localRotation = Quaternion.Euler(0, 0, 42);

        wheel.Spin();
        while (wheel.isSpinning && Time.time < 60) EngineHost.Step();
        // With 10 slices each spans 36 degrees; the range lets the stop fall anywhere from 30 up
        // to the starting 42.
        Assert.InRange(wheel.Wheel.localEulerAngles.z, 30f, 42f);
        Assert.Same(wheel.WOFPrizes[9], wheel.WOFPrizeWonScreenScript.WOFPrize);
        Assert.Equal(CreditScript.GetMoneyText(10000 + wheel.WOFPrizes[9].Amount, true), link.CreditScript.MoneyAmountText.text + link.CreditScript.MoneyNameText.text);
        NoErrors();
    }

    [Fact]
    public void CashTokenAndBoostPrizesArePaid()
    {
        LINK link = GameScene.Boot();
        WheelOfFortuneScript wheel = GameScreens.Wheel(link);
        BoostScreens.Counts(link);
        EngineHost.Play();
        EngineHost.Step();

        // SetWOFPrize pays a prize without any spin, so each prize kind is checked alone.
        wheel.WOFPrizeWonScreenScript.SetWOFPrize(wheel.WOFPrizes[1]);
        Assert.Equal("750", wheel.WOFPrizeWonScreenScript.CashAmountText.text);
        Assert.Equal("850", link.CreditScript.MoneyAmountText.text);

        // Prize 4 adds tokens, prize 2 a neon boost and prize 6 an instant multiplier, each seen
        // on its own counter.
        wheel.WOFPrizeWonScreenScript.SetWOFPrize(wheel.WOFPrizes[4]);
        Assert.Equal(5, link.TeddyScript.LoadTedToken());
        wheel.WOFPrizeWonScreenScript.SetWOFPrize(wheel.WOFPrizes[2]);
        Assert.Equal("1", link.NeonsButtonScript.AmountText.text);
        wheel.WOFPrizeWonScreenScript.SetWOFPrize(wheel.WOFPrizes[6]);
        Assert.Equal("1", link.InstantMultiplierButtonScript.AmountText.text);
        NoErrors();
    }

    [Fact]
    public void MineTedcoinsWithATokenAndResumeAfterARestart()
    {
        LINK link = GameScene.Boot();
        TeddyScreenScript screen = GameScreens.Teddy(link);
        EngineHost.Play();
        EngineHost.Step();
        screen.OpenScreen();

        screen.StartMining();
        Assert.True(link.UISCREENS.Layer2.Find("screen_outoftedtoken").gameObject.activeSelf);

        link.TeddyScript.AddToken(1);
        screen.StartMining();
        // The single token is spent when mining starts.
        Assert.Equal(0, link.TeddyScript.LoadTedToken());
        Assert.True(screen.Mining.activeSelf);
        EngineHost.RunSeconds(20);
        Assert.True(link.TeddyScript.LoadTedCoin() > 0);
        Assert.Equal(link.TeddyScript.LoadTedCoin().ToString("F5"), screen.TedCoinAmountText.text);
        // After 20 seconds, 40 remain in the save, so one token bought 60 seconds of mining.
        Assert.Equal(40, ES2.Load<int>("MiningSecondsAmount"));

        EngineHost.Reset();
        link = GameScene.Boot();
        screen = GameScreens.Teddy(link);
        EngineHost.Play();
        EngineHost.Step();
        // After the restart the saved seconds resume mining at start, and 41 seconds use up the 40
        // left, which stops it.
        Assert.True(screen.Mining.activeSelf);
        EngineHost.RunSeconds(41);
        Assert.Equal(0, ES2.Load<int>("MiningSecondsAmount"));
        Assert.False(screen.Mining.activeSelf);
        NoErrors();
    }

    [Fact]
    public void ConvertTedcoinsToCashAtTheirValue()
    {
        LINK link = GameScene.Boot();
        TeddyScreenScript screen = GameScreens.Teddy(link);
        EngineHost.Play();
        EngineHost.Step();
        ConvertScreenScript convert = link.ConvertScreenScript;

        // With no Tedcoins, changing the amount opens the out-of-Tedcoins screen.
        screen.OpenScreen();
        convert.gameObject.SetActive(true);
        convert.ChangeAmount(true);
        convert.ChangeAmount(true);
        Assert.True(link.UISCREENS.Layer2.Find("screen_outoftedcoins").gameObject.activeSelf);

        // The Tedcoin value moves by itself, and its saved copy with it.
        EngineHost.RunSeconds(61);
        Assert.NotEqual(1f, ES2.Load<float>("TedcoinValue"));

        link.TeddyScript.AddTedcoin(0.01);
        // The screen is turned off and on after the 0.01 coins are added, then the amount is
        // raised twice, 0.35 seconds apart.
        convert.gameObject.SetActive(false);
        convert.gameObject.SetActive(true);
        convert.ChangeAmount(true);
        EngineHost.RunSeconds(0.35f);
        convert.ChangeAmount(true);
        double amount = convert.ConvertTedcoinAmount;
        Assert.True(amount > 0.001);
        ScottGarland.BigInteger cash = convert.GetAmountOfConvertCash(amount);
        Assert.Equal(CreditScript.GetMoneyText(cash), convert.ConvertCashAmountText.text);

        convert.Convert();
        // Converting removes exactly the chosen coins, compared to six decimals because the
        // balance is a double, and adds the previewed cash.
        Assert.Equal(0.01 - amount, link.TeddyScript.LoadTedCoin(), 6);
        Assert.Equal(CreditScript.GetMoneyText(10000 + cash, true), link.CreditScript.MoneyAmountText.text + link.CreditScript.MoneyNameText.text);
        NoErrors();
    }
}
