// A plain stand-in for the iTween library, which needs the engine and is on no registry here. It
// moves nothing: it keeps which tweens run on which object, by the name that each was given.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween
{
    public enum LoopType
    {
        pingPong
    }

    public enum EaseType
    {
        easeOutCubic
    }

    static readonly List<KeyValuePair<GameObject, Hashtable>> tweens = new List<KeyValuePair<GameObject, Hashtable>>();

    // Names and values in turn.
    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void RotateFrom(GameObject target, Hashtable args)
    {
        tweens.Add(new KeyValuePair<GameObject, Hashtable>(target, args));
    }

    public static void StopByName(GameObject target, string name)
    {
        tweens.RemoveAll(t => t.Key == target && (string)t.Value["name"] == name);
    }

    // The names of the tweens running on the object.
    public static IEnumerable<string> Running(GameObject target)
    {
        return tweens.Where(t => t.Key == target).Select(t => (string)t.Value["name"]).ToList();
    }
}
