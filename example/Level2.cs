// Level 2, the wash scene, made in code for the engine stand-in: every object that wash_scene and
// DDrag use there, plain and without art, and the moves a player makes on it.
using System;
using UnityEngine;

/// <summary>
/// Builds level 2 as a tree of plain GameObjects and gives the player helpers that drive it. Build
/// makes the wash_scene object first and then fills its public fields. All of this happens inside
/// Application.LoadLevel, so every object exists before the first Engine.Frame runs Start. Make,
/// Sprite and Area build on each other: Make places an object, Sprite adds a white tk2dSprite with
/// the given alpha, and Area adds a Renderer whose bounds span width by height around the object's
/// position. Button points a tk2dButton's message at the scene object, and Hidden deactivates an
/// object so that GameObject.Find and Engine.Press both pass it by. Play steps frames until a
/// condition holds, throwing TimeoutException past a frame limit, and uses the pointer to tap and
/// drag.
/// </summary>
public static class Level2
{
    public static wash_scene Build()
    {
        GameObject scene = new GameObject("wash_scene");
        // AddComponent does not run Start; the engine calls it on the next Frame. So the fields
        // filled in below are all set by the time wash_scene starts.
        wash_scene ws = scene.AddComponent<wash_scene>();

        ws.plane = Hidden(new GameObject("plane"));
        // plane1 hangs under plane and plane2 under plane_2, and both parents start hidden. Each
        // sprite therefore stays out of GameObject.Find until its parent is shown. Each sprite
        // gets its own collection from Paints.
        Sprite("plane1", 0f, 1f, 1f, ws.plane).GetComponent<tk2dSprite>().Collection = Paints();
        ws.plane1 = Hidden(new GameObject("plane_2"));
        Sprite("plane2", 0f, 1f, 1f, ws.plane1).GetComponent<tk2dSprite>().Collection = Paints();

        // The washing areas on the plane, and the layers each tool fades or raises.
        Area("bg", 0f, 1.5f, 12f, 5f);
        Area("dust1", -2f, 1f, 2f, 2f);
        Area("dust2", 2f, 1f, 2f, 2f);
        Area("Rect", -2f, 1f, 2f, 2f);
        Area("Rect1", 2f, 1f, 2f, 2f);
        // These dust sprites are fully opaque but get no Renderer, so they have no sized bounds,
        // unlike the Area objects above.
        foreach (string dust in new[] { "dust3", "dust4", "dust5", "dust6", "dust7" })
            Sprite(dust, 0f, 1f, 1f);
        // Alpha 0: these layers start invisible and are only raised as the tools work.
        foreach (string layer in new[] { "bubblelayer", "bubblelayer1", "bubblelayer2", "bubblelayer3", "bubblelayer4", "waterlayer", "waterlayer1", "waterlayer2" })
            Sprite(layer, 0f, 1f, 0f);
        for (int i = 1; i <= 4; i++)
        {
            // The x values step by 2: i = 1 gives -2.5 and i = 4 gives 3.5. That lines up r1 to r4
            // and d1 to d4 with the four spots Program drags tool6 to at y 2.5.
            Area("r" + i, -4.5f + 2f * i, 2.5f, 1f, 1f);
            Sprite("d" + i, -4.5f + 2f * i, 2.5f, 1f);
        }

        // The tools wait apart off the right edge, then slide into the tray along y -4.
        GameObject[] tools = new GameObject[10];
        // The array has 10 slots so that the index equals the tool number; slot 0 stays null. Tool
        // i sits at x = 10 + i, so tool1 is at 11 and tool9 at 19.
        for (int i = 1; i <= 9; i++)
            tools[i] = Sprite("tool" + i, 10f + i, -4f, 1f);
        ws.tool1 = tools[1]; ws.tool2 = tools[2]; ws.tool3 = tools[3]; ws.tool4 = tools[4]; ws.tool5 = tools[5];
        ws.tool6 = tools[6]; ws.tool7 = tools[7]; ws.tool8 = tools[8]; ws.tool9 = tools[9];
        // tool7 is tapped, not dragged, and its button starts disabled. Taps do nothing until
        // something enables it, as Program waits for.
        Button(ws.tool7, scene, "tool7action", false);
        // The pump is a child of tool9 at local (0, 1), so it moves wherever tool9 is dragged.
        ws.pump = Make("pump", 0f, 1f, ws.tool9);

        // All nine indications sit at the origin and start hidden.
        ws.indication1 = Hidden(Make("indication1", 0f, 0f)); ws.indication2 = Hidden(Make("indication2", 0f, 0f));
        ws.indication3 = Hidden(Make("indication3", 0f, 0f)); ws.indication4 = Hidden(Make("indication4", 0f, 0f));
        ws.indication5 = Hidden(Make("indication5", 0f, 0f)); ws.indication6 = Hidden(Make("indication6", 0f, 0f));
        ws.indication7 = Hidden(Make("indication7", 0f, 0f)); ws.indication8 = Hidden(Make("indication8", 0f, 0f));
        ws.indication9 = Hidden(Make("indication9", 0f, 0f));

        // These sounds and particle systems are kept in no field. They can be reached only by name
        // through GameObject.Find, which skips them while they are inactive.
        foreach (string sound in new[] { "spraysound", "brushsound", "bubblesound", "showersound", "towelsound", "machinesound", "dropsound" })
            new GameObject(sound).AddComponent<AudioSource>();
        foreach (string particles in new[] { "tool1particles", "tool2Particles", "tool3Particles", "tool4Particles", "tool6Particles", "tool7particles", "soapParticles" })
            new GameObject(particles).AddComponent<ParticleSystem>();
        ws.starsparticles = new GameObject("starsparticles").AddComponent<ParticleSystem>();
        ws.starsound = new GameObject("starsound").AddComponent<AudioSource>();
        ws.pumpsound = new GameObject("pumpsound").AddComponent<AudioSource>();
        ws.rotationsound = new GameObject("rotationsound").AddComponent<AudioSource>();
        ws.tighteningsound = new GameObject("tighteningsound").AddComponent<AudioSource>();

        // The glass, washed twice.
        ws.glasview = Hidden(Make("glasview", 0f, 0f));
        Area("glass", 0f, 0f, 4f, 3f, ws.glasview);
        // Starts at alpha 0, while mud starts opaque; Play.Wash prints both after drying.
        Sprite("bubblelayers", 0f, 0f, 0f, ws.glasview);
        Sprite("mud", 0f, 0f, 1f, ws.glasview);
        ws.soap = Sprite("soap", -5f, -4f, 1f, ws.glasview);
        ws.towel = Sprite("towel", 5f, -4f, 1f, ws.glasview);
        // Both glass buttons start disabled, and btn2 is also hidden. Each button sends a
        // different message to the scene object.
        ws.btn = Button(Make("btn", -6f, 4f), scene, "btnaction1", false);
        ws.btn1 = Button(Make("btn1", -4f, 4f), scene, "btnaction11", false);
        ws.btn2 = Hidden(Button(Make("btn2", -2f, 4f), scene, "btnaction2", false));
        ws.arrow = Hidden(Make("arrow", -6f, 3f)); ws.arrow1 = Hidden(Make("arrow1", -4f, 3f)); ws.arrow2 = Hidden(Make("arrow2", -2f, 3f));

        // The fan, opened, emptied and put back together.
        ws.fanview = Hidden(Area("fanview", 0f, 0f, 6f, 6f));
        ws.screwtight = Sprite("toolf1", -4.5f, -2f, 1f, ws.fanview);
        Sprite("fan1", 4.5f, 0f, 1f, ws.fanview);
        Sprite("toolf2", 4.5f, -2f, 1f, ws.fanview);
        Make("circle", 0f, 0.41f, ws.fanview);
        Make("screw", -1.441f, 0.41f, ws.fanview); Make("screw1", 1.441f, 0.41f, ws.fanview);
        Make("screw2", -0.01807857f, -0.9314109f, ws.fanview); Make("screw3", -0.01807857f, 1.71f, ws.fanview);

        // The finish: paint, tail and next, then home or replay.
        ws.tail = Hidden(Sprite("tail", 0f, 3f, 1f));
        // The tail collection holds four sprite names, which matches the four taps Program makes
        // on the tail button.
        ws.tail.GetComponent<tk2dSprite>().Collection = new tk2dSpriteCollectionData("tail", "blue wings", "green wings copy", "light blue wings");
        ws.bg1 = Hidden(Make("bg1", 0f, 0f));
        // These buttons are enabled from the start but hidden. Engine.Press only picks active
        // objects, so they cannot be pressed until they are shown.
        ws.paintbtn = Hidden(Button(Make("paint", -6f, 5f), scene, "lastbtnaction", true));
        ws.tailbtn = Hidden(Button(Make("tailbutton", -4f, 5f), scene, "lastbtnaction1", true));
        ws.nextbtn = Hidden(Button(Make("next", 6f, 5f), scene, "nextaction", true));
        ws.home = Hidden(Button(Make("home", 4f, 5f), scene, "homeacation", true));
        ws.replay = Hidden(Button(Make("replay", 2f, 5f), scene, "replayaction", true));
        return ws;
    }

