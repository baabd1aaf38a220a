using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static singletons, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads its own scene as the start does: Awake, then the first frame. What the
/// speakers' stand-in prints after that is kept in output.
/// </summary>
public abstract class SceneTest
{
    protected readonly GameScene scene;
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest()
    {
        // A new run: the lazily found singletons forget the last test's objects.
        foreach (var type in new[] { typeof(SoundManager), typeof(UIController) })
        {
            type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        scene = new GameScene();
        PlayerLoop.Awake();
        PlayerLoop.Frame(0.5f);
        Console.SetOut(output);
    }

    protected string[] Played()
    {
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }
}
