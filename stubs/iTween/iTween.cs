// Stand-in for the iTween tweening package: MoveTo and ValueTo run over the engine's simulated
// clock with linear easing, then send the named oncomplete method to the target object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, spring, punch }

    Hashtable args;
    Vector3 from;
    float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>Moves the target to "position" over "time" seconds.</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.args = args;
        tween.from = target.transform.position;
    }

    /// <summary>Counts from "from" to "to" over "time" seconds, sending each value to "onupdate".</summary>
    public static void ValueTo(GameObject target, Hashtable args) => target.AddComponent<iTween>().args = args;

    void Update()
    {
        float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        elapsed += Time.deltaTime;
        float t = time > 0 ? Math.Min(1, elapsed / time) : 1;
        if (args["position"] is Vector3 to) transform.position = from + (to - from) * t;
        else
        {
            float a = Convert.ToSingle(args["from"]), b = Convert.ToSingle(args["to"]);
            gameObject.SendMessage((string)args["onupdate"], a + (b - a) * t);
        }
        if (t < 1) return;
        Destroy(this);
        if (args["oncomplete"] is string done) gameObject.SendMessage(done);
    }
}
