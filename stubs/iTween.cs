// Stand-in for the iTween package: Hash and ValueTo, moving a value linearly over "time" seconds
// and sending "onupdate" with each value and "oncomplete" at the end. Other keys are ignored.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { easeInOutCubic }

    Hashtable args;
    float elapsed;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ValueTo(GameObject target, Hashtable args) => target.AddComponent<iTween>().args = args;

    void Update()
    {
        elapsed += Time.deltaTime;
        float from = (float)args["from"], to = (float)args["to"];
        float t = Math.Min(1, elapsed / (float)args["time"]);
        if (args["onupdate"] is string onupdate)
            gameObject.SendMessage(onupdate, from + (to - from) * t);
        if (t < 1) return;
        Destroy(this);
        if (args["oncomplete"] is string oncomplete)
            gameObject.SendMessage(oncomplete);
    }
}
