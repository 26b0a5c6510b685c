/*
 * Drives DDrag through xUnit in levels that have no builder, so each test makes only the objects
 * DDrag looks up by name or tag in that level. Each test loads a level, places draggers, hints and
 * areas, then presses, moves and releases through Engine, or taps through Play. It asserts what
 * DDrag changes: positions, alphas, sorting orders, sprites, sounds, flags and components.
 * GameManager.Instance is shared by every test, so a test sets the flags it reads before it acts.
 */
using UnityEngine;
using Xunit;

// DDrag in the game's other levels: each test loads a level with no builder and makes the few
// objects of the names DDrag looks up there.
public class DDragTests
{
    /// <summary>
    /// One shared singleton, so flags set by one test are still set in the next unless a test
    /// resets them first.
    /// </summary>
    static readonly GameManager gm = GameManager.Instance;

    /// <summary>
    /// Makes a sprite named as DDrag expects at (x, y) with full alpha, gives it a tag, since some
    /// DDrag branches go by tag instead of name, and adds DDrag. "Untagged" is Unity's built-in
    /// default tag.
    /// </summary>
    static GameObject Dragger(string name, float x, float y = 0f, string tag = "Untagged")
    {
        GameObject go = Level2.Sprite(name, x, y, 1f);
        go.tag = tag;
        go.AddComponent<DDrag>();
        return go;
    }

    /// <summary>
    /// Every hint sits at (0, 8), away from the drag points these tests use. alpha is the starting
    /// alpha that later asserts compare against.
    /// </summary>
    static GameObject Hint(string name, float alpha)
    {
        return Level2.Sprite(name, 0f, 8f, alpha);
    }

    /// <summary>
    /// Adds a fresh component on its own object, so a GameObject.Find of that name inside DDrag
    /// finds it.
    /// </summary>
    static T Make<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static float Alpha(GameObject go)
    {
        return go.GetComponent<tk2dSprite>().color.a;
    }

    /// <summary>
    /// Presses on the object's own position, so the grab offset is zero and a drag puts the pivot
    /// exactly at (x, y). frames is how many frames run after the move, with no release.
    /// </summary>
    static void Hold(GameObject go, float x, float y, int frames = 1)
    {
        Engine.Press(go.transform.position);
        Engine.Move(new Vector2(x, y));
        Engine.Frames(frames);
    }

    [Fact]
    public void ADragKeepsItsGrabOffsetSnapsBackAndRaisesEachEventOnce()
    {
        Application.LoadLevel(3);
        GameObject box = Dragger("box1", 1f, 2f);
        DDrag drag = box.GetComponent<DDrag>();
        int down = 0, moved = 0, up = 0;
        drag.ActionDownEvent += () => down++;
        drag.ActionMoveEvent += () => moved++;
        drag.ActionUpEvent += () => up++;
        // The box stands at (1, 2) and the press lands at (1.25, 2), so the grab offset is (0.25,
        // 0). Moving to (3.25, -1) then puts the box at (3.25 - 0.25, -1) = (3, -1).
        Engine.Press(new Vector2(1.25f, 2f));
        Engine.Move(new Vector2(3.25f, -1f));
        Engine.Frames(2);
        Assert.Equal(3f, box.transform.position.x, 3);
        Assert.Equal(-1f, box.transform.position.y, 3);
        // In level 3 a release sends the box back to where the drag began, (1, 2).
        Engine.Release();
        Assert.Equal(1f, box.transform.position.x, 3);
        Assert.Equal(2f, box.transform.position.y, 3);
        // One down event, one move event for each of the two frames, and one up event.
        Assert.Equal((1, 2, 1), (down, moved, up));
    }