    static tk2dSpriteCollectionData Paints()
    {
        // Seven sprite names, which matches the seven taps Program makes on the paint button. Each
        // call returns a new collection.
        return new tk2dSpriteCollectionData("airoplain", "airoplain2", "airoplain2 copy 2", "airoplain2 copy 3", "airoplain2 copy 4", "airoplain2 copy 5", "airoplain2 copy");
    }

    public static GameObject Make(string name, float x, float y, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        // The parent is set before localPosition, so x and y are offsets from the parent. The
        // Vector2 converts to a Vector3 with z 0.
        if (parent != null)
            go.transform.parent = parent.transform;
        go.transform.localPosition = new Vector2(x, y);
        return go;
    }

    public static GameObject Sprite(string name, float x, float y, float alpha, GameObject parent = null)
    {
        GameObject go = Make(name, x, y, parent);
        // The tint is always white; only alpha varies, and Play.Alpha reads it back.
        go.AddComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha);
        return go;
    }

    public static GameObject Area(string name, float x, float y, float width, float height, GameObject parent = null)
    {
        GameObject go = Sprite(name, x, y, 1f, parent);
        // Area always starts at alpha 1 through Sprite.
        go.AddComponent<Renderer>().size = new Vector2(width, height);
        return go;
    }

    static GameObject Button(GameObject go, GameObject target, string message, bool enabled)
    {
        tk2dButton button = go.AddComponent<tk2dButton>();
        // Every button in the level targets the scene object, so the named message goes to its
        // behaviours.
        button.targetObject = target;
        button.messageName = message;
        button.enabled = enabled;
        return go;
    }

    static GameObject Hidden(GameObject go)
    {
        // Returns the same object so the call can wrap a constructor or Button call inline.
        go.SetActive(false);
        return go;
    }
}

