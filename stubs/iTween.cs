// Small working replacement for the iTween tweening library, written from its callers in src/: each
// tween is a component on the tweened object that moves, turns or scales it over "time" after
// "delay" on the named curve, then sends "oncomplete" by name; pingPong runs until Stop.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// With no ease type in the hash this stub eases linearly, while iTween's own default ease is
/// easeOutExpo.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeOutBounce }

    public enum LoopType { none, pingPong }

    enum Kind { move, rotate, scale }

    Kind kind;
    Hashtable args;
    float elapsed;
    bool began, back;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.move, args);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.rotate, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, Kind.scale, args);
    }

    // Ends every tween on the object where it stands.
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Number(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    object Arg(string key)
    {
        return args.ContainsKey(key) ? args[key] : null;
    }

    Vector3 Value
    {
        get
        {
            if (kind == Kind.rotate)
                return transform.localRotation.eulerAngles;
            if (kind == Kind.scale)
                return transform.localScale;
            return Arg("islocal") is true ? transform.localPosition : transform.position;
        }
        set
        {
            if (kind == Kind.rotate)
                transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
            else if (kind == Kind.scale)
                transform.localScale = value;
            else if (Arg("islocal") is true)
                transform.localPosition = value;
            else
                transform.position = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0f);
        if (elapsed < delay)
            return;
        if (!began)
        {
            began = true;
            from = Value;
            to = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
        }
        float duration = Number("time", 1f);
        float t = Math.Min((elapsed - delay) / duration, 1f);
        if (Arg("looptype") is LoopType loop && loop == LoopType.pingPong)
        {
            Place(back ? 1f - t : t);
            if (t >= 1f)
            {
                back = !back;
                elapsed = delay;
            }
            return;
        }
        if (t < 1f)
        {
            Place(t);
            return;
        }
        Value = to;
        enabled = false;
        Destroy(this);
        if (Arg("oncomplete") != null)
            ((GameObject)(Arg("oncompletetarget") ?? gameObject)).SendMessage((string)Arg("oncomplete"));
    }

    void Place(float t)
    {
        float eased = Ease((EaseType)(Arg("easetype") ?? Arg("easeType") ?? EaseType.linear), t);
        Value = new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased);
    }

    static float Ease(EaseType ease, float t)
    {
        if (ease == EaseType.easeOutBack)
        {
            t -= 1f;
            return t * t * (2.70158f * t + 1.70158f) + 1f;
        }
        if (ease == EaseType.easeOutBounce)
        {
            if (t < 1f / 2.75f)
                return 7.5625f * t * t;
            float[] middles = { 1.5f / 2.75f, 2.25f / 2.75f, 2.625f / 2.75f };
            float[] lows = { 0.75f, 0.9375f, 0.984375f };
            int bounce = t < 2f / 2.75f ? 0 : t < 2.5f / 2.75f ? 1 : 2;
            float d = t - middles[bounce];
            return 7.5625f * d * d + lows[bounce];
        }
        return t;
    }
}