    [Fact]
    public void InLevel8ADragStaysWhereReleasedAndTractor2FollowsInXOnly()
    {
        Application.LoadLevel(8);
        GameObject box = Dragger("box1", 1f, 2f);
        // The z of 5 is there so the test can see that the level 8 drag sets z to 0.
        box.transform.position = new Vector3(1f, 2f, 5f);
        Hold(box, 4f, -1f);
        Engine.Release();
        Assert.Equal(4f, box.transform.position.x, 3);
        Assert.Equal(-1f, box.transform.position.y, 3);
        Assert.Equal(0f, box.transform.position.z);

        // In level 3, tractor2 takes the pointer's x. Its y goes to 0.43 whatever the pointer's y
        // is.
        Application.LoadLevel(3);
        GameObject tractor = Dragger("tractor2", 1f, 2f);
        Hold(tractor, 4f, -1f);
        Assert.Equal(4f, tractor.transform.position.x, 3);
        Assert.Equal(0.43f, tractor.transform.position.y);
    }

    [Fact]
    public void PressesInAnyLevelStopPulsesSetFlagsRaiseOrdersAndPlayPickSounds()
    {
        Application.LoadLevel(3);
        // These flags are cleared first, so the assert that follows proves the presses set them.
        gm.Test2 = gm.Test3 = gm.Test4 = false;
        // These sources are only found by name, and each test checks that its sound is playing.
        AudioSource picksound = Make<AudioSource>("picksound"), pickingsound = Make<AudioSource>("pickingsound");
        GameObject arrow6 = Hint("Arrow6", 0f);
        string[] pulsing = { "tool1", "brush1", "b2", "b3", "b4" };
        for (int i = 0; i < pulsing.Length; i++)
            Dragger(pulsing[i], 2f * i).AddComponent<ScaleBtnEffect12>();
        // A few frames let each ScaleBtnEffect12 get going before the presses.
        Engine.Frames(3);
        foreach (string name in pulsing)
        {
            GameObject go = GameObject.Find(name);
            Engine.Press(go.transform.position);
            Engine.Frame();
            // A single frame after the press, both the pulse and any tween it added must be gone.
            Assert.Null(go.GetComponent<ScaleBtnEffect12>());
            Assert.Null(go.GetComponent<iTween>());
            Engine.Release();
        }
        Assert.True(gm.Test2 && gm.Test3 && gm.Test4);

        // Each tap checks the tag or name branch on its own: tag pimpless plays picksound, d3 goes
        // to order 121, tag butter goes to order 11 and shows Arrow6 with pickingsound, and tag
        // box goes to order 13.
        Play.Tap(Dragger("pimple", 0f, 3f, "pimpless"));
        Assert.True(picksound.isPlaying);
        Play.Tap(Dragger("d3", 2f, 3f));
        Assert.Equal(121, GameObject.Find("d3").GetComponent<tk2dSprite>().SortingOrder);
        Play.Tap(Dragger("butter1", 4f, 3f, "butter"));
        Assert.Equal(11, GameObject.Find("butter1").GetComponent<tk2dSprite>().SortingOrder);
        Assert.Equal(1f, Alpha(arrow6));
        Assert.True(pickingsound.isPlaying);
        Play.Tap(Dragger("box2", 6f, 3f, "box"));
        Assert.Equal(13, GameObject.Find("box2").GetComponent<tk2dSprite>().SortingOrder);
    }

