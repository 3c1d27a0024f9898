/*
 * Checks the scenery, trap and platform scripts against a player placed at x 1000, which xUnit
 * rebuilds for each test through the constructor. Most tests set an object just inside and then
 * just past a distance behind the player, step one frame, and assert that it stayed put or jumped
 * into a range ahead. The rest send collision and animation messages through SendMessage or Touch,
 * then read back positions, parents, colliders, colours or console output.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
    GameObject player;

    public WorldTests()
    {
        // Every distance below is measured from this x of 1000.
        player = Make("player", "Player", 1000);
    }

    /// <summary>
    /// Each row holds the component, the distance behind the player that triggers a move, and the
    /// range past x 1000 where the piece must land.
    /// </summary>
    [Theory]
    [InlineData(typeof(relocatepos), 50, 23, 50)]
    [InlineData(typeof(relocatepos2), 150, 70, 220)]
    [InlineData(typeof(relocatepos2door), 50, 40, 70)]
    [InlineData(typeof(relocatepos7), 120, 65, 95)]
    [InlineData(typeof(mountainrelocater), 400, 200, 300)]
    [InlineData(typeof(DiamondRelocator), 50, 88, 115)]
    [InlineData(typeof(GiantStuffRelocator), 180, 280, 580)]
    [InlineData(typeof(GiantStuffRelocator2), 350, 310, 400)]
    public void SceneryMovesAheadOnceFarEnoughBehind(Type type, int behind, float min, float max)
    {
        GameObject piece = Make("piece", "Untagged", 2000);
        piece.AddComponent<PlayerDistanceCalculator>();
        Add(piece, type);
        Frames(1);
        // Half a unit inside the threshold; for relocatepos, x 950.5 is 49.5 behind, so the piece
        // must stay.
        piece.transform.position = new Vector3(1000.5f - behind, 1);
        Frames(1);
        Assert.Equal(1000.5f - behind, piece.transform.position.x);
        // Now 10.5 units past the threshold; for relocatepos, 939.5 is 60.5 behind, so the piece
        // must land 23 to 50 ahead, at 1023 to 1050.
        piece.transform.position = new Vector3(989.5f - behind, 1);
        Frames(1);
        Assert.InRange(piece.transform.position.x - 1000, min, max);
    }

    [Theory]
    [InlineData(typeof(relocate5), -4.1f)]
    [InlineData(typeof(relocate6), -3.14f)]
    public void TheTrapMovesAheadOnceFiftyBehind(Type type, float y)
    {
        // At 951 the trap is 49 behind and must not move; at 950, exactly 50 behind, it must land
        // 24 to 29 ahead, at the mover's fixed height.
        GameObject trap = Make("trap", "trap1", 951);
        Add(Make("mover"), type);
        Frames(1);
        Assert.Equal(951, trap.transform.position.x);
        trap.transform.position = new Vector3(950, 0);
        Frames(1);
        Assert.InRange(trap.transform.position.x - 1000, 24f, 29f);
        Assert.Equal(y, trap.transform.position.y);
    }

    [Fact]
    public void TrapPartsJumpToTheCarrierOrTheSpikesFiftyBehind()
    {
        // Carrier at x 1000 and the trap parts parked at 2000. The stopper is switched off so the
        // test can show that a move turns it back on.
        GameObject carrier = Make("carrier", "carrier", 1000), stopper = Make("stopper", "stopper");
        relocatepos3 part3 = Make("part 3", "Untagged", 2000, 2).AddComponent<relocatepos3>();
        relocatepos4 part4 = Make("part 4", "Untagged", 2000, 2).AddComponent<relocatepos4>();
        relocatepos5 part5 = Make("part 5", "Untagged", 2000, 2).AddComponent<relocatepos5>();
        part5.ground = carrier.transform;
        part5.tons = Make("tons", "Untagged", 1020);
        relocatepos3Tonsdown tonsdown = Make("tons down", "Untagged", 2000).AddComponent<relocatepos3Tonsdown>();
        tonsdown.TonsWeight = Make("weight");
        Frames(1);
        stopper.SetActive(false);
        foreach (Component part in new Component[] { part3, part4, part5, tonsdown })
        {
            // At 939.5 every part is 60.5 behind the player.
            part.transform.position = new Vector3(939.5f, 2);
        }
        Frames(1);
        Assert.True(stopper.activeSelf);
        // part3 lands on the carrier at height 4.31, part4 at (1000, 2) keeping its y, and part5
        // on the tons object at x 1020 and height 4.31.
        Assert.Equal(new Vector3(1000, 4.31f), part3.transform.position);
        Assert.Equal(new Vector3(1000, 2), part4.transform.position);
        Assert.Equal(new Vector3(1020, 4.31f), part5.transform.position);
        // The spikes land at 1020 to 1070, and the weight follows 0.2 to the right, at 9.2 above
        // 4.31, giving 13.51.
        Vector3 spikes = tonsdown.transform.position;
        Assert.InRange(spikes.x, 1020f, 1070f);
        Assert.Equal(new Vector3(spikes.x + 0.2f, 4.31f + 9.2f), tonsdown.TonsWeight.transform.position);
    }

    [Fact]
    public void TheRelocatorMovesWithinTheRangesOfEachOverload()
    {
        Relocator relocator = Make("piece").AddComponent<Relocator>();
        Transform piece = relocator.transform;
        Frames(1);
        // With a tag, a distance and a height, x lands at 48 to 55 and y at 4 to 8.
        relocator.relocateFrom("Player", 50, 5);
        Assert.InRange(piece.position.x, 48f, 55f);
        Assert.InRange(piece.position.y, 4f, 8f);
        Vector3 was = piece.position;
        relocator.relocateFrom("Player");
        Assert.NotEqual(was, piece.position);
        was = piece.position;
        // Equal min and max on each axis remove the randomness, so the piece moves exactly 5 right
        // and 2 up.
        relocator.relocateFromPlayer(5f, 5f, 2f, 2f);
        Assert.Equal(was + new Vector3(5, 2), piece.position);
        GameObject other = Make("other", "Untagged", 7);
        // The GameObject overload moves the object it is given, not the relocator's own piece.
        relocator.relocateFromPlayer(other);
        Assert.NotEqual(new Vector3(7, 0), other.transform.position);
        was = piece.position;
        relocator.relocateFromPlayer();
        Assert.NotEqual(was, piece.position);

        // At 969.5 the piece is 30.5 behind: a threshold of 31 leaves it alone, while 30 moves it.
        piece.position = new Vector3(969.5f, 0);
        relocator.relocateFromDistance(31, 0, 0, 10);
        Assert.Equal(969.5f, piece.position.x);
        relocator.relocateFromDistance(30, 0, 0, 10);
        Assert.InRange(piece.position.x, 8f, 35f);
        piece.position = new Vector3(969.5f, 0);
        // The six-argument form narrows the landing spot to x 1021 to 1022.
        relocator.relocateFromDistance(30, 20, 1, 3, 0, 1);
        Assert.InRange(piece.position.x, 1021f, 1022f);
        piece.position = new Vector3(969.5f, 0);
        relocator.relocateFromDistance(30, 0, 0);
        Assert.InRange(piece.position.x, 23f, 50f);
        piece.position = new Vector3(969.5f, 0);
        relocator.relocateFromDistance(30);
        Assert.InRange(piece.position.x, 1043f, 1070f);
        piece.position = new Vector3(969.5f, 0);
        // The bool form reports whether it moved: true from 30.5 behind, then false once the piece
        // sits ahead at 1085 or more.
        Assert.True(relocator.relocateFromDistancebool(30));
        Assert.InRange(piece.position.x, 1085f, 1130f);
        Assert.False(relocator.relocateFromDistancebool(30));
    }

    [Fact]
    public void FlyingGroundsAreWidenedAndShiftedAndPushOnAPackTheyTouch()
    {
        // The pack starts at (10, 10). The changer widens it to a scale of 1 to 1.5 and shifts it
        // by the same amount, at most 0.5, on both axes.
        GameObject ground = Make("flying ground", "VolcFlyingGroundPack", 10, 10);
        FlyingGroundsChanger changer = Make("changer").AddComponent<FlyingGroundsChanger>();
        changer.FlyingGrounds = new[] { ground };
        Frames(1);
        Vector3 moved = ground.transform.position;
        Assert.NotEqual(new Vector3(10, 10), moved);
        Assert.InRange(ground.transform.localScale.x, 1f, 1.5f);
        Assert.InRange(moved.x, 10f, 10.5f);
        Assert.Equal(moved.x - 10, moved.y - 10, 4);
        // A collision with the pack then pushes it 60 to 99 further right.
        changer.gameObject.SendMessage("OnCollisionStay2D", new Collision2D(ground));
        Assert.InRange(ground.transform.position.x - moved.x, 60f, 99f);
    }

    [Theory]
    [InlineData(typeof(BackGroundMovement2))]
    [InlineData(typeof(edge))]
    public void BackgroundAndEdgeKeepTheirGapToThePlayer(Type type)
    {
        // A gap of 5 ahead of the player and a height of 3. After the player moves to (1040, 9),
        // the piece is at (1045, 3), keeping the x gap and its own y.
        GameObject piece = Make("piece", "Untagged", 1005, 3);
        Add(piece, type);
        Frames(1);
        player.transform.position = new Vector3(1040, 9);
        Frames(1);
        Assert.Equal(new Vector3(1045, 3), piece.transform.position);
    }

    [Fact]
    public void ThePointPutsTheWallBehindItWhenThePlayerPasses()
    {
        // Wall at (0, 4) and point at x 30. A rock touching the point changes nothing; the player
        // puts the wall at x 22, 8 behind the point, keeping y 4.
        GameObject wall = Make("wall", "wall", 0, 4);
        pointdetect point = Make("point", "Untagged", 30).AddComponent<pointdetect>();
        Frames(1);
        Touch(Make("rock"), point.gameObject);
        Assert.Equal(new Vector3(0, 4), wall.transform.position);
        Touch(player, point.gameObject);
        Assert.Equal(new Vector3(22, 4), wall.transform.position);
    }

    [Fact]
    public void ThePlatformGoesBackAndForthCarryingThePlayerWhileTouching()
    {
        movingplatform platform = Make("platform").AddComponent<movingplatform>();
        platform.origin = Make("origin").transform;
        platform.destination = Make("destination", "Untagged", 7).transform;
        player.transform.position = new Vector3(1, 1);
        // Entering makes the player a child of the platform, so the player rides along with it.
        platform.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(player));
        Assert.Same(platform.transform, player.transform.parent);
        // After 30 frames the platform is halfway at 3.5, a speed of 7/60 per frame, and the
        // player, starting at 1, has moved to 4.5.
        Frames(30);
        Assert.Equal(3.5f, platform.transform.position.x, 3);
        Assert.Equal(4.5f, player.transform.position.x, 3);
        Frames(40);
        // After 40 more frames the platform has reached 7 and come back eleven steps of 7/60.
        Assert.Equal(7 - 11 * 7 / 60f, platform.transform.position.x, 3);
        platform.gameObject.SendMessage("OnCollisionExit2D", new Collision2D(player));
        Assert.Null(player.transform.parent);
    }

    [Fact]
    public void SensorsMakeAPlatformPassableFromBelowAndSolidFromAbove()
    {
        GameObject platform = Make("platform", "Platform");
        // The top sensor makes the platform a trigger, so it can be passed through; the bottom
        // sensor makes it solid again.
        Touch(Make("top").AddComponent<PlayerTopSensor>().gameObject, platform);
        Assert.True(platform.GetComponent<Collider2D>().isTrigger);
        Touch(Make("bottom").AddComponent<PlayerBottomSensor>().gameObject, platform);
        Assert.False(platform.GetComponent<Collider2D>().isTrigger);
    }

    [Fact]
    public void TreesFadeWhileThePlayerIsBehindThem()
    {
        GameObject tree = Make("tree");
        tree.AddComponent<Treefadeout>();
        SpriteRenderer sprite = tree.AddComponent<SpriteRenderer>();
        // Alpha is 0.7 while the player is inside the tree's trigger and returns to 1 after exit.
        Touch(player, tree);
        Assert.Equal(0.7f, sprite.color.a);
        Touch(player, tree, "OnTriggerExit2D");
        Assert.Equal(1f, sprite.color.a);
    }

    [Fact]
    public void AnimationEventsRemoveHideOrStopTheirObject()
    {
        GameObject spent = Make("spent");
        spent.AddComponent<AnimationStopper1>();
        spent.SendMessage("Destroyer");
        // Compared with == rather than Assert.Null, since a destroyed Unity object equals null
        // only through Unity's overloaded operator.
        Assert.True(spent == null);
        GameObject done = Make("done");
        done.AddComponent<AnimationStopper2>();
        done.SendMessage("DisableGameObject");
        Assert.False(done.activeSelf);
        GameObject stairs = Make("stairs");
        Animator animator = stairs.AddComponent<Animator>();
        stairs.AddComponent<woodenpiece>();
        stairs.SendMessage("AnimationStopper");
        Assert.True(animator.stopped);
    }

    [Fact]
    public void TheLooperLogsWhatEntersIt()
    {
        // Console output is captured into a StringWriter and restored before asserting, so a
        // failing assert cannot leave it redirected.
        StringWriter log = new StringWriter();
        System.IO.TextWriter console = Console.Out;
        Console.SetOut(log);
        Touch(Make("looper").AddComponent<BGLooper>().gameObject, Make("cloud"));
        Console.SetOut(console);
        Assert.Equal("Triggered : cloud", log.ToString().Trim());
    }
}
