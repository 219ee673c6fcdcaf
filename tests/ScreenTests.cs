/*
 * Tests of the screen layer. Each Open call on UISCREENS must show its screen on the expected
 * layer, set the dark IMAGE overlay on or off, and leave the close button interactable. A popup
 * must scale in, follow a drag downwards and close on release. The map's moving scenery must
 * change position, rotation, scale or colour as frames pass. Screens needed only by name are added
 * through GameScene.Parts. EngineHost.Play, Step and RunSeconds drive the frames, and
 * EngineHost.Pointer supplies the pointer position for the drag.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : World
{
    [Fact]
    public void ScreensOpenAndCloseWithTheirDarkLayerAndCloseButton()
    {
        LINK link = IslandTests.BootWithScreens();
        UISCREENS screens = link.UISCREENS;
        // The Parts calls add bare objects under the names and layers that the Open calls below
        // are checked against.
        GameScene.Parts(screens.Layer1, "screen_main", "screen_money", "screen_jetsetclub", "screen_apppromotion", "screen_rating");
        GameScene.Parts(screens.Layer2, "screen_wheeloffortune", "screen_outoftedtoken", "screen_outoftedcoins");
        PackageBuyScreen package = GameScene.Add<PackageBuyScreen>(screens.Layer1, "screen_iappackage");
        package.PriceAmountText = GameScene.Add<Text>(package.transform, "Price");
        package.TitleText = GameScene.Add<Text>(package.transform, "Title");
        package.InfoText = GameScene.Add<Text>(package.transform, "Info");
        package.ProductsContent = GameScene.Node(package.transform, "Products").transform;
        // The product template holds a Text and an Icon Image. Opening the StarterPack is expected
        // to fill ProductsContent with five entries from it.
        GameScene.Parts(package.ProductsContent, "product/Text:Text", "product/Icon:Image");
        EngineHost.Play();
        EngineHost.Step();
        // Screen looks only among the direct children of a layer, so each name must sit directly
        // under Layer1 or Layer2.
        GameObject Screen(Transform layer, string name) => layer.Find(name).gameObject;

        // Each row gives an Open method, the layer and name of the screen it should show, and
        // whether the dark overlay is expected on. The settings and money screens open without the
        // overlay.
        foreach (var (open, layer, name, dark) in new (Action, Transform, string, bool)[] {
            (screens.OpenSettingsScreen, screens.Layer1, "screen_main", false),
            (screens.OpenMoneyScreen, screens.Layer1, "screen_money", false),
            (screens.OpenAppPromotionScreen, screens.Layer1, "screen_apppromotion", true),
            (screens.OpenRatingScreen, screens.Layer1, "screen_rating", true),
            (screens.OpenWheelOfFortuneScreen, screens.Layer2, "screen_wheeloffortune", true) })
        {
            // The screens are opened one after another without closing any. Each row therefore
            // checks the overlay state that a new screen sets over the one before it.
            open();
            Assert.True(Screen(layer, name).activeSelf, name);
            Assert.Equal(dark, screens.IMAGE.enabled);
            Assert.True(screens.CloseButton.interactable);
        }

        // The Jet Set Club and the out-of screens open over what is open.
        screens.OpenJetSetClubScreen();
        // After these calls the wheel of fortune screen opened in the loop is still expected to be
        // active, alongside the out-of screens on both layers.
        screens.OpenOutOfCashScreen();
        screens.OpenOutOfUnicashScreen();
        screens.OpenOutOfTedtokenScreen();
        screens.OpenOutOfTedcoinsScreen();
        foreach (string name in new[] { "screen_wheeloffortune", "screen_outoftedtoken", "screen_outoftedcoins" })
            Assert.True(Screen(screens.Layer2, name).activeSelf, name);
        foreach (string name in new[] { "screen_jetsetclub", "screen_outofcash", "screen_outofunicash" })
            Assert.True(Screen(screens.Layer1, name).activeSelf, name);

        screens.OpenPackageScreen(IAP_Packages.Packages.StarterPack);
        Assert.True(package.gameObject.activeSelf);
        // In this scene the StarterPack is priced at $7.99 and lists five products.
        Assert.Equal("$7.99", package.PriceAmountText.text);
        Assert.Equal(5, package.ProductsContent.childCount);
        screens.ClosePackageScreen();
        Assert.False(package.gameObject.activeSelf);

        // CloseAllScreens must turn off the overlay and every child of Layer1, including the
        // screens opened over others.
        screens.CloseAllScreens();
        Assert.False(screens.IMAGE.enabled);
        for (int i = 0; i < screens.Layer1.childCount; i++)
            Assert.False(screens.Layer1.GetChild(i).gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void APopupPopsInAndADragDownClosesIt()
    {
        LINK link = GameScene.Boot();
        // The Popups Image sits beside UISCREENS, and the popup is two levels under it at
        // Holder/Popup. This Image is expected to turn on when the popup activates and off when it
        // closes.
        Image dark = GameScene.Add<Image>(link.UISCREENS.transform.parent, "Popups");
        UIScreenScript popup = GameScene.Add<UIScreenScript>(dark.transform, "Holder/Popup");
        GameScene.Add<ScreenCloseButtonScript>(popup.transform, "Close");
        // The popup starts inactive so that activating it below is what starts its pop-in.
        popup.gameObject.SetActive(false);
        EngineHost.Play();
        EngineHost.Step();

        popup.gameObject.SetActive(true);
        Assert.True(dark.enabled);
        EngineHost.Step();
        // One frame after activation the scale is above 1, and after a second it is exactly one.
        // The popup overshoots and then settles.
        Assert.True(popup.transform.localScale.x > 1);
        EngineHost.RunSeconds(1);
        Assert.Equal(Vector3.one, popup.transform.localScale);

        // The pointer moves down 600 units between the press and the two frames that follow. The
        // window follows it, so its offsetMax.y drops below 0.
        EngineHost.Pointer = new Vector3(500, 1500);
        popup.ClickedWindow(true);
        EngineHost.Pointer = new Vector3(500, 900);
        EngineHost.Step(2);
        Assert.True(((RectTransform)popup.transform).offsetMax.y < 0);
        // Releasing after that drag must close the popup within a second and turn the Popups Image
        // off.
        popup.ClickedWindow(false);
        EngineHost.RunSeconds(1);
        Assert.False(popup.gameObject.activeSelf);
        Assert.False(dark.enabled);

        popup.gameObject.SetActive(true);
        // The close button hides the popup at once, with no frame stepped.
        popup.transform.Find("Close").GetComponent<ScreenCloseButtonScript>().CloseScreen();
        Assert.False(popup.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void SceneryMovesAsFramesPass()
    {
        LINK link = GameScene.Boot();
        Transform map = link.MapScript.transform;
        BoatScript boat = GameScene.Add<BoatScript>(map, "Boat");
        GameScene.Parts(boat.transform, "boat", "startpos", "endpos");
        // The boat's endpos is 100 to the right of its start and the plane's is 100 above, so each
        // moving part should gain x or y respectively.
        boat.transform.Find("endpos").localPosition = new Vector3(100, 0);
        PlaneScript plane = GameScene.Add<PlaneScript>(map, "Plane");
        GameScene.Parts(plane.transform, "object", "startpos", "endpos");
        plane.transform.Find("endpos").localPosition = new Vector3(0, 100);
        BalloonFloatingScript balloon = GameScene.Add<BalloonFloatingScript>(map, "Balloon");
        balloon.transform.localPosition = new Vector3(10, 10);
        // Highest and Lowest bound the float as offsets from the start at (10, 10). The loop below
        // expects extremes of exactly 9.6 to 10.4 on x and 9.4 to 10.6 on y.
        balloon.Highest = new Vector2(0.4f, 0.6f);
        balloon.Lowest = new Vector2(-0.4f, -0.6f);
        RotateObjectScript wheel = GameScene.Add<RotateObjectScript>(map, "Rotating");
        SunRaysScript rays = GameScene.Add<SunRaysScript>(map, "Rays");
        // SunRaysScript is expected to tint this unnamed SpriteRenderer child away from white.
        GameScene.Add<SpriteRenderer>(rays.transform, "");
        ZoomingObjectScript zoom = GameScene.Add<ZoomingObjectScript>(map, "Zoom");
        UpgradeButtonMovement upgrade = GameScene.Add<UpgradeButtonMovement>(map, "UpgradeButton");
        IdleMoneyAreaIcon icon = GameScene.Add<IdleMoneyAreaIcon>(map, "IdleIcon");
        GameScene.Node(icon.transform, "icon");
        NeonBoostNeedlesScript needles = GameScene.Add<NeonBoostNeedlesScript>(map, "Needles");
        needles.BigNeedle = GameScene.Node(needles.transform, "Big").transform;
        needles.SmallNeedle = GameScene.Node(needles.transform, "Small").transform;
        EventButtonScript eventbutton = GameScene.Add<EventButtonScript>(map, "EventButton");
        eventbutton.BackImage = GameScene.Node(eventbutton.transform, "Back").transform;
        EngineHost.Play();
        EngineHost.Step();
        // The starting positions are taken after one frame, once the scripts have started.
        Vector3 boatpos = boat.transform.Find("boat").localPosition, planepos = plane.transform.Find("object").localPosition;

        EngineHost.RunSeconds(1);
        // The part must have moved towards endpos or sit at exactly 0 on that axis; either passes.
        Assert.True(boat.transform.Find("boat").localPosition.x > boatpos.x || boat.transform.Find("boat").localPosition.x == 0);
        Assert.True(plane.transform.Find("object").localPosition.y > planepos.y || plane.transform.Find("object").localPosition.y == 0);
        Assert.NotEqual(new Vector3(10, 10), balloon.transform.localPosition);
        Assert.NotEqual(0, wheel.transform.localEulerAngles.z);
        Assert.NotEqual(Color.white, rays.GetComponent<SpriteRenderer>().color);
        Assert.NotEqual(Vector3.one, zoom.transform.localScale);
        Assert.NotEqual(0, upgrade.transform.localPosition.y);
        Assert.NotEqual(Vector3.one, icon.transform.Find("icon").localScale);
        Assert.NotEqual(0, needles.BigNeedle.localEulerAngles.z);

        // The balloon floats within its bounds around its start and turns back on both axes.
        float left = 10, right = 10, bottom = 10, top = 10;
        // Time.time is checked each frame for 5.5 seconds while the balloon's extremes are
        // tracked. Both start at 10, so an axis that never moved would still read 10.
        for (float end = Time.time + 5.5f; Time.time < end; EngineHost.Step())
        {
            Vector3 at = balloon.transform.localPosition;
            (left, right, bottom, top) = (Math.Min(left, at.x), Math.Max(right, at.x), Math.Min(bottom, at.y), Math.Max(top, at.y));
        }
        // Exact equality means the balloon reached both bounds on both axes within that time and
        // never went past them.
        Assert.Equal((9.6f, 10.4f, 9.4f, 10.6f), (left, right, bottom, top));
        Assert.NotEqual(0, eventbutton.BackImage.localEulerAngles.z);
        // The wheel of fortune button's animator is expected to have received Trigger during the
        // more than six seconds of frames run.
        Assert.Contains("Trigger", link.WOFButtonScript.Animator.triggers);
        NoErrors();
    }
}