    [Fact]
    public void Level4ToolsSwapTheirHintsAndWorkOnRect()
    {
        Application.LoadLevel(4);
        gm.check16 = gm.check17 = false;
        // Each of these hints is made because DDrag looks it up by name in level 4, even where the
        // test never reads it.
        GameObject arrow = Hint("Arrow", 1f), indication1 = Hint("indication1", 0f), arrow1 = Hint("Arrow1", 1f), arrow8 = Hint("Arrow8", 0f);
        GameObject arrow2 = Hint("Arrow2", 1f), cicrlce = Hint("cicrlce", 0f), paste = Hint("paste", 1f);
        Hint("indication2", 0f); Hint("indication", 0f);
        Make<AudioSource>("pickingsound");
        AudioSource brushsound = Make<AudioSource>("brushsound");
        // tray1 is the object tool1's tap sends to local x -1.61. The 80 frames below let it
        // arrive.
        GameObject tray1 = Level2.Make("tray1", 5f, 5f);
        // Rect is placed at (0, 3), where tool2 and tool3 are later dropped.
        Level2.Area("Rect", 0f, 3f, 2f, 2f);
        GameObject[] spots = { Hint("spot", 1f), Hint("spot1", 1f), Hint("spot2", 1f), Hint("spot3", 1f) };
        GameObject tool1 = Dragger("tool1", -4f), tool2 = Dragger("tool2", -2f), tool3 = Dragger("tool3", 2f);

        Play.Tap(tool1);
        Assert.Equal(0f, Alpha(arrow));
        Assert.Equal(1f, Alpha(indication1));
        Engine.Frames(80);
        Assert.Equal(-1.61f, tray1.transform.localPosition.x);

        // Presses here leave the pulse, so each release must not add another.
        Play.Tap(tool2); Play.Tap(tool2); Play.Tap(tool3); Play.Tap(tool3);
        // Unity's Object.Destroy only takes effect at the end of the frame, so a frame must run
        // before the nulls are asserted.
        Object.Destroy(tool2.GetComponent<ScaleBtnEffect12>());
        Object.Destroy(tool3.GetComponent<ScaleBtnEffect12>());
        Engine.Frame();
        Assert.Null(tool2.GetComponent<ScaleBtnEffect12>());
        Assert.Null(tool3.GetComponent<ScaleBtnEffect12>());
        // Held on its own spot, tool2 swaps Arrow1 for Arrow8. Moving it onto Rect and releasing
        // then hides Arrow8 and paste.
        Hold(tool2, -2f, 0f);
        Assert.Equal((0f, 1f), (Alpha(arrow1), Alpha(arrow8)));
        Engine.Move(new Vector2(0f, 3f));
        Engine.Frame();
        Engine.Release();
        Assert.Equal(0.3667621f, tool2.transform.localPosition.x);
        Assert.Equal((0f, 0f), (Alpha(arrow8), Alpha(paste)));

        Hold(tool3, 0f, 3f);
        Assert.Equal((0f, 0f), (Alpha(arrow2), Alpha(cicrlce)));
        // Each spot fades by a different step in the one frame that Hold runs. Rounding to three
        // places keeps float noise out of the compare.
        Assert.Equal(new[] { 0.995f, 0.999f, 0.991f, 0.999f }, System.Array.ConvertAll(spots, s => System.MathF.Round(Alpha(s), 3)));
        Assert.True(brushsound.isPlaying);
        // The wipe is done when DDrag is taken off tool3. After that the release leaves tool3 on
        // Rect at y 3 rather than sending it back.
        Play.Until("spots", () => tool3.GetComponent<DDrag>() == null);
        Engine.Release();
        Assert.Equal(new[] { 0f, 0f, 0f, 0f }, System.Array.ConvertAll(spots, Alpha));
        Assert.False(brushsound.isPlaying);
        Assert.Equal(3f, tool3.transform.position.y, 3);
    }

