/*
 * Builders that add to a booted scene the screens and lists the tests open. Each places its object
 * under a UISCREENS layer or another scene object, fills its fields with children made by
 * GameScene.Add, Node and Parts, and usually links the result back into LINK or into the script
 * that uses it. Several builders make one template child and only then call Setup, since by their
 * summaries Setup builds the real entries from that template. Most screens are left inactive, so a
 * test's own open call is what shows them. BoostScreens.Shop calls Slots and Counts first because
 * the neon store takes the first boost slot and the top bar needs its Amount texts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>Screens over the boot scene that some jobs open, as the scene holds them.</summary>
public static class Screens
{
    /// <summary>The special pack screen on layer 1, taking the place of the one LINK found.</summary>
    public static SpecialPackScreen SpecialPack(LINK link)
    {
        // The new screen goes on Layer1 as screen_specialpack. link.SpecialPackScreen is only
        // pointed at it at the end, after every field is filled.
        SpecialPackScreen screen = GameScene.Add<SpecialPackScreen>(link.UISCREENS.Layer1, "screen_specialpack");
        screen.LINK = link;
        screen.TitleText = GameScene.Add<Text>(screen.transform, "Title");
        GameScene.Add<OutlineScript>(screen.transform, "Title");
        screen.DescriptionText = GameScene.Add<Text>(screen.transform, "Description");
        // The price text sits three levels down at Buy/Price/text, and BoughtText is the one that
        // PurchaseTests expect to show after a successful buy.
        screen.PriceText = GameScene.Add<Text>(screen.transform, "Buy/Price/text");
        screen.BoughtText = GameScene.Add<Text>(screen.transform, "Bought");
        screen.MainImage = GameScene.Add<Image>(screen.transform, "Image");
        screen.BackgroundImage = GameScene.Add<Image>(screen.transform, "Background");
        screen.CloseButtonImage = GameScene.Add<Image>(screen.transform, "Close");
        // Left inactive, so a test shows it only through its own open call.
        screen.gameObject.SetActive(false);
        link.SpecialPackScreen = screen;
        return screen;
    }

    /// <summary>The theme list of the customization screen, built from its template as the editor did.</summary>
    public static ClothesContent Themes(LINK link)
    {
        // Themes sits at screen_customization/Themes on Layer1. Its head options come from LINK's
        // CEO manager list and its HR options from GameScene.HireList.
        ClothesContent themes = GameScene.Add<ClothesContent>(link.UISCREENS.Layer1, "screen_customization/Themes");
        themes.LINK = link;
        themes.HeadOptions = link.CEOManagerList.transform;
        themes.HR_HeadOptions = GameScene.HireList(link).transform;
        // The single Theme button is the template. Setup is called only after its LINK, Icon and
        // Background are assigned, so that Setup finds the template complete.
        ClothesContentButtonScript button = GameScene.Add<ClothesContentButtonScript>(themes.transform, "Theme");
        button.LINK = link;
        button.Icon = GameScene.Add<Image>(button.transform, "Icon");
        button.Background = GameScene.Add<Image>(button.transform, "Background");
        themes.Setup();
        // The hire list's SetupManagers runs after themes.Setup, even though themes already holds
        // its transform as HR_HeadOptions.
        GameScene.HireList(link).SetupManagers();
        link.ClothesContent = themes;
        return themes;
    }
}

public static class IdleScreens
{
    /// <summary>
    /// Builds the idle cash screen on Layer1 from LINK's credit, idle cash, advertisement and
    /// screen scripts. The two halves, Screen1 and Screen2, each hold one money icon and one text.
    /// </summary>
    public static ReceiveIdleCashScreen ReceiveIdleCash(LINK link)
    {
        ReceiveIdleCashScreen screen = GameScene.Add<ReceiveIdleCashScreen>(link.UISCREENS.Layer1, "screen_receiveidlecash");
        screen.CreditScript = link.CreditScript;
        screen.IdleCashScript = link.IdleCashScript;
        screen.AdvertisementScript = link.AdvertisementScript;
        screen.UISCREENS = link.UISCREENS;
        // Each half gets exactly one Icon Image and one Text with an Outline. That is why
        // GetComponentInChildren below finds the right icon and text, so Parts must run before
        // those lookups.
        GameScene.Parts(screen.transform, "Screen1/Icon:Image", "Screen1/Text:Text,Outline", "Screen2/Icon:Image", "Screen2/Text:Text,Outline");
        screen.Screen1 = screen.transform.Find("Screen1").gameObject;
        screen.Screen2 = screen.transform.Find("Screen2").gameObject;
        screen.MoneyIcon1 = screen.Screen1.GetComponentInChildren<Image>();
        screen.MoneyText1 = screen.Screen1.GetComponentInChildren<Text>();
        screen.MoneyIcon2 = screen.Screen2.GetComponentInChildren<Image>();
        screen.MoneyText2 = screen.Screen2.GetComponentInChildren<Text>();
        // Inactive until opened; this builder does not link the screen into LINK.
        screen.gameObject.SetActive(false);
        return screen;
    }

    /// <summary>
    /// Builds the welcome back screen on Layer2. It is registered on
    /// IdleCashScript.WelcomeBackScreen rather than on LINK.
    /// </summary>
    public static WelcomeBackScreen WelcomeBack(LINK link)
    {
        WelcomeBackScreen screen = GameScene.Add<WelcomeBackScreen>(link.UISCREENS.Layer2, "screen_welcomeback");
        screen.LINK = link;
        // It shares the CashPopScript that CreditScript already holds.
        screen.CashPopScript = link.CreditScript.CashPopScript;
        screen.CashAmountText = GameScene.Add<Text>(screen.transform, "Cash");
        screen.SpecialCashAmountText = GameScene.Add<Text>(screen.transform, "SpecialCash");
        screen.SpecialCashIcon = GameScene.Add<Image>(screen.transform, "SpecialCash/Icon");
        screen.TimeGone = GameScene.Add<Text>(screen.transform, "TimeGone");
        screen.JetBonusText = GameScene.Add<Text>(screen.transform, "JetBonus");
        screen.BaseText = GameScene.Add<Text>(screen.transform, "Base");
        screen.PersonSlot = GameScene.Node(screen.transform, "PersonSlot").transform;
        // WatchAd and Retrieve are added as Button components so the screen has both choices
        // wired.
        screen.WatchAdButton = GameScene.Add<Button>(screen.transform, "WatchAd");
        screen.RetrieveButton = GameScene.Add<Button>(screen.transform, "Retrieve");
        screen.gameObject.SetActive(false);
        link.IdleCashScript.WelcomeBackScreen = screen;
        return screen;
    }

    /// <summary>
    /// Reuses the club screen LINK already has instead of adding a new one, gives it its buttons,
    /// texts and Seal, and wires the club inventory. It then moves the screen under Layer1 and the
    /// club button beside UISCREENS.
    /// </summary>
    public static JetSetClubScreenScript JetSetClub(LINK link)
    {
        JetSetClubScreenScript club = link.JetSetClubScreenScript;
        club.JoinButton = GameScene.Add<Button>(club.transform, "Join");
        club.BuyButton = GameScene.Add<Button>(club.transform, "Buy");
        club.JetAmountText = GameScene.Add<Text>(club.transform, "Jets");
        club.CostAmountText = GameScene.Add<Text>(club.transform, "Cost");
        club.Seal = GameScene.Node(club.transform, "Seal");
        club.JetSetClubInventory = link.JetSetClubInventory;
        // The inventory and jets button each get their own Amount Text as a child.
        link.JetSetClubInventory.AmountText = GameScene.Add<Text>(link.JetSetClubInventory.transform, "Amount");
        link.JetsButtonScript.AmountText = GameScene.Add<Text>(link.JetsButtonScript.transform, "Amount");
        // SetParent with false keeps the local position, rotation and scale rather than the world
        // ones. The button is then hidden until something shows it.
        link.JetSetClubButtonScript.transform.SetParent(link.UISCREENS.transform.parent, false);
        link.JetSetClubButtonScript.gameObject.SetActive(false);
        // The club screen is moved last, after its children are added, onto Layer1 where the
        // screen tests look for screen_jetsetclub.
        club.transform.SetParent(link.UISCREENS.Layer1, false);
        return club;
    }
}

public static class BoostScreens
{
    /// <summary>The neon and instant multiplier counts on the top bar.</summary>
    public static void Counts(LINK link)
    {
        // Each Amount Text is made a child of its own button. ReceiveScreen relies on these
        // existing before Receive updates them.
        link.NeonsButtonScript.AmountText = GameScene.Add<Text>(link.NeonsButtonScript.transform, "Amount");
        link.InstantMultiplierButtonScript.AmountText = GameScene.Add<Text>(link.InstantMultiplierButtonScript.transform, "Amount");
    }

    /// <summary>The three boost slots of the top bar, taking the place of the ones LINK found.</summary>
    public static BoostsScript Slots(LINK link)
    {
        BoostsScript boosts = GameScene.Add<BoostsScript>(link.UISCREENS.transform.parent, "Boosts");
        // Exactly three slots, named slot0 to slot2, each with a Timer Text and an image under
        // inside/image. Shop hands slot0 to the neon store.
        boosts.BoostSlots = new BoostSlot[3];
        for (int i = 0; i < 3; i++)
        {
            BoostSlot slot = boosts.BoostSlots[i] = GameScene.Add<BoostSlot>(boosts.transform, "slot" + i);
            slot.UISCREENS = link.UISCREENS;
            slot.Timer = GameScene.Add<Text>(slot.transform, "Timer");
            slot.BoostImage = GameScene.Add<Image>(slot.transform, "inside/image");
        }
        // link.BoostsScript is replaced by this new set.
        link.BoostsScript = boosts;
        return boosts;
    }

    /// <summary>A shop entry as the boost lists clone it.</summary>
    static IAPBoostOption Option(Transform parent, LINK link)
    {
        // Parts must run before the Finds below, which pick the Price and UseButton objects it
        // created. The amount text sits under Amount/text.
        IAPBoostOption option = GameScene.Add<IAPBoostOption>(parent, "option");
        option.LINK = link;
        GameScene.Parts(option.transform, "Image:Image", "title/TitleText:Text", "description1:Text", "description2:Text",
            "Price/text:Text", "UseButton", "Amount/text:Text");
        option.PriceButton = option.transform.Find("Price").gameObject;
        option.ScreenButton = GameScene.Add<Button>(option.transform, "");
        option.UseButton = option.transform.Find("UseButton").gameObject;
        return option;
    }

    /// <summary>The neon boost store, the boost inventory and the twelve entries of the boost shop, built as the editor did.</summary>
    public static IAP_Boosts Shop(LINK link)
    {
        // Slots and Counts come first because the store takes slots.BoostSlots[0] and the top bar
        // needs its Amount texts.
        BoostsScript slots = Slots(link);
        Counts(link);

        NeonBoostStoreScreen store = GameScene.Add<NeonBoostStoreScreen>(link.UISCREENS.Layer1, "screen_neonbooststore");
        store.LINK = link;
        store.AmountText = GameScene.Add<Text>(store.transform, "Amount");
        store.BoostSlot = slots.BoostSlots[0];
        // The neon store gets its own option, made with the same layout as the list templates.
        store.IAPBoostOption = Option(store.transform, link);
        store.gameObject.SetActive(false);

        IMBoostStoreScreen instant = GameScene.Add<IMBoostStoreScreen>(link.UISCREENS.Layer1, "screen_instantstore");
        instant.LINK = link;
        // InstantMultiplierScreen is added under the instant store with an empty path, and its
        // AmountText is placed on the store's transform.
        InstantMultiplierScreen use = GameScene.Add<InstantMultiplierScreen>(instant.transform, "");
        use.AmountText = GameScene.Add<Text>(instant.transform, "Amount");
        use.LINK = link;
        instant.gameObject.SetActive(false);

        BoostInventoryScreen inventory = GameScene.Add<BoostInventoryScreen>(link.UISCREENS.Layer1, "screen_boostinventory");
        inventory.BoostsInventory = GameScene.Add<BoostsInventory>(inventory.transform, "list");
        inventory.BoostsInventory.LINK = link;
        inventory.BoostsInventory.LanguageScript = link.LanguageScript;
        // The template option is added before Setup, which by the summary builds the inventory
        // entries from it.
        Option(inventory.BoostsInventory.transform, link);
        inventory.BoostsInventory.Setup();
        inventory.gameObject.SetActive(false);

        // The boost shop sits at screen_store/boosts on Layer0. SetupIAPs runs only after its
        // template option exists, and by the summary fills twelve entries.
        IAP_Boosts shop = GameScene.Add<IAP_Boosts>(link.UISCREENS.Layer0, "screen_store/boosts");
        Option(shop.transform, link);
        shop.SetupIAPs();
        return shop;
    }
}

public static class SpecialBoostScreens
{
    /// <summary>The six special boost cards, built from their template as the editor did.</summary>
    public static BoostSpecialsScript Cards(LINK link)
    {
        // The cards sit at screen_store/specials on Layer0, with a Colors array sized for six
        // cards.
        BoostSpecialsScript cards = GameScene.Add<BoostSpecialsScript>(link.UISCREENS.Layer0, "screen_store/specials");
        cards.LINK = link;
        cards.Colors = new Color[6];
        BoostSpecialScript card = GameScene.Add<BoostSpecialScript>(cards.transform, "card");
        card.LINK = link;
        card.MainImage = GameScene.Add<Image>(card.transform, "Image");
        card.Title = GameScene.Add<Text>(card.transform, "Title");
        card.Description = GameScene.Add<Text>(card.transform, "Description");
        card.CostAmount = GameScene.Add<Text>(card.transform, "price/amount");
        // price is the parent that the Add at price/amount created, so this Find must come after
        // that Add.
        card.price = card.transform.Find("price").gameObject;
        card.purchased = GameScene.Node(card.transform, "purchased");
        card.Clock = GameScene.Node(card.transform, "Clock");
        // The needle is nested inside the Clock node.
        card.Needle = GameScene.Node(card.Clock.transform, "Needle").transform;
        // Setup runs once the single card template is complete, and link.BoostSpecialsScript is
        // pointed at the result afterwards.
        cards.Setup();
        link.BoostSpecialsScript = cards;
        return cards;
    }
}

public static class GameScreens
{
    /// <summary>The wheel of fortune screen on layer 2 with its templates, built as the editor did.</summary>
    public static WheelOfFortuneScript Wheel(LINK link)
    {
        WheelOfFortuneScreen screen = GameScene.Add<WheelOfFortuneScreen>(link.UISCREENS.Layer2, "screen_wheeloffortune");
        WheelOfFortuneScript wheel = GameScene.Add<WheelOfFortuneScript>(screen.transform, "Wheel");
        screen.WheelOfFortuneScript = wheel;
        wheel.LINK = link;
        wheel.CreditScript = link.CreditScript;
        wheel.InstantWorker = link.InstantWorker;
        // The wheel is set to eleven slices.
        wheel.AmountOfSlices = 11;
        wheel.Wheel = GameScene.Node(wheel.transform, "Spinner").transform;
        // These Parts paths give the Spinner its sub-lists, each with one template: a slice Image,
        // a pin, a hitbox whose box has a CircleCollider2D, a circle line, and one prize holding
        // Money, Manager, Boost, Teddy, Tree and Token views.
        GameScene.Parts(wheel.Wheel, "Slices/slice:Image", "Pins/pin", "Hitboxes/hitbox/box:CircleCollider2D", "Circle/line",
            "Prizes/prize:WheelOfFortunePrizeScript", "Prizes/prize/Money", "Prizes/prize/Money/Text:Text,Outline", "Prizes/prize/Money/Icon:Image",
            "Prizes/prize/Manager/Icon:Image", "Prizes/prize/Boost/Icon:Image", "Prizes/prize/Boost/Text:Text", "Prizes/prize/Teddy",
            "Prizes/prize/Tree", "Prizes/prize/Token/Text:Text");
        wheel.Slices = wheel.Wheel.Find("Slices");
        wheel.Pins = wheel.Wheel.Find("Pins");
        wheel.Hitboxes = wheel.Wheel.Find("Hitboxes");
        wheel.Circle = wheel.Wheel.Find("Circle");
        wheel.Prizes = wheel.Wheel.Find("Prizes");
        // GetChild(0) is the one prize template made above. Its view fields are all filled before
        // wheel.Setup runs.
        Transform prize = wheel.Prizes.GetChild(0);
        WheelOfFortunePrizeScript view = prize.GetComponent<WheelOfFortunePrizeScript>();
        view.CreditScript = link.CreditScript;
        view.MoneyPrize = prize.Find("Money");
        view.ManagerPrize = prize.Find("Manager");
        view.BoostPrize = prize.Find("Boost");
        view.TeddyPrize = prize.Find("Teddy");
        view.TreePrize = prize.Find("Tree");
        view.TokenPrize = prize.Find("Token");
        view.MoneyIcon = view.MoneyPrize.Find("Icon").GetComponent<Image>();
        view.MoneyText = view.MoneyPrize.Find("Text").GetComponent<Text>();
        // Manager holds only its Icon and Token only its Text, so GetComponentInChildren picks
        // those.
        view.ManagerIcon = view.ManagerPrize.GetComponentInChildren<Image>(); 
        view.BoostIcon = view.BoostPrize.Find("Icon").GetComponent<Image>();
        view.BoostText = view.BoostPrize.Find("Text").GetComponent<Text>();
        view.TokenText = view.TokenPrize.GetComponentInChildren<Text>();
        // Man and Woman are separate person slots on the screen, next to the wheel.
        wheel.PersonSlotMan = GameScene.Node(screen.transform, "Man").transform;
        wheel.PersonSlotWoman = GameScene.Node(screen.transform, "Woman").transform;
        wheel.SpinButton = GameScene.Add<Button>(screen.transform, "Spin");
        GameScene.Parts(wheel.SpinButton.transform, "spin", "spinning");
        // The prize-won panel is a child of the screen and points back at the wheel. Its Cash
        // prize has one Text and one Image for the lookups below.
        WOFPrizeWonScreenScript won = wheel.WOFPrizeWonScreenScript = GameScene.Add<WOFPrizeWonScreenScript>(screen.transform, "Won");
        won.CreditScript = link.CreditScript;
        won.WheelOfFortuneScript = wheel;
        GameScene.Parts(won.transform, "panel", "panel/Prizes/Cash", "panel/Prizes/Cash/Text:Text", "panel/Prizes/Cash/Icon:Image");
        won.Prizes = won.transform.Find("panel/Prizes");
        won.CashPrize = won.Prizes.Find("Cash").gameObject;
        won.CashAmountText = won.CashPrize.GetComponentInChildren<Text>();
        won.CashImage = won.CashPrize.GetComponentInChildren<Image>();
        // Setup comes after every template and reference is in place. The screen is then hidden,
        // and CreditScript also gets the wheel.
        wheel.Setup();
        screen.gameObject.SetActive(false);
        link.CreditScript.WheelOfFortuneScript = wheel;
        return wheel;
    }

    /// <summary>The Teddy screen with its mining and convert views, the Teddy script running, and the out-of screens on layer 2.</summary>
    public static TeddyScreenScript Teddy(LINK link)
    {
        TeddyScreenScript screen = GameScene.Add<TeddyScreenScript>(link.UISCREENS.Layer1, "screen_teddy");
        screen.LINK = link;
        // Start, Busy and AddMinute all sit under the Mining view, and Busy is where MiningScript
        // and its texts are attached.
        screen.MiningScreen = GameScene.Node(screen.transform, "Mining");
        screen.StartMiningButton = GameScene.Node(screen.MiningScreen.transform, "Start");
        screen.Mining = GameScene.Node(screen.MiningScreen.transform, "Busy");
        screen.AddMinuteButton = GameScene.Node(screen.MiningScreen.transform, "AddMinute");
        screen.TedTokenAmountText = GameScene.Add<Text>(screen.transform, "Tokens");
        screen.TedCoinAmountText = GameScene.Add<Text>(screen.transform, "Coins");
        screen.TedcoinToCashText = GameScene.Add<Text>(screen.transform, "Value");
        screen.UpArrow = GameScene.Node(screen.transform, "Up");
        screen.DownArrow = GameScene.Node(screen.transform, "Down");
        MiningScript mining = GameScene.Add<MiningScript>(screen.Mining.transform, "");
        mining.LINK = link;
        mining.MiningText = GameScene.Add<Text>(screen.Mining.transform, "Text");
        // One ParticleSystem fills both the ParticleSystem and CoinParticleSystem fields.
        mining.ParticleSystem = mining.CoinParticleSystem = GameScene.Add<ParticleSystem>(screen.Mining.transform, "Coins");
        ConvertScreenScript convert = GameScene.Add<ConvertScreenScript>(screen.transform, "Convert");
        convert.LINK = link;
        convert.ConvertTedcoinAmountText = GameScene.Add<Text>(convert.transform, "Tedcoins");
        convert.ConvertCashAmountText = GameScene.Add<Text>(convert.transform, "Cash");
        convert.ConvertButton = GameScene.Node(convert.transform, "Convert").transform;
        // The convert view and the Teddy screen both start hidden.
        convert.gameObject.SetActive(false);
        screen.gameObject.SetActive(false);
        // A new TeddyScript on the LINK object replaces link.TeddyScript, as do the screen, mining
        // and convert references that follow.
        TeddyScript teddy = GameScene.Add<TeddyScript>(link.transform, "");
        teddy.LINK = link;
        link.TeddyScript = teddy;
        link.TeddyScreenScript = screen;
        link.MiningScript = mining;
        link.ConvertScreenScript = convert;
        // The out-of-tokens and out-of-coins screens are added to Layer2 and hidden, under the
        // names the screen tests open.
        GameScene.Parts(link.UISCREENS.Layer2, "screen_outoftedtoken", "screen_outoftedcoins");
        link.UISCREENS.Layer2.Find("screen_outoftedtoken").gameObject.SetActive(false);
        link.UISCREENS.Layer2.Find("screen_outoftedcoins").gameObject.SetActive(false);
        return screen;
    }
}

public static class ShopScreens
{
    /// <summary>
    /// Builds a package-contents list for an offer. PersonSlot and BuyText are added to the parent,
    /// beside the list rather than inside it.
    /// </summary>
    static PackageIncludedScript Included(Transform parent, LINK link)
    {
        PackageIncludedScript included = GameScene.Add<PackageIncludedScript>(parent, "Included");
        included.LINK = link;
        // The same one-slot template that ReceiveScreen uses, so offers and the receive screen
        // show contents the same way.
        GameScene.Parts(included.transform, "Upper/Slot/Icon:Image", "Upper/Slot/Amount:Text", "Lower");
        included.PersonSlot = GameScene.Node(parent, "PersonSlot").transform;
        included.BuyButtonText = GameScene.Add<Text>(parent, "BuyText");
        return included;
    }

    /// <summary>The shop on layer 0: the Unicash tab with its six options and the boosts tab with the offers, built as the editor did.</summary>
    public static ShopScreenScript Shop(LINK link)
    {
        ShopScreenScript shop = GameScene.Add<ShopScreenScript>(link.UISCREENS.Layer0, "screen_store");
        shop.InAppPurchaseScript = link.InAppPurchaseScript;
        shop.UnicashButton = GameScene.Add<Image>(shop.transform, "UnicashButton").gameObject;
        shop.BoostButton = GameScene.Add<Image>(shop.transform, "BoostButton").gameObject;
        // The Unicash and Boosts tabs are both nodes under Content.
        shop.UnicashStore = GameScene.Node(shop.transform, "Content/Unicash");
        shop.BoostScreen = GameScene.Node(shop.transform, "Content/Boosts");

        UnicashOptionsScript options = GameScene.Add<UnicashOptionsScript>(shop.UnicashStore.transform, "Options");
        IAPUnicashOption option = GameScene.Add<IAPUnicashOption>(options.transform, "Option");
        option.LINK = link;
        option.UnicashAmountText = GameScene.Add<Text>(option.transform, "Unicash");
        option.MoneyAmountText = GameScene.Add<Text>(option.transform, "Money");
        option.TedcoinAmountText = GameScene.Add<Text>(option.transform, "Tedcoin/Text");
        option.TedtokenAmountText = GameScene.Add<Text>(option.transform, "Tedtoken/Text");
        option.PriceText = GameScene.Add<Text>(option.transform, "Price");
        // Six head nodes go on the one option template before options.Setup. By the summary Setup
        // builds the six options, which PurchaseTests index up to 5.
        for (int i = 0; i < 6; i++) GameScene.Node(option.transform, "Heads/head" + i);
        options.Setup();

        ShopSpecialOffers offers = GameScene.Add<ShopSpecialOffers>(shop.BoostScreen.transform, "Offers");
        GameScene.Add<GridLayoutGroup>(offers.transform, "");
        offers.InAppPurchaseScript = link.InAppPurchaseScript;
        offers.UISCREENS = link.UISCREENS;
        // One offer template with a plain Button, Price and Purchased nodes and an Included list.
        // PurchaseTests take it as child 0 of the offers.
        ShopOfferScript offer = GameScene.Add<ShopOfferScript>(offers.transform, "Offer");
        GameScene.Add<Button>(offer.transform, "");
        offer.LINK = link;
        offer.PriceButton = GameScene.Node(offer.transform, "Price");
        offer.Purchased = GameScene.Node(offer.transform, "Purchased");
        offer.PackageIncludedScript = Included(offer.transform, link);
        shop.ShopSpecialOffers = offers;
        // The shop stays hidden until OpenShopScreen shows it.
        shop.gameObject.SetActive(false);
        return shop;
    }
}

public static class ProgressScreens
{
    /// <summary>The achievements checker, its banner and the achievements screen with its five category lists.</summary>
    public static AchievementsScript_ Achievements(LINK link)
    {
        // The banner goes beside UISCREENS with Speed 50, and the checker is added on the LINK
        // object.
        AchievementNotificationScript banner = GameScene.Add<AchievementNotificationScript>(link.UISCREENS.transform.parent, "AchievementBanner");
        banner.MainText = GameScene.Add<Text>(banner.transform, "Title");
        banner.DescriptionText = GameScene.Add<Text>(banner.transform, "Description");
        banner.AchievementSprite = GameScene.Add<Image>(banner.transform, "Icon");
        banner.Speed = 50;
        AchievementsScript_ checker = GameScene.Add<AchievementsScript_>(link.transform, "");
        checker.CreditScript = link.CreditScript;
        checker.AchievementNotificationScript = banner;

        AR_Achievements screen = GameScene.Add<AR_Achievements>(link.UISCREENS.Layer1, "screen_achievements");
        screen.Speed = 100;
        screen.CloseButton = GameScene.Node(screen.transform, "Close");
        // One button and one list are added per AchievementType value, each named after that
        // value, so every type has both.
        foreach (Achievement.AchievementType type in System.Enum.GetValues(typeof(Achievement.AchievementType)))
        {
            GameScene.Add<AR_AchievementButton>(screen.transform, "Buttons/" + type);
            GameScene.Node(screen.transform, "AchievementView/Scroll/Lists/list_" + type);
        }
        // Buttons is moved to the first sibling, ahead of AchievementView.
        screen.transform.Find("Buttons").SetAsFirstSibling();
        screen.gameObject.SetActive(false);
        return checker;
    }

    /// <summary>The badge screen of the main screen's panels, its rows built as the editor did.</summary>
    public static MainScreenScript Badges(LINK link)
    {
        MainScreenScript main = GameScene.Add<MainScreenScript>(link.UISCREENS.Layer1, "screen_main");
        main.Screen = GameScene.Node(main.transform, "Panels").transform;
        main.CEOScreen = GameScene.Node(main.Screen, "CEO");
        main.SettingsScreen = GameScene.Node(main.Screen, "Settings");
        main.BadgeScreen = GameScene.Node(main.Screen, "Badges");
        ProductBadgesScript rows = GameScene.Add<ProductBadgesScript>(main.BadgeScreen.transform, "Products");
        GameScene.Add<LotsBadgesScript>(rows.transform, "Product");
        LotBadgeScript badge = GameScene.Add<LotBadgeScript>(rows.transform, "Product/Lot");
        badge.ProductImage = GameScene.Add<Image>(badge.transform, "Image");
        badge.Background = GameScene.Add<Image>(badge.transform, "Background");
        badge.LevelText = GameScene.Add<Text>(badge.transform, "Level");
        badge.DarkMask = GameScene.Node(badge.transform, "Mask");
        // CompletedBackground is a fresh Sprite named completed, so the completed state can be
        // told apart by name.
        badge.CompletedBackground = new Sprite { name = "completed" };
        // rows.Setup runs after the Product and Product/Lot templates are filled. Only the badge
        // panel is hidden; main itself stays active.
        rows.Setup();
        main.BadgeScreen.SetActive(false);
        return main;
    }

    /// <summary>The event manager running, the event screen on layer 1 and the arrow on the map.</summary>
    public static EventScreenScript Event(LINK link)
    {
        // Reuses the EventManager LINK holds, moving it under the LINK object with its local
        // transform kept, and gives it the map.
        EventManager events = link.EventManager;
        events.transform.SetParent(link.transform, false);
        events.MapScript = link.MapScript;
        EventScreenScript screen = GameScene.Add<EventScreenScript>(link.UISCREENS.Layer1, "screen_event");
        screen.LINK = link;
        screen.EventManager = events;
        screen.EventText = GameScene.Add<Text>(screen.transform, "EventText");
        screen.TimerText = GameScene.Add<Text>(screen.transform, "Timer");
        screen.TimeSlider = GameScene.Add<Slider>(screen.transform, "Slider");
        screen.MapContent = link.MapScript.transform;
        screen.EventSpecialScript = GameScene.Add<EventSpecialScript>(screen.transform, "Special");
        // The same offer is both added under Special/Offer and stored on EventSpecialScript.
        ShopOfferScript offer = screen.EventSpecialScript.ShopOfferScript = GameScene.Add<ShopOfferScript>(screen.transform, "Special/Offer");
        GameScene.Add<Button>(offer.transform, "");
        offer.PriceButton = GameScene.Node(offer.transform, "Price");
        offer.Purchased = GameScene.Node(offer.transform, "Purchased");
        offer.PackageIncludedScript = GameScene.Add<PackageIncludedScript>(offer.transform, "Included");
        // The screen is hidden and registered on the EventManager.
        screen.gameObject.SetActive(false);
        events.EventScreenScript = screen;
        // The arrow and the LowestArrow node both sit beside the map, under the map's parent.
        EventArrowScript arrow = GameScene.Add<EventArrowScript>(link.MapScript.transform.parent, "EventArrow");
        arrow.LINK = link;
        arrow.LowestArrowPosition = GameScene.Node(link.MapScript.transform.parent, "LowestArrow").transform;
        return screen;
    }

    /// <summary>The mascot running, with its slot, start position, knock button and arrows.</summary>
    public static ClipManagerScript Mascot(LINK link)
    {
        // Reuses LINK's ClipManagerScript and moves it beside UISCREENS. BottomLeft is the only
        // position under Positions, StoreArrow and BoostArrow are the two arrows, and ShowUpSpeed
        // is 10.
        ClipManagerScript mascot = link.ClipManagerScript;
        mascot.transform.SetParent(link.UISCREENS.transform.parent, false);
        mascot.PersonSlot = GameScene.Node(mascot.transform, "Slot").transform;
        mascot.PositionsTransform = GameScene.Node(mascot.transform, "Positions").transform;
        GameScene.Node(mascot.PositionsTransform, "BottomLeft");
        mascot.KnockButton = GameScene.Node(mascot.transform, "Knock");
        mascot.Arrows = GameScene.Node(mascot.transform, "Arrows").transform;
        GameScene.Parts(mascot.Arrows, "StoreArrow", "BoostArrow");
        mascot.ShowUpSpeed = 10;
        return mascot;
    }
}
