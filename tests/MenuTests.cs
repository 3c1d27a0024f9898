/*
 * Tests the menu scripts by setting saved progress in PlayerPrefs and ZPlayerPrefs, running
 * frames, and checking which UI objects are active. The tests also check what the scripts write
 * back and which level Application.loadedLevelName reports. The constructor builds the shared
 * Continue, generator, credits and confirm objects and loads the menu scene. StartMenu and NewGame
 * wire scripts to those objects, setting fields after the component is added and before the first
 * frame runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    GameObject cont, generator, credits, confirm;

    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets fresh objects. Loading "menu"
    /// first gives the level name that the loading tests expect until their delay ends.
    /// </summary>
    public MenuTests()
    {
        SceneManager.LoadScene("menu");
        cont = Ui("Continue");
        generator = Ui("Level generator");
        credits = Ui("Credits");
        confirm = Ui("confirm menu");
        cont.SetActive(false);
        generator.SetActive(false);
        credits.SetActive(false);
    }

    void StartMenu()
    {
        mainmenumanager menu = Add<mainmenumanager>("menu");
        // On an active object the stub runs Awake inside AddComponent, before these fields are
        // set, so only code run in the following frame can see them.
        menu.contbutton = cont;
        menu.LevelGenerator = generator;
        menu.Credits = credits;
        Frames(1);
    }

    LoadingScreen NewGame()
    {
        LoadingScreen newGame = Loader(Add<LoadingScreen>("New Game"));
        newGame.LevelToLoad = "a1";
        newGame.suremenu = confirm;
        newGame.contbutsure = cont;
        Frames(1);
        return newGame;
    }

    [Fact]
    public void MenuStartHidesContinueAndGeneratorOnAFreshInstallAndTurnsToLandscape()
    {
        cont.SetActive(true);
        generator.SetActive(true);
        // timeScale starts at 0, so the check for 1 shows that the menu start set it.
        Time.timeScale = 0;
        Add<menucamerarotate>("camera");
        StartMenu();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
        Assert.False(cont.activeSelf);
        Assert.False(generator.activeSelf);
    }

    [Theory]
    [InlineData(3, 1, 1, false, true, false)]
    [InlineData(3, 0, 0, true, false, false)]
    [InlineData(51, 0, 0, false, false, true)]
    public void MenuShowsButtonsFromSavedProgress(int level, int notingame, int notfirstlevels, bool showsContinue, bool showsGenerator, bool showsCredits)
    {
        // Per row: level 3 with both flags at 1 shows only the generator, level 3 with both at 0
        // shows only Continue, and level 51 shows only the credits.
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("notingame", notingame);
        PlayerPrefs.SetInt("notfirstlevels", notfirstlevels);
        StartMenu();
        Assert.Equal(showsContinue, cont.activeSelf);
        Assert.Equal(showsGenerator, generator.activeSelf);
        Assert.Equal(showsCredits, credits.activeSelf);
    }

    [Fact]
    public void NewGameResetsProgressAndLoadsTheFirstStageAfterThreeSeconds()
    {
        // These values are set before the new game to show the reset: level 7 becomes 1, water 80
        // becomes 42, and lifepref 9 becomes 4.
        PlayerPrefs.SetInt("level", 7);
        PlayerPrefs.SetInt("countpref", 50);
        PlayerPrefs.SetFloat("water", 80);
        // lifepref goes through ZPlayerPrefs, which stores it under a name derived from the key.
        // That keeps it apart from the plain PlayerPrefs entries.
        ZPlayerPrefs.SetInt("lifepref", 9);
        LoadingScreen newGame = NewGame();
        Assert.False(newGame.LoadingScreen0.gameObject.activeSelf);

        newGame.LoadScreenbotton();
        Assert.False(confirm.activeSelf);
        Assert.True(newGame.LoadingScreen0.gameObject.activeSelf);
        Assert.Equal("Loading Progress 0%", newGame.LoadingText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Equal("a1", PlayerPrefs.GetString("levelname"));
        Assert.Equal(300, PlayerPrefs.GetInt("MGoal"));
        Assert.Equal(42, PlayerPrefs.GetFloat("water"));
        Assert.Equal(4, ZPlayerPrefs.GetInt("lifepref"));
        Assert.Equal(100, PlayerPrefs.GetInt("life1pref"));
        Assert.Equal(32, PlayerPrefs.GetInt("BaseQ"));

        // The scene is still "menu" after 170 frames and "a1" after 190, which brackets the load
        // delay.
        Frames(170);
        Assert.Equal("menu", Application.loadedLevelName);
        Frames(20);
        Assert.Equal("a1", Application.loadedLevelName);
        Assert.Equal("Loading Progress Complete", newGame.LoadingText.text);
        // The last argument makes the comparison precise to 3 decimal places.
        Assert.Equal(0.9f, newGame.LoadingBar.transform.localScale.x, 3);
    }

    [Fact]
    public void NewGameWhileContinueShowsAsksFirstAndNoKeepsTheProgress()
    {
        PlayerPrefs.SetInt("level", 7);
        // An active Continue button makes the new game ask first: the confirm menu opens, the
        // loading screen stays hidden, and Tutorial stays 0.
        cont.SetActive(true);
        LoadingScreen newGame = NewGame();
        Nonewgame no = Add<Nonewgame>("No");
        no.suremenu = confirm;

        newGame.LoadScreenbotton();
        Assert.True(confirm.activeSelf);
        Assert.False(newGame.LoadingScreen0.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        no.onclick();
        Assert.False(confirm.activeSelf);
        // 300 frames outlast the delay seen in the other loading tests. A scene still named "menu"
        // with level still 7 shows that nothing was loaded or reset.
        Frames(300);
        Assert.Equal(7, PlayerPrefs.GetInt("level"));
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void YesOnTheConfirmMenuResetsProgressButKeepsHigherWaterAndLives()
    {
        PlayerPrefs.SetInt("level", 7);
        PlayerPrefs.SetFloat("water", 80);
        ZPlayerPrefs.SetInt("lifepref", 9);
        LoadingScreenyes yes = Loader(Add<LoadingScreenyes>("Yes"));
        yes.LevelToLoad = "a1";
        Frames(1);
        Assert.False(yes.LoadingScreen0.gameObject.activeSelf);

        yes.LoadScreenbotton();
        Assert.True(yes.LoadingScreen0.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        // The new game wrote water 42 and lifepref 4 over 80 and 9, but Yes keeps these higher
        // values. Level and MGoal are still reset.
        Assert.Equal(80, PlayerPrefs.GetFloat("water"));
        Assert.Equal(9, ZPlayerPrefs.GetInt("lifepref"));
        Assert.Equal(300, PlayerPrefs.GetInt("MGoal"));
        Frames(190);
        Assert.Equal("a1", Application.loadedLevelName);
    }

    [Fact]
    public void ContinueLoadsTheSavedStageAfterTwoSeconds()
    {
        PlayerPrefs.SetString("levelname", "a3");
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("resetQ", 1);
        // cont is still inactive from the constructor, so the stub's AddComponent skips Awake
        // until SetActive(true) on the next line.
        ContinueLoading loading = Loader(cont.AddComponent<ContinueLoading>());
        cont.SetActive(true);
        Frames(1);
        Assert.False(loading.LoadingScreen0.gameObject.activeSelf);

        loading.LoadScreenbotton();
        Assert.True(loading.LoadingScreen0.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal(0, PlayerPrefs.GetInt("resetQ"));
        // 110 and 130 frames bracket the shorter continue delay.
        Frames(110);
        Assert.Equal("menu", Application.loadedLevelName);
        Frames(20);
        Assert.Equal("a3", Application.loadedLevelName);
    }

    [Fact]
    public void RewardChestShowsOnceTimePlayedReaches1600AndPays20Diamonds()
    {
        // timespent sits at the 1600 threshold. After the claim, count2pref rises from 5 to 25 and
        // timespent returns to 0.
        ZPlayerPrefs.SetFloat("timespent", 1600);
        ZPlayerPrefs.SetInt("count2pref", 5);
        CreditScreen creditScreen = Add<CreditScreen>("credit screen");
        GameObject chest = creditScreen.RewardChest = Ui("chest"), claim = creditScreen.RewardClaim = Ui("claim");
        creditScreen.Creditscreen = credits;
        // The chest starts hidden, so finding it active after one frame shows that the script
        // turned it on.
        chest.SetActive(false);
        Frames(1);
        Assert.True(chest.activeSelf);

        creditScreen.creditscreenON();
        Assert.True(credits.activeSelf);
        creditScreen.creditscreenOFF();
        Assert.False(credits.activeSelf);
        creditScreen.ChestRewardclick();
        Assert.True(claim.activeSelf);
        Assert.False(chest.activeSelf);
        creditScreen.RewardClaimClose();
        Assert.False(claim.activeSelf);
        Assert.Equal(25, ZPlayerPrefs.GetInt("count2pref"));
        Assert.Equal(0, ZPlayerPrefs.GetFloat("timespent"));
    }

    [Theory]
    [InlineData(1, 1, false, true)]
    [InlineData(1, 0, true, false)]
    [InlineData(2, 1, false, false)]
    public void SettingsStartTurnsTheDynamicCameraOnAndShowsTipsOnlyOnLevelOneWithTheTutorial(int level, int tutorial, bool tipsBefore, bool tipsAfter)
    {
        // In every row dynamicC ends as 1. Tips show only where level is 1 and Tutorial is 1, and
        // the second row hides tips that were showing.
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("Tutorial", tutorial);
        SittingsBotton settings = Add<SittingsBotton>("settings");
        settings.Tutorial = Add<Image>("tips");
        settings.Tutorial.gameObject.SetActive(tipsBefore);
        Frames(1);
        Assert.Equal(1, PlayerPrefs.GetInt("dynamicC"));
        Assert.Equal(tipsAfter, settings.Tutorial.gameObject.activeSelf);
    }

    [Fact]
    public void SettingsPanelTogglesAndTheCameraButtonFlipsTheDynamicCamera()
    {
        SittingsBotton settings = Add<SittingsBotton>("settings");
        settings.sittingspanel = Ui("panel");
        settings.sittingspanel.SetActive(false);
        settings.camera = Add<Image>("camera button");
        settings.camera1 = new Sprite("camera on");
        settings.camera2 = new Sprite("camera off");
        Frames(1);

        // SittingsOn toggles the panel; the third call opens it again so that DynamicCamera can be
        // seen closing it.
        settings.SittingsOn();
        Assert.True(settings.sittingspanel.activeSelf);
        settings.SittingsOn();
        Assert.False(settings.sittingspanel.activeSelf);
        settings.SittingsOn();
        // The first frame set dynamicC to 1. The first call flips it to 0 with camera2, and the
        // second call flips it back to 1 with camera1.
        settings.DynamicCamera();
        Assert.Equal(0, PlayerPrefs.GetInt("dynamicC"));
        Assert.Same(settings.camera2, settings.camera.sprite);
        Assert.False(settings.sittingspanel.activeSelf);
        settings.DynamicCamera();
        Assert.Equal(1, PlayerPrefs.GetInt("dynamicC"));
        Assert.Same(settings.camera1, settings.camera.sprite);
    }

    [Fact]
    public void SunFollowsTheCameraAndKeepsAFixedHeightOnlyWithoutTheDynamicCamera()
    {
        GameObject camera = Make("Main Camera", "Untagged", 10, 3);
        Sun sun = Add<Sun>("sun");
        sun.MainCamera = camera;
        sun.transform.position = new Vector3(0, 20);
        // With dynamicC at 1 the sun takes a new x but keeps its height of 20; with 0 its height
        // also changes, to 17.
        PlayerPrefs.SetInt("dynamicC", 1);
        Frames(1);
        Assert.Equal(new Vector3(16, 20), sun.transform.position);
        PlayerPrefs.SetInt("dynamicC", 0);
        Frames(1);
        Assert.Equal(new Vector3(16, 17), sun.transform.position);
    }

    [Fact]
    public void MusicButtonsStopAndRestartTheMusicAndSwapTheIcons()
    {
        AudioSource music = Add<AudioSource>("music");
        music.Play();
        GameObject on = Ui("music on"), off = Ui("music off"), panel = Ui("settings panel");
        musicbutton stop = Add<musicbutton>("stop");
        stop.music = music.gameObject;
        stop.SittingsPanel = panel;
        stop.musicplayer = on;
        stop.musicplayer2 = off;
        musicbuttonoff start = Add<musicbuttonoff>("start");
        start.music = music.gameObject;
        start.sittingsPanel = panel;
        start.musicplayer = on;
        start.musicplayer2 = off;
        // Only the "on" icon starts active. Stop swaps the icons and hides the panel; start swaps
        // them back and plays the music again.
        off.SetActive(false);

        stop.onclick();
        Assert.False(music.isPlaying);
        Assert.False(on.activeSelf);
        Assert.True(off.activeSelf);
        Assert.False(panel.activeSelf);
        start.onclick();
        Assert.True(music.isPlaying);
        Assert.True(on.activeSelf);
        Assert.False(off.activeSelf);
    }

    [Fact]
    public void TutorialSettingWritesBothPrefsAndShowsOneButton()
    {
        TutResetButton tutorial = Add<TutResetButton>("tutorial setting");
        tutorial.nobutton = Add<Button>("no");
        tutorial.yesbutton = Add<Button>("yes");
        Frames(1);
        Assert.False(tutorial.yesbutton.gameObject.activeSelf);

        // yestut and notut write Tutorial and missiondone as opposites, 1 and 0 or 0 and 1.
        tutorial.yestut();
        Assert.True(tutorial.yesbutton.gameObject.activeSelf);
        Assert.False(tutorial.nobutton.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal(0, PlayerPrefs.GetInt("missiondone"));
        tutorial.notut();
        Assert.False(tutorial.yesbutton.gameObject.activeSelf);
        Assert.True(tutorial.nobutton.gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("missiondone"));
    }
}