    [Fact]
    public void Level5ItemsShowTheArrowLoseTheirPulseAndGoToTheirSlots()
    {
        Application.LoadLevel(5);
        GameObject arrow = Hint("arrow", 0f);
        // Only BG and BG1 are in reach. Rect4 and Rect6 sit at (20, 20), so they exist for DDrag's
        // lookups but are never hit.
        Level2.Area("BG", 0f, 3f, 4f, 2f);
        Level2.Area("BG1", 5f, 3f, 2f, 2f);
        Level2.Area("Rect4", 20f, 20f, 1f, 1f);
        Level2.Area("Rect6", 20f, 20f, 1f, 1f);
        GameObject item6 = Dragger("item6", -4f), item4 = Dragger("item4", -2f);
        item6.AddComponent<ScaleBtnEffect12>();
        Engine.Frames(3);
        // Holding item6 away from any area shows the arrow. The tween the pulse made must be gone
        // by then.
        Hold(item6, -4f, -2f);
        Assert.Equal(1f, Alpha(arrow));
        Assert.Null(item6.GetComponent<iTween>());
        // Over BG, item6 hides the arrow and loses both DDrag and its pulse. Its local x after
        // this frame is where its move toward the slot has reached.
        Engine.Move(new Vector2(0f, 3f));
        Engine.Frame();
        Assert.Equal(0f, Alpha(arrow));
        Assert.Null(item6.GetComponent<DDrag>());
        Assert.Null(item6.GetComponent<ScaleBtnEffect12>());
        Assert.Equal(1.229227f, item6.transform.localPosition.x);
        Engine.Release();

        // item4 over BG keeps DDrag, so BG does not take item4. BG1 at (5, 3) does.
        Hold(item4, 0f, 3f);
        Assert.NotNull(item4.GetComponent<DDrag>());
        Engine.Move(new Vector2(5f, 3f));
        Engine.Frame();
        Assert.Equal(-1.136119f, item4.transform.localPosition.x);
        Assert.Null(item4.GetComponent<DDrag>());
    }

    [Fact]
    public void Level6PressesSwapHintsAndToolsOverBGTweenToTheirPlaces()
    {
        Application.LoadLevel(6);
        GameObject arrow = Hint("Arrow", 1f), indication = Hint("indication", 0f), arrow3 = Hint("Arrow3", 1f), lastarrrow = Hint("lastarrrow", 0f);
        AudioSource pickingsound = Make<AudioSource>("pickingsound");
        Level2.Area("BG", 0f, 3f, 4f, 2f);
        GameObject tool1 = Dragger("tool1", -4f), tool4 = Dragger("tool4", 4f), needle = Dragger("needle", 2f);
        // Tapping tool4 swaps Arrow3 for lastarrrow, and pressing tool1 swaps Arrow for
        // indication.
        Play.Tap(tool4);
        Assert.Equal((0f, 1f), (Alpha(arrow3), Alpha(lastarrrow)));
        Hold(tool1, -4f, -2f);
        Assert.Equal((0f, 1f), (Alpha(arrow), Alpha(indication)));
        Assert.True(pickingsound.isPlaying);
        Engine.Move(new Vector2(0f, 3f));
        // Sixty frames over BG before the release. Positions are compared to four places.
        Engine.Frames(60);
        Engine.Release();
        Assert.Equal(0f, Alpha(indication));
        Assert.Equal(0.506614f, tool1.transform.position.x, 4);
        Assert.Equal(1.485463f, tool1.transform.position.y, 4);
        Hold(needle, 0f, 3f, 70);
        Assert.Equal(1.38459f, needle.transform.position.x, 4);
    }

    [Fact]
    public void BlendorAndSpoonSwapArrowsOnlyInTheirOwnLevels()
    {
        // Each tuple is a level, a dragger and whether the swap should happen. blendor swaps only
        // in 13 and spoon only in 14, and the other two pairs must leave Arrow1 at 0 and Arrow2 at
        // 1.
        foreach ((int level, string name, float shown) in new[] { (13, "blendor", 1f), (14, "spoon", 1f), (14, "blendor", 0f), (13, "spoon", 0f) })
        {
            Application.LoadLevel(level);
            GameObject arrow1 = Hint("Arrow1", 0f), arrow2 = Hint("Arrow2", 1f);
            Play.Tap(Dragger(name, 0f));
            Assert.Equal((1f - shown, shown), (Alpha(arrow2), Alpha(arrow1)));
        }
    }

