/*
 * Tests of purchases and boosts against the booted scene. Boost counts and permanent boosts
 * written through IAP_Product_Boost are read back after EngineHost.Reset. A manager figure spawned
 * by InstantWorker replaces whatever already sat in its slot. Shop offers, Unicash options and
 * special packs grant nothing until StandInStore.ApprovePurchases(true) is called, and grant their
 * contents afterwards. Each purchase test boots a scene with GameScene.Boot, adds the screens it
 * needs through ReceiveScreen and the ShopScreens and Screens builders, then calls EngineHost.Play
 * and Step so the components have started before anything is bought. Results are checked through
 * ES2 keys, inventory counts and the texts shown on screen.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class BoostInventoryTests : World
{
    [Fact]
    public void InventoryAndPermanentBoostsAreReadBackAfterARestart()
    {
        // Adding three Neon1 boosts and removing one leaves the 2 asserted below. The Reset comes
        // after all three writes, so every read that follows happens after it.
        IAP_Product_Boost.AddAreaBoosts(3, IAP_Product_Boost.BoostTypes.Neon1);
        IAP_Product_Boost.RemoveBoosts(1, IAP_Product_Boost.BoostTypes.Neon1);
        IAP_Product_Boost.AddPermanentBoost(IAP_Product_Boost.BoostTypes.PermMp0);
        EngineHost.Reset();

        Assert.Equal(2, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon1));
        // Neon0 and PermMp1 are never written, so reading 0 and false shows that the writes above
        // landed only on Neon1 and PermMp0.
        Assert.Equal(0, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0));
        Assert.True(IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.PermMp0));
        Assert.False(IAP_Product_Boost.GetPermanentBoost(IAP_Product_Boost.BoostTypes.PermMp1));
    }
}

public class InstantWorkerTests : World
{
    [Fact]
    public void SpawnedManagerFigureReplacesTheSlotsChild()
    {
        LINK link = GameScene.Boot();
        EngineHost.Play();
        Transform slot = GameScene.Node(link.transform, "Slot").transform;
        // An existing child named old is put in the slot first. The later count of exactly one
        // child then shows the spawn replaced it rather than adding a sibling.
        GameScene.Node(slot, "old");

        link.InstantWorker.SpawnWorker(slot, WorkerScript.SpecialWorkStates.Trumpet, WorkerScript.Workers.Manager, false, ManagersScript.Managers.GirlBoss);
        // The assertions run only after three stepped frames, so anything the figure sets up in
        // its first frames is already in place.
        EngineHost.Step(3);

        Assert.Equal(1, slot.childCount);
        WorkerScript figure = slot.GetChild(0).GetComponent<WorkerScript>();
        Assert.Equal(WorkerScript.Workers.Manager, figure.Worker);
        Assert.Equal(ManagersScript.Managers.GirlBoss, figure.Manager);
        // For the GirlBoss manager the body/Skirt part of the figure is expected to be active.
        Assert.True(figure.transform.Find("body/Skirt").gameObject.activeSelf);
        // The Trumpet special work state is expected to fire the TrumpetCash trigger on the
        // figure's Animator.
        Assert.Contains("TrumpetCash", figure.GetComponent<Animator>().triggers);
        Assert.Empty(EngineHost.Errors);
    }
}

public class PurchaseTests : World
{
    /// <summary>The package receive screen over the boot scene, its two rows with one slot template.</summary>
    public static PackageReceiveScreen ReceiveScreen(LINK link)
    {
        // The screen goes on Layer1 as screen_packagereceive. It takes its CreditScript and
        // InstantMultiplierButtonScript from LINK, the same objects whose texts the tests read
        // after Receive.
        PackageReceiveScreen screen = GameScene.Add<PackageReceiveScreen>(link.UISCREENS.Layer1, "screen_packagereceive");
        screen.LINK = link;
        screen.CreditScript = link.CreditScript;
        screen.InstantMultiplierButtonScript = link.InstantMultiplierButtonScript;
        screen.PackageIncludedScript = GameScene.Add<PackageIncludedScript>(screen.transform, "Included");
        screen.PackageIncludedScript.LINK = link;
        // Parts builds one Upper/Slot template with an Icon Image and an Amount Text, plus a Lower
        // row. The Amount texts the tests read exist only through this template.
        GameScene.Parts(screen.PackageIncludedScript.transform, "Upper/Slot/Icon:Image", "Upper/Slot/Amount:Text", "Lower");
        screen.PackageIncludedScript.PersonSlot = GameScene.Node(screen.transform, "PersonSlot").transform;
        // The screen starts inactive, and the tests treat it becoming active as the sign that a
        // purchase was granted.
        screen.gameObject.SetActive(false);
        // Counts gives the neon and instant multiplier buttons the Amount texts that are checked
        // after Receive.
        BoostScreens.Counts(link);
        link.TeddyScript.LINK = link;
        // The InAppPurchaseScript on the LINK object is pointed at this screen; after an approved
        // purchase the tests find this screen active.
        link.GetComponent<InAppPurchaseScript>().PackageReceiveScreen = screen;
        return screen;
    }

    [Fact]
    public void DeclinedPurchaseGrantsNothingAndAnApprovedOneGrantsThePackage()
    {
        LINK link = GameScene.Boot();
        PackageReceiveScreen screen = ReceiveScreen(link);
        ShopScreenScript shop = ShopScreens.Shop(link);
        EngineHost.Play();
        EngineHost.Step();
        link.UISCREENS.OpenShopScreen();
        shop.BoostsView(true);
        ShopOfferScript offer = shop.ShopSpecialOffers.transform.GetChild(0).GetComponent<ShopOfferScript>();

        // Before approval, Buy must leave the receive screen hidden, Unicash at 0, no
        // StarterPackbought key saved and no Neon0 boosts.
        offer.Buy();
        Assert.False(screen.gameObject.activeSelf);
        Assert.Equal("0", link.CreditScript.UnicashAmountText.text);
        Assert.False(ES2.Exists("StarterPackbought"));
        Assert.Equal(0, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0));

        // After approval the same offer grants the starter pack: 2 Neon0, 1 Instant0, 5 Ted tokens
        // and money shown as 10,100, with StarterPackbought saved as true.
        StandInStore.ApprovePurchases(true);
        offer.Buy();
        Assert.True(screen.gameObject.activeSelf);
        Assert.True(ES2.Load<bool>("StarterPackbought"));
        Assert.Equal(2, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Neon0));
        Assert.Equal(1, IAP_Product_Boost.GetAmountInInventory(IAP_Product_Boost.BoostTypes.Instant0));
        Assert.Equal(5, link.TeddyScript.LoadTedToken());
        Assert.Equal("10,100", link.CreditScript.MoneyAmountText.text);
        Assert.Equal("2x", screen.PackageIncludedScript.transform.GetChild(0).GetChild(2).Find("Amount").GetComponent<Text>().text);

        // Unicash reads 100 and the instant multiplier count reads 1 once Receive has been called,
        // and Receive also closes the screen.
        screen.Receive();
        Assert.Equal("100", link.CreditScript.UnicashAmountText.text);
        Assert.Equal("1", link.InstantMultiplierButtonScript.AmountText.text);
        Assert.False(screen.gameObject.activeSelf);
        Assert.Empty(EngineHost.Errors);
    }

    [Fact]
    public void BrowseTheShop()
    {
        // The store price is set before boot. The option shows $0.99 while the shop is built, then
        // EUR 1.09 once the shop has been opened.
        StandInStore.SetPrice("ifi_unicash_0", "EUR 1.09");
        LINK link = GameScene.Boot();
        // m_StoreController is cleared before the shop is built; the option then shows the $0.99
        // asserted below rather than the store price.
        InAppPurchaseScript.m_StoreController = null;
        ShopScreenScript shop = ShopScreens.Shop(link);
        // Index 5 is the sixth and last of the Unicash options. Its Tedcoin row's parent is
        // expected to be hidden.
        IAPUnicashOption last = shop.UnicashStore.transform.GetChild(0).GetChild(5).GetComponent<IAPUnicashOption>();
        Assert.Equal("$0.99", last.PriceText.text);
        Assert.Equal("100\nUnicash", last.UnicashAmountText.text);
        Assert.False(last.TedcoinAmountText.transform.parent.gameObject.activeSelf);
        EngineHost.Play();
        EngineHost.Step();

        link.UISCREENS.OpenShopScreen();
        Assert.True(shop.gameObject.activeSelf);
        Assert.True(shop.UnicashStore.activeSelf);
        Assert.Equal("EUR 1.09", last.PriceText.text);
        // Opening the shop is expected to save the StoreLastUsed key.
        Assert.True(ES2.Exists("StoreLastUsed"));

        // Switching to the boosts view hides the Unicash tab; the offer there shows its price
        // button and a 2x amount.
        shop.BoostsView(true);
        Assert.False(shop.UnicashStore.activeSelf);
        ShopOfferScript offer = shop.ShopSpecialOffers.transform.GetChild(0).GetComponent<ShopOfferScript>();
        Assert.True(offer.PriceButton.activeSelf);
        Assert.Equal("2x", offer.PackageIncludedScript.transform.GetChild(0).GetChild(2).Find("Amount").GetComponent<Text>().text);

        link.UISCREENS.CloseShopScreen();
        Assert.False(shop.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void BuyUnicashAndASpecialPackWithRealMoney()
    {
        LINK link = GameScene.Boot();
        PackageReceiveScreen screen = ReceiveScreen(link);
        SpecialPackScreen pack = Screens.SpecialPack(link);
        ShopScreenScript shop = ShopScreens.Shop(link);
        EngineHost.Play();
        EngineHost.Step();
        link.UISCREENS.OpenShopScreen();
        // The option at index 3 is used. Once approved it grants 1 Ted token, and Unicash shows
        // 1,200 after Receive.
        IAPUnicashOption option = shop.UnicashStore.transform.GetChild(0).GetChild(3).GetComponent<IAPUnicashOption>();

        // Both buys happen before approval, so Unicash stays at 0, VideoGeekSpecial stays false
        // and Bought stays hidden.
        option.BuyOption();
        pack.Setup(SpecialPack.SpecialPackages.VideoGeekSpecial);
        pack.BuyPackage();
        Assert.Equal("0", link.CreditScript.UnicashAmountText.text);
        Assert.False(link.AdvertisementScript.VideoGeekSpecial);
        Assert.False(pack.BoughtText.gameObject.activeSelf);

        StandInStore.ApprovePurchases(true);
        option.BuyOption();
        Assert.True(screen.gameObject.activeSelf);
        Assert.Equal(1, link.TeddyScript.LoadTedToken());
        screen.Receive();
        Assert.Equal("1,200", link.CreditScript.UnicashAmountText.text);

        // The second BuyPackage comes after approval and after the Unicash grant. It is the
        // attempt expected to set VideoGeekSpecial and show Bought.
        pack.BuyPackage();
        Assert.True(link.AdvertisementScript.VideoGeekSpecial);
        Assert.True(pack.BoughtText.gameObject.activeSelf);
        NoErrors();
    }
}
