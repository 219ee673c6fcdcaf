/*
 * Tests the managers: hiring one for a lot or for the island's boxes, its work without presses and
 * its promotion, boost and firing, and choosing the CEO and a theme. Most tests open the
 * Watermelon island through ProductionTests.OpenWatermelon and work on the lot at child index 2,
 * whose saved keys read lot2. Prices and money are read from shown text, where 100 shown is 10000
 * stored.
 */
using ScottGarland;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ManagerTests : World
{
    [Fact]
    public void HireALotManagerAndTheNextPriceRises()
    {
        AreaScript area = ProductionTests.OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();
        ManagerOptions options = lot.ManagerOptions;
        // The options list sits three levels below the screen object, so the screen is reached
        // through parent links.
        GameObject screen = options.transform.parent.parent.parent.gameObject;

        lot.Press_Lot();
        lot.OpenManagerOptions();
        Assert.True(screen.activeSelf);
        ManagerOption nori = options.transform.GetChild(0).GetComponent<ManagerOption>();
        // Nori costs 100 on display, the whole money shown at the start.
        Assert.Equal("100", nori.CostText.text);
        // Each manager has a price of its own; the wheel's managers are locked until won.
        Assert.Equal("250", options.transform.GetChild(1).GetComponent<ManagerOption>().CostText.text);
        ManagerOption billy = options.transform.GetChild(6).GetComponent<ManagerOption>();
        Assert.True(billy.LockScreen.activeSelf);
        Assert.False(nori.LockScreen.activeSelf);

        // Hiring spends the 100, saves the manager name under the lot's key, shows the lot's
        // manager, counts one hire and closes the screen.
        nori.Hire();
        Assert.Equal("0", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("NoriYunioshi", ES2.Load<string>("Watermelonlot2manager"));
        Assert.Equal(ManagersScript.Managers.NoriYunioshi, lot.Manager.Manager);
        Assert.True(lot.Manager.gameObject.activeSelf);
        Assert.Equal(1, ManagersScript.GetAmountHired(ManagersScript.Managers.NoriYunioshi));
        Assert.False(screen.activeSelf);
        // The option is read again after hiring; its price, after one hire, is 800.
        nori = options.transform.GetChild(0).GetComponent<ManagerOption>();
        Assert.Equal("800", nori.CostText.text);

        // Short of money: nothing changes.
        TransportScript transport = area.TransportScript;
        transport.OpenBoxManagerOptions();
        // The older option reference is reused after OpenBoxManagerOptions; with 0 money the hire
        // leaves the box slot at None and the count at one.
        nori.Hire();
        Assert.Equal(ManagersScript.Managers.None, transport.AssignedBoxManager);
        Assert.Equal(1, ManagersScript.GetAmountHired(ManagersScript.Managers.NoriYunioshi));

        // A box manager: now the island has an idle rate.
        Assert.Equal("0", link.IdleCashScript.GetIdleCashPerMinute(AreaScript.Products.Watermelon));
        // 1000000 stored covers the 250 option at child 1; the box options were the last opened,
        // and the hire lands on the box slot.
        link.CreditScript.AddMoney(CreditScript.CreditTypes.Money, 1000000);
        options.transform.GetChild(1).GetComponent<ManagerOption>().Hire();
        Assert.Equal(ManagersScript.Managers.NatsyMeanraz, transport.AssignedBoxManager);
        Assert.Equal("NatsyMeanraz", ES2.Load<string>("Watermelonareaboxmanager"));
        Assert.NotEqual("0", link.IdleCashScript.GetIdleCashPerMinute(AreaScript.Products.Watermelon));
        NoErrors();
    }

    [Fact]
    public void AHiredManagerWorksByItselfUntilItAwaitsPromotion()
    {
        // A manager is saved on the lot with 99 xp, one below the 100 the promotion check below
        // expects.
        ES2.Save("NoriYunioshi", "Watermelonlot2manager");
        ES2.Save(0, "Watermelonlot2managerlevel");
        ES2.Save("99", "NoriYunioshilevelxp");
        AreaScript area = ProductionTests.OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();
        WorkerScript harvester = lot.LotHarvesters[0];
        Assert.Equal(WorkerScript.WorkStates.Idle, harvester.WorkState);

        // Within 2.1 seconds the manager has set the harvester working without a press.
        EngineHost.RunSeconds(2.1f);
        Assert.NotEqual(WorkerScript.WorkStates.Idle, harvester.WorkState);

        // A cycle under a manager takes four harvest periods; then the manager empties the basket.
        while (lot.BasketAmount == 0 && Time.time < 30) EngineHost.Step();
        // The Time.time bound ends the wait at 30 seconds, so a stuck lot fails the assertion
        // instead of hanging.
        Assert.True(lot.BasketAmount > 0);
        Assert.True(ManagersScript.GetIfAwaitingPromotion(ManagersScript.Managers.NoriYunioshi));
        // One cycle takes the xp from 99 to 100, and the manager is then flagged as awaiting
        // promotion.
        Assert.Equal("100", ES2.Load<string>("NoriYunioshilevelxp"));
        // The manager empties the basket into the silo on its own.
        while (!ES2.Exists("WatermelonSM0") && Time.time < 40) EngineHost.Step();
        Assert.True(ES2.Exists("WatermelonSM0"));
        // Awaiting promotion lights the worker glow and sets the clip manager's promotion flag.
        Assert.True(lot.Manager.WorkerGlowScript.Glow);
        Assert.True(link.ClipManagerScript.ManagerPromotionReady);
        NoErrors();
    }

    [Fact]
    public void PromoteBoostAndFireALotManager()
    {
        // Saved state: Nori on lot 2 at level 0, one hire counted, 100 xp and awaiting promotion,
        // 1000 stored unicash and NatsyMeanraz as box manager.
        ES2.Save("NoriYunioshi", "Watermelonlot2manager");
        ES2.Save(0, "Watermelonlot2managerlevel");
        ES2.Save(1, "NoriYunioshiAmountOfManagersHired");
        ES2.Save("100", "NoriYunioshilevelxp");
        ES2.Save(true, "NoriYunioshiAwaitingPromotion");
        ES2.Save("1000", "moneyUnicash");
        ES2.Save("NatsyMeanraz", "Watermelonareaboxmanager");
        ES2.Save(0, "Watermelonareaboxmanagerlevel");
        AreaScript area = ProductionTests.OpenWatermelon(out LINK link);
        LotScript lot = area.transform.Find("Lots").GetChild(2).GetComponent<LotScript>();
        ManagerScreenScript screen = link.ManagerScreenScript;

        // With a manager on it, pressing the lot opens the manager screen, titled with the name
        // spaced out.
        lot.Press_Lot();
        Assert.True(screen.gameObject.activeSelf);
        Assert.Equal("Nori Yunioshi", screen.transform.GetChild(0).GetChild(0).GetComponent<Text>().text);
        Assert.True(screen.PromoteButton.interactable);
        // Promotion saves level 1 and costs 1 on display (100 to 99); the screen shows the level
        // one-based as 2 and the xp stays at 100.
        screen.Promote();
        Assert.Equal(1, ES2.Load<int>("NoriYunioshilevel"));
        Assert.Equal("99", link.CreditScript.MoneyAmountText.text);
        Assert.True(ES2.Load<bool>("AchMyFirstPromotion"));
        Assert.Equal("2", screen.LevelText.text);
        Assert.Equal(100, ManagersScript.GetManagerSpecs(ManagersScript.Managers.NoriYunioshi).XpNow);

        // The boost is paid in unicash, turns on the lot's boost, saves 180 under the lot boost
        // key and closes the screen; the manager takes it up within two seconds.
        screen.PayUnicashForBoost();
        Assert.True(lot.BoostActive);
        Assert.Equal(180f, ES2.Load<float>("WatermelonLotBoost0"));
        Assert.Equal("5", link.CreditScript.UnicashAmountText.text);
        Assert.False(screen.gameObject.activeSelf);
        EngineHost.RunSeconds(2);
        Assert.True(lot.Manager.BoostActivated);

        // The box manager's screen shows its boost buttons after the boosted lot's.
        area.TransportScript.OpenBoxManagerOptions();
        Assert.True(screen.BoostsButtonsParent.activeSelf);
        screen.gameObject.SetActive(false);

        lot.OpenManagerOptions();
        // true asks to fire the lot manager; the question shows its name with a question mark.
        screen.OpenFireQuestion(true);
        Assert.Equal("Nori Yunioshi?", screen.Content.Find("FireQuestion/Panel/box/managername").GetComponent<Text>().text);
        // Firing saves None, lowers the hired count from 1 to 0, hides the manager figure and
        // shows the hire button again.
        screen.FireManager();
        Assert.Equal("None", ES2.Load<string>("Watermelonlot2manager"));
        Assert.Equal(0, ManagersScript.GetAmountHired(ManagersScript.Managers.NoriYunioshi));
        Assert.False(lot.transform.Find("Manager").GetChild(0).gameObject.activeSelf);
        Assert.True(lot.transform.Find("Manager/button").gameObject.activeSelf);

        // The list opened again shows and charges the price for the lowered count.
        lot.OpenManagerOptions();
        ManagerOption nori = lot.ManagerOptions.transform.GetChild(0).GetComponent<ManagerOption>();
        Assert.Equal("100", nori.CostText.text);
        // Money stood at 99 shown, 9900 stored; adding 100 stored makes exactly the 10000 price,
        // so the hire ends at 0.
        link.CreditScript.AddMoney(CreditScript.CreditTypes.Money, 100);
        nori.Hire();
        Assert.Equal("0", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("NoriYunioshi", ES2.Load<string>("Watermelonlot2manager"));
        NoErrors();
    }

    [Fact]
    public void PickTheCeoAndAManagersTheme()
    {
        LINK link = GameScene.Boot();
        // The special pack and themes screens are wired before Play so a theme press can open the
        // offer or apply the theme.
        SpecialPackScreen pack = Screens.SpecialPack(link);
        ClothesContent themes = Screens.Themes(link);
        EngineHost.Play();
        EngineHost.RunSeconds(1);
        CEOManagerList list = link.CEOManagerList;

        // Selecting a CEO saves its name, swaps the selected and unselected backgrounds and,
        // within two seconds, puts that CEO's figure in the settings person slot.
        list.transform.Find("GirlBoss").GetComponent<CEOButtonScript>().Select();
        EngineHost.RunSeconds(2);
        Assert.Equal("GirlBoss", ES2.Load<string>("CEOManager"));
        Assert.Same(list.SelectedBackground, list.transform.Find("GirlBoss").GetComponent<CEOButtonScript>().BackgroundImage.sprite);
        Assert.Same(list.UnselectedBackground, list.transform.Find("NoriYunioshi").GetComponent<CEOButtonScript>().BackgroundImage.sprite);
        WorkerScript ceo = link.SettingsButtonScript.PersonSlot.GetChild(0).GetComponent<WorkerScript>();
        Assert.Equal(ManagersScript.Managers.GirlBoss, ceo.Manager);

        // The theme is not owned yet, so the press opens the special pack offer for it and saves
        // no custom theme.
        themes.transform.Find("Halloween2018").GetComponent<ClothesContentButtonScript>().Press();
        Assert.True(pack.gameObject.activeSelf);
        Assert.Equal(SpecialPack.SpecialPackages.Halloween2018, pack.SpecialPackage);
        Assert.False(ES2.Exists("GirlBossCustom"));

        // With the theme's flag saved as owned, the same press applies it to the selected CEO: the
        // custom key, the figure's theme and the head sprite change.
        ES2.Save(true, "Halloween2018");
        themes.transform.Find("Halloween2018").GetComponent<ClothesContentButtonScript>().Press();
        EngineHost.RunSeconds(2);
        Assert.Equal("Halloween2018", ES2.Load<string>("GirlBossCustom"));
        ceo = link.SettingsButtonScript.PersonSlot.GetChild(0).GetComponent<WorkerScript>();
        Assert.Equal(ClothesContent.Theme.Halloween2018, ceo.ManagerTheme);
        Assert.Equal("sprites/workers/manager/GirlBoss/Halloween2018/headoption", list.transform.Find("GirlBoss").GetComponent<CEOButtonScript>().HeadImage.sprite.name);
        NoErrors();
    }
}
