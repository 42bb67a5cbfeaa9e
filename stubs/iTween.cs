// Replacement for the iTween tweening library (not in this project): MoveTo (position), RotateTo
// (local Euler angles), ScaleTo, ScaleFrom and PunchScale (local scale), and Stop; linear easing
// only. Each call adds an iTween component that moves the value in its Update on Time.deltaTime,
// so a tween freezes when time stops and halts when disabled.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }
    public enum LoopType { none, pingPong }

    enum Property { position, rotation, scale }

    Property property;
    bool punch;
    Vector3 from, to;
    float time, elapsed;
    LoopType loopType;

    // Keys are read without regard to case.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Add(target, args, Property.position, false, false);
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Add(target, args, Property.rotation, false, false);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Add(target, args, Property.scale, false, false);
    }

    // Jumps to the given scale and tweens back to the current one.
    public static void ScaleFrom(GameObject target, Hashtable args)
    {
        Add(target, args, Property.scale, true, false);
    }

    // Out by the given amounts and back to the original scale within the time.
    public static void PunchScale(GameObject target, Hashtable args)
    {
        Add(target, args, Property.scale, false, true);
    }

    // Removes the object's tweens; the values stay where they are.
    public static void Stop(GameObject target)
    {
        iTween tween;
        while ((tween = target.GetComponent<iTween>()) != null)
            Destroy(tween);
    }

    static void Add(GameObject target, Hashtable args, Property property, bool reverse, bool punch)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.property = property;
        tween.punch = punch;
        tween.time = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1;
        tween.loopType = args.Contains("loopType") ? (LoopType)args["loopType"] : LoopType.none;
        Vector3 current = tween.Value;
        // Axes not given keep their value (a punch: move by 0).
        Vector3 given = new Vector3(Axis(args, "x", punch ? 0 : current.x), Axis(args, "y", punch ? 0 : current.y),
                                    Axis(args, "z", punch ? 0 : current.z));
        tween.from = reverse ? given : current;
        tween.to = reverse ? current : given;
        tween.Value = tween.from;
    }

    static float Axis(Hashtable args, string key, float otherwise)
    {
        return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    Vector3 Value
    {
        get
        {
            if (property == Property.position)
                return transform.position;
            return property == Property.rotation ? transform.localEulerAngles : transform.localScale;
        }
        set
        {
            if (property == Property.position)
                transform.position = value;
            else if (property == Property.rotation)
                transform.localEulerAngles = value;
            else
                transform.localScale = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0 ? Math.Min(elapsed / time, 1) : 1;
        Value = punch ? from + to * (float)Math.Sin(Math.PI * t) : from * (1 - t) + to * t;
        if (t < 1)
            return;
        if (loopType == LoopType.none)
            Destroy(this);
        else
        {
            elapsed = 0;
            if (!punch)
            {
                Vector3 end = to;
                to = from;
                from = end;
            }
        }
    }
}
