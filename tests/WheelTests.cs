/*
 * Drives the level-select wheel, the stage loader and the level generator through short scene
 * runs, then checks the PlayerPrefs, UI state and scene changes each one leaves. Arrow, Loader and
 * Generator build the component under test with the fields it reads, then step one frame before
 * handing it over. The wheel tests set prefs such as mapname and level, press or touch the arrow,
 * and read back sprites and texts. The loader tests press play, count frames until the loaded
 * scene changes, and one follows a stage back to the wheel and the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class WheelTests : SceneTest
{
    /// <summary>
    /// Four sprites in wheel order; the tests expect stage aN to match maps[N-1], so a2 shows
    /// desert and a4 volcano.
    /// </summary>
    Sprite[] maps = { new Sprite("jungle"), new Sprite("desert"), new Sprite("snow"), new Sprite("volcano") };

    LGArrow Arrow()
    {
        LGArrow arrow = Add<LGArrow>("arrow");
        arrow.gameObject.AddComponent<Rigidbody2D>();
        arrow.gameObject.AddComponent<Collider2D>();
        arrow.PlayButton = Ui("play");
        arrow.RerollButton = Ui("reroll");
        // Play starts hidden so the first press of the spin button can be seen to reveal it.
        arrow.PlayButton.SetActive(false);
        arrow.prevmap = Add<Image>("previous map");
        arrow.nextmap = Add<Image>("next map");
        arrow.maps = maps;
        // Previous, current and next level texts, read back in this order as one array.
        arrow.levelstages = new[] { Add<Text>("previous"), Add<Text>("current"), Add<Text>("next") };
        Frames(1);
        return arrow;
    }

    [Fact]
    public void WheelShowsThePreviousMapAndLevelsThenSpinsSlowsAndPicksTheStageItStopsOn()
    {
        // Last map a2 and level 5: the wheel should show desert as the previous map and the levels
        // 4, 5, 6, with no next map until a sector is hit.
        PlayerPrefs.SetString("mapname", "a2");
        PlayerPrefs.SetInt("level", 5);
        LGArrow arrow = Arrow();
        Assert.Same(maps[1], arrow.prevmap.sprite);
        Assert.Equal(new[] { "4", "5", "6" }, System.Array.ConvertAll(arrow.levelstages, t => t.text));
        Assert.False(arrow.nextmap.gameObject.activeSelf);

        // Pressing the arrow button shows both play and reroll at once.
        arrow.ArrowSpeedButton();
        Assert.True(arrow.PlayButton.activeSelf);
        Assert.True(arrow.RerollButton.activeSelf);
        Frames(10);
        Quaternion turning = arrow.transform.rotation;
        // Ten frames in, the rotation has a negative z component, so the arrow is already turning.
        Assert.True(turning.z < 0);
        // After 300 more frames the rotation stays the same across ten frames but differs from the
        // early reading, so the spin slowed to a stop somewhere new.
        Frames(300);
        Quaternion stopped = arrow.transform.rotation;
        Frames(10);
        Assert.Equal(stopped, arrow.transform.rotation);
        Assert.NotEqual(turning, stopped);
        // A second press, with the wheel stopped, hides reroll.
        arrow.ArrowSpeedButton();
        Assert.False(arrow.RerollButton.activeSelf);
    }

    [Fact]
    public void WheelSectorsPickTheirStagesAndAnUnnamedContactPicksNone()
    {
        LGArrow arrow = Arrow();
        string[] sectors = { "Jungle", "Desert", "Snow", "Volcano" };
        // Sector i picks stage a(i+1) and shows maps[i] as the next map; Jungle gives a1 and
        // jungle, Volcano gives a4 and volcano.
        for (int i = 0; i < 4; i++)
        {
            Touch(arrow.gameObject, Make(sectors[i]));
            Assert.Equal("a" + (i + 1), PlayerPrefs.GetString("levelname"));
            Assert.Same(maps[i], arrow.nextmap.sprite);
            Assert.True(arrow.nextmap.gameObject.activeSelf);
        }
        // A contact whose name matches no sector leaves the last pick, a4 from Volcano, in place.
        Touch(arrow.gameObject, Make("rim"));
        Assert.Equal("a4", PlayerPrefs.GetString("levelname"));
    }

    LGLevelLoader Loader()
    {
        LGLevelLoader loader = Loader(Add<LGLevelLoader>("play"));
        Frames(1);
        return loader;
    }

    [Fact]
    public void PlayLoadsTheChosenStageAfterThreeSecondsWithItsPrefs()
    {
        // Starting in a0 lets the test see that the old scene is still loaded before the delay
        // ends.
        SceneManager.LoadScene("a0");
        PlayerPrefs.SetString("levelname", "a3");
        PlayerPrefs.SetInt("level", 6);
        PlayerPrefs.SetInt("countpref", 40);
        PlayerPrefs.SetFloat("water", 10);
        LGLevelLoader loader = Loader();
        Assert.False(loader.LoadingScreen0.gameObject.activeSelf);

        // The press writes the prefs at once, before any frame passes.
        loader.LoadScreenbotton();
        Assert.True(loader.LoadingScreen0.gameObject.activeSelf);
        // Both flags are set, level stays 6, countpref drops from 40 to 0, water goes from 10 to
        // 42, and lifepref is 4 in the separate ZPlayerPrefs store.
        Assert.Equal(1, PlayerPrefs.GetInt("notingame"));
        Assert.Equal(1, PlayerPrefs.GetInt("notfirstlevels"));
        Assert.Equal(6, PlayerPrefs.GetInt("level"));
        Assert.Equal(0, PlayerPrefs.GetInt("countpref"));
        Assert.Equal(42, PlayerPrefs.GetFloat("water"));
        Assert.Equal(4, ZPlayerPrefs.GetInt("lifepref"));
        // At 170 frames a0 is still loaded; by 190 the chosen stage a3 is, which brackets the
        // three-second wait.
        Frames(170);
        Assert.Equal("a0", Application.loadedLevelName);
        Frames(20);
        Assert.Equal("a3", Application.loadedLevelName);
        Assert.Equal("Loading Completed", loader.LoadingText.text);
    }

    [Fact]
    public void AStageStartedFromTheWheelGoesBackToTheWheelAndOpensTheLevelGenerator()
    {
        GameObject player = null, door = null;
        // Scene builders run when their scene loads: a3 gets a player whose Level1Loading points
        // at a4, and a door tagged windoor.
        SceneManager.scenes["a3"] = () =>
        {
            player = Make("player", "Player");
            Loader(player.AddComponent<Level1Loading>()).LevelToLoad = "a4";
            door = Make("door", "windoor");
        };
        GameObject generator = null;
        // The menu starts with the level generator hidden, so the final check shows the menu
        // turning it on.
        SceneManager.scenes["menu"] = () =>
        {
            generator = Ui("Level generator");
            generator.SetActive(false);
            mainmenumanager menu = Add<mainmenumanager>("menu");
            menu.LevelGenerator = generator;
            menu.contbutton = Ui("Continue");
            menu.Credits = Ui("Credits");
        };
        PlayerPrefs.SetString("levelname", "a3");
        PlayerPrefs.SetInt("level", 5);
        Loader().LoadScreenbotton();
        Frames(200);
        Assert.Equal("a3", Application.loadedLevelName);

        // Touching the door leads to a0, the wheel scene, instead of LevelToLoad a4, and moves the
        // level from 5 to 6.
        Touch(player, door);
        Frames(200);
        Assert.Equal("a0", Application.loadedLevelName);
        Assert.Equal(6, PlayerPrefs.GetInt("level"));
        SceneManager.LoadScene("menu");
        Frames(1);
        Assert.True(generator.activeSelf);
    }

    /// <summary>
    /// Player at (10, 1); one ground, no flying grounds or columns, two ground sprites and one palm
    /// tree sprite. The structure, flying-ground and tree objects are originals whose copies the
    /// tests count by name.
    /// </summary>
    LGManager Generator(GameObject ground, GameObject structure)
    {
        Make("player", "Player", 10, 1);
        LGManager manager = Add<LGManager>("level generator");
        manager.Grounds = new[] { ground };
        manager.FlyingGrounds = manager.columns = new GameObject[0];
        manager.SGrounds = new[] { new Sprite("sand"), new Sprite("rock") };
        manager.SFlyingGrounds = manager.SColumns = new Sprite[0];
        manager.STrees = new[] { new Sprite("palm") };
        manager.newStructer1 = structure;
        manager.newFlyingGround = Make("flying ground");
        manager.newTree = Make("tree");
        manager.newTree.AddComponent<SpriteRenderer>();
        Frames(1);
        return manager;
    }

    [Fact]
    public void GeneratedLevelsGetRandomSpritesAndSceneryAheadOfThePlayer()
    {
        // Level 5 with notingame set is past the threshold, so generation runs.
        PlayerPrefs.SetInt("level", 5);
        PlayerPrefs.SetInt("notingame", 1);
        GameObject ground = Make("ground");
        ground.AddComponent<SpriteRenderer>();
        LGManager manager = Generator(ground, Make("structure"));
        Assert.Contains(ground.GetComponent<SpriteRenderer>().sprite, manager.SGrounds);
        // Index 0 is the original and index 1 the generated copy, placed at x 205 to 704, that is
        // 195 to 694 past the player at x 10, and at y 9 to 11.
        GameObject copy = Named("structure")[1];
        Assert.InRange(copy.transform.position.x, 205f, 704f);
        Assert.InRange(copy.transform.position.y, 9f, 11f);
        Assert.True(Named("flying ground").Count > 1);
        Assert.Equal("palm", Named("tree")[1].GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void FirstFourLevelsGenerateNothing()
    {
        // Level 4 is below the threshold: the ground keeps a null sprite and the structure is
        // never copied.
        PlayerPrefs.SetInt("level", 4);
        PlayerPrefs.SetInt("notingame", 1);
        GameObject ground = Make("ground");
        ground.AddComponent<SpriteRenderer>();
        Generator(ground, Make("structure"));
        Assert.Null(ground.GetComponent<SpriteRenderer>().sprite);
        Assert.Single(Named("structure"));
    }
}
