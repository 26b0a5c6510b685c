// Does the engine's part for level 2: loads it for the character chosen in the first argument
// (1 or 2), plays it through as a player would, and ends with the second argument, home or replay.
using System;
using UnityEngine;

/// <summary>
/// Checks the two arguments, then plays level 2 from start to finish and prints what each step left
/// behind. Each step waits through Play on state the level sets: a GameManager check flag, a DDrag
/// appearing or going away, a button becoming enabled, or an object shown or hidden. A step that
/// stalls throws TimeoutException, which Main turns into exit code 1. Bad arguments give 2 and a
/// full run gives 0. The steps run in the level's order, and a step begun too early just waits
/// until its own limit runs out.
/// </summary>
static class Program
{
    /// <summary>
    /// This is the same single instance the level reads, and it is not reset by level loads. Flags
    /// set in one run of PlayLevel2 stay set.
    /// </summary>
    static GameManager gm = GameManager.Instance;

    static int Main(string[] args)
    {
        // Only the exact strings are accepted, so "01" or "Home" are rejected and int.Parse below
        // only ever sees "1" or "2".
        if (args.Length != 2 || (args[0] != "1" && args[0] != "2") || (args[1] != "home" && args[1] != "replay"))
        {
            Console.WriteLine("usage: dotnet run --project example -- 1|2 home|replay");
            return 2;
        }
        try
        {
            PlayLevel2(int.Parse(args[0]), args[1]);
            return 0;
        }
        catch (TimeoutException e)
        {
            Console.WriteLine("stopped at " + e.Message);
            return 1;
        }
    }

