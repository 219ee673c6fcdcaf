using UnityEngine;
using UnityEngine.UI;

/// <summary>Screens over the boot scene that some jobs open, as the scene holds them.</summary>
public static class Screens
{
    /// <summary>The special pack screen on layer 1, taking the place of the one LINK found.</summary>
    public static SpecialPackScreen SpecialPack(LINK link)
    {
        SpecialPackScreen screen = GameScene.Add<SpecialPackScreen>(link.UISCREENS.Layer1, "screen_specialpack");
        screen.LINK = link;
        screen.TitleText = GameScene.Add<Text>(screen.transform, "Title");
        GameScene.Add<OutlineScript>(screen.transform, "Title");
        screen.DescriptionText = GameScene.Add<Text>(screen.transform, "Description");
        screen.PriceText = GameScene.Add<Text>(screen.transform, "Buy/Price/text");
        screen.BoughtText = GameScene.Add<Text>(screen.transform, "Bought");
        screen.MainImage = GameScene.Add<Image>(screen.transform, "Image");
        screen.BackgroundImage = GameScene.Add<Image>(screen.transform, "Background");
        screen.CloseButtonImage = GameScene.Add<Image>(screen.transform, "Close");
        screen.gameObject.SetActive(false);
        link.SpecialPackScreen = screen;
        return screen;
    }

    /// <summary>The theme list of the customization screen, built from its template as the editor did.</summary>
    public static ClothesContent Themes(LINK link)
    {
        ClothesContent themes = GameScene.Add<ClothesContent>(link.UISCREENS.Layer1, "screen_customization/Themes");
        themes.LINK = link;
        themes.HeadOptions = link.CEOManagerList.transform;
        themes.HR_HeadOptions = GameScene.HireList(link).transform;
        ClothesContentButtonScript button = GameScene.Add<ClothesContentButtonScript>(themes.transform, "Theme");
        button.LINK = link;
        button.Icon = GameScene.Add<Image>(button.transform, "Icon");
        button.Background = GameScene.Add<Image>(button.transform, "Background");
        themes.Setup();
        GameScene.HireList(link).SetupManagers();
        link.ClothesContent = themes;
        return themes;
    }
}

public static class IdleScreens
{
    public static ReceiveIdleCashScreen ReceiveIdleCash(LINK link)
    {
        ReceiveIdleCashScreen screen = GameScene.Add<ReceiveIdleCashScreen>(link.UISCREENS.Layer1, "screen_receiveidlecash");
        screen.CreditScript = link.CreditScript;
        screen.IdleCashScript = link.IdleCashScript;
        screen.AdvertisementScript = link.AdvertisementScript;
        screen.UISCREENS = link.UISCREENS;
        GameScene.Parts(screen.transform, "Screen1/Icon:Image", "Screen1/Text:Text,Outline", "Screen2/Icon:Image", "Screen2/Text:Text,Outline");
        screen.Screen1 = screen.transform.Find("Screen1").gameObject;
        screen.Screen2 = screen.transform.Find("Screen2").gameObject;
        screen.MoneyIcon1 = screen.Screen1.GetComponentInChildren<Image>();
        screen.MoneyText1 = screen.Screen1.GetComponentInChildren<Text>();
        screen.MoneyIcon2 = screen.Screen2.GetComponentInChildren<Image>();
        screen.MoneyText2 = screen.Screen2.GetComponentInChildren<Text>();
        screen.gameObject.SetActive(false);
        return screen;
    }

    public static WelcomeBackScreen WelcomeBack(LINK link)
    {
        WelcomeBackScreen screen = GameScene.Add<WelcomeBackScreen>(link.UISCREENS.Layer2, "screen_welcomeback");
        screen.LINK = link;
        screen.CashPopScript = link.CreditScript.CashPopScript;
        screen.CashAmountText = GameScene.Add<Text>(screen.transform, "Cash");
        screen.SpecialCashAmountText = GameScene.Add<Text>(screen.transform, "SpecialCash");
        screen.SpecialCashIcon = GameScene.Add<Image>(screen.transform, "SpecialCash/Icon");
        screen.TimeGone = GameScene.Add<Text>(screen.transform, "TimeGone");
        screen.JetBonusText = GameScene.Add<Text>(screen.transform, "JetBonus");
        screen.BaseText = GameScene.Add<Text>(screen.transform, "Base");
        screen.PersonSlot = GameScene.Node(screen.transform, "PersonSlot").transform;
        screen.WatchAdButton = GameScene.Add<Button>(screen.transform, "WatchAd");
        screen.RetrieveButton = GameScene.Add<Button>(screen.transform, "Retrieve");
        screen.gameObject.SetActive(false);
        link.IdleCashScript.WelcomeBackScreen = screen;
        return screen;
    }

    public static JetSetClubScreenScript JetSetClub(LINK link)
    {
        JetSetClubScreenScript club = link.JetSetClubScreenScript;
        club.JoinButton = GameScene.Add<Button>(club.transform, "Join");
        club.BuyButton = GameScene.Add<Button>(club.transform, "Buy");
        club.JetAmountText = GameScene.Add<Text>(club.transform, "Jets");
        club.CostAmountText = GameScene.Add<Text>(club.transform, "Cost");
        club.Seal = GameScene.Node(club.transform, "Seal");
        club.JetSetClubInventory = link.JetSetClubInventory;
        link.JetSetClubInventory.AmountText = GameScene.Add<Text>(link.JetSetClubInventory.transform, "Amount");
        link.JetsButtonScript.AmountText = GameScene.Add<Text>(link.JetsButtonScript.transform, "Amount");
        link.JetSetClubButtonScript.transform.SetParent(link.UISCREENS.transform.parent, false);
        link.JetSetClubButtonScript.gameObject.SetActive(false);
        club.transform.SetParent(link.UISCREENS.Layer1, false);
        return club;
    }
}
