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