// What a player does: wait, press a button, drag a tool and hold it where it works.
public static class Play
{
    /// <summary>
    /// Checks done before each frame, so a condition that already holds costs no frame. After
    /// maxFrames frames it throws. The default 3000 frames at 1/60 s is 50 seconds of game time;
    /// 5000 frames is about 83 seconds.
    /// </summary>
    public static void Until(string step, Func<bool> done, int maxFrames = 3000)
    {
        for (int frame = 0; !done(); frame++)
        {
            if (frame == maxFrames)
                throw new TimeoutException(step + ": not done after " + maxFrames + " frames");
            Engine.Frame();
        }
    }

    public static void Tap(GameObject go)
    {
        // OnMouseDown and OnMouseUp are both sent at once, with no frame in between. The single
        // Frame afterwards lets Update react to the tap.
        Engine.Press(go.transform.position);
        Engine.Release();
        Engine.Frame();
    }

    // Waits until the tool can be dragged, presses it, then holds it on each spot in turn until
    // that spot's work is done.
    public static void Drag(string step, GameObject tool, params (Vector2 spot, Func<bool> done)[] spots)
    {
        // This waits for the tool to gain a DDrag. The extra Frame after it lets the new DDrag's
        // Start run before the press.
        Until(step + ": becomes draggable", () => tool.GetComponent<DDrag>() != null);
        Engine.Frame();
        // If no active collider holds the tool's position, nothing is pressed and the first spot's
        // Until times out.
        Engine.Press(tool.transform.position);
        foreach ((Vector2 spot, Func<bool> done) in spots)
        {
            // Move only sets the pointer position. OnMouseDrag reaches the tool on each frame that
            // Until steps, until that spot's condition holds.
            Engine.Move(spot);
            Until(step, done);
        }
        Engine.Release();
        Engine.Frame();
    }

    // Opens the glass with the button, soaps it and dries it with the towel.
    public static void Wash(wash_scene ws, GameObject button, string pass)
    {
        Tap(button);
        // Each drag counts as done when the tool's DDrag is removed.
        Drag(pass + " wash: soap on the glass", ws.soap, (new Vector2(0f, 0f), () => ws.soap.GetComponent<DDrag>() == null));
        Drag(pass + " wash: towel on the glass", ws.towel, (new Vector2(0f, 0f), () => ws.towel.GetComponent<DDrag>() == null));
        Console.WriteLine(pass + " wash: bubblelayers " + Alpha("bubblelayers") + ", mud " + Alpha("mud"));
        // The wash ends when glasview is hidden again, which also takes the soap and towel out of
        // reach.
        Until(pass + " wash ends", () => !ws.glasview.activeSelf);
    }

    public static float Alpha(string name)
    {
        // If the object is missing or hidden, Find returns null and this throws
        // NullReferenceException, not the TimeoutException that Main catches.
        return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
    }
}
