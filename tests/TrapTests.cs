/*
 * Tests hazards and monsters against a player that has a Rigidbody2D, an Animator, a HUD and 100
 * life, plus a canvas tagged canvas for floating damage text. Contacts go through Touch: by
 * default OnTriggerEnter2D, and OnTriggerStay2D for lingering hazards. Positions are set directly
 * between frames to test distance rules. Random damage is predicted by drawing the number the
 * component will draw, then reseeding.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrapTests : SceneTest
{
    GameObject player, canvas;
    Player hud;

    public TrapTests()
    {
        player = Make("player", "Player");
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        hud = Hud(player);
        // The canvas tag matters because the shown damage text is expected to be parented to this
        // canvas.
        canvas = Make("canvas", "canvas");
        // Life starts at 100 in each test, so the expected life is 100 minus the damage.
        PlayerPrefs.SetInt("life1pref", 100);
    }

    /// <summary>
    /// The damage the next Random.Range(min, max) gives, divided by the shield's divisor; Random
    /// is seeded again so the trap draws the same number.
    /// </summary>
    static int Damage(float min, float max, float divisor)
    {
        Random.InitState(11);
        // For example, a draw of 4.5 with divisor 1.5 gives 3, and the cast truncates, so 5.4 / 2
        // gives 2.
        float damage = Random.Range(min, max) / divisor;
        Random.InitState(11);
        return (int)damage;
    }

    /// <summary>
    /// Builds a SpecialTrap whose SpriteRenderer shows sprite 0 (lowered) or sprite 1 (raised),
    /// with a template damage text carrying DmgTaken; the sprite-0 test expects no harm.
    /// </summary>
    SpecialTrap Trap(int raised)
    {
        SpecialTrap trap = Make("trap").AddComponent<SpecialTrap>();
        trap.TrapSprites = new[] { new Sprite("lowered"), new Sprite("raised") };
        trap.gameObject.AddComponent<SpriteRenderer>().sprite = trap.TrapSprites[raised];
        trap.DmgTaken = Add<Text>("damage");
        trap.DmgTaken.gameObject.AddComponent<DmgTaken>();
        Frames(1);
        return trap;
    }

    [Theory]
    [InlineData(0, 1f)]
    [InlineData(1, 1.5f)]
    [InlineData(2, 2f)]
    public void TheRaisedTrapHurtsOnceUntilTheHitIsResetLessWithAShield(int shield, float divisor)
    {
        PlayerPrefs.SetInt("shield", shield);
        SpecialTrap trap = Trap(1);
        // Drawn after Trap's frame and just before the touch, so the trap's next draw is this same
        // number.
        int damage = Damage(2f, 6f, divisor);
        Touch(player, trap.gameObject, "OnTriggerStay2D");
        Assert.Equal(100 - damage, PlayerPrefs.GetInt("life1pref"));
        Assert.Equal((100 - damage).ToString(), hud.LifeText.text);
        Assert.True(player.GetComponent<Animator>().GetBool("hit"));
        // The test takes index 1 as the copy shown for this hit, with the template from Trap
        // coming first.
        GameObject shown = Named("damage")[1];
        Assert.Equal("-" + damage + "HP", shown.GetComponent<Text>().text);
        Assert.Same(canvas.transform, shown.transform.parent);

        // A second contact before the reset does no damage.
        Touch(player, trap.gameObject, "OnTriggerStay2D");
        Assert.Equal(100 - damage, PlayerPrefs.GetInt("life1pref"));
        // hitreset clears the hitted pref; DeActivated then destroys the shown text, and the next
        // contact hurts again.
        shown.SendMessage("hitreset");
        Assert.Equal(0, PlayerPrefs.GetInt("hitted"));
        shown.SendMessage("DeActivated");
        Assert.True(shown == null);
        Touch(player, trap.gameObject, "OnTriggerStay2D");
        Assert.True(PlayerPrefs.GetInt("life1pref") < 100 - damage);
    }

    [Fact]
    public void TheLoweredTrapDoesNoHarm()
    {
        SpecialTrap trap = Trap(0);
        Touch(player, trap.gameObject, "OnTriggerStay2D");
        Assert.Equal(100, PlayerPrefs.GetInt("life1pref"));
    }

    [Fact]
    public void TheTinyMonsterHurtsOnContactAndGoesUnderground()
    {
        PlayerPrefs.SetInt("shield", 1);
        MaokaiTiny tiny = Make("tiny").AddComponent<MaokaiTiny>();
        tiny.gameObject.AddComponent<Animator>();
        Frames(1);
        // Shield 1 divides the tiny monster's 12 to 17 damage by 1.5.
        int damage = Damage(12f, 17f, 1.5f);
        Touch(player, tiny.gameObject);
        Assert.Equal(100 - damage, PlayerPrefs.GetInt("life1pref"));
        Assert.Equal((100 - damage).ToString(), hud.LifeText.text);
        Assert.True(tiny.GetComponent<Animator>().GetBool("Tinyactive"));

        // At y 0 it is not removed, but once moved down to y -13 it is; DestroyTiny removes a
        // fresh one with no frame run.
        tiny.UndergroundDestroy();
        Assert.False(tiny == null);
        tiny.transform.position = new Vector3(0, -13);
        tiny.UndergroundDestroy();
        Assert.True(tiny == null);
        MaokaiTiny other = Make("tiny").AddComponent<MaokaiTiny>();
        other.DestroyTiny();
        Assert.True(other == null);
    }

    [Fact]
    public void TheRockslideDropsItsStonesWhileThePlayerIsInsideAndPutsFallenOnesBackOnTop()
    {
        // Two stones sit at y 5 above the pyramid at x 50.
        Pyramid pyramid = Make("pyramid", "Untagged", 50, 2).AddComponent<Pyramid>();
        pyramid.stones = new[] { Make("stone", "Untagged", 50, 5), Make("stone", "Untagged", 52, 5) };
        pyramid.stones[0].AddComponent<Rigidbody2D>();
        pyramid.stones[1].AddComponent<Rigidbody2D>();
        Touch(player, pyramid.gameObject, "OnTriggerStay2D");
        float fall = pyramid.stones[0].GetComponent<Rigidbody2D>().velocity.y;
        // Both stones get the same downward speed, between 5 and 7.
        Assert.InRange(fall, -7f, -5f);
        Assert.Equal(fall, pyramid.stones[1].GetComponent<Rigidbody2D>().velocity.y);

        // A stone below the ground is returned on the next frame to y 12, within 10 of x 50 and at
        // rest, while the other keeps falling.
        pyramid.stones[0].transform.position = new Vector3(50, -8);
        Frames(1);
        Assert.Equal(12, pyramid.stones[0].transform.position.y);
        Assert.InRange(pyramid.stones[0].transform.position.x, 40f, 60f);
        Assert.Equal(0, pyramid.stones[0].GetComponent<Rigidbody2D>().velocity.y);
        Assert.True(pyramid.stones[1].transform.position.y < 5);
    }

    [Fact]
    public void TheAppleRisesOnlyBetweenTheGroundAndThePeak()
    {
        Pyramid2 apple = Make("apple", "Untagged", 5, 0.2f).AddComponent<Pyramid2>();
        Touch(player, apple.gameObject, "OnTriggerStay2D");
        // A stay at y 0.2 moves the apple only slightly; at y 0.5 and -1 it is left where it is.
        Assert.InRange(apple.transform.position.x, 4.98f, 5.02f);
        Assert.InRange(apple.transform.position.y, 0.19f, 0.21f);
        Assert.NotEqual(new Vector3(5, 0.2f), apple.transform.position);
        foreach (float y in new[] { 0.5f, -1f })
        {
            apple.transform.position = new Vector3(5, y);
            Touch(player, apple.gameObject, "OnTriggerStay2D");
            Assert.Equal(new Vector3(5, y), apple.transform.position);
        }
    }

    [Fact]
    public void TheSpikesOpenTheirStopperAndFallWhileThePlayerIsUnder()
    {
        GameObject stopper = Make("stopper", "stopper", 3, 1);
        TonsDetector detector = Make("detector").AddComponent<TonsDetector>();
        TonsDown2 down = Make("under").AddComponent<TonsDown2>();
        down.TonsWight = Make("spikes");
        Rigidbody2D spikes = down.TonsWight.AddComponent<Rigidbody2D>();
        Frames(1);
        // A rock entering the detector leaves the stopper active; the player disables it and moves
        // it from y 1 to y 11.
        Touch(Make("rock"), detector.gameObject);
        Assert.True(stopper.activeSelf);
        Touch(player, detector.gameObject);
        Assert.False(stopper.activeSelf);
        Assert.Equal(11, stopper.transform.position.y);

        Touch(player, down.gameObject);
        // Gravity is 4 while the player is under the spikes and 0 again on exit.
        Assert.Equal(4, spikes.gravityScale);
        Touch(player, down.gameObject, "OnTriggerExit2D");
        Assert.Equal(0, spikes.gravityScale);
    }

    /// <summary>
    /// Builds a skeleton with a Rigidbody2D and an Animator; callers set any other fields before
    /// running its first frame.
    /// </summary>
    Skeleton Skeleton()
    {
        Skeleton skeleton = Make("skeleton").AddComponent<Skeleton>();
        skeleton.gameObject.AddComponent<Rigidbody2D>();
        skeleton.gameObject.AddComponent<Animator>();
        return skeleton;
    }

    [Fact]
    public void TheSkeletonWalksInAndDiesOnlyWhenStompedFromAbove()
    {
        Skeleton skeleton = Skeleton();
        skeleton.skeletondeath = Add<AudioSource>("death");
        skeleton.spear = Make("spear");
        Frames(1);
        // The first frame places it at x 129 to 200, walking left at 2.
        Assert.InRange(skeleton.transform.position.x, 129f, 200f);
        Assert.Equal(-2, skeleton.GetComponent<Rigidbody2D>().velocity.x);

        // At the same height and falling, the touch is not a stomp; raised to y 1, the next touch
        // kills it, playing the sound, setting the hit flag, hiding the spear and stopping it.
        player.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -1);
        Touch(player, skeleton.gameObject);
        Assert.False(skeleton.skeletondeath.isPlaying);
        player.transform.position = new Vector3(0, 1);
        Touch(player, skeleton.gameObject);
        Assert.True(skeleton.skeletondeath.isPlaying);
        Assert.True(skeleton.GetComponent<Animator>().GetBool("Skeletonhit"));
        Assert.False(skeleton.spear.activeSelf);
        Assert.Equal(0, skeleton.GetComponent<Rigidbody2D>().velocity.x);
        // SkeletonKilled destroys the object.
        skeleton.gameObject.SendMessage("SkeletonKilled");
        Assert.True(skeleton == null);
    }

    [Fact]
    public void TheSkeletonIsRemovedOnceAHundredUnitsBehind()
    {
        Skeleton skeleton = Skeleton();
        Frames(1);
        skeleton.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        // At 99.5 behind it is kept; at 110.5 behind it is removed on the next frame.
        player.transform.position = new Vector3(skeleton.transform.position.x + 99.5f, 0);
        Frames(1);
        Assert.False(skeleton == null);
        player.transform.position = new Vector3(skeleton.transform.position.x + 110.5f, 0);
        Frames(1);
        Assert.True(skeleton == null);
    }

    [Fact]
    public void TheBearRunsAtThePlayer()
    {
        JBear bear = Make("bear").AddComponent<JBear>();
        bear.gameObject.AddComponent<Rigidbody2D>();
        Frames(1);
        // Runs left at 3 from its first frame.
        Assert.Equal(new Vector2(-3, 0), bear.GetComponent<Rigidbody2D>().velocity);
    }

    [Theory]
    [InlineData(typeof(CrossBow), true)]
    [InlineData(typeof(CrossBow2), false)]
    public void CrossbowsTurnShootAndSoundOnlyNearThePlayer(System.Type type, bool movesAhead)
    {
        GameObject bow = Make("crossbow", "Untagged", 5), arrow = Make("arrow");
        // Add with a Type lets one theory build either crossbow, and their fields are set by
        // reflection.
        Component crossbow = Add(bow, type);
        arrow.AddComponent<Rigidbody2D>();
        arrow.SetActive(false);
        AudioSource sound = Add<AudioSource>("sound");
        type.GetField("Arrow").SetValue(crossbow, arrow);
        type.GetField("ArrowSound").SetValue(crossbow, sound);
        // After eleven frames the bow has turned and the arrow copies its rotation.
        Frames(11);
        Assert.True(bow.transform.rotation.z > 0);
        Assert.Equal(bow.transform.rotation, arrow.transform.rotation);
        bow.SendMessage("rotateleft");
        Quaternion turned = bow.transform.rotation;
        Frames(100);
        // rotateleft turns the bow back over 100 frames, and rotateright then turns the arrow past
        // that point.
        Assert.True(bow.transform.rotation.z < turned.z);
        bow.SendMessage("rotateright");
        Frames(100);
        Assert.True(arrow.transform.rotation.z > turned.z);

        bow.SendMessage("shootright");
        Assert.True(arrow.activeSelf);
        // shootright fires at 12 right and 12 down with sound; with the player moved to x -50,
        // shootleft fires at -12, -12 silently.
        Assert.Equal(new Vector2(12, -12), arrow.GetComponent<Rigidbody2D>().velocity);
        Assert.True(sound.isPlaying);
        sound.Stop();
        player.transform.position = new Vector3(-50, 0);
        Frames(1);
        bow.SendMessage("shootleft");
        Assert.Equal(new Vector2(-12, -12), arrow.GetComponent<Rigidbody2D>().velocity);
        Assert.False(sound.isPlaying);
        // With the player 100.5 past the bow, CrossBow is expected to move ahead of the player and
        // CrossBow2 to stay behind.
        player.transform.position = new Vector3(bow.transform.position.x + 100.5f, 0);
        Frames(1);
        Assert.Equal(movesAhead, bow.transform.position.x > player.transform.position.x);
    }

    [Fact]
    public void TheSnowmanGivesWaterOnceUntilItMovesAhead()
    {
        PlayerPrefs.SetFloat("water", 10);
        SnowManBag snowman = Make("snowman").AddComponent<SnowManBag>();
        snowman.horsebag1 = Make("horse");
        snowman.food1 = Make("food");
        snowman.horsebag1.SetActive(false);
        snowman.food1.SetActive(false);
        Frames(1);
        // The first frame places the snowman at x 10 to 40.
        Assert.InRange(snowman.transform.position.x, 10f, 40f);

        Touch(player, snowman.gameObject);
        float water = PlayerPrefs.GetFloat("water");
        // The first touch adds 4 to 12 water, shows the bag and food and turns the text green; a
        // second touch adds nothing.
        Assert.InRange(water, 14f, 22f);
        Assert.True(snowman.horsebag1.activeSelf);
        Assert.True(snowman.food1.activeSelf);
        Assert.Equal(((int)water).ToString(), hud.WaterText.text);
        Assert.Equal(Color.green, hud.WaterText.color);
        Touch(player, snowman.gameObject);
        Assert.Equal(water, PlayerPrefs.GetFloat("water"));

        // With the player 150.5 ahead, the snowman moves 85 to 145 ahead of the player, hides the
        // bag and can give water again.
        player.transform.position = new Vector3(snowman.transform.position.x + 150.5f, 0);
        Frames(1);
        Assert.InRange(snowman.transform.position.x - player.transform.position.x, 85f, 145f);
        Assert.False(snowman.horsebag1.activeSelf);
        Touch(player, snowman.gameObject);
        Assert.True(PlayerPrefs.GetFloat("water") > water);
    }
}
