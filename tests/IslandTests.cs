/*
 * Tests the map islands: unlocking one, entering and leaving one, event earnings and buying lots
 * up to the cap. BootWithScreens extends the plain boot with a yes/no question screen and the
 * out-of-cash and out-of-unicash screens, all hidden, and other test classes build on it too. Each
 * test seeds ES2 keys, waits 3.5 seconds after Play, presses an island button and checks the
 * island, the credit display and saved keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class IslandTests : World
{
    /// <summary>The boot scene with the yes/no question and the out-of-cash screens on layer 1.</summary>
    public static LINK BootWithScreens()
    {
        // Builds the question screen with every field its buy paths read, then hides it so that
        // only pressing an island shows it.
        LINK link = GameScene.Boot();
        YesNoQuestionScreen question = GameScene.Add<YesNoQuestionScreen>(link.UISCREENS.Layer1, "screen_openarea");
        question.LINK = link;
        question.CreditScript = link.CreditScript;
        question.AmountText = GameScene.Add<Text>(question.transform, "Amount");
        question.UnicashAmountText = GameScene.Add<Text>(question.transform, "UnicashAmount");
        question.CashBuyButton = GameScene.Add<Button>(question.transform, "Cash");
        question.UnicashBuyButton = GameScene.Add<Button>(question.transform, "Unicash");
        question.gameObject.SetActive(false);
        // The true argument includes inactive island buttons, so hidden islands get the question
        // screen as well.
        foreach (AreaButtonScript button in link.MapProducts.GetComponentsInChildren<AreaButtonScript>(true))
            button.YesNoQuestionScreen = question;
        // The two out-of screens are added by name and hidden; tests read their activeSelf to see
        // that a purchase failed.
        GameScene.Parts(link.UISCREENS.Layer1, "screen_outofcash", "screen_outofunicash");
        link.UISCREENS.Layer1.Find("screen_outofcash").gameObject.SetActive(false);
        link.UISCREENS.Layer1.Find("screen_outofunicash").gameObject.SetActive(false);
        return link;
    }

    static GameObject Screen(LINK link, string name)
    {
        // Transform.Find returns null for an unknown name, so a missing screen fails here with a
        // NullReferenceException.
        return link.UISCREENS.Layer1.Find(name).gameObject;
    }

    [Fact]
    public void UnlockAnIslandWithUnicashWhenShortOfCash()
    {
        ES2.Save("15000", "moneyUnicash");
        LINK link = BootWithScreens();
        EngineHost.Play();
        EngineHost.RunSeconds(3.5f);
        Transform apple = link.MapProducts.Find("Coconut");

        // Pressing the locked Coconut opens the unlock question, priced at 100 unicash on display.
        apple.GetComponent<AreaButtonScript>().Pressed();
        YesNoQuestionScreen question = Screen(link, "screen_openarea").GetComponent<YesNoQuestionScreen>();
        Assert.True(question.gameObject.activeSelf);
        Assert.Equal("100", question.UnicashAmountText.text);

        // Cash at 100 on display is not enough: the out-of-cash screen opens, money is untouched
        // and no lock key is written.
        question.BuyWithCash();
        Assert.True(Screen(link, "screen_outofcash").activeSelf);
        Assert.Equal("100", link.CreditScript.MoneyAmountText.text);
        Assert.False(ES2.Exists("Coconutlocked"));

        // Unicash pays instead: 150 shown drops to 50, the lock key is saved false, the island
        // swaps its coin graphic for its fruit and both screens close.
        question.BuyWithUnicash();
        Assert.Equal("50", link.CreditScript.UnicashAmountText.text);
        Assert.False(ES2.Load<bool>("Coconutlocked"));
        Assert.False(apple.Find("Coins").gameObject.activeSelf);
        Assert.True(apple.Find("Fruit").gameObject.activeSelf);
        Assert.False(question.gameObject.activeSelf);
        Assert.False(Screen(link, "screen_outofcash").activeSelf);
        NoErrors();
    }

    [Fact]
    public void OpenAnIslandAndGoBackToTheMap()
    {
        LINK link = GameScene.Boot();
        GameScene.Area(link, AreaScript.Products.Hotdog);
        // Two lots and 4200 stored Hotdog money, which shows as 42 once the island is open.
        ES2.Save(2, "Hotdoglots");
        ES2.Save("4200", "moneyHotdog");
        EngineHost.Play();
        EngineHost.RunSeconds(3.5f);
        Transform content = link.MapScript.GameContent;
        GameObject mapview = link.GAMEMANAGER.GameCanvas.Find("MapView").gameObject;

        // The event island is enabled before StartArea enters it.
        link.MapScript.EnableEventArea(AreaScript.Products.Hotdog);
        link.MapProducts.Find("Hotdog").GetComponent<AreaButtonScript>().StartArea();
        EngineHost.RunSeconds(0.5f);

        AreaScript area = link.GAMEMANAGER.AreaScript;
        Assert.True(area.gameObject.activeInHierarchy);
        // The Lots container holds the lot count plus two children: 2 lots give 4 here, and 9 give
        // 11 in the lot test below.
        Assert.Equal(4, area.transform.Find("Lots").childCount);
        Assert.False(mapview.activeSelf);
        Assert.Equal(CreditScript.CreditTypes.Hotdog, link.CreditScript.CreditTypeUsed);
        Assert.Equal("42", link.CreditScript.MoneyAmountText.text);
        Assert.Equal(13, link.MapScript.ManagerOptions.transform.childCount);
        Assert.True(ES2.Load<bool>("AchHotdogEventStarted"));

        // Going back to the map destroys the island; a destroyed Unity object converts to false,
        // which the next check relies on.
        link.GAMEMANAGER.MapButton.onClick.Invoke();
        EngineHost.RunSeconds(0.5f);
        Assert.False(area);
        // One child is left in the game content, the credit display switches back to plain money
        // and the time of play is saved.
        Assert.Equal(1, content.childCount);
        Assert.True(mapview.activeSelf);
        Assert.Equal(CreditScript.CreditTypes.Money, link.CreditScript.CreditTypeUsed);
        Assert.Equal("100", link.CreditScript.MoneyAmountText.text);
        Assert.True(ES2.Exists("LastTimePlayed"));
        NoErrors();
    }

    [Fact]
    public void PizzaEarningsShowOnThePizzaIsland()
    {
        LINK link = GameScene.Boot();
        GameScene.Area(link, AreaScript.Products.Pizza);
        EngineHost.Play();
        EngineHost.RunSeconds(3.5f);

        link.MapScript.EnableEventArea(AreaScript.Products.Pizza);
        link.MapProducts.Find("Pizza").GetComponent<AreaButtonScript>().StartArea();
        EngineHost.RunSeconds(0.5f);
        // AddMoney takes stored units: 500 adds 5 to the Pizza display, which then shows 105.
        link.CreditScript.AddMoney(AreaScript.Products.Pizza, 500);
        Assert.Equal(CreditScript.CreditTypes.Pizza, link.CreditScript.CreditTypeUsed);
        Assert.Equal("105", link.CreditScript.MoneyAmountText.text);
        NoErrors();
    }

    [Fact]
    public void BuyALotUntilTheRowHidesAtTen()
    {
        // Money is plentiful, so only the lot cap stops the purchases; eight lots are saved before
        // the island opens.
        ES2.Save("100000000", "moneyMoney");
        LINK link = BootWithScreens();
        GameScene.Area(link, AreaScript.Products.Watermelon);
        ES2.Save(8, "Watermelonlots");
        EngineHost.Play();
        EngineHost.RunSeconds(3.5f);
        link.MapProducts.Find("Watermelon").GetComponent<AreaButtonScript>().Pressed();
        EngineHost.RunSeconds(0.5f);
        AreaScript area = link.GAMEMANAGER.AreaScript;
        BuyLotScript buylot = area.transform.Find("Lots/BuyLot").GetComponent<BuyLotScript>();
        Transform belt = area.transform.Find("Belt");
        // Price text, belt height and buy-row height are kept to compare after a purchase.
        string price = buylot.transform.Find("BuyButtonCash/Cost/amount").GetComponent<TMPro.TextMeshProUGUI>().text;
        float beltheight = ((RectTransform)belt).sizeDelta.y;
        float rowy = buylot.transform.localPosition.y;

        // The ninth lot adds a lot child, stretches the belt, moves the buy row down and raises
        // the price, while the row stays shown.
        buylot.BuyLot();
        Assert.Equal(9, ES2.Load<int>("Watermelonlots"));
        Assert.Equal(11, area.transform.Find("Lots").childCount);
        Assert.True(((RectTransform)belt).sizeDelta.y > beltheight);
        Assert.True(buylot.transform.localPosition.y < rowy);
        Assert.NotEqual(price, buylot.transform.Find("BuyButtonCash/Cost/amount").GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.True(buylot.gameObject.activeSelf);

        // With no unicash saved in this test, the unicash path opens the out-of-unicash screen and
        // the count stays at nine.
        buylot.BuyLotWithUnicash();
        Assert.True(Screen(link, "screen_outofunicash").activeSelf);
        Assert.Equal(9, ES2.Load<int>("Watermelonlots"));

        // The tenth lot reaches the cap and hides the buy row.
        buylot.BuyLot();
        Assert.Equal(10, ES2.Load<int>("Watermelonlots"));
        Assert.False(buylot.gameObject.activeSelf);
        NoErrors();
    }
}
