// Stand-in for the iTween asset: Hash builds the argument table, RotateBy turns a GameObject's eulerAngles by
// full turns over time, driven by the frame loop.
using System.Collections;
using UnityEngine;

public static class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        Vector3 turn = new Vector3(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f)) * 360f;
        float delay = Number(args, "delay", 0f);
        float time = Number(args, "time", 1f);
        Vector3 start = target.transform.eulerAngles;
        float elapsed = 0f;
        UnityEngine.Engine.Tweens.Add(deltaTime =>
        {
            if (target == null)
            {
                return false;
            }
            elapsed += deltaTime;
            float t = System.Math.Clamp((elapsed - delay) / time, 0f, 1f);
            target.transform.eulerAngles = start + turn * t;
            return t < 1f;
        });
    }

    private static float Number(Hashtable args, string key, float fallback) =>
        args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
}
