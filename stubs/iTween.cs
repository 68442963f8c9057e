// Small working replacement for the iTween tweening library, which no registry serves, written from
// its one caller, RopeJarAnimScript: RotateTo and MoveTo on the one axis the hash names, always
// eased by easeInOutQuad, in scaled time, then OnComplete is sent to the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
    bool rotate, running;
    int axis;
    float from, to, time, delay, elapsed;
    string onComplete;

    public static Hashtable Hash(params object[] args) {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void RotateTo(GameObject target, Hashtable args) { Tween(target, args, true); }

    public static void MoveTo(GameObject target, Hashtable args) { Tween(target, args, false); }

    // A new tween on an object replaces the one running there.
    static void Tween(GameObject target, Hashtable args, bool rotate) {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween.rotate = rotate;
        tween.axis = args.ContainsKey("x") ? 0 : args.ContainsKey("y") ? 1 : 2;
        tween.from = tween.value[tween.axis];
        tween.to = (float)args["xyz".Substring(tween.axis, 1)];
        tween.time = (float)args["time"];
        tween.delay = (float)args["delay"];
        tween.onComplete = (string)args["OnComplete"];
        tween.elapsed = 0;
        tween.running = true;
    }

    Vector3 value {
        get { return rotate ? transform.localRotation.eulerAngles : transform.position; }
        set {
            if (rotate) transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
            else transform.position = value;
        }
    }

    void Update() {
        if (!running) return;
        elapsed += Time.deltaTime;
        float t = Math.Clamp((elapsed - delay) / time, 0, 1);
        var current = value;
        current[axis] = from + (to - from) * (t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t));
        value = current;
        if (t == 1) {
            running = false;
            gameObject.SendMessage(onComplete);
        }
    }
}
