/*
 * Tests progress and guidance screens: achievement banners and categories, the lot badges, the
 * weekly event window and the mascot's hints. Each test sets saved keys or fields before Play,
 * then advances time with EngineHost and reads active states, texts and sizes. The event test
 * builds its window from the current UTC time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : World
{
    [Fact]
    public void AchievementsEarnedDuringPlaySlideOutOneAtATime()
    {
        // The Hotdog event achievement is saved as earned before boot.
        ES2.Save(true, "AchHotdogEventStarted");
        LINK link = GameScene.Boot();
        // The jet club screen is wired so link.JetSetClubScreenScript can join below.
        IdleScreens.JetSetClub(link);
        AchievementsScript_ checker = ProgressScreens.Achievements(link);
        EngineHost.Play();
        EngineHost.Step();
        AchievementNotificationScript banner = checker.AchievementNotificationScript;

        // Already earned before the start: no banner.
        EngineHost.RunSeconds(2.5f);
        Assert.Empty(banner.achievements_to_show);

        // Two achievements are queued, the club join and the Pizza event; Achieve marks Pizza
        // earned at once, and within 2.5 seconds the banner has widened and shows Pizza first.
        link.JetSetClubScreenScript.Join();
        Achievement.Achieve(Achievement.EventAchievements.PizzaEventStarted);
        Assert.True(new Achievement(Achievement.EventAchievements.PizzaEventStarted).Achieved);
        EngineHost.RunSeconds(2.5f);
        Assert.Equal(2, banner.achievements_to_show.Count);
        Assert.Equal("Pizza Event!", banner.MainText.text);
        Assert.True(((RectTransform)banner.transform).sizeDelta.x > 0);

        // Each banner stays about five seconds: the club one shows after five, and after five more
        // the queue is empty.
        EngineHost.RunSeconds(5);
        Assert.Equal("Joined The Jet Club!", banner.MainText.text);
        EngineHost.RunSeconds(5);
        Assert.Empty(banner.achievements_to_show);
        NoErrors();
    }

    [Fact]
    public void BrowseTheAchievementCategories()
    {
        LINK link = GameScene.Boot();
        ProgressScreens.Achievements(link);
        EngineHost.Play();
        EngineHost.Step();
        AR_Achievements screen = link.UISCREENS.Layer1.Find("screen_achievements").GetComponent<AR_Achievements>();
        screen.gameObject.SetActive(true);

        // A category button shows only its own list and the close button; the view then grows
        // within a second.
        screen.transform.Find("Buttons/Earning").GetComponent<AR_AchievementButton>().Press();
        Transform lists = screen.transform.Find("AchievementView/Scroll/Lists");
        Assert.True(lists.Find("list_Earning").gameObject.activeSelf);
        Assert.False(lists.Find("list_Event").gameObject.activeSelf);
        Assert.True(screen.CloseButton.activeSelf);
        EngineHost.RunSeconds(1);
        Assert.True(((RectTransform)screen.transform.Find("AchievementView")).sizeDelta.y > 0);

        // Closing hides the button at once and shrinks the view to zero height within a second.
        screen.CloseAchievementScreen();
        Assert.False(screen.CloseButton.activeSelf);
        EngineHost.RunSeconds(1);
        Assert.Equal(0, ((RectTransform)screen.transform.Find("AchievementView")).sizeDelta.y);
        NoErrors();
    }

    [Fact]
    public void LotBadgesShowEachLotsLevel()
    {
        // The first two badges read the lot2 and lot3 levels plus one: 4 shows 5/100, and 99 shows
        // 100/100 with the completed background; the third, with no level saved, stays dark at
        // 0/100.
        ES2.Save(4, "Coconutlot2Level");
        ES2.Save(99, "Coconutlot3Level");
        LINK link = GameScene.Boot();
        MainScreenScript main = ProgressScreens.Badges(link);
        EngineHost.Play();
        EngineHost.Step();
        main.gameObject.SetActive(true);

        main.OpenBadgeScreen();
        EngineHost.Step();
        Transform coconut = main.BadgeScreen.transform.GetChild(0).Find("Coconut");
        LotBadgeScript first = coconut.GetChild(0).GetComponent<LotBadgeScript>();
        LotBadgeScript second = coconut.GetChild(1).GetComponent<LotBadgeScript>();
        LotBadgeScript third = coconut.GetChild(2).GetComponent<LotBadgeScript>();
        Assert.Equal("5/100", first.LevelText.text);
        Assert.Equal("Coconut Shake", coconut.GetChild(3).name);
        Assert.False(first.DarkMask.activeSelf);
        Assert.Equal("100/100", second.LevelText.text);
        Assert.Same(second.CompletedBackground, second.Background.sprite);
        Assert.Equal("0/100", third.LevelText.text);
        Assert.True(third.DarkMask.activeSelf);
        Assert.False(main.CEOScreen.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TheWeeklyEventOpensAndClosesItsIsland()
    {
        LINK link = GameScene.Boot();
        EventScreenScript screen = ProgressScreens.Event(link);
        EventManager events = link.EventManager;
        DateTime now = DateTime.UtcNow;
        // The window opens at 0h today and closes at 0h tomorrow, so the current time lies inside
        // it.
        events.EventStart_Day = now.DayOfWeek;
        events.StartHour = 0;
        events.EventEnd_Day = now.AddDays(1).DayOfWeek;
        events.EndHour = 0;
        // The event island and the lowest arrow are placed by hand so the event arrow's height can
        // be checked.
        link.MapProducts.Find("Hotdog").localPosition = new Vector3(0, 50);
        link.MapScript.transform.parent.Find("LowestArrow").localPosition = new Vector3(0, -100);
        GameScene.Area(link, AreaScript.Products.Watermelon);
        EngineHost.Play();
        EngineHost.RunSeconds(1.5f);
        Transform arrow = link.MapScript.transform.parent.Find("EventArrow");
        Assert.True(arrow.gameObject.activeSelf);
        Assert.True(arrow.position.y > 40);

        EventManager.Event inside = events.GetEvent();
        Assert.True(inside.isEvent);
        Assert.InRange(inside.Progress, 0f, 1f);
        Assert.True(link.MapProducts.Find("Hotdog").gameObject.activeSelf);
        events.OpenEventScreen();
        Assert.True(screen.gameObject.activeSelf);
        Assert.Equal("Event Ends:", screen.EventText.text);
        Assert.True(screen.TimeSlider.gameObject.activeSelf);
        TimeSpan left = inside.TimeLeftTillEventEnds;
        // The timer shows days, hours, minutes and seconds of TimeLeftTillEventEnds, two spaces
        // apart.
        Assert.Equal(left.Days + "d  " + left.Hours + "h  " + left.Minutes + "m  " + left.Seconds + "s", screen.TimerText.text);
        screen.GoToEvent();
        Assert.False(screen.gameObject.activeSelf);

        // After a visit to another island, the map shows the event island again.
        link.MapProducts.Find("Watermelon").GetComponent<AreaButtonScript>().Pressed();
        EngineHost.RunSeconds(0.5f);
        link.GAMEMANAGER.OpenMap();
        EngineHost.RunSeconds(1.5f);
        Assert.True(link.MapProducts.Find("Hotdog").gameObject.activeSelf);

        // A window that opened and closed within the last hours: the next one is a week on.
        events.EventStart_Day = now.AddHours(-2).DayOfWeek;
        events.StartHour = now.AddHours(-2).Hour;
        events.EventEnd_Day = now.AddHours(-1).DayOfWeek;
        events.EndHour = now.AddHours(-1).Hour;
        EventManager.Event outside = events.GetEvent();
        Assert.False(outside.isEvent);
        // That window ended an hour ago, so the next start comes a week after the last one: 7 days
        // less 2 hours, about 6.92 days, inside the range.
        Assert.InRange(outside.TimeLeftTillEventStarts, TimeSpan.FromDays(6.8), TimeSpan.FromDays(7));
        // Within 1.5 seconds the map hides the event island, and the screen switches to the start
        // text without the slider.
        EngineHost.RunSeconds(1.5f);
        Assert.False(link.MapProducts.Find("Hotdog").gameObject.activeSelf);
        events.OpenEventScreen();
        Assert.Equal("Event Starts:", screen.EventText.text);
        Assert.False(screen.TimeSlider.gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void TheMascotWaitsForItsDelayThenShowsTheHint()
    {
        ES2.Save(DateTime.UtcNow.AddDays(-2), "StoreLastUsed");
        LINK link = GameScene.Boot();
        ClipManagerScript mascot = ProgressScreens.Mascot(link);
        EngineHost.Play();
        EngineHost.Step();
        WorkerScript figure = mascot.PersonSlot.GetChild(0).GetComponent<WorkerScript>();
        Assert.Equal(WorkerScript.SpecialWorkers.MrShowOff, figure.SpecialWorker);
        Vector3 start = mascot.PersonSlot.localPosition;

        // For nine seconds the mascot keeps its position with no bubble; by eleven its welcome
        // line shows and firsttime is saved false.
        EngineHost.RunSeconds(9);
        Assert.Equal(start, mascot.PersonSlot.localPosition);
        Assert.False(figure.TextBubble.gameObject.activeSelf);

        EngineHost.RunSeconds(2);
        Assert.True(figure.TextBubble.gameObject.activeSelf);
        Assert.Equal(link.LanguageScript.l_Welcome, figure.TextInTextBubble.text);
        Assert.False(ES2.Load<bool>("firsttime"));

        // The knock button's hint comes back once the mascot has left.
        EngineHost.RunSeconds(10);
        Assert.True(mascot.KnockButton.activeSelf);
        mascot.ShowNextNori();
        EngineHost.RunSeconds(3);
        Assert.True(figure.TextBubble.gameObject.activeSelf);

        // Knock after knock, the store hint (the store last used long ago) comes with its arrow.
        GameObject arrow = mascot.Arrows.Find("StoreArrow").gameObject;
        // Each frame knocks again whenever the knock button is back, until the store arrow appears
        // or 300 seconds pass.
        for (; !arrow.activeSelf && Time.time < 300; EngineHost.Step())
            if (mascot.KnockButton.activeSelf) mascot.ShowNextNori();
        Assert.True(arrow.activeSelf);
        // The store hint text is one of four lines.
        Assert.Contains(figure.TextInTextBubble.text, new[] { link.LanguageScript.l_CheckStore, link.LanguageScript.l_CheckStore2, link.LanguageScript.l_CheckStore3, link.LanguageScript.l_CheckStore4 });
        NoErrors();
    }
}
