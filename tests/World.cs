using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helpers: a fresh world and save folder for each test, and the objects a scene would hold.
/// </summary>
public abstract class World : IDisposable
{
    protected World()
    {
        EngineHost.Reset();
        EngineHost.SaveFolder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
    }

    public void Dispose()
    {
        EngineHost.Reset();
        if (Directory.Exists(EngineHost.SaveFolder)) Directory.Delete(EngineHost.SaveFolder, true);
    }

    /// <summary>Fails with every exception the scripts threw, with where they threw.</summary>
    public static void NoErrors()
    {
        Assert.True(EngineHost.Errors.Count == 0, string.Join("\n", EngineHost.Errors.Select(e => e.ToString())));
    }

    /// <summary>A new object under a parent (or at the root), inactive until the test activates it.</summary>
    public static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }
}
