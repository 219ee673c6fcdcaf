/*
 * Checks start-up in the simulated engine: the loading screen's bar and hide timing, and what the
 * first screens show for a fresh save and for a seeded one. The boot tests wait 3.5 seconds, past
 * the roughly three-second loading bar, before reading the map, balances and CEO.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingScreenTests : World
{
    [Fact]
    public void LoadingBarFillsInAboutThreeSecondsThenTheScreenHides()
    {
        GameObject root = Make("Canvas", null, false);
        GameObject screen = Make("LOADINGSCREEN", root.transform);
        Slider bar = Add<Slider>("loadingbar", screen.transform);
        GameObject image = Make("image", screen.transform);
        screen.AddComponent<LOADINGSCREEN>();
        // The root is activated only after the bar, image and LOADINGSCREEN are all attached.
        root.SetActive(true);

        EngineHost.RunSeconds(1.5f);
        // At 1.5 of about three seconds the bar sits near 0.5.
        Assert.InRange(bar.value, 0.45f, 0.55f);
        Assert.True(screen.activeSelf);

        EngineHost.RunSeconds(1.6f);
        Assert.Equal(1, bar.value);
        // At 3.1 seconds the bar is full and both the screen and its image are hidden.
        Assert.False(screen.activeSelf);
        Assert.False(image.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }
}

public class BootTests : World
{
    static WorkerScript Ceo(LINK link)
    {
        Transform slot = link.SettingsButtonScript.PersonSlot;
        // Returns the worker in the settings button's person slot, or null if the slot is empty,
        // in which case a test reading Manager fails.
        return slot.childCount > 0 ? slot.GetChild(0).GetComponent<WorkerScript>() : null;
    }

    [Fact]
    public void FreshSaveBootsToTheMapWithTheStartingBalance()
    {
        LINK link = GameScene.Boot();
        EngineHost.Play();
        Assert.True(link.GAMEMANAGER.LoadingScreen.activeSelf);

        EngineHost.RunSeconds(3.5f);
        Assert.False(link.GAMEMANAGER.LoadingScreen.activeSelf);
        Assert.True(link.GAMEMANAGER.GameCanvas.Find("MapView").gameObject.activeSelf);
        Assert.Equal("100", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("0", link.CreditScript.UnicashAmountText.text);
        // A fresh save starts with 100 money, no unicash, NoriYunioshi as CEO and Coconut still
        // marked with a question mark.
        Assert.Equal(ManagersScript.Managers.NoriYunioshi, Ceo(link).Manager);
        Assert.True(link.MapProducts.Find("Coconut/QuestionMark").gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void SavedBalanceAndCeoAreShownAtBoot()
    {
        ES2.Save("123456", "moneyMoney");
        ES2.Save("2500", "moneyUnicash");
        ES2.Save("GirlBoss", "CEOManager");
        ES2.Save(false, "Coconutlocked");
        LINK link = GameScene.Boot();
        EngineHost.Play();
        EngineHost.RunSeconds(3.5f);

        // Saved balances are hundredths: 123456 shows as 1,234.56 and 2500 as 25.
        Assert.Equal("1,234.56", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("25", link.CreditScript.UnicashAmountText.text);
        Assert.Equal(ManagersScript.Managers.GirlBoss, Ceo(link).Manager);
        // Coconutlocked set to false hides both Coconut markers, while Pineapple, not seeded,
        // still shows one of them.
        Assert.False(link.MapProducts.Find("Coconut/QuestionMark").gameObject.activeSelf || link.MapProducts.Find("Coconut/Coins").gameObject.activeSelf);
        Assert.True(link.MapProducts.Find("Pineapple/QuestionMark").gameObject.activeSelf || link.MapProducts.Find("Pineapple/Coins").gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }
}
