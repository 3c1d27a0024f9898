// The start: does Unity's part for the menu and the first stage. It registers what the scenes
// "menu" and "a1" hold, opens the menu, runs frames and passes on the clicks and contacts that a
// player would make, and prints what the scripts of src/ show.
using System;
using SIS;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Filled in by MakeMenu and MakeStage while LoadScene runs them, then read by Main. After a
    /// scene change, the menu fields still point at objects that LoadScene destroyed.
    /// </summary>
    static GameObject continueButton, levelGenerator, credits, confirmMenu, player, windoor, coin;
    static GameObject[] stars;
    static LoadingScreen newGame;
    static LoadingScreenyes yes;
    static OnMouseDownRight rightButton;
    static Text loadingText;
    static Text[] hud;

    public static void Main()
    {
        // LoadScene destroys every object and then runs the action stored for the name. "a2" gets
        // no action, so loading it leaves an empty scene.
        SceneManager.scenes["menu"] = MakeMenu;
        SceneManager.scenes["a1"] = MakeStage;
        SceneManager.LoadScene("menu");
        // One frame runs Start on each new behaviour and then Update, so what the menu scripts
        // switch on in those calls shows in the print below.
        PlayerLoop.Run(1);
        Console.WriteLine("menu: Continue " + Shows(continueButton) + ", Level generator " + Shows(levelGenerator) + ", Credits " + Shows(credits));

        // Calling LoadScreenbotton directly stands in for a click on New Game. Yes is pressed only
        // if that call opened the confirm menu.
        newGame.LoadScreenbotton();
        if (confirmMenu.activeSelf)
        {
            Console.WriteLine("New Game: the confirm menu opens; Yes");
            yes.LoadScreenbotton();
        }
        Console.WriteLine("New Game: " + loadingText.text);
        RunUntilLoaded("a1");

        // While Rightclicked holds, Player.Update sets the x velocity to speed 8, and PlayerLoop
        // moves the body by 8 × 1/60 each frame, so 60 frames should add about 8 to x.
        rightButton.OnPointerDown(new PointerEventData());
        PlayerLoop.Run(60);
        Console.WriteLine("holding right for 1 s: player x " + player.transform.position.x.ToString("0.##"));
        // Once the button is released, Player.Update sets the x velocity to 0, so the next 60
        // frames should leave x where it was.
        rightButton.OnPointerUp(new PointerEventData());
        PlayerLoop.Run(60);
        Console.WriteLine("released for 1 s: player x " + player.transform.position.x.ToString("0.##"));

        // No frames run inside this loop; each pass only delivers one contact. The loop ends only
        // when a contact handler sets the win door active.
        while (!windoor.activeSelf)
        {
            // Each contact with the "coin" tag makes Player add 1 to countpref, so the count
            // printed below is the number of passes plus any count loaded from a saved file.
            Touch(player, coin);
        }
        Console.WriteLine("after " + PlayerPrefs.GetInt("countpref") + " coins (mission " + PlayerPrefs.GetInt("MGoal") + "): HUD coins " + hud[0].text + ", diamonds " + hud[1].text
            + ", water " + hud[2].text + ", life " + hud[3].text + "; stars " + Array.FindAll(stars, star => star.activeSelf).Length + "/3; win door " + Shows(windoor));

        // RunUntilLoaded below waits for "a2" to finish loading, so this contact has to start that
        // load.
        Touch(player, windoor);
        RunUntilLoaded("a2");
        // Save writes every key to the PLAYERPREFS_PATH file (default playerprefs.txt), which
        // PlayerPrefs loads on the next run, so counts carry over between runs.
        PlayerPrefs.Save();
        // Reads the last reported score, so at least one score must have been reported by now, or
        // index -1 throws.
        Console.WriteLine("saved: level " + PlayerPrefs.GetInt("level") + " (" + PlayerPrefs.GetString("levelname") + "), leaderboard score " + Social.reported[Social.reported.Count - 1].Value);
    }

    /// <summary>
    /// SceneManager.Step raises a pending load's progress by 0.3 a frame up to 0.9 and loads on the
    /// frame after. A load begun during an Update therefore changes loadedLevelName on its fourth
    /// frame, and if no load is pending this loop never ends.
    /// </summary>
    static void RunUntilLoaded(string scene)
    {
        int frames = 0;
        while (Application.loadedLevelName != scene)
        {
            PlayerLoop.Run(1);
            frames++;
        }
        // LoadScene runs at the end of a frame, after Start and Update, so one more frame is
        // needed for the new scene's behaviours to run Start and fill in their texts.
        PlayerLoop.Run(1);
        Console.WriteLine("\"" + scene + "\" loaded after " + frames + " frames");
    }

    static string Shows(GameObject obj)
    {
        return obj.activeSelf ? "shows" : "hidden";
    }

    static void Touch(GameObject a, GameObject b)
    {
        // Rigidbody2D here detects no contacts, so each side gets OnTriggerEnter2D by hand with
        // the other side's Collider2D, the player first.
        a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>());
        b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>());
    }

    /// <summary>
    /// The tag is what Player.OnTriggerEnter2D matches on, and the Collider2D is what Touch hands
    /// to the other side.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged")
    {
        GameObject obj = new GameObject(name);
        obj.tag = tag;
        obj.AddComponent<Collider2D>();
        return obj;
    }

    /// <summary>
    /// Each call makes a separate object, so repeated names such as each quest's "goal" are
    /// distinct objects.
    /// </summary>
    static T Ui<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// Continue, New Game and Yes share one loading screen, bar and text; loadingText is kept so
    /// Main can print what New Game wrote into it.
    /// </summary>
    static void MakeMenu()
    {
        Image screen = Ui<Image>("loading screen");
        Image bar = Ui<Image>("loading bar");
        loadingText = Ui<Text>("loading text");

        continueButton = Ui<Button>("Continue").gameObject;
        ContinueLoading continueLoading = continueButton.AddComponent<ContinueLoading>();
        continueLoading.LoadingBar = bar;
        continueLoading.LoadingText = loadingText;
        continueLoading.LoadingScreen0 = screen;
        levelGenerator = Ui<Button>("Level generator").gameObject;
        // Level generator and Credits start hidden, so the first print shows only what the menu
        // scripts turned on.
        levelGenerator.SetActive(false);
        credits = Ui<Button>("Credits").gameObject;
        credits.SetActive(false);

        mainmenumanager menu = new GameObject("menu manager").AddComponent<mainmenumanager>();
        menu.contbutton = continueButton;
        menu.LevelGenerator = levelGenerator;
        menu.Credits = credits;
        new GameObject("Main Camera").AddComponent<menucamerarotate>();

        confirmMenu = Ui<Image>("confirm menu").gameObject;
        newGame = Ui<Button>("New Game").gameObject.AddComponent<LoadingScreen>();
        newGame.LevelToLoad = "a1";
        newGame.suremenu = confirmMenu;
        newGame.contbutsure = continueButton;
        newGame.LoadingBar = bar;
        newGame.LoadingText = loadingText;
        newGame.LoadingScreen0 = screen;
        Ui<Button>("No").gameObject.AddComponent<Nonewgame>().suremenu = confirmMenu;
        yes = Ui<Button>("Yes").gameObject.AddComponent<LoadingScreenyes>();
        yes.LevelToLoad = "a1";
        yes.LoadingBar = bar;
        yes.LoadingText = loadingText;
        yes.LoadingScreen0 = screen;

        CreditScreen creditScreen = new GameObject("credit screen").AddComponent<CreditScreen>();
        creditScreen.Creditscreen = Ui<Image>("credits panel").gameObject;
        creditScreen.RewardChest = Ui<Button>("reward chest").gameObject;
        creditScreen.RewardChest.SetActive(false);
        creditScreen.RewardClaim = Ui<Image>("reward claim").gameObject;
    }

    static void MakeStage()
    {
        // The order coins, diamonds, water, life matches Main's hud[0] to hud[3] and the Player
        // texts set below.
        hud = new[] { Ui<Text>("coins"), Ui<Text>("diamonds"), Ui<Text>("water"), Ui<Text>("life") };
        Sprite[] items = { new Sprite("diamond"), new Sprite("coin"), new Sprite("supplies") };
        Sprite[] rewards = { new Sprite("diamond reward"), new Sprite("coin reward"), new Sprite("supplies reward") };

        player = Make("player", "Player");
        // Player goes on first, ahead of the other scripts on the player, as its summary requires.
        Player playerScript = player.AddComponent<Player>();
        playerScript.CountText = hud[0];
        playerScript.Count2Text = hud[1];
        playerScript.WaterText = hud[2];
        playerScript.LifeText = hud[3];
        AchievementGenerator quests = player.AddComponent<AchievementGenerator>();
        LevelManager director = player.AddComponent<LevelManager>();
        director.EarlyGameObjects = director.LateGameObjects = director.EarlyCrossBows = director.LateCrossBows = director.LateGameMonsters = new GameObject[0];
        coinstorage2 storage = player.AddComponent<coinstorage2>();
        Level1Loading loading = player.AddComponent<Level1Loading>();
        player.AddComponent<Rigidbody2D>();

        rightButton = Ui<Image>("right").gameObject.AddComponent<OnMouseDownRight>();

        GameObject[] panels = new GameObject[4];
        GameObject[] claims = new GameObject[4];
        // claims[i] is the claim button of panel i, and the same array is given to
        // questButton.ClaimB1, so both scripts see the same buttons.
        for (int i = 0; i < 4; i++)
        {
            panels[i] = Ui<Image>("quest " + (i + 1)).gameObject;
            panels[i].AddComponent<Animator>();
            Quest quest = panels[i].AddComponent<Quest>();
            quest.AchievementQuantityText = Ui<Text>("goal");
            quest.AchievementText = Ui<Text>("label");
            quest.RewardText = Ui<Text>("reward");
            quest.RewardItem = Ui<Image>("reward item");
            quest.AchievementItem = Ui<Image>("item");
            quest.ClaimReward = claims[i] = Ui<Button>("claim").gameObject;
        }
        quests.Quests = panels;
        quests.AchSprites = items;
        quests.RewardSprites = rewards;
        quests.Achsound = new GameObject("quest sound").AddComponent<AudioSource>();
        quests.AchNatif = new GameObject("quest notification");
        quests.AchNatif.AddComponent<Animator>();

        AchievementsButton questButton = Ui<Button>("quests").gameObject.AddComponent<AchievementsButton>();
        questButton.AchievementsMenu = Ui<Image>("quest menu").gameObject;
        questButton.ClaimB1 = claims;
        questButton.Qpanel = panels;
        questButton.Qpanelrotate = new Animator[4];
        questButton.GetRewardPanel = Ui<Image>("get reward").gameObject;
        questButton.GetRewardImage = Ui<Image>("get reward image").gameObject;
        questButton.AchNatificationText = Ui<Text>("quest badge");
        questButton.challengepanel = Ui<Image>("challenges").gameObject;

        windoor = Make("win door", "windoor");
        coin = Make("coin", "coin");
        storage.windoor = windoor;
        storage.winpanel = Ui<Image>("win panel").gameObject;
        stars = new[] { Ui<Image>("star 1").gameObject, Ui<Image>("star 2").gameObject, Ui<Image>("star 3").gameObject };
        storage.star1 = stars[0];
        storage.star2 = stars[1];
        storage.star3 = stars[2];

        loading.LevelToLoad = "a2";
        loading.levelnumb = 2;
        loading.LoadingScreen0 = Ui<Image>("loading screen");
        loading.LoadingBar = Ui<Image>("loading bar");
        loading.LoadingText = Ui<Text>("loading text");

        // IAPManager's Start calls GetComponent<IAPListener>().Init(), so the listener must sit on
        // this same object; it is added below, before any frame runs Start.
        GameObject store = new GameObject("store");
        IAPManager manager = store.AddComponent<IAPManager>();
        foreach (string pack in new[] { "100_diamond", "500_diamond", "1200_diamond", "2800_diamond" })
        {
            manager.products.Add(new IAPObject { id = pack, type = ProductType.Consumable });
        }
        store.AddComponent<IAPListener>();
    }
}