    static void PlayLevel2(int character, string end)
    {
        // The builder must be registered before LoadLevel. Without it level 2 loads empty and the
        // Find below returns null.
        Engine.levels[2] = () => Level2.Build();
        // This is set before the load, so the level sees the chosen character from its first
        // frame.
        gm.i_selectedChar = character;
        Application.LoadLevel(2);
        wash_scene ws = GameObject.Find("wash_scene").GetComponent<wash_scene>();
        // One frame runs Start on every new behaviour, wash_scene included, before the planes'
        // state is read.
        Engine.Frame();
        Say("level 2 loaded for character " + character + ": plane shown " + ws.plane.activeSelf + ", plane_2 shown " + ws.plane1.activeSelf);

        // The two spots are the centres of dust1 and dust2, which are also the centres of Rect and
        // Rect1 used by the next three tools.
        Play.Drag("tool1 sprays dust1 and dust2", ws.tool1, (new Vector2(-2f, 1f), () => gm.check1), (new Vector2(2f, 1f), () => gm.check2));
        Say("tool1 done: check1 " + gm.check1 + ", check2 " + gm.check2 + ", dust1 " + Play.Alpha("dust1") + ", dust2 " + Play.Alpha("dust2"));
        Play.Drag("tool2 brushes Rect and Rect1", ws.tool2, (new Vector2(-2f, 1f), () => gm.check3), (new Vector2(2f, 1f), () => gm.check4));
        Say("tool2 done: check3 " + gm.check3 + ", check4 " + gm.check4 + ", dust3 " + Play.Alpha("dust3") + ", dust6 " + Play.Alpha("dust6"));
        Play.Drag("tool3 lathers Rect and Rect1", ws.tool3, (new Vector2(-2f, 1f), () => gm.check5), (new Vector2(2f, 1f), () => gm.check6));
        Say("tool3 done: check5 " + gm.check5 + ", check6 " + gm.check6 + ", bubblelayer " + Play.Alpha("bubblelayer") + ", bubblelayer2 " + Play.Alpha("bubblelayer2"));
        Play.Drag("tool4 showers Rect and Rect1", ws.tool4, (new Vector2(-2f, 1f), () => gm.check7), (new Vector2(2f, 1f), () => gm.check8));
        Say("tool4 done: check7 " + gm.check7 + ", check8 " + gm.check8 + ", waterlayer1 " + Play.Alpha("waterlayer1"));

        // Done once tool5 can no longer be found, whether it was destroyed or only hidden.
        Play.Drag("tool5 dries bg", ws.tool5, (new Vector2(0f, 1f), () => GameObject.Find("tool5") == null));
        Say("AdMob interstitials requested: " + AdManager.Instance.interstitialRequests + "; tool5 done: waterlayer1 " + Play.Alpha("waterlayer1"));
        // The spots are the centres of r1 to r4: x = -4.5 + 2i for i = 1 to 4.
        Play.Drag("tool6 clears r1 to r4", ws.tool6, (new Vector2(-2.5f, 2.5f), () => gm.check9), (new Vector2(-0.5f, 2.5f), () => gm.check10),
            (new Vector2(1.5f, 2.5f), () => gm.check11), (new Vector2(3.5f, 2.5f), () => gm.check12));
        Say("tool6 done: check9 to check12 " + (gm.check9 && gm.check10 && gm.check11 && gm.check12) + ", d1 " + Play.Alpha("d1"));

        Play.Until("tool7 button enabled", () => ws.tool7.GetComponent<tk2dButton>().enabled);
        Play.Tap(ws.tool7);
        // tool7's work counts as finished when tool8 gains a DDrag.
        Play.Until("tool7 sprays and leaves", () => ws.tool8.GetComponent<DDrag>() != null);
        Say("tool7 done: at x " + ws.tool7.transform.position.x + ", turned " + ws.tool7.transform.localRotation.eulerAngles.z + " degrees");
        Play.Drag("tool8 dropped on bg", ws.tool8, (new Vector2(0f, 1f), () => ws.tool8.GetComponent<DDrag>() == null));
        // A larger limit of 5000 frames is used here and for the other multi-part steps.
        Play.Until("tool8 turns three screws", () => ws.tool9.GetComponent<DDrag>() != null, 5000);
        Say("tool8 done: removed " + (GameObject.Find("tool8") == null));
        Play.Drag("tool9 dropped on bg", ws.tool9, (new Vector2(0f, 1f), () => ws.tool9.GetComponent<DDrag>() == null));
        Play.Until("tool9 pumps three spots", () => ws.btn.GetComponent<tk2dButton>().enabled, 5000);
        Say("tool9 done: btn enabled, arrow shown " + ws.arrow.activeSelf);

        Play.Wash(ws, ws.btn, "first");
        Say("first glass wash done: btn1 enabled " + ws.btn1.GetComponent<tk2dButton>().enabled + ", arrow1 shown " + ws.arrow1.activeSelf);
        Play.Wash(ws, ws.btn1, "second");
        Say("second glass wash done: Test1 " + gm.Test1 + ", btn2 shown " + ws.btn2.activeSelf + ", arrow2 shown " + ws.arrow2.activeSelf);

        Play.Tap(ws.btn2);
        Play.Drag("toolf1 on the fan", ws.screwtight, (new Vector2(0f, 0f), () => ws.screwtight.GetComponent<DDrag>() == null));
        // fan1 is held in no field, so it is looked up by name each time; it must be active to be
        // found.
        Play.Until("four screws loosened", () => GameObject.Find("fan1").GetComponent<DDrag>() != null, 5000);
        Say("screws loosened: screw1 fell to y " + GameObject.Find("screw1").transform.position.y);
        Play.Drag("fan1 taken off", GameObject.Find("fan1"), (new Vector2(0f, 0f), () => GameObject.Find("fan1").GetComponent<DDrag>() == null));
        Say("fan1 off: Test2 " + gm.Test2);
        GameObject toolf2 = GameObject.Find("toolf2");
        Play.Drag("toolf2 on the fan", toolf2, (new Vector2(0f, 0f), () => toolf2.GetComponent<DDrag>() == null));
        // Two more frames run before toolf2's angle is read, so Update has had the chance to turn
        // it.
        Engine.Frames(2);
        Say("toolf2 on: spinning at " + toolf2.transform.localRotation.eulerAngles.z + " degrees, Test4 " + gm.Test4);
        Play.Drag("toolf1 tightens", ws.screwtight, (new Vector2(0f, 0f), () => ws.screwtight.GetComponent<DDrag>() == null));
        Play.Until("four screws tightened", () => ws.paintbtn.activeSelf, 5000);
        Say("fan done: fanview shown " + ws.fanview.activeSelf + ", paint, tail and next shown");

        // Only the sprite under the plane that is shown can be found, so the name follows the
        // chosen character.
        string sprite = character == 1 ? "plane1" : "plane2";
        for (int i = 0; i < 7; i++)
        {
            Play.Tap(ws.paintbtn);
            Say("paint: " + sprite + " shows " + GameObject.Find(sprite).GetComponent<tk2dSprite>().CurrentSprite);
        }
        for (int i = 0; i < 4; i++)
        {
            Play.Tap(ws.tailbtn);
            Say("tail: shows " + ws.tail.GetComponent<tk2dSprite>().CurrentSprite);
        }
        // The count is taken before the tap, so the message below shows whether the next button
        // requested an interstitial.
        int ads = AdManager.Instance.interstitialRequests;
        Play.Tap(ws.nextbtn);
        Play.Until("next hides", () => !ws.nextbtn.activeSelf);
        Say("next: home and replay shown, AdMob interstitial requested " + (AdManager.Instance.interstitialRequests > ads));
        Play.Tap(end == "home" ? ws.home : ws.replay);
        Say(end + ": level " + Application.loadedLevel + " loaded");
        // Home must load level 0 and replay level 1. A mismatch is thrown as a TimeoutException so
        // that Main reports it and exits with 1.
        if (Application.loadedLevel != (end == "home" ? 0 : 1))
            throw new TimeoutException(end + ": level " + Application.loadedLevel + " loaded instead");
    }

    static void Say(string line)
    {
        Console.WriteLine(line);
    }
}
