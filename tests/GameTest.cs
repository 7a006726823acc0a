using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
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

    protected GmaeManager Manager;
    protected GetDialog Dialog;
    protected GetKey Keys;
    protected Player Hero;

    /// <summary>A level as the game's scenes hold it: manager, dialog box, inventory of two keys, hero.</summary>
    protected void Level()
    {
        Hero = LevelWith<Player>();
        Hero.Speed = 2;
        Hero.RunSpeed = 4;
        Hero.MinYtouch = 0;
        Hero.MaxYtoch = 2;
        Hero.Dialog = new[] { "Not this one." };
    }

    protected T LevelWith<T>() where T : MonoBehaviour, new()
    {
        Manager = Add<GmaeManager>("GameManager");
        Manager.PouseMeno = Obj("PauseMenu", active: false);
        Dialog = Add<GetDialog>("Dialog");
        Dialog.DialogBox = Obj("DialogBox", active: false);
        Dialog.TxtBox = Obj("Line").AddComponent<Text>();
        Keys = Add<GetKey>("Inventory");
        Keys.Key = new[] { Obj("Key0", active: false), Obj("Key1", active: false) };
        Keys.ImgEnable = new[] { Obj("Selected0", active: false), Obj("Selected1", active: false) };
        Keys.txt = new[] { Obj("Label0", active: false), Obj("Label1", active: false) };
        Keys.KeyEnabled = new bool[2];
        var hero = Obj("Hero", tag: "Player");
        hero.AddComponent<Animator>();
        hero.AddComponent<AudioSource>();
        Box(hero, 1, 2, false);
        return hero.AddComponent<T>();
    }

    /// <summary>Something the hero can walk to and click: a trigger box with its tag.</summary>
    protected static T Thing<T>(string name, float x, float y, string tag) where T : Component, new()
    {
        var o = Obj(name, x, y, tag);
        Box(o, 1, 2, true);
        return o.AddComponent<T>();
    }

    protected string Line => Dialog.DialogBox.activeSelf ? Dialog.TxtBox.text : null;

    protected static void Click(float x, float y)
    {
        Input.Click(new Vector2(x, y));
        Engine.Step(0.02);
    }

    protected static GameObject Walker(float x = -5)
    {
        var player = Obj("Hero", x, 0, "Player");
        Box(player, 1, 2, false);
        return player;
    }

    protected static void Enter(GameObject player, float x)
    {
        player.transform.position = new Vector3(x, 0, 0);
        Engine.Step(0.02);
    }

    protected GmaeManager Managed()
    {
        Manager = Add<GmaeManager>("GameManager");
        Manager.PouseMeno = Obj("PauseMenu", active: false);
        return Manager;
    }

    /// <summary>
    /// A scripted object as the scenes hold them: a trigger box, an Animator and an AudioSource, and
    /// each unset public object field given its own object (hidden), animator or clip.
    /// </summary>
    protected static T Scripted<T>(string name, float x = 0, bool active = true) where T : MonoBehaviour, new()
    {
        var o = Obj(name, x, 0);
        Box(o, 1, 2, true);
        o.AddComponent<Animator>();
        o.AddComponent<AudioSource>();
        var b = o.AddComponent<T>();
        foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            var t = f.FieldType;
            object value = t == typeof(GameObject) ? Obj(f.Name, active: false)
                : t == typeof(GameObject[]) ? new[] { Obj(f.Name + "0", active: false), Obj(f.Name + "1", active: false), Obj(f.Name + "2", active: false) }
                : t == typeof(Animator) ? Anim(f.Name)
                : t == typeof(AudioClip) ? new AudioClip { name = f.Name }
                : t == typeof(AudioSource) ? Obj(f.Name).AddComponent<AudioSource>()
                : null;
            if (value != null && f.GetValue(b) == null)
                f.SetValue(b, value);
        }
        o.SetActive(active);
        return b;
    }

    /// <summary>The scene is still unchanged a frame before seconds have passed, and loaded just after.</summary>
    protected static void LoadsAfter(double seconds, string scene)
    {
        Engine.Run(seconds - 0.1);
        Assert.Null(Scene);
        Engine.Run(0.2);
        Assert.Equal(scene, Scene);
    }

    protected bool Said(string line) => Output.ToString().Contains(line);

    protected static Animator Anim(string name) => Obj(name).AddComponent<Animator>();

    protected static bool Playing(Animator a, string state) => a.GetCurrentAnimatorStateInfo(0).IsName(state);
}
