// Stand-in for iTween (2.0.x): each call adds an iTween component to the object, which runs the
// tween in its Update over "time" seconds (or distance / "speed") after "delay", then sends
// "oncomplete" with "oncompleteparams" to "oncompletetarget" (the tweened object by default).
// Loops never complete; destroying the component stops the tween. Keys match without regard to
// case; numbers may be int, float or double; ease and loop types may be enums or their names.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// The stub lists fewer ease types than iTween, whose EaseType also has the quad, cubic and
    /// quart curves, among others. A name that exists only in iTween makes Enum.Parse in Named
    /// throw here.
    /// </summary>
    public enum EaseType
    {
        linear,
        spring,
        easeInSine,
        easeOutSine,
        easeInOutSine,
        easeInExpo,
        easeOutExpo,
        easeInOutExpo,
        easeOutCirc,
        easeOutQuint,
        easeOutBack,
        easeInOutBack,
        easeOutBounce,
        easeOutElastic
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    const float PI = (float)Math.PI;

    enum Kind { MoveTo, MoveFrom, MoveBy, ScaleTo, ScaleFrom, RotateAdd, ColorTo, PunchScale, ShakePosition, ShakeRotation }

    Kind kind;
    Dictionary<string, object> args;
    float time, delay, elapsed;
    float? speed;
    EaseType easeType;
    LoopType loopType;
    bool started, reverse, isLocal;
    Vector3 from, to, applied;
    Renderer[] renderers;
    Color[] fromColors;
    System.Random random = new System.Random();

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hashTable = new Hashtable(args.Length / 2);
        // With an odd number of arguments, this stub silently drops the last one. iTween's Hash
        // instead logs an error and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
            hashTable[args[i]] = args[i + 1];
        return hashTable;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.MoveTo, args); }
    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.MoveFrom, args); }
    public static void MoveFrom(GameObject target, Vector3 position, float time) { MoveFrom(target, Hash("position", position, "time", time)); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.MoveBy, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.ScaleTo, args); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { ScaleTo(target, Hash("scale", scale, "time", time)); }
    public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.ScaleFrom, args); }
    public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, Kind.RotateAdd, args); }
    public static void ColorTo(GameObject target, Hashtable args) { Launch(target, Kind.ColorTo, args); }
    public static void PunchScale(GameObject target, Vector3 amount, float time) { Launch(target, Kind.PunchScale, Hash("amount", amount, "time", time)); }
    public static void ShakePosition(GameObject target, Vector3 amount, float time) { Launch(target, Kind.ShakePosition, Hash("amount", amount, "time", time)); }
    public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, Kind.ShakeRotation, args); }

    static void Launch(GameObject target, Kind kind, Hashtable hashTable)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (DictionaryEntry entry in hashTable)
            tween.args[entry.Key.ToString()] = entry.Value;
        tween.time = tween.Number("time", 1f);
        tween.delay = tween.Number("delay", 0f);
        if (tween.args.ContainsKey("speed"))
            tween.speed = tween.Number("speed", 1f);
        tween.easeType = tween.Named("easetype", EaseType.easeOutExpo);
        tween.loopType = tween.Named("looptype", LoopType.none);
    }

    float Number(string key, float otherwise)
    {
        object value;
        return args.TryGetValue(key, out value) && value != null ? Convert.ToSingle(value) : otherwise;
    }

    T Named<T>(string key, T otherwise) where T : struct
    {
        object value;
        if (!args.TryGetValue(key, out value) || value == null)
            return otherwise;
        return value is T ? (T)value : (T)Enum.Parse(typeof(T), value.ToString(), true);
    }

    // The value given as a whole Vector3 under vectorKey, or x/y/z keys over the start value.
    Vector3 Target(string vectorKey, Vector3 start)
    {
        object value;
        if (args.TryGetValue(vectorKey, out value) && value is Vector3)
            return (Vector3)value;
        return new Vector3(Number("x", start.x), Number("y", start.y), Number("z", start.z));
    }

    void TweenStart()
    {
        Transform t = transform;
        switch (kind)
        {
            case Kind.MoveTo:
                isLocal = Named("islocal", false);
                from = isLocal ? t.localPosition : t.position;
                to = Target("position", from);
                break;
            // "islocal" is read only for MoveTo, so MoveFrom here always works on the world
            // position. iTween's MoveFrom also honours "islocal".
            case Kind.MoveFrom:
                to = t.position;
                from = Target("position", to);
                break;
            case Kind.MoveBy:
                from = t.position;
                to = from + Target("amount", Vector3.zero);
                break;
            case Kind.ScaleTo:
                from = t.localScale;
                to = Target("scale", from);
                break;
            case Kind.ScaleFrom:
                to = t.localScale;
                from = Target("scale", to);
                break;
            case Kind.RotateAdd:
            case Kind.ShakeRotation:
            case Kind.ShakePosition:
            case Kind.PunchScale:
                from = Vector3.zero;
                to = Target("amount", Vector3.zero);
                if (kind == Kind.PunchScale)
                    from = t.localScale;
                break;
            case Kind.ColorTo:
                // All child renderers are always tinted, and "includechildren" is never read.
                // iTween's ColorTo reads that key, which defaults to true.
                renderers = GetComponentsInChildren<Renderer>();
                fromColors = new Color[renderers.Length];
                for (int i = 0; i < renderers.Length; i++)
                    fromColors[i] = renderers[i].material.color;
                break;
        }
        if (speed.HasValue)
        {
            Vector3 path = to - from;
            time = Mathf.Sqrt(path.x * path.x + path.y * path.y + path.z * path.z) / speed.Value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay)
            return;
        if (!started)
        {
            started = true;
            TweenStart();
        }
        float percent = time > 0 ? Mathf.Clamp((elapsed - delay) / time, 0f, 1f) : 1f;
        Apply(reverse ? 1f - percent : percent);
        if (percent < 1f)
            return;
        if (loopType == LoopType.none)
        {
            Complete();
            return;
        }
        if (loopType == LoopType.pingPong)
            reverse = !reverse;
        else
            RestartLoop();
        elapsed = delay;
    }

    void RestartLoop()
    {
        if (kind == Kind.RotateAdd)
            applied = Vector3.zero;
        else if (kind != Kind.ColorTo && kind != Kind.ShakePosition && kind != Kind.ShakeRotation && kind != Kind.PunchScale)
            Apply(0f);
    }

    void Apply(float percent)
    {
        Transform t = transform;
        float eased = Ease(easeType, percent);
        switch (kind)
        {
            case Kind.MoveTo:
            case Kind.MoveFrom:
            case Kind.MoveBy:
                if (isLocal)
                    t.localPosition = from + (to - from) * eased;
                else
                    t.position = from + (to - from) * eased;
                break;
            case Kind.ScaleTo:
            case Kind.ScaleFrom:
                t.localScale = from + (to - from) * eased;
                break;
            case Kind.RotateAdd:
                Vector3 rotation = to * eased;
                t.Rotate(rotation - applied);
                applied = rotation;
                break;
            case Kind.PunchScale:
                float punch = percent >= 1f ? 0f : Mathf.Sin(percent * PI * 6f) * (1f - percent);
                t.localScale = from + to * punch;
                break;
            case Kind.ShakePosition:
            case Kind.ShakeRotation:
                float strength = 1f - percent;
                Vector3 shake = new Vector3(to.x * Jitter(), to.y * Jitter(), to.z * Jitter()) * strength;
                if (kind == Kind.ShakePosition)
                    t.position += shake - applied;
                else
                    t.Rotate(shake - applied);
                applied = shake;
                break;
            case Kind.ColorTo:
                for (int i = 0; i < renderers.Length; i++)
                {
                    if (renderers[i] == null)
                        continue;
                    Color c = fromColors[i];
                    // Only separate r, g, b and a keys are read. A whole Color under "color",
                    // which iTween's ColorTo accepts, is ignored here, so every channel keeps its
                    // start value.
                    Color target = new Color(Number("r", c.r), Number("g", c.g), Number("b", c.b), Number("a", c.a));
                    renderers[i].material.color = c + (target - c) * eased;
                }
                break;
        }
    }

    float Jitter()
    {
        return (float)(random.NextDouble() * 2.0 - 1.0);
    }

    void Complete()
    {
        object method, target, parameters;
        args.TryGetValue("oncompleteparams", out parameters);
        GameObject receiver = args.TryGetValue("oncompletetarget", out target) && target is GameObject ? (GameObject)target : gameObject;
        Destroy(this);
        if (args.TryGetValue("oncomplete", out method) && method != null && receiver != null)
        {
            if (parameters == null)
                receiver.SendMessage(method.ToString());
            else
                receiver.SendMessage(method.ToString(), parameters);
        }
    }

    static float Ease(EaseType ease, float value)
    {
        switch (ease)
        {
            case EaseType.spring:
                value = (Mathf.Sin(value * PI * (0.2f + 2.5f * value * value * value)) * Mathf.Pow(1f - value, 2.2f) + value) * (1f + (1.2f * (1f - value)));
                return value;
            case EaseType.easeInSine:
                return 1f - Mathf.Cos(value * PI / 2f);
            case EaseType.easeOutSine:
                return Mathf.Sin(value * PI / 2f);
            case EaseType.easeInOutSine:
                return -0.5f * (Mathf.Cos(PI * value) - 1f);
            case EaseType.easeInExpo:
                return value <= 0f ? 0f : Mathf.Pow(2f, 10f * (value - 1f));
            case EaseType.easeOutExpo:
                return value >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * value);
            case EaseType.easeInOutExpo:
                if (value <= 0f || value >= 1f)
                    return value;
                return value < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * value - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * value + 10f);
            case EaseType.easeOutCirc:
                return Mathf.Sqrt(1f - (value - 1f) * (value - 1f));
            case EaseType.easeOutQuint:
                return 1f + Mathf.Pow(value - 1f, 5f);
            case EaseType.easeOutBack:
                return 1f + 2.70158f * Mathf.Pow(value - 1f, 3f) + 1.70158f * Mathf.Pow(value - 1f, 2f);
            case EaseType.easeInOutBack:
                const float s = 1.70158f * 1.525f;
                if (value < 0.5f)
                    return 2f * value * 2f * value * ((s + 1f) * 2f * value - s) / 2f;
                float v = 2f * value - 2f;
                return (v * v * ((s + 1f) * v + s) + 2f) / 2f;
            case EaseType.easeOutBounce:
                if (value < 1f / 2.75f)
                    return 7.5625f * value * value;
                if (value < 2f / 2.75f)
                    return 7.5625f * (value -= 1.5f / 2.75f) * value + 0.75f;
                if (value < 2.5f / 2.75f)
                    return 7.5625f * (value -= 2.25f / 2.75f) * value + 0.9375f;
                return 7.5625f * (value -= 2.625f / 2.75f) * value + 0.984375f;
            case EaseType.easeOutElastic:
                if (value <= 0f || value >= 1f)
                    return value;
                return Mathf.Pow(2f, -10f * value) * Mathf.Sin((value - 0.075f) * (2f * PI) / 0.3f) + 1f;
            default:
                return value;
        }
    }
}
