using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine and builds its scene as a scene file would: objects,
/// components and fields first, then the first step runs Awake and Start.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter Output = new StringWriter();

    protected GameTest()
    {
        Engine.Reset();
        Console.SetOut(Output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    protected static T Add<T>(string name, float x = 0, float y = 0, string tag = "Untagged") where T : Component, new()
    {
        return Obj(name, x, y, tag).AddComponent<T>();
    }

    protected static Collider2D Box(GameObject o, float width, float height, bool trigger)
    {
        var box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
        return box;
    }

    protected static Animator Anim(string name) => Obj(name).AddComponent<Animator>();

    protected static bool Playing(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);
}
