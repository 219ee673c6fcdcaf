/*
 * Drives the settings scripts through a booted scene: audio switches and their saved flags, music
 * volume across tracks, language-based texts and fonts, rating and feedback links, and the social
 * calls. Each test boots with GameScene.Boot, attaches any extra objects, then runs Play and
 * usually one Step so start-up code has run before the asserts. Restart checks call
 * EngineHost.Reset and boot again, so only values saved through ES2 carry over. Every test ends
 * with NoErrors, so any exception a script logged fails it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SettingsTests : World
{
    /// <summary>
    /// Builds an audio switch wired to the AudioScript on the sound-effect object; the Text added
    /// under Switch is its only child, which is where the tests read the label through GetChild(0).
    /// </summary>
    static AR_AudioOption Option(LINK link, AR_AudioOption.audiotypes type)
    {
        AR_AudioOption option = GameScene.Add<AR_AudioOption>(link.UISCREENS.transform.parent, "Settings/" + type);
        option.AudioType = type;
        option.AudioScript = link.SoundEffectScript.GetComponent<AudioScript>();
        option.Switch = GameScene.Node(option.transform, "Switch").transform;
        GameScene.Add<Text>(option.Switch, "Text");
        return option;
    }

    /// <summary>
    /// Sums playCount over every pooled AudioSource, inactive ones included by the true argument,
    /// giving the total plays since boot rather than the number of sources in use.
    /// </summary>
    static int Played(LINK link)
    {
        return link.SoundEffectScript.AudioPool.GetComponentsInChildren<AudioSource>(true).Sum(s => s.playCount);
    }

    [Fact]
    public void SwitchSoundAndMusicOffAndKeepThemOffAfterARestart()
    {
        LINK link = GameScene.Boot();
        AR_AudioOption sound = Option(link, AR_AudioOption.audiotypes.sound);
        AR_AudioOption music = Option(link, AR_AudioOption.audiotypes.music);
        EngineHost.Play();
        EngineHost.Step();
        link.SoundEffectScript.PlayClick();
        Assert.Equal(1, Played(link));
        link.SoundEffectScript.GetComponent<AudioScript>().SetMusicVolume(0.3f);
        Assert.Equal(0.3f, link.SoundEffectScript.GetComponent<AudioScript>().MusicSource.volume);

        sound.SwitchAudioButton();
        music.SwitchAudioButton();
        Assert.Equal("Off", sound.Switch.GetChild(0).GetComponent<Text>().text);
        Assert.False(ES2.Load<bool>("SoundOn"));
        Assert.False(ES2.Load<bool>("MusicOn"));
        // Switching music off sets the source volume to 0, while the 0.3 chosen earlier is
        // expected back once music is switched on after the restart.
        Assert.Equal(0, link.SoundEffectScript.GetComponent<AudioScript>().MusicSource.volume);
        link.SoundEffectScript.PlayAudioClip(SoundEffectScript.AudioClips.MoneyPop);
        // Still 1: the MoneyPop played while sound is off added no play to any pooled source.
        Assert.Equal(1, Played(link));

        EngineHost.Reset();
        // The second boot reads the saved flags back, so both labels start at Off and a click
        // plays nothing.
        link = GameScene.Boot();
        sound = Option(link, AR_AudioOption.audiotypes.sound);
        music = Option(link, AR_AudioOption.audiotypes.music);
        EngineHost.Play();
        EngineHost.Step();
        Assert.Equal("Off", sound.Switch.GetChild(0).GetComponent<Text>().text);
        Assert.Equal("Off", music.Switch.GetChild(0).GetComponent<Text>().text);
        link.SoundEffectScript.PlayClick();
        Assert.Equal(0, Played(link));
        // The volume comes back as 0.3 after the restart, so the chosen level is saved as well as
        // the on/off flag.
        music.SwitchAudioButton();
        Assert.Equal(0.3f, link.SoundEffectScript.GetComponent<AudioScript>().MusicSource.volume);
        NoErrors();
    }

    [Fact]
    public void TheNextTrackKeepsALoweredMusicVolume()
    {
        LINK link = GameScene.Boot();
        // Two 2-second tracks mean the first ends well inside the 3.5 seconds run below, so a
        // second clip has started by the checks.
        MusicScript music = link.SoundEffectScript.gameObject.AddComponent<MusicScript>();
        music.AudioPool = GameScene.Add<ObjectPoolCreator>(music.transform, "MusicPool");
        music.AudioPool.AmountOfObject = 2;
        GameScene.Add<AudioSource>(music.AudioPool.transform, "Source");
        music.MusicTracks = new[] { new AudioClip { name = "a", length = 2 }, new AudioClip { name = "b", length = 2 } };
        music.TracksToBePlayed = new System.Collections.Generic.List<AudioClip>();
        EngineHost.Play();
        EngineHost.Step();

        music.PlayMusic();
        AudioClip first = music.audioSource.clip;
        Assert.Equal(1, music.audioSource.playCount);
        // SetVolume takes a percentage: 40 becomes 0.4, and the check after the track change shows
        // the next clip keeps that level.
        music.SetVolume(40);
        EngineHost.RunSeconds(3.5f);
        Assert.NotSame(first, music.audioSource.clip);
        Assert.Equal(0.4f, music.audioSource.volume);
        NoErrors();
    }

    [Fact]
    public void TextsFollowTheSystemLanguage()
    {
        // The language is set before Boot because the language script reads it while the scene
        // starts.
        EngineHost.Language = SystemLanguage.German;
        LINK link = GameScene.Boot();
        EngineHost.Play();
        LanguageScript language = link.LanguageScript;
        Assert.Equal("Verbessern", language.LotScreenTitle.text);
        Assert.Same(language.PennyScript, language.LotScreenTitle.font);
        // The title and the sound-settings label expect two different fonts, so fonts are assigned
        // per text.
        Assert.Same(language.Noteworthy, language.SoundSettingsText.font);
        Assert.Equal("Transport", language.GetTransportName());

        language.Language = SystemLanguage.Dutch;
        // SetLanguage switches the texts at run time without a reboot.
        language.SetLanguage();
        Assert.Equal("Verbeteren", language.LotScreenTitle.text);
        Assert.Equal("Transportatie", language.GetTransportName());
        // Only the opening words are checked, leaving the formatting of the three numbers free.
        Assert.StartsWith("Je bent weg geweest", language.GetTimeGoneText(1, 2, 3));

        EngineHost.Reset();
        EngineHost.Language = SystemLanguage.Swedish;
        link = GameScene.Boot();
        EngineHost.Play();
        Assert.Equal("Upgrade", link.LanguageScript.LotScreenTitle.text);
        NoErrors();
    }

    [Fact]
    public void RatingFeedbackAndLinksOpenTheirPages()
    {
        LINK link = GameScene.Boot();
        RatingScreenScript rating = GameScene.Add<RatingScreenScript>(link.UISCREENS.Layer1, "screen_rating");
        rating.options = GameScene.Node(rating.transform, "options").transform;
        GameScene.Parts(rating.options, "like", "rate", "feedback");
        // The rating screen starts inactive, so LikeScreen must be what shows it.
        rating.gameObject.SetActive(false);
        UserRatingScript user = GameScene.Add<UserRatingScript>(link.transform, "");
        AR_Feedback feedback = GameScene.Add<AR_Feedback>(link.transform, "");
        AR_RatingScript rate = GameScene.Add<AR_RatingScript>(link.transform, "");
        AppPromotionScreenScript promotion = GameScene.Add<AppPromotionScreenScript>(link.transform, "");
        EngineHost.Play();
        EngineHost.Step();

        user.LikeScreen();
        Assert.True(rating.gameObject.activeSelf);
        Assert.True(rating.options.Find("like").gameObject.activeSelf);
        user.LikeGame(true);
        Assert.True(rating.options.Find("rate").gameObject.activeSelf);
        Assert.False(rating.options.Find("like").gameObject.activeSelf);
        user.RateGame();
        user.LikeGame(false);
        Assert.True(rating.options.Find("feedback").gameObject.activeSelf);
        user.LeaveFeedback();
        feedback.Feedback();
        feedback.Instagram();
        rate.Rate();
        // The promotion screen's one button.
        typeof(AppPromotionScreenScript).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)[0].Invoke(promotion, null);

        // Six OpenURL log lines are expected: the first a market link, the second a web link, and
        // Distinct requires six different pages.
        string[] urls = EngineHost.Log.Where(l => l.StartsWith("OpenURL ")).ToArray();
        Assert.Equal(6, urls.Length);
        Assert.StartsWith("OpenURL market://details?id=", urls[0]);
        Assert.StartsWith("OpenURL http", urls[1]);
        Assert.Equal(6, urls.Distinct().Count());
        NoErrors();
    }

    [Fact]
    public void GameServicesReachTheSignInStandIn()
    {
        LINK link = GameScene.Boot();
        AchievementsScript_ achievements = ProgressScreens.Achievements(link);
        GameServicesScript services = GameScene.Add<GameServicesScript>(link.transform, "");
        EngineHost.Play();
        EngineHost.Step();

        link.LoginScript.ShowLeaderboard();
        services.ShowAchievements();
        services.ShowLeaderboards();
        achievements.Login();
        achievements.ShowAchievements();
        EngineHost.Step();

        // The assertion counts Social log lines, not calls: five calls above are expected to leave
        // four of them.
        Assert.Equal(4, EngineHost.Log.Count(l => l.StartsWith("Social: ")));
        NoErrors();
    }
}
