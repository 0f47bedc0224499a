// Replacement for the iTween tweening library: a tween is a component on its target that advances each frame,
// sends its onupdate/oncomplete messages with SendMessage, and removes itself when done. Hash keys are read without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutQuad, easeOutBounce }

    static readonly List<iTween> running = new List<iTween>();
    Hashtable args;
    Action<float> apply;
    float time, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    // Sends onupdate(value) with a value going from "from" to "to".
    public static void ValueTo(GameObject target, Hashtable args)
    {
        float from = Convert.ToSingle(args["from"]), to = Convert.ToSingle(args["to"]);
        iTween tween = Launch(target, args, null);
        tween.apply = e => tween.Send("onupdate", "onupdatetarget", from + (to - from) * e);
    }

    // Sets the scale to "scale" at once, then brings it back to what it was.
    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 to = t.localScale, from = (Vector3)args["scale"];
        t.localScale = from;
        Launch(target, args, e => t.localScale = from + (to - from) * e);
    }

    // Sets the (local, with "islocal") position to "position" at once, then brings it back to where it was.
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        bool local = args["islocal"] is bool b && b;
        Vector3 to = local ? t.localPosition : t.position, from = (Vector3)args["position"];
        Action<Vector3> set = v =>
        {
            if (local)
            {
                t.localPosition = v;
            }
            else
            {
                t.position = v;
            }
        };
        set(from);
        Launch(target, args, e => set(from + (to - from) * e));
    }

    public static int Count(GameObject target) => target.GetComponents<iTween>().Length;

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.End();
        }
    }

    public static void Stop()
    {
        foreach (iTween tween in running.ToArray())
        {
            tween.End();
        }
    }

    static iTween Launch(GameObject target, Hashtable args, Action<float> apply)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.apply = apply;
        tween.time = Convert.ToSingle(args["time"] ?? 1f);
        running.Add(tween);
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = Math.Min(1, elapsed / time);
        apply(Ease(args["easetype"] is EaseType ease ? ease : EaseType.linear, t));
        if (t >= 1)
        {
            End();
            Send("oncomplete", "oncompletetarget", null);
        }
    }

    void End()
    {
        running.Remove(this);
        Destroy(this);
    }

    void Send(string message, string targetKey, object value)
    {
        if (args[message] is string method)
        {
            (args[targetKey] as GameObject ?? gameObject).SendMessage(method, value);
        }
    }

    static float Ease(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.easeOutQuad:
                return 1 - (1 - t) * (1 - t);
            case EaseType.easeOutBounce:
                return Bounce(t);
            default:
                return t;
        }
    }

    // Falls to 1 and bounces three times, each bounce lower and shorter.
    static float Bounce(float t)
    {
        const float k = 7.5625f, d = 2.75f;
        if (t < 1 / d)
        {
            return k * t * t;
        }
        float[] ends = { 2 / d, 2.5f / d, 1 };
        float[] mids = { 1.5f / d, 2.25f / d, 2.625f / d };
        float[] lifts = { 0.75f, 0.9375f, 0.984375f };
        int i = t < ends[0] ? 0 : t < ends[1] ? 1 : 2;
        t -= mids[i];
        return k * t * t + lifts[i];
    }
}
