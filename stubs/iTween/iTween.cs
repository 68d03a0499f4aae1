// Stand-in for the iTween tweening library: a small tween component advanced by the engine's frame loop.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Each call adds a component that waits out the delay and then eases a position, a scale or a
/// single number from start to end, over the time given or at the speed given, sending onstart and
/// onupdate as messages. Unlike iTween, oncomplete and looping are ignored. Every ease but linear
/// and spring falls back to an ease-out quadratic, where iTween's default is an exponential
/// ease-out.
/// </summary>
public class iTween : MonoBehaviour {
    public enum EaseType { easeOutQuad }

    Hashtable args;
    string kind;
    bool started;
    float elapsed, delay, duration;
    Vector3 from, to;

    public static Hashtable Hash(params object[] args) {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scaleto"); }
    public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, args, "scalefrom"); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, "value"); }

    static void Launch(GameObject target, Hashtable args, string kind) {
        iTween tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.kind = kind;
        tween.delay = tween.Number("delay", 0);
    }

    float Number(string key, float fallback) {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    GameObject Receiver(string key) {
        GameObject go = args[key] as GameObject;
        return go != null ? go : gameObject;
    }

    bool IsLocal() {
        return args.ContainsKey("islocal") && (bool)args["islocal"];
    }

    void Update() {
        elapsed += Time.deltaTime;
        // A small allowance so that float sums of frame times land on the frame the caller meant.
        float now = elapsed + 0.0001f;
        if (!started) {
            if (now < delay) {
                return;
            }
            Begin();
        }
        float p = duration > 0 ? (now - delay) / duration : 1;
        if (p >= 1) {
            Apply(to);
            Destroy(this);
        } else {
            Apply(from + (to - from) * Ease(p));
        }
    }

    void Begin() {
        started = true;
        if (kind == "move") {
            Vector3 start = IsLocal() ? transform.localPosition : transform.position;
            from = start;
            to = new Vector3(Number("x", start.x), Number("y", start.y), Number("z", start.z));
        } else if (kind == "scaleto") {
            from = transform.localScale;
            to = (Vector3)args["scale"];
        } else if (kind == "scalefrom") {
            from = (Vector3)args["scale"];
            to = transform.localScale;
        } else {
            from = new Vector3(Number("from", 0), 0, 0);
            to = new Vector3(Number("to", 0), 0, 0);
        }
        duration = args.ContainsKey("speed") ? Vector3.Distance(from, to) / Number("speed", 1) : Number("time", 1);
        if (args.ContainsKey("onstart")) {
            Receiver("onstarttarget").SendMessage((string)args["onstart"]);
        }
    }

    float Ease(float p) {
        string name = args.ContainsKey("easetype") ? args["easetype"].ToString() : "";
        switch (name) {
            case "linear":
                return p;
            case "spring":
                // Reaches the end a fifth of the way in, overshoots, and settles back.
                return 1 - (float)(Math.Cos(2.5 * Math.PI * p) * Math.Pow(1 - p, 3));
            default:
                return p * (2 - p);
        }
    }

    void Apply(Vector3 v) {
        if (kind == "move") {
            if (IsLocal()) {
                transform.localPosition = v;
            } else {
                transform.position = v;
            }
        } else if (kind == "value") {
            if (!args.ContainsKey("onupdate")) {
                return;
            }
            object value = v.x;
            if (args["from"] is int && args["to"] is int) {
                value = (int)Math.Round(v.x);
            }
            Receiver("onupdatetarget").SendMessage((string)args["onupdate"], value);
        } else {
            transform.localScale = v;
        }
    }
}