    [Theory]
    [InlineData("item2", "Rect2")]
    [InlineData("item4", "Rect4")]
    [InlineData("item5", "Rect5")]
    [InlineData("item6", "Rect6")]
    public void AnItemReachingItsSlotIsDestroyedAndTheSlotLights(string item, string slot)
    {
        Application.LoadLevel(3);
        // All four slots start at alpha 0. Only the slot that matches the item sits at (0, 3)
        // under the drop, and the rest are placed at x 20 so they can't be hit.
        foreach (string rect in new[] { "Rect2", "Rect4", "Rect5", "Rect6" })
            Level2.Area(rect, rect == slot ? 0f : 20f, 3f, 2f, 2f).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
        AudioSource starsound = Make<AudioSource>("starsound");
        ParticleSystem stars = Make<ParticleSystem>("starsparticles");
        // The item is dragged straight onto its slot in a single frame.
        Hold(Dragger(item, -4f), 0f, 3f);
        Assert.Null(GameObject.Find(item));
        Assert.Equal(1f, GameObject.Find(slot).GetComponent<tk2dSprite>().color.a);
        Assert.True(starsound.isPlaying && stars.isPlaying);
    }

    [Fact]
    public void Bowl2AndTool21ColourRectThenStopDragging()
    {
        Application.LoadLevel(3);
        gm.check1 = gm.check14 = false;
        Level2.Area("Rect", 0f, 3f, 2f, 2f);
        GameObject colour1 = Hint("colour1", 1f), mud = Hint("mud", 1f), colour2 = Hint("colour2", 1f);
        Hint("mud1", 1f);
        AudioSource brushsound = Make<AudioSource>("brushsound");
        ParticleSystem particles = Make<ParticleSystem>("tool2particles");
        GameObject bowl2 = Dragger("bowl2", -4f), tool21 = Dragger("tool21", 4f);
        Hold(bowl2, 0f, 3f);
        // After the one frame Hold runs, colour1 has lost 0.005 of its alpha and mud 0.05.
        Assert.Equal((0.995f, 0.95f), (Alpha(colour1), Alpha(mud)));
        Assert.True(brushsound.isPlaying && particles.isPlaying);
        Play.Until("colour1", () => gm.check1);
        Engine.Release();
        Assert.Equal(0f, Alpha(colour1));
        Assert.False(particles.isPlaying);
        // Once finished, bowl2 loses DDrag and stays over Rect. tool21 instead keeps a disabled
        // DDrag.
        Assert.Null(bowl2.GetComponent<DDrag>());
        Assert.Equal(3f, bowl2.transform.position.y, 3);

        Hold(tool21, 0f, 3.5f);
        Play.Until("colour2", () => gm.check14);
        Engine.Release();
        Assert.Equal(0f, Alpha(colour2));
        Assert.False(tool21.GetComponent<DDrag>().enabled);
        Assert.Equal(3.5f, tool21.transform.position.y, 3);
    }

    [Fact]
    public void Tool3WipesBg1OrStop12AsItsFlagsSay()
    {
        Application.LoadLevel(3);
        // check16 set with check17 clear picks the bg1 wipe. bg1 goes to 0, stop12 stays at 1, and
        // check16 is cleared.
        gm.check16 = true;
        gm.check17 = false;
        Level2.Area("Rect", 0f, 3f, 2f, 2f);
        GameObject bg1 = Hint("bg1", 1f), stop12 = Hint("stop12", 1f);
        AudioSource brushsound1 = Make<AudioSource>("brushsound1");
        GameObject tool3 = Dragger("tool3", -4f);
        Hold(tool3, 0f, 3f);
        Assert.True(brushsound1.isPlaying);
        Play.Until("bg1", () => tool3.GetComponent<DDrag>() == null);
        Engine.Release();
        Assert.Equal((0f, 1f), (Alpha(bg1), Alpha(stop12)));
        Assert.False(gm.check16 || brushsound1.isPlaying);

        gm.check17 = true;
        // The first wipe removed DDrag, so it is added again before the stop12 wipe with check17
        // set.
        tool3.AddComponent<DDrag>();
        Hold(tool3, 0f, 3f);
        Play.Until("stop12", () => tool3.GetComponent<DDrag>() == null);
        Assert.Equal(0f, Alpha(stop12));
    }

