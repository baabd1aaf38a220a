// A plain stand-in for the Unity engine, which is on no machine or registry here. It holds only the
// members that src/ calls, and the engine's own part that a run needs: making objects, adding
// components and the player loop. It renders nothing; what a player would see stays readable, and
// an AudioSource prints each clip that it plays.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    public static void Destroy(Object obj)
    {
        // At once, not at the end of the frame: the object gets no more messages.
        PlayerLoop.scene.Remove(obj as GameObject);
    }

    public static void DontDestroyOnLoad(Object target)
    {
        // The stand-in loads no other scene, so every object already stays.
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        return PlayerLoop.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    }
}

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();
    internal readonly Transform transform = new Transform();

    public GameObject(string name)
    {
        this.name = name;
        activeSelf = true;
        PlayerLoop.scene.Add(this);
    }

    public bool activeSelf { get; private set; }

    public GameObject gameObject { get { return this; } }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform { get { return gameObject.transform; } }
}

public class MonoBehaviour : Component
{
    internal bool awoken, started;
}

public class Transform
{
    public Quaternion localRotation;
    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1, 1, 1);
}

public class CanvasGroup : Component
{
    public bool interactable;
    public float alpha;
}

public class Renderer : Component
{
    public bool enabled = true;
}

public class ParticleSystem : Component
{
    public bool isPlaying { get; private set; }
    public int particleCount { get; private set; }

    public void Emit(int count)
    {
        particleCount += count;
    }

    public void Play()
    {
        isPlaying = true;
    }
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
        PlayOneShot(clip);
    }

    public void PlayOneShot(AudioClip clip)
    {
        PlayOneShot(clip, 1);
    }

    public void PlayOneShot(AudioClip clip, float volumeScale)
    {
        // The speakers' stand-in.
        Console.WriteLine(gameObject.name + " plays " + clip.name + ", volume " + volumeScale);
    }
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    // The max is excluded.
    public static int Range(int min, int max)
    {
        return random.Next(min, max);
    }
}

public static class Mathf
{
    public static float Floor(float f)
    {
        return MathF.Floor(f);
    }

    public static float Max(float a, float b)
    {
        return MathF.Max(a, b);
    }
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public struct Quaternion
{
    // The stand-in turns nothing, so a rotation is kept as the angles it was made from.
    public Vector3 eulerAngles;

    public static Quaternion Euler(float x, float y, float z)
    {
        return new Quaternion { eulerAngles = new Vector3(x, y, z) };
    }
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static Vector3 operator *(Vector3 a, float d)
    {
        return new Vector3(a.x * d, a.y * d, a.z * d);
    }
}

public class SerializeField : Attribute
{
}

public class TooltipAttribute : Attribute
{
    public TooltipAttribute(string tooltip)
    {
    }
}

public class HeaderAttribute : Attribute
{
    public HeaderAttribute(string header)
    {
    }
}

/// <summary>
/// The engine's part: the scene's objects, and the messages that it sends their active scripts,
/// private methods too.
/// </summary>
public static class PlayerLoop
{
    internal static readonly List<GameObject> scene = new List<GameObject>();

    // Unloads the scene, so that a new one can be built.
    public static void Clear()
    {
        scene.Clear();
    }

    // Awake to each active script that has not had it, as loading the scene does.
    public static void Awake()
    {
        foreach (var script in ActiveScripts(s => !s.awoken))
        {
            script.awoken = true;
            Send(script, "Awake");
        }
    }

    // One frame: Start to each script before its first Update, then Update, then LateUpdate.
    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var script in ActiveScripts(s => !s.started))
        {
            script.started = true;
            Send(script, "Start");
        }
        foreach (var script in ActiveScripts(s => true))
        {
            Send(script, "Update");
        }
        foreach (var script in ActiveScripts(s => true))
        {
            Send(script, "LateUpdate");
        }
    }

    static IEnumerable<MonoBehaviour> ActiveScripts(Func<MonoBehaviour, bool> which)
    {
        // Checked as each script's turn comes, so one destroyed or hidden by another is skipped.
        foreach (var script in scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
        {
            if (scene.Contains(script.gameObject) && script.gameObject.activeSelf && which(script))
            {
                yield return script;
            }
        }
    }

    static void Send(MonoBehaviour script, string message)
    {
        var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(script, null);
    }
}
