/*
 * Plays level 2 from Level2.Build through wash_scene and DDrag, one task chain at a time. Each
 * test loads the scene and then either plays up to a step or jumps ahead with the SendMessage
 * unlock that wash_scene answers to. It asserts the flags, alphas, sounds, tweens and buttons that
 * each step leaves behind. GameManager.Instance and the ad managers keep their state across tests,
 * so counters are read before acting. The assembly attribute stops xUnit from running any test
 * classes in parallel, since all of them share this state and the Engine.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Level 2 as the engine stand-in loads it from the example's builder, played through wash_scene
// and DDrag.
public class WashSceneTests
{
    /// <summary>
    /// Shared with DDragTests. Load clears its flags through wash_scene's start-up code, except
    /// where a test sets them afterwards.
    /// </summary>
    static readonly GameManager gm = GameManager.Instance;

    /// <summary>
    /// Registers Level2.Build for level 2 before loading, so each load builds a fresh scene.
    /// </summary>
    static wash_scene Load(int character = 1)
    {
        Engine.levels[2] = () => Level2.Build();
        // This must be set before the load, because the scene's start-up code reads the character
        // (see PlaneShownFollowsTheSelectedCharacter).
        gm.i_selectedChar = character;
        Application.LoadLevel(2);
        // One frame runs so that the start-up code has run before the scene is returned. The first
        // test relies on that to see the flags already cleared.
        Engine.Frame();
        return GameObject.Find("wash_scene").GetComponent<wash_scene>();
    }

    /// <summary>
    /// Reads isPlaying from the object's Playable component, for both sounds and particle systems
    /// found by name.
    /// </summary>
    static bool Playing(string name)
    {
        return GameObject.Find(name).GetComponent<Playable>().isPlaying;
    }

    // Counts how often the sound starts until the step is done.
    static int Starts(string step, AudioSource sound, Func<bool> done)
    {
        // Counts only the changes from not playing to playing seen between checks. A sound that
        // plays during checks 3 to 10 and again from 20 to 25 counts 2. A stop and restart that
        // both happen between two checks is not counted. The step gets up to 5000 as the last
        // argument to Play.Until.
        int starts = 0;
        bool was = false;
        Play.Until(step, () =>
        {
            if (sound.isPlaying && !was)
                starts++;
            was = sound.isPlaying;
            return done();
        }, 5000);
        return starts;
    }

    [Fact]
    public void StartClearsTheFlagsShowsThePlaneAndUnlocksTool1WhenTool4Arrives()
    {
        // These are set to true first, so the assert after Load shows that start-up cleared them.
        gm.Test1 = gm.Test2 = gm.Test10 = gm.check1 = gm.check22 = true;
        gm.counter = 3;
        wash_scene ws = Load(1);
        Assert.False(gm.Test1 || gm.Test2 || gm.Test10 || gm.check1 || gm.check22);
        Assert.Equal(0, gm.counter);
        Assert.True(ws.plane.activeSelf);
        Assert.False(ws.plane1.activeSelf);
        // After 150 frames tool1 has reached x -3.31 but still can't be dragged. It becomes
        // draggable only once tool4 has arrived at 3.56.
        Engine.Frames(150);
        Assert.Equal(-3.31f, ws.tool1.transform.position.x, 3);
        Assert.Null(ws.tool1.GetComponent<DDrag>());
        Play.Until("tool4 arrives", () => ws.tool1.GetComponent<DDrag>() != null);
        Assert.Equal(3.56f, ws.tool4.transform.position.x, 3);
        // Ten more frames let tool1's pulse grow its scale above 1.
        Engine.Frames(10);
        Assert.NotNull(ws.tool1.GetComponent<ScaleBtnEffect12>());
        Assert.True(ws.tool1.transform.localScale.x > 1f);
    }

    [Theory]
    [InlineData(2, false, true)]
    [InlineData(3, false, false)]
    public void PlaneShownFollowsTheSelectedCharacter(int character, bool plane, bool plane1)
    {
        wash_scene ws = Load(character);
        Assert.Equal(plane, ws.plane.activeSelf);
        Assert.Equal(plane1, ws.plane1.activeSelf);
    }

    [Fact]
    public void Tool1SpraysBothDustAreasThenTool2UnlocksASecondLater()
    {
        wash_scene ws = Load();
        Play.Until("tool1 draggable", () => ws.tool1.GetComponent<DDrag>() != null);
        // Two frames after DDrag is added, then a press on the tool's pivot, so the grab offset is
        // zero.
        Engine.Frames(2);
        Engine.Press(ws.tool1.transform.position);
        Engine.Frame();
        Assert.True(ws.indication1.activeSelf);
        Assert.Equal(100, ws.tool1.GetComponent<tk2dSprite>().SortingOrder);
        Assert.Null(ws.tool1.GetComponent<ScaleBtnEffect12>());
        Assert.Null(ws.tool1.GetComponent<iTween>());
        // (-2, 1) is in dust1's area. dust1 loses 0.005 of its alpha in the first frame, and the
        // spray sound and particles start.
        Engine.Move(new Vector2(-2f, 1f));
        Engine.Frame();
        Assert.Equal(0.995f, Play.Alpha("dust1"), 4);
        Assert.True(Playing("spraysound") && Playing("tool1particles"));
        Play.Until("dust1", () => gm.check1);
        Assert.Equal(0f, Play.Alpha("dust1"));
        Assert.False(Playing("spraysound") || Playing("tool1particles"));
        Assert.NotNull(GameObject.Find("tool1"));
        // With dust1 done, tool1 is kept until dust2, its last area, is done. Only then is tool1
        // destroyed and the stars play.
        Engine.Move(new Vector2(2f, 1f));
        Play.Until("dust2", () => gm.check2);
        Assert.Null(GameObject.Find("tool1"));
        Assert.False(ws.indication1.activeSelf);
        Assert.True(ws.starsparticles.isPlaying && ws.starsound.isPlaying);
        // tool2 is unlocked after the stars, somewhere between frame 55 and frame 61.
        Engine.Frames(55);
        Assert.Null(ws.tool2.GetComponent<DDrag>());
        Engine.Frames(6);
        Assert.NotNull(ws.tool2.GetComponent<DDrag>());
    }

    [Fact]
    public void BrushBubblesAndShowerWorkTheirLayersInTurn()
    {
        wash_scene ws = Load();
        // nexttool unlocks tool2 without playing tool1's task.
        ws.gameObject.SendMessage("nexttool");
        Play.Drag("brush", ws.tool2, (new Vector2(-2f, 1f), () => gm.check3), (new Vector2(2f, 1f), () => gm.check4));
        foreach (string dust in new[] { "dust3", "dust4", "dust5", "dust6" })
            Assert.Equal(0f, Play.Alpha(dust));
        Play.Drag("bubbles", ws.tool3, (new Vector2(-2f, 1f), () => gm.check5), (new Vector2(2f, 1f), () => gm.check6));
        foreach (string layer in new[] { "bubblelayer", "bubblelayer1", "bubblelayer2", "bubblelayer3" })
            Assert.Equal(1f, Play.Alpha(layer));
        Assert.True(Play.Alpha("bubblelayer4") > 0.85f);
        // The shower's areas are worked right to left, so neither order is fixed for a tool's
        // areas.
        Play.Drag("shower", ws.tool4, (new Vector2(2f, 1f), () => gm.check8), (new Vector2(-2f, 1f), () => gm.check7));
        foreach (string layer in new[] { "bubblelayer", "bubblelayer1", "bubblelayer2", "bubblelayer3", "bubblelayer4" })
            Assert.Equal(0f, Play.Alpha(layer));
        Assert.True(Play.Alpha("waterlayer1") > 0.7f && Play.Alpha("waterlayer2") > 0.7f && Play.Alpha("waterlayer") > 0.7f);
        Assert.Null(GameObject.Find("tool4"));
    }

    [Theory]
    [InlineData("tool2", "nexttool", true)]
    [InlineData("tool3", "nexttool3", true)]
    [InlineData("tool4", "nexttool4", false)]
    public void ReleasingAToolMidTaskStopsItsParticlesSnapsBackAndRaisesTheUpEvent(string name, string unlock, bool pulses)
    {
        wash_scene ws = Load();
        GameObject.Find("bubblelayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.5f);
        // Each unlock message goes with its tool (see the InlineData). The two frames let its
        // DDrag be added before the press.
        ws.gameObject.SendMessage(unlock);
        Engine.Frames(2);
        GameObject tool = GameObject.Find(name);
        int up = 0;
        tool.GetComponent<DDrag>().ActionUpEvent += () => up++;
        Vector3 start = tool.transform.position;
        Engine.Press(start);
        Engine.Move(new Vector2(-2f, 1f));
        Engine.Frames(10);
        Assert.True(Playing(name + "Particles"));
        Engine.Release();
        // One frame after the release, the tool's particles are off and it is back at its starting
        // x. No area finished, so none of check3, check5 or check7 is set. The pulse is only
        // checked for tool2 and tool3.
        Engine.Frame();
        Assert.False(Playing(name + "Particles"));
        Assert.Equal(start.x, tool.transform.position.x, 3);
        Assert.Equal(1, up);
        if (pulses)
            Assert.NotNull(tool.GetComponent<ScaleBtnEffect12>());
        Assert.False(gm.check3 || gm.check5 || gm.check7);
    }

    [Fact]
    public void AnAreaCountsOnlyWithTheToolsPivotStrictlyInside()
    {
        wash_scene ws = Load();
        // addrag makes tool1 draggable straight away. The pivot is then placed at (-3, -4) and
        // pressed exactly, so moving to (-3, 1) puts the pivot on the edge, which does not count.
        ws.gameObject.SendMessage("addrag");
        Engine.Frame();
        ws.tool1.transform.position = new Vector2(-3f, -4f);
        Engine.Press(new Vector2(-3f, -4f));
        Engine.Move(new Vector2(-3f, 1f));
        Engine.Frame();
        Assert.Equal(1f, Play.Alpha("dust1"));
        Engine.Release();
        // With tool1 back at (-3, -4), this press grabs it 0.4 right of its pivot. A pointer at x
        // -2.8 then puts the pivot at -3.2, outside the area, and -2.5 puts it at -2.9, inside.
        Engine.Press(new Vector2(-2.6f, -4f));
        Engine.Move(new Vector2(-2.8f, 1f));
        Engine.Frame();
        Assert.Equal(1f, Play.Alpha("dust1"));
        Engine.Move(new Vector2(-2.5f, 1f));
        Engine.Frame();
        Assert.Equal(0.995f, Play.Alpha("dust1"), 4);
    }

    [Fact]
    public void AToolFinishesOnlyWhenItsLastAreaIsDoneAndADoneAreaIgnoresIt()
    {
        wash_scene ws = Load();
        ws.gameObject.SendMessage("addrag");
        Play.Drag("dust2 first", ws.tool1, (new Vector2(2f, 1f), () => gm.check2));
        Assert.NotNull(ws.tool1.GetComponent<DDrag>());
        // dust2 is put back to alpha 1. Five frames over it must leave it there, because an area
        // that is done ignores the tool.
        GameObject.Find("dust2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
        Engine.Press(ws.tool1.transform.position);
        Engine.Move(new Vector2(2f, 1f));
        Engine.Frames(5);
        Assert.Equal(1f, Play.Alpha("dust2"));
        Engine.Move(new Vector2(-2f, 1f));
        Play.Until("dust1 last", () => GameObject.Find("tool1") == null);
        Assert.True(gm.check1);

        ws.gameObject.SendMessage("nexttool6");
        // Three of tool6's four areas are done and tool6 remains. Only the fourth destroys it and
        // sets check9.
        Play.Drag("three of four", ws.tool6, (new Vector2(3.5f, 2.5f), () => gm.check12), (new Vector2(1.5f, 2.5f), () => gm.check11), (new Vector2(-0.5f, 2.5f), () => gm.check10));
        Assert.NotNull(GameObject.Find("tool6"));
        Play.Drag("the last", ws.tool6, (new Vector2(-2.5f, 2.5f), () => GameObject.Find("tool6") == null));
        Assert.True(gm.check9);
    }

    [Fact]
    public void AfterTool4AnAdIsRequestedThenTheTowelAndTheMachineUnlockInTurn()
    {
        wash_scene ws = Load();
        // The interstitial counter persists across tests, so the assert is relative to the value
        // read here.
        int ads = AdManager.Instance.interstitialRequests;
        foreach (string layer in new[] { "waterlayer", "waterlayer1", "waterlayer2" })
            GameObject.Find(layer).GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0.8f);
        // The water layers are given alpha 0.8 and tool4functions is called directly, skipping the
        // shower. After 61 frames exactly one more ad has been requested.
        ws.tool4functions();
        Engine.Frames(61);
        Assert.Equal(ads + 1, AdManager.Instance.interstitialRequests);
        Play.Drag("towel", ws.tool5, (new Vector2(0f, 1f), () => GameObject.Find("tool5") == null));
        Assert.Equal(3.56f, ws.tool7.transform.position.x, 3);
        foreach (string layer in new[] { "waterlayer", "waterlayer1", "waterlayer2" })
            Assert.Equal(0f, Play.Alpha(layer));
        // The machine works the four areas left to right. After the last one tool6 is gone,
        // check12 is set and d1 to d4 are clear.
        Play.Drag("machine", ws.tool6, (new Vector2(-2.5f, 2.5f), () => gm.check9), (new Vector2(-0.5f, 2.5f), () => gm.check10),
            (new Vector2(1.5f, 2.5f), () => gm.check11), (new Vector2(3.5f, 2.5f), () => GameObject.Find("tool6") == null));
        Assert.True(gm.check12);
        foreach (string dirt in new[] { "d1", "d2", "d3", "d4" })
            Assert.Equal(0f, Play.Alpha(dirt));
        Assert.False(ws.tool7.GetComponent<tk2dButton>().enabled);
        // tool7's button stays disabled until 61 frames after the machine finishes.
        Engine.Frames(61);
        Assert.True(ws.tool7.GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void Tool7PressedOnceEnabledSpraysTwiceAndLeaves()
    {
        wash_scene ws = Load();
        // A tap before nexttool7 enables tool7 starts no tween.
        Play.Tap(ws.tool7);
        Assert.Null(ws.tool7.GetComponent<iTween>());
        ws.gameObject.SendMessage("nexttool7");
        // indication7 is turned on by hand so the test can see that the spray hides it.
        ws.indication7.SetActive(true);
        Engine.Frames(10);
        Play.Tap(ws.tool7);
        Assert.Equal(1f, ws.tool7.transform.localScale.x);
        Assert.Null(ws.tool7.GetComponent<ScaleBtnEffect12>());
        // The drop sound starting twice means two sprays. The step ends when tool8 gets DDrag, by
        // which time tool7 is turned to 90 degrees and parked at x -9.27, and tool9 is at 3.56.
        int sprays = Starts("tool7 sprays", GameObject.Find("dropsound").GetComponent<AudioSource>(), () => ws.tool8.GetComponent<DDrag>() != null);
        Assert.Equal(2, sprays);
        Assert.Equal(90f, ws.tool7.transform.localRotation.eulerAngles.z);
        Assert.Equal(-9.27f, ws.tool7.transform.position.x, 3);
        Assert.False(ws.indication7.activeSelf);
        Assert.Equal(3.56f, ws.tool9.transform.position.x, 3);
    }

    [Fact]
    public void ScrewdriverOnBgTurnsThreeScrewsThenUnlocksThePump()
    {
        wash_scene ws = Load();
        ws.gameObject.SendMessage("addrag2");
        Play.Drag("tool8 on bg", ws.tool8, (new Vector2(0f, 1f), () => ws.tool8.GetComponent<DDrag>() == null));
        Assert.Equal(0.35f, ws.tool8.transform.localScale.x);
        // Once dropped on bg, tool8 is shrunk to 0.35 and loses DDrag. It then turns three screws,
        // each starting rotationsound once, and is destroyed.
        Assert.Equal(3, Starts("three screws", ws.rotationsound, () => GameObject.Find("tool8") == null));
        Assert.True(ws.starsound.isPlaying);
        Engine.Frames(61);
        Assert.NotNull(ws.tool9.GetComponent<DDrag>());
    }

    [Fact]
    public void PumpOnBgPumpsThreeSpotsThenEnablesBtn()
    {
        wash_scene ws = Load();
        ws.gameObject.SendMessage("nexttool9");
        Play.Drag("tool9 on bg", ws.tool9, (new Vector2(0f, 1f), () => ws.tool9.GetComponent<DDrag>() == null));
        // Exact float compare, so the pump is done only when tool9 is set to x -9.99 itself.
        Assert.Equal(3, Starts("three spots", ws.pumpsound, () => ws.tool9.transform.position.x == -9.99f));
        Assert.True(ws.starsound.isPlaying);
        Engine.Frames(61);
        Assert.True(ws.btn.GetComponent<tk2dButton>().enabled);
        Assert.True(ws.arrow.activeSelf);
    }

    [Fact]
    public void TheGlassIsWashedTwiceFirstToBtn1ThenToBtn2()
    {
        wash_scene ws = Load();
        // A tap before nextlevellast leaves the glass view shut.
        Play.Tap(ws.btn);
        Assert.False(ws.glasview.activeSelf);
        ws.gameObject.SendMessage("nextlevellast");
        // Play.Wash plays the first wash from btn. It leaves the soap at local x -1.66, btn1
        // enabled with arrow1, and btn2 hidden.
        Play.Wash(ws, ws.btn, "first");
        Assert.Equal(-1.66f, ws.soap.transform.localPosition.x, 3);
        Assert.True(ws.btn1.GetComponent<tk2dButton>().enabled && ws.arrow1.activeSelf);
        Assert.False(ws.btn2.activeSelf || gm.Test1);
        // btn1 starts the second wash. It shows the mud at full alpha and sets Test1. The soap
        // then brings in the bubbles, and the towel takes the mud below 0.2.
        Play.Tap(ws.btn1);
        Assert.Equal(1f, Play.Alpha("mud"));
        Assert.True(gm.Test1);
        Play.Drag("soap", ws.soap, (new Vector2(0f, 0f), () => ws.soap.GetComponent<DDrag>() == null));
        Assert.Equal(1f, Play.Alpha("bubblelayers"));
        Play.Drag("towel", ws.towel, (new Vector2(0f, 0f), () => ws.towel.GetComponent<DDrag>() == null));
        Assert.True(Play.Alpha("mud") < 0.2f);
        Play.Until("wash ends", () => !ws.glasview.activeSelf);
        Assert.True(ws.btn2.activeSelf && ws.arrow2.activeSelf && ws.btn2.GetComponent<tk2dButton>().enabled);
    }

    [Fact]
    public void TheFanIsTakenApartAndPutBackTogether()
    {
        wash_scene ws = Load();
        // Test1 is set so the assert after the btn2 tap shows that opening the fan view clears it.
        gm.Test1 = true;
        ws.gameObject.SendMessage("finalstopss");
        Play.Tap(ws.btn2);
        Assert.True(ws.fanview.activeSelf);
        Assert.False(gm.Test1);
        GameObject screw3 = GameObject.Find("screw3");
        Play.Drag("toolf1", ws.screwtight, (new Vector2(0f, 0f), () => ws.screwtight.GetComponent<DDrag>() == null));
        // Four starts of tighteningsound loosen four screws, which drop below local y -3. fan1 can
        // be dragged after that.
        Assert.Equal(4, Starts("loosen", ws.tighteningsound, () => GameObject.Find("fan1").GetComponent<DDrag>() != null));
        foreach (string screw in new[] { "screw", "screw1", "screw2", "screw3" })
            Assert.True(GameObject.Find(screw).transform.localPosition.y < -3f);
        Assert.Equal(9f, GameObject.Find("circle").transform.localPosition.x);
        GameObject fan1 = GameObject.Find("fan1");
        Play.Drag("fan1", fan1, (new Vector2(0f, 0f), () => fan1.GetComponent<DDrag>() == null));
        Assert.True(gm.Test2);
        GameObject toolf2 = GameObject.Find("toolf2");
        Play.Drag("toolf2", toolf2, (new Vector2(0f, 0f), () => toolf2.GetComponent<DDrag>() == null));
        Assert.Equal(0.42f, toolf2.transform.localPosition.y);
        // The z angle is read and read again five frames later, to show toolf2 keeps turning after
        // it is placed.
        float turned = toolf2.transform.localRotation.eulerAngles.z;
        Engine.Frames(5);
        Assert.NotEqual(turned, toolf2.transform.localRotation.eulerAngles.z);
        Assert.Equal(0.41f, GameObject.Find("screw").transform.localPosition.y);
        // The screw is back at local y 0.41 with no Rigidbody2D, so it no longer falls.
        Assert.Null(GameObject.Find("screw").GetComponent<Rigidbody2D>());
        Assert.True(gm.Test4);
        Play.Drag("toolf1 again", ws.screwtight, (new Vector2(0f, 0f), () => ws.screwtight.GetComponent<DDrag>() == null));
        // Four more starts tighten the screws back. The fan view closes, and 61 frames later the
        // tail, paint and next buttons show.
        Assert.Equal(4, Starts("tighten", ws.tighteningsound, () => !ws.fanview.activeSelf));
        Assert.Equal(1.71f, screw3.transform.localPosition.y);
        Assert.True(ws.starsound.isPlaying);
        Engine.Frames(61);
        Assert.True(ws.tailbtn.activeSelf && ws.paintbtn.activeSelf && ws.nextbtn.activeSelf);
    }

    [Theory]
    [InlineData(1, "plane1")]
    [InlineData(2, "plane2")]
    public void PaintAndTailCycleTheirSpritesAndWrapAround(int character, string plane)
    {
        wash_scene ws = Load(character);
        ws.gameObject.SendMessage("nexttoolssas");
        // Seven paint taps go through six sprites, and the seventh wraps round to the first.
        // Character 1 paints plane1 and character 2 paints plane2.
        string[] paints = new string[7];
        for (int i = 0; i < 7; i++)
        {
            Play.Tap(ws.paintbtn);
            paints[i] = GameObject.Find(plane).GetComponent<tk2dSprite>().CurrentSprite;
        }
        Assert.Equal(new[] { "airoplain2", "airoplain2 copy 2", "airoplain2 copy 3", "airoplain2 copy 4", "airoplain2 copy 5", "airoplain2 copy", "airoplain2" }, paints);
        // Four tail taps go through three wing sprites, and the fourth wraps to the first. The
        // first tap also shows the tail.
        string[] tails = new string[4];
        for (int i = 0; i < 4; i++)
        {
            Play.Tap(ws.tailbtn);
            tails[i] = ws.tail.GetComponent<tk2dSprite>().CurrentSprite;
        }
        Assert.True(ws.tail.activeSelf);
        Assert.Equal(new[] { "blue wings", "green wings copy", "light blue wings", "blue wings" }, tails);
    }

    [Fact]
    public void NextShowsHomeAndReplayWhichRequestAdsAndLoadTheirLevels()
    {
        wash_scene ws = Load();
        ws.gameObject.SendMessage("nexttoolssas");
        // Both ad counters outlive each load, so the counts are taken before the taps and compared
        // as offsets.
        int admob = AdManager.Instance.interstitialRequests, heyzap = HeyZapAdscCall.Instance.interstitialRequests;
        Play.Tap(ws.nextbtn);
        Assert.True(ws.home.activeSelf && ws.replay.activeSelf && ws.bg1.activeSelf && ws.nextbtn.activeSelf);
        Assert.False(ws.paintbtn.activeSelf || ws.tailbtn.activeSelf);
        // Next shows home and replay. After 61 frames the next button hides and one AdMob
        // interstitial has been requested.
        Engine.Frames(61);
        Assert.False(ws.nextbtn.activeSelf);
        Assert.Equal(admob + 1, AdManager.Instance.interstitialRequests);
        // home requests a HeyZap interstitial and loads level 0.
        Play.Tap(ws.home);
        Assert.Equal(heyzap + 1, HeyZapAdscCall.Instance.interstitialRequests);
        Assert.Equal(0, Application.loadedLevel);

        // A fresh load so that replay can be tested. It is turned on by hand, and the AdMob count
        // carries over from the next tap above, so it is 2 more than at the start.
        ws = Load();
        ws.replay.SetActive(true);
        Play.Tap(ws.replay);
        Assert.Equal(admob + 2, AdManager.Instance.interstitialRequests);
        Assert.Equal(1, Application.loadedLevel);
    }
}