    [Theory]
    [InlineData(1, "strawbery use in jug")]
    [InlineData(2, "mango use in jug")]
    [InlineData(3, "cherry in jug")]
    [InlineData(4, "jug")]
    public void Item2OverRectInLevel33TakesTheJugOfCap_count1(int cap, string sprite)
    {
        Application.LoadLevel(33);
        // Cap_count1 picks the sprite. Counts 1 to 3 give the three fruit jugs, and 4 gives "jug",
        // the entry at index 0 of the collection below.
        gm.Cap_count1 = cap;
        Level2.Area("Rect", 0f, 3f, 2f, 2f);
        Level2.Area("Rect2", 20f, 3f, 2f, 2f);
        GameObject hand = Hint("Hand", 1f), item2 = Dragger("item2", -4f);
        // The collection is set here so that CurrentSprite can turn the sprite id back into a
        // name.
        item2.GetComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData("jug", "strawbery use in jug", "mango use in jug", "cherry in jug");
        Hold(item2, 0f, 3f);
        Assert.Equal(sprite, item2.GetComponent<tk2dSprite>().CurrentSprite);
        // Dropped on Rect, item2 hides Hand, takes order 33 and starts at local y 1.9. After 90
        // frames it has moved on to -0.638264.
        Assert.Equal((0f, 33), (Alpha(hand), item2.GetComponent<tk2dSprite>().SortingOrder));
        Assert.Equal(1.9f, item2.transform.localPosition.y);
        Engine.Frames(90);
        Assert.Equal(-0.638264f, item2.transform.localPosition.y, 4);
    }

    [Fact]
    public void Item1AndSpoonOverTheirRects()
    {
        Application.LoadLevel(3);
        Level2.Area("Rect", 0f, 3f, 2f, 2f);
        Level2.Area("Rect1", 4f, 3f, 2f, 2f);
        GameObject hand = Hint("Hand", 1f), hand1 = Hint("Hand1", 1f);
        AudioSource click = Make<AudioSource>("ClickSound");
        GameObject item1 = Dragger("item1", -4f), spoon = Dragger("spoon", -2f);
        spoon.GetComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData("spoon", "spoon 1");
        // item1 is held over Rect for 90 frames before the release. Its final position is compared
        // to four places.
        Hold(item1, 0f, 3f, 90);
        Engine.Release();
        Assert.Equal(-1.883548f, item1.transform.position.x, 4);
        Assert.Equal(1.782089f, item1.transform.position.y, 4);
        Assert.Equal(0f, Alpha(hand));
        Assert.True(click.isPlaying);
        // spoon over Rect1 at (4, 3) takes the "spoon 1" sprite and hides Hand1.
        Hold(spoon, 4f, 3f);
        Assert.Equal("spoon 1", spoon.GetComponent<tk2dSprite>().CurrentSprite);
        Assert.Equal(0f, Alpha(hand1));
    }

