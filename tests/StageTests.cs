/*
 * Tests stage components one at a time against a shared player that carries a Rigidbody2D and a
 * HUD. The components cover movement buttons, pickup counting, equipment images, loading-screen
 * texts, the diamond shop, in-app purchases, coin stars and the win door, level loaders, the level
 * director and the checkpoint. Each test builds its component with Add or Make and seeds
 * PlayerPrefs and ZPlayerPrefs before the first frame when the component reads them at start. It
 * then runs frames and asserts on HUD text, saved prefs, active flags and the loaded scene.
 */
using SIS;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class StageTests : SceneTest
{
    GameObject player;
    Player hud;

    /// <summary>
    /// No frame runs here, so components a test adds get their first frame together with the
    /// Player.
    /// </summary>
    public StageTests()
    {
        player = Make("player", "Player");
        player.AddComponent<Rigidbody2D>();
        hud = Hud(player);
    }

    [Fact]
    public void HoldingAMoveButtonMovesThePlayerAndLettingGoStopsIt()
    {
        OnMouseDownRight right = Add<OnMouseDownRight>("right");
        OnMouseDownLeft left = Add<OnMouseDownLeft>("left");
        // A downward velocity is set so the test can check that sideways movement keeps the
        // vertical speed of -3.
        player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -3);
        Frames(1);
        // The baseline is taken after a frame, so later positions measure only the button-driven
        // movement.
        float x = player.transform.position.x;

        right.OnPointerDown(new PointerEventData());
        Assert.True(hud.Rightclicked);
        Frames(60);
        // Sixty frames of holding right move the player by exactly hud.speed. Thirty frames of
        // left later take back half of it, leaving x + speed / 2.
        Assert.Equal(x + hud.speed, player.transform.position.x, 3);
        Assert.Equal(-3, player.GetComponent<Rigidbody2D>().velocity.y);
        right.OnPointerUp(new PointerEventData());
        Assert.False(hud.Rightclicked);
        Frames(60);
        // After release, the position must not change over 60 more frames.
        Assert.Equal(x + hud.speed, player.transform.position.x, 3);

        left.OnPointerDown(new PointerEventData());
        Assert.True(hud.Leftclicked);
        Frames(30);
        Assert.Equal(x + hud.speed / 2, player.transform.position.x, 3);
        left.OnPointerUp(new PointerEventData());
        Assert.False(hud.Leftclicked);
        // timespent counts every frame run so far, 1 + 60 + 60 + 30 = 151, each taken as 1/60.
        Assert.Equal(151 / 60f, ZPlayerPrefs.GetFloat("timespent"), 3);
    }

    [Fact]
    public void PickupsAreCountedAndShownOnTheHud()
    {
        // Counts are seeded before the first frame so the HUD's first update shows them; water
        // 41.7 is shown truncated as 41.
        PlayerPrefs.SetInt("countpref", 4);
        ZPlayerPrefs.SetInt("count2pref", 9);
        PlayerPrefs.SetFloat("water", 41.7f);
        PlayerPrefs.SetInt("life1pref", 88);
        Frames(1);
        Assert.Equal("4", hud.CountText.text);
        Assert.Equal("9", hud.Count2Text.text);
        Assert.Equal("41", hud.WaterText.text);
        Assert.Equal("88", hud.LifeText.text);

        Touch(player, Make("coin", "coin"));
        Touch(player, Make("diamond", "diamond"));
        Touch(player, Make("supplies", "supplies"));
        // A contact with an untagged object must change no count.
        Touch(player, Make("rock"));
        Assert.Equal("5", hud.CountText.text);
        Assert.Equal("10", hud.Count2Text.text);
        // Water is a float and rises by 1 to 42.7, while the text shows 42.
        Assert.Equal(42.7f, PlayerPrefs.GetFloat("water"), 3);
        Assert.Equal("42", hud.WaterText.text);

        PlayerPrefs.SetFloat("water", 50);
        // waterTextColor refreshes both the text and its colour, and 50 is expected to show green.
        hud.waterTextColor();
        Assert.Equal("50", hud.WaterText.text);
        Assert.Equal(Color.green, hud.WaterText.color);
    }

    [Theory]
    [InlineData(0, false, "worn")]
    [InlineData(1, true, "fancy")]
    [InlineData(2, true, "dragon")]
    [InlineData(3, true, "angel")]
    [InlineData(4, true, "worn")]
    public void BootsShowTheEquippedPair(int boots, bool shows, string sprite)
    {
        // The image starts active with the worn sprite. Row 4 checks that an unlisted value keeps
        // it shown with that sprite, and row 0 checks that it is hidden.
        PlayerPrefs.SetInt("boots", boots);
        Bootscheckout check = Add<Bootscheckout>("boots");
        check.BootsImage = Add<Image>("boots image");
        check.BootsImage.sprite = new Sprite("worn");
        check.fancy = new Sprite("fancy");
        check.dragon = new Sprite("dragon");
        check.angel = new Sprite("angel");
        Frames(1);
        Assert.Equal(shows, check.BootsImage.gameObject.activeSelf);
        Assert.Equal(sprite, check.BootsImage.sprite.name);
    }

    [Theory]
    [InlineData(0, false, "worn")]
    [InlineData(1, true, "bronze")]
    [InlineData(2, true, "iron")]
    [InlineData(3, true, "worn")]
    public void ShieldShowsTheEquippedOne(int shield, bool shows, string sprite)
    {
        PlayerPrefs.SetInt("shield", shield);
        ShieldCheckOut check = Add<ShieldCheckOut>("shield");
        check.ShieldImage = Add<Image>("shield image");
        check.ShieldImage.sprite = new Sprite("worn");
        // Unlike the boots, the shield image starts hidden. Rows 1 and 2 check that the component
        // shows it, and row 3 checks that an unlisted value leaves it hidden.
        check.ShieldImage.gameObject.SetActive(false);
        check.bronze = new Sprite("bronze");
        check.iron = new Sprite("iron");
        Frames(1);
        Assert.Equal(shows, check.ShieldImage.gameObject.activeSelf);
        Assert.Equal(sprite, check.ShieldImage.sprite.name);
    }

    [Fact]
    public void LoadingScreenTextsShowTheLevelAndMission()
    {
        LoadingScreenTexts texts = Add<LoadingScreenTexts>("texts");
        texts.LevelText = Add<Text>("level");
        texts.MissionText = Add<Text>("mission");
        // Level and goal are set before the frame in which the texts are written.
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("MGoal", 400);
        Frames(1);
        Assert.Equal("Level 3", texts.LevelText.text);
        Assert.Equal("Mission 400 Coin.", texts.MissionText.text);
    }

    /// <summary>
    /// Builds the in-game texts and runs one frame, so callers must set their prefs before calling
    /// it.
    /// </summary>
    LoadingScreenTextsInGame ScoreTexts()
    {
        LoadingScreenTextsInGame texts = Add<LoadingScreenTextsInGame>("texts");
        texts.LevelText = Add<Text>("level");
        texts.MissionText = Add<Text>("mission");
        texts.CLBText = Add<Text>("coins left");
        texts.LvlScoreText = Add<Text>("level score");
        texts.TotScoreText = Add<Text>("total score");
        Frames(1);
        return texts;
    }

    [Fact]
    public void InGameTextsScoreTheLevelAndAddItToTheTotal()
    {
        PlayerPrefs.SetInt("level", 3);
        PlayerPrefs.SetInt("MGoal", 350);
        PlayerPrefs.SetInt("countpreflost", 10);
        PlayerPrefs.SetInt("TotScore", 1000);
        LoadingScreenTextsInGame texts = ScoreTexts();
        // For level 3, a goal of 350 and 10 coins left behind, the level scores 280 out of 300.
        // That score is added once to TotScore: 1000 + 280 = 1280.
        Assert.Equal(280, ZPlayerPrefs.GetInt("lvlScore"));
        Assert.Equal(1280, PlayerPrefs.GetInt("TotScore"));
        Assert.Equal("Coins Left Behind: 10", texts.CLBText.text);
        Assert.Equal("Score: 280/300", texts.LvlScoreText.text);
        Assert.Equal("Total Score: 1280", texts.TotScoreText.text);
        Assert.Equal("Mission 350 Coin.", texts.MissionText.text);
    }

    [Fact]
    public void InGameTextsHideTheLevelAndMissionFromLevelFive()
    {
        PlayerPrefs.SetInt("level", 5);
        LoadingScreenTextsInGame texts = ScoreTexts();
        // Only level is set here, at 5, and both texts are expected to be hidden.
        Assert.False(texts.LevelText.gameObject.activeSelf);
        Assert.False(texts.MissionText.gameObject.activeSelf);
    }

    [Fact]
    public void DiamondShopOpensClosesAndItsButtonsAddDiamonds()
    {
        Dshop shop = Add<Dshop>("diamond shop");
        shop.Dpanel = Ui("diamond panel");
        Frames(1);
        Assert.False(shop.Dpanel.activeSelf);
        shop.onclickDpanelopen();
        Assert.True(shop.Dpanel.activeSelf);
        // The first button adds 100 to a zero balance; the four buttons together bring it to 4600,
        // kept in ZPlayerPrefs and shown on Count2Text.
        shop.onClickDbtn1();
        Assert.Equal("100", hud.Count2Text.text);
        shop.onClickDbtn2();
        shop.onClickDbtn3();
        shop.onClickDbtn4();
        Assert.Equal(4600, ZPlayerPrefs.GetInt("count2pref"));
        Assert.Equal("4600", hud.Count2Text.text);
        shop.onclickDpanelclose();
        Assert.False(shop.Dpanel.activeSelf);
    }

    /// <summary>
    /// Puts an IAPManager with one consumable and one non-consumable product and an IAPListener on
    /// the same object. With withShop, a ShopManager also gets a message text and one IAPItem per
    /// product. One frame lets them start.
    /// </summary>
    IAPListener Store(bool withShop)
    {
        GameObject store = new GameObject("store");
        IAPManager manager = store.AddComponent<IAPManager>();
        manager.products.Add(new IAPObject { id = "500_diamond", type = ProductType.Consumable });
        manager.products.Add(new IAPObject { id = "no_ads", type = ProductType.NonConsumable });
        IAPListener listener = store.AddComponent<IAPListener>();
        if (withShop)
        {
            ShopManager shop = Add<ShopManager>("shop");
            shop.message = Add<Text>("shop message");
            IAPItem diamonds = Add<IAPItem>("500 diamonds");
            diamonds.productId = "500_diamond";
            IAPItem noAds = Add<IAPItem>("no ads");
            noAds.productId = "no_ads";
            shop.items = new[] { diamonds, noAds };
        }
        Frames(1);
        return listener;
    }

    [Fact]
    public void APurchaseAddsItsDiamondsAndShowsAMessage()
    {
        IAPListener listener = Store(true);
        ZPlayerPrefs.SetInt("count2pref", 50);
        // A 500_diamond purchase adds 500 to the 50 held, giving 550, and shows a message. The
        // consumable item stays unpurchased, while the non-consumable no_ads is marked purchased.
        listener.HandleSuccessfulPurchase("500_diamond");
        Assert.Equal(550, ZPlayerPrefs.GetInt("count2pref"));
        Assert.Equal("500 diamonds were added to your balance!", ShopManager.GetInstance().message.text);
        Assert.False(ShopManager.GetIAPItem("500_diamond").purchased);

        listener.HandleSuccessfulPurchase("no_ads");
        Assert.True(ShopManager.GetIAPItem("no_ads").purchased);
        // An unknown product id changes no balance.
        listener.HandleSuccessfulPurchase("999_diamond");
        Assert.Equal(550, ZPlayerPrefs.GetInt("count2pref"));
    }

    [Fact]
    public void APurchaseWithNoShopStillAddsItsDiamonds()
    {
        // 2800_diamond is not among the manager's products, yet the test expects its 2800 diamonds
        // to be added with no shop present.
        Store(false).HandleSuccessfulPurchase("2800_diamond");
        Assert.Equal(2800, ZPlayerPrefs.GetInt("count2pref"));
    }

    [Fact]
    public void TheStoreAnswersUnpaidAndTheShopShowsItsError()
    {
        Store(true);
        // The test expects the store to answer this purchase unpaid: no diamonds, and a shop
        // message containing "failed".
        IAPManager.PurchaseProduct("500_diamond");
        Assert.Equal(0, ZPlayerPrefs.GetInt("count2pref"));
        Assert.Contains("failed", ShopManager.GetInstance().message.text);
    }

    /// <summary>
    /// Set by Storage and read by the coin-star test.
    /// </summary>
    GameObject[] stars;
    GameObject door, panel;

    coinstorage2 Storage()
    {
        coinstorage2 storage = player.AddComponent<coinstorage2>();
        stars = new[] { Ui("star 1"), Ui("star 2"), Ui("star 3") };
        storage.star1 = stars[0];
        storage.star2 = stars[1];
        storage.star3 = stars[2];
        storage.windoor = door = Make("door", "windoor");
        storage.winpanel = panel = Ui("win panel");
        return storage;
    }

    [Fact]
    public void CoinsLightTheStarsAtEachThirdAndOpenTheDoorAtTheGoal()
    {
        // A goal of 9 puts the thirds at 3, 6 and 9 coins.
        PlayerPrefs.SetInt("MGoal", 9);
        Storage();
        Frames(1);
        Assert.False(door.activeSelf);
        Assert.False(panel.activeSelf);
        GameObject coin = Make("coin", "coin");
        // Stars lit after each coin: none for coins 1 and 2, one from coin 3, two from coin 6, and
        // three at coin 9, when the door and win panel must also appear.
        int[] lit = { 0, 0, 1, 1, 1, 2, 2, 2, 3 };
        for (int i = 0; i < 9; i++)
        {
            Assert.False(door.activeSelf);
            Touch(player, coin);
            Assert.Equal(lit[i], System.Array.FindAll(stars, star => star.activeSelf).Length);
        }
        Assert.True(door.activeSelf);
        Assert.True(panel.activeSelf);
    }

    /// <summary>
    /// Gives a Level1Loading its loading UI, the target a2 and level number 2, places a win door
    /// and runs a frame.
    /// </summary>
    Level1Loading Finish()
    {
        Level1Loading loading = Loader(player.AddComponent<Level1Loading>());
        loading.LevelToLoad = "a2";
        loading.levelnumb = 2;
        door = Make("door", "windoor");
        Frames(1);
        return loading;
    }

    [Fact]
    public void TouchingTheWinDoorSetsTheNextLevelReportsTheCoinsAndLoadsTheNextStage()
    {
        PlayerPrefs.SetInt("MGoal", 300);
        PlayerPrefs.SetInt("countpref", 312);
        PlayerPrefs.SetFloat("water", 5);
        Level1Loading loading = Finish();
        // On its first frame, the loader records the current scene, a1, as mapname.
        Assert.Equal("a1", PlayerPrefs.GetString("mapname"));
        Assert.False(loading.LoadingScreen0.gameObject.activeSelf);

        Touch(player, door);
        Assert.False(door.activeSelf);
        Assert.True(loading.LoadingScreen0.gameObject.activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("level"));
        Assert.Equal("a2", PlayerPrefs.GetString("levelname"));
        // The next goal is expected to be the old 300 plus one of 100, 200, 300 or 400.
        Assert.Contains(PlayerPrefs.GetInt("MGoal") - 300, new[] { 100, 200, 300, 400 });
        // Coins reset to 0 after the 312 were reported to Social exactly once, and the volume is
        // muted while loading.
        Assert.Equal(0, PlayerPrefs.GetInt("countpref"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(312, Assert.Single(Social.reported).Value);
        // After 190 frames, the delayed load of a2 has happened.
        Frames(190);
        Assert.Equal("a2", Application.loadedLevelName);
    }

    [Fact]
    public void TheGoButtonStartsTimeAgainAndLoadsTheWheelPastTheFirstLevels()
    {
        // notfirstlevels and level 7 steer the go button: it restarts time, marks notingame,
        // raises level to 8 and loads a0 rather than LevelToLoad.
        PlayerPrefs.SetInt("notfirstlevels", 1);
        PlayerPrefs.SetInt("level", 7);
        Level1Loading loading = Finish();
        Assert.Equal(0, PlayerPrefs.GetInt("notingame"));
        Time.timeScale = 0;
        loading.Gobuttonclick();
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("notingame"));
        Assert.Equal(8, PlayerPrefs.GetInt("level"));
        Frames(190);
        Assert.Equal("a0", Application.loadedLevelName);
    }

    [Fact]
    public void LevelTwoDoorLoadsAtOnceAndSetsLevelThree()
    {
        Level2Loading loading = Loader(player.AddComponent<Level2Loading>());
        loading.LevelToLoad = "a3";
        Frames(1);
        Assert.False(loading.LoadingScreen0.gameObject.activeSelf);
        Touch(player, Make("door", "windoor"));
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        // Besides setting level 3, the door sets lifepref to 7 and water to 42, and a3 is loaded
        // within five frames.
        Assert.Equal(7, ZPlayerPrefs.GetInt("lifepref"));
        Assert.Equal(42, PlayerPrefs.GetFloat("water"));
        Frames(5);
        Assert.Equal("a3", Application.loadedLevelName);
    }

    [Fact]
    public void LevelThreeDoorSetsItsStageAndLoadsAfterThreeSeconds()
    {
        Level3Loading loading = Loader(player.AddComponent<Level3Loading>());
        loading.LevelToLoad = "a4";
        loading.levelnumb = 4;
        GameObject exit = Make("door", "windoor");
        Frames(1);
        Assert.False(loading.LoadingScreen0.gameObject.activeSelf);
        Touch(player, exit);
        Assert.False(exit.activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("level"));
        Assert.Equal("a4", PlayerPrefs.GetString("levelname"));
        Assert.Equal(24, PlayerPrefs.GetFloat("water"));
        Assert.Equal(5, ZPlayerPrefs.GetInt("lifepref"));
        // After 170 frames the scene is still a1; by 190 frames it is a4.
        Frames(170);
        Assert.Equal("a1", Application.loadedLevelName);
        Frames(20);
        Assert.Equal("a4", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(1, true)]
    [InlineData(0, false)]
    public void TheFirstLevelGateShowsOnlyInANewGame(int newgame, bool shows)
    {
        // A newgame1 of 1 keeps the gate active, and 0 makes it inactive after its first frame.
        PlayerPrefs.SetInt("newgame1", newgame);
        Level1Gate gate = Add<Level1Gate>("gate");
        Frames(1);
        Assert.Equal(shows, gate.gameObject.activeSelf);
    }

    [Fact]
    public void TheLevelDirectorSwitchesObjectsWithTheCoinCount()
    {
        PlayerPrefs.SetInt("MGoal", 30);
        LevelManager director = player.AddComponent<LevelManager>();
        GameObject near = Make("near", "Untagged", 10), far = Make("far", "Untagged", 70), monster = Make("monster", "Untagged", 80);
        director.EarlyGameObjects = new[] { near, far };
        // Three lists share one empty array, so only EarlyGameObjects and LateGameMonsters take
        // part.
        director.LateGameObjects = director.EarlyCrossBows = director.LateCrossBows = new GameObject[0];
        director.LateGameMonsters = new[] { monster };
        monster.SetActive(false);
        GameObject coin = Make("coin", "coin");

        // Each count is written just before a coin touch so the director reacts to that count
        // against the goal of 30.
        PlayerPrefs.SetInt("countpref", 4);
        Touch(player, coin);
        Assert.True(near.activeSelf && far.activeSelf);
        Assert.False(monster.activeSelf);
        PlayerPrefs.SetInt("countpref", 12);
        Touch(player, coin);
        Assert.True(near.activeSelf);
        // At 12, the far object at x 70 is switched off while the near one at x 10 stays; at 17,
        // the monster appears and far comes back.
        Assert.False(far.activeSelf);
        PlayerPrefs.SetInt("countpref", 17);
        Touch(player, coin);
        Assert.True(monster.activeSelf);
        Assert.True(far.activeSelf);
    }

    [Fact]
    public void TheLevelDirectorSpawnsTwoMonstersAtTwoThirdsOfTheGoalOnTheDesertStage()
    {
        PlayerPrefs.SetInt("MGoal", 100);
        PlayerPrefs.SetInt("countpref", 49);
        LevelManager director = player.AddComponent<LevelManager>();
        // All lists are empty, so only the Monster template matters; it sits at y -2.
        director.EarlyGameObjects = director.LateGameObjects = director.EarlyCrossBows = director.LateCrossBows = director.LateGameMonsters = new GameObject[0];
        director.Monster = Make("monster", "Untagged", 0, -2);
        director.Monster.AddComponent<Rigidbody2D>();
        Touch(player, Make("coin", "coin"));
        // Named returns every object called monster, so a single result means nothing was spawned
        // at 49 of 100.
        Assert.Single(Named("monster"));

        PlayerPrefs.SetString("levelname", "a2");
        PlayerPrefs.SetInt("countpref", 66);
        Touch(player, Make("coin", "coin"));
        // On stage a2 at 66 of 100, two copies are spawned, making three monsters in all. The last
        // one found lies at x 100 to 400 and y -2, moving left at 2.
        Assert.Equal(3, Named("monster").Count);
        GameObject spawned = Named("monster")[2];
        Assert.InRange(spawned.transform.position.x, 100f, 400f);
        Assert.Equal(-2, spawned.transform.position.y);
        Assert.Equal(-2, spawned.GetComponent<Rigidbody2D>().velocity.x);
    }

    [Fact]
    public void TheCheckpointIsSavedAndBroughtBack()
    {
        Savesystem save = Add<Savesystem>("checkpoint");
        save.transform.position = new Vector3(42, 3, 7);
        save.savestate();
        Frames(1);
        // savestate keeps x but moves y and z by the next frame; loadstate puts back 42, 3, 7.
        Assert.Equal(new Vector3(42, -0.6f, -16), save.transform.position);
        save.loadstate();
        Assert.Equal(new Vector3(42, 3, 7), save.transform.position);
    }
}