    [Fact]
    public void ReleasesInLevels21To61SetTheirSpritesOrdersAndHints()
    {
        Application.LoadLevel(21);
        GameObject tool3 = Dragger("tool3", -4f), tool8 = Dragger("tool8", 4f);
        // In level 21, tapping tool3 gives it the tissue-paper sprite. Tapping tool8 stops its
        // animator and removes its pulse and tween.
        tool3.GetComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData("tool3", "tissue-paper");
        tk2dSpriteAnimator animator = tool8.AddComponent<tk2dSpriteAnimator>();
        tool8.AddComponent<ScaleBtnEffect12>();
        Engine.Frames(3);
        Play.Tap(tool3);
        Play.Tap(tool8);
        Assert.Equal("tissue-paper", tool3.GetComponent<tk2dSprite>().CurrentSprite);
        Assert.False(animator.Playing);
        Assert.Null(tool8.GetComponent<ScaleBtnEffect12>());
        Assert.Null(tool8.GetComponent<iTween>());

        Application.LoadLevel(31);
        GameObject hand = Hint("Hand", 1f), powder = Hint("powder", 0f), cover = Hint("cover", 0f);
        Hint("Hand1", 1f);
        AudioSource picking = Make<AudioSource>("PickingSound");
        // The cover starts turned to 40 degrees, so reaching 0 within 70 frames shows that item3's
        // tap turns it back.
        cover.transform.localRotation = Quaternion.Euler(0f, 0f, 40f);
        GameObject item3 = Dragger("item3", -4f), spoon = Dragger("spoon", 4f);
        Play.Tap(item3);
        Assert.Equal((66, 67, 0f), (item3.GetComponent<tk2dSprite>().SortingOrder, powder.GetComponent<tk2dSprite>().SortingOrder, Alpha(hand)));
        Engine.Frames(70);
        Assert.Equal(0f, cover.transform.localRotation.eulerAngles.z);
        Play.Tap(spoon);
        Assert.Equal((44, 46), (spoon.GetComponent<tk2dSprite>().SortingOrder, powder.GetComponent<tk2dSprite>().SortingOrder));
        Assert.True(picking.isPlaying);

        Application.LoadLevel(41);
        // Level 41 is set up the other way round: Arrow hidden and indication shown, so tool1's
        // tap must swap them.
        GameObject arrow = Hint("Arrow", 0f), indication = Hint("indication", 1f);
        Hint("indication1", 1f); Hint("indication2", 1f);
        Play.Tap(Dragger("tool1", 0f));
        Assert.Equal((1f, 0f), (Alpha(arrow), Alpha(indication)));

        Application.LoadLevel(51);
        GameObject arrow51 = Hint("arrow", 1f);
        Play.Tap(Dragger("item5", 0f));
        Assert.Equal(0f, Alpha(arrow51));

        Application.LoadLevel(61);
        GameObject arrow2 = Hint("Arrow2", 1f), cicrlce = Hint("cicrlce", 0f);
        Play.Tap(Dragger("tool3", 0f));
        Assert.Equal((0f, 1f), (Alpha(arrow2), Alpha(cicrlce)));
    }

    [Fact]
    public void DragdisableAndNextsceneRunWhenCalledByName()
    {
        Application.LoadLevel(3);
        GameObject drag = Dragger("box1", 0f);
        GameObject[] insects = { Hint("insect1", 1f), Hint("insect2", 1f) };
        // DDrag's public insect array is filled by hand, because dragdisable works on these
        // objects.
        drag.GetComponent<DDrag>().insect = insects;
        // Unity's SendMessage calls a method of that name on any component of the object, so these
        // calls reach DDrag methods that no test can call directly.
        drag.SendMessage("dragdisable");
        Assert.All(insects, i => Assert.Equal(21, i.GetComponent<tk2dSprite>().SortingOrder));

        GameObject tool4 = Dragger("tool4", 4f);
        ParticleSystem particles = Make<ParticleSystem>("tool4Particles");
        particles.Play();
        drag.SendMessage("nextscene");
        // At 30 frames the tool4 particles are still running. By 65 frames tool4 has reached local
        // y -3.13102, its particles have stopped and it has a pulse.
        Engine.Frames(30);
        Assert.True(particles.isPlaying);
        Engine.Frames(35);
        Assert.Equal(-3.13102f, tool4.transform.localPosition.y);
        Assert.False(particles.isPlaying);
        Assert.NotNull(tool4.GetComponent<ScaleBtnEffect12>());
    }
}
