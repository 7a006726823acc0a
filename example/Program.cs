// The start. In its engine the game is started by scene files and by the engine that runs them;
// here this program plays that part through the stand-in's host calls. It builds the
// main menu "Menu" and the level "Maze_azmayshgah_4" when they load (any other scene loads
// empty), then reads commands from standard input to the end:
//   click X Y | press KEY | wait SECONDS | button OBJECT METHOD [ARG]
// and prints one status line after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Behaviours added through Add, keyed by their object's name in the order they were added, so
    /// objects that share a name share one list. Build clears it on each scene load, so the button
    /// command reaches only the current scene's objects.
    /// </summary>
    static readonly Dictionary<string, List<MonoBehaviour>> buttonTargets = new Dictionary<string, List<MonoBehaviour>>();
    /// <summary>
    /// Build sets this when a scene loads during a command, and Main then runs one more frame so
    /// that scene's Awake and Start happen before the status line. Main clears it after each
    /// command.
    /// </summary>
    static bool loaded;

    /// <summary>
    /// Build is registered before the first LoadScene so the menu gets built. Step runs Awake and
    /// Start before it handles a scene load, so two zero-second frames are needed to load the menu
    /// and start its behaviours, and neither moves the clock.
    /// </summary>
    static void Main()
    {
        SceneManager.sceneLoaded += Build;
        SceneManager.LoadScene("Menu");
        Engine.Step(0);
        Engine.Step(0);
        Status();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // Split drops repeated spaces. Blank lines, and lines whose first word starts with #,
            // get no echo and no status line.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
                continue;
            Console.WriteLine("> " + line);
            try
            {
                // A false result (an unknown verb, a wrong word count, a key that is not a
                // KeyCode, or a button with no match) and a FormatException from a bad number both
                // give the same message.
                if (!Run(words))
                    Console.WriteLine("unknown line, skipped: " + line);
            }
            catch (FormatException)
            {
                Console.WriteLine("unknown line, skipped: " + line);
            }
            // A loaded scene's objects wake in a frame of their own before the player acts.
            if (loaded)
                Engine.Step(0);
            loaded = false;
            Status();
        }
    }

    /// <summary>
    /// Each input command queues its input and runs one 0.02 s frame, whose BeginStep consumes it.
    /// For example, "click 3 0" falls inside the Painting's 1 by 2 box centred at (3, 0), so the
    /// Painting gets OnMouseDown unless a collider added later also contains that point.
    /// </summary>
    static bool Run(string[] w)
    {
        switch (w[0])
        {
            case "click" when w.Length == 3:
                Input.Click(new Vector2(Number(w[1]), Number(w[2])));
                Engine.Step(0.02);
                return true;
            // Enum.TryParse is case-sensitive here, so "press escape" is skipped while "press
            // Escape" works.
            case "press" when w.Length == 2 && Enum.TryParse(w[1], out KeyCode key):
                Input.Press(key);
                Engine.Step(0.02);
                return true;
            // The wait is rounded up to whole 0.02 s frames: "wait 1" runs 50 frames, "wait 0.03"
            // runs 2, and a time of zero or less runs none.
            case "wait" when w.Length == 2:
                Engine.Run(Number(w[1]));
                return true;
            case "button" when w.Length is 3 or 4:
                return Button(w[1], w[2], w.Length == 4 ? w[3] : null);
        }
        return false;
    }

    /// <summary>
    /// Invariant culture means the decimal point is always "."; text that is not a number throws
    /// FormatException.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    /// <summary>A UI button press: the public method on the behaviour of the named object.</summary>
    static bool Button(string objectName, string methodName, string arg)
    {
        if (!buttonTargets.TryGetValue(objectName, out var targets))
            return false;
        foreach (var target in targets)
        {
            // GetMethods lists only public methods. Behaviours are tried in the order Add
            // registered them, and the first with a method of that name is called: with no
            // parameters when no argument is given, or with one parameter when it is.
            var method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (arg == null ? 0 : 1));
            if (method == null)
                continue;
            // An int parameter gets the word parsed with int.Parse, so "two" throws
            // FormatException; any other parameter type is given the word as a string.
            var args = arg == null ? null : new object[] { method.GetParameters()[0].ParameterType == typeof(int) ? int.Parse(arg) : arg };
            method.Invoke(target, args);
            Engine.Step(0.02);
            return true;
        }
        return false;
    }

    /// <summary>
    /// FindObjectOfType takes the first match on an active object. The menu has no GmaeManager or
    /// Player, so there its state and hero x show "-". Save reads 0 until that key is set.
    /// </summary>
    static void Status()
    {
        var manager = UnityEngine.Object.FindObjectOfType<GmaeManager>();
        var hero = UnityEngine.Object.FindObjectOfType<Player>();
        var dialog = UnityEngine.Object.FindObjectOfType<GetDialog>();
        var status = "[" + SceneManager.GetActiveScene().name + "] state " + (manager != null ? manager.CurrentState.ToString() : "-")
            + ", hero x " + (hero != null ? hero.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture) : "-")
            + ", Save " + PlayerPrefs.GetInt("Save");
        if (dialog != null && dialog.DialogBox.activeSelf)
            status += ", dialog: \"" + dialog.TxtBox.text + "\"";
        Console.WriteLine(status);
    }

    /// <summary>
    /// Deactivating comes last. Behaviours on an inactive object are not awoken until it is
    /// activated.
    /// </summary>
    static GameObject Obj(string name, float x = 0, float y = 0, string tag = "Untagged", bool active = true)
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        o.SetActive(active);
        return o;
    }

    /// <summary>
    /// Only behaviours added here can be reached by the button command; components added directly
    /// with AddComponent, such as Save, Text, Animator and AudioSource, cannot.
    /// </summary>
    static T Add<T>(GameObject o) where T : MonoBehaviour, new()
    {
        var behaviour = o.AddComponent<T>();
        if (!buttonTargets.ContainsKey(o.name))
            buttonTargets[o.name] = new List<MonoBehaviour>();
        buttonTargets[o.name].Add(behaviour);
        return behaviour;
    }

    /// <summary>
    /// A trigger box gets OnTrigger messages while it overlaps; two solid boxes get
    /// OnCollisionEnter2D once, when they begin to overlap.
    /// </summary>
    static void Box(GameObject o, float width, float height, bool trigger)
    {
        var box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
    }

    /// <summary>
    /// Any other scene name builds nothing, but the previous scene's targets are dropped either
    /// way.
    /// </summary>
    static void Build(string scene)
    {
        loaded = true;
        buttonTargets.Clear();
        if (scene == "Menu")
            Menu();
        if (scene == "Maze_azmayshgah_4")
            Level();
    }

    static void Menu()
    {
        var menu = Add<uimanager>(Obj("Menu"));
        menu.camera = Obj("MenuCamera").AddComponent<Animator>();
        menu.DesibelObjects = new[] { Obj("MainButtons") };
        menu.EnableObjects = new[] { Obj("Credits", active: false) };
        Add<music>(Obj("Ads"));
        var audio = Obj("Music");
        audio.AddComponent<AudioSource>();
        var player = Add<AudioPlayer>(audio);
        player.Audioo = audio;
        player.BacAudio = new AudioClip { name = "theme" };
        player.AudioTrue = true;
    }

    /// <summary>
    /// Boxes overlap when the distance between their centres is less than half their summed sizes.
    /// With the hero at y 0, its 1 by 2 box meets the Painting while x is between 2 and 4, the key
    /// between 5 and 7, the door between 11 and 13, the checkpoint between 14 and 16, and the solid
    /// wall between 19 and 21.
    /// </summary>
    static void Level()
    {
        var manager = Add<GmaeManager>(Obj("GameManager"));
        manager.PouseMeno = Obj("PauseMenu", active: false);
        manager.Edame = Obj("ContinueButton");
        manager.Exit = Obj("ExitButton", active: false);
        manager.Restart = Obj("RestartButton");
        manager.exit2 = Obj("ExitButton2", active: false);

        var dialog = Add<GetDialog>(Obj("Dialog"));
        dialog.DialogBox = Obj("DialogBox", active: false);
        dialog.TxtBox = Obj("DialogText").AddComponent<Text>();

        var keys = Add<GetKey>(Obj("Inventory"));
        // The slots of Key, ImgEnable, txt and KeyEnabled line up by index; the rusty key and the
        // cell door both use Number 0, the first slot.
        keys.Key = new[] { Obj("RustyKeyIcon", active: false), Obj("SilverKeyIcon", active: false) };
        keys.ImgEnable = new[] { Obj("RustyKeySelected", active: false), Obj("SilverKeySelected", active: false) };
        keys.txt = new[] { Obj("RustyKeyLabel", active: false), Obj("SilverKeyLabel", active: false) };
        keys.KeyEnabled = new bool[2];

        var heroObject = Obj("Hero", 0, 0, "Player");
        heroObject.AddComponent<Animator>();
        heroObject.AddComponent<AudioSource>();
        Box(heroObject, 1, 2, false);
        var hero = Add<Player>(heroObject);
        hero.Speed = 2;
        hero.RunSpeed = 4;
        hero.MinYtouch = 0;
        hero.MaxYtoch = 2;
        hero.walkClip = new AudioClip { name = "steps" };
        hero.RUNS = new AudioClip { name = "running" };
        hero.Dialog = new[] { "That won't work here." };

        var painting = Obj("Painting", 3, 0, "Item");
        Box(painting, 1, 2, true);
        Add<SendDialog>(painting).MyDialog = new[] { "An old painting. Its eyes follow me.", "Someone scratched a number into the frame." };

        var keyObject = Obj("RustyKey", 6, 1, "key");
        Box(keyObject, 1, 2, true);
        var key = Add<SendKey>(keyObject);
        key.Number = 0;
        key.haveKeyDG = new[] { "I took the rusty key." };

        var doorObject = Obj("CellDoor", 12, 0, "usekey");
        Box(doorObject, 1, 2, true);
        var door = Add<UseKey>(doorObject);
        door.Number = 0;
        door.OpenDoor = Obj("OpenCellDoor", 12, 0, active: false);
        door.NormalDialogs = new[] { "It's locked." };
        door.KeyDialogs = new[] { "The rusty key might fit." };
        door.OpenkeyDG = new[] { "The door creaks open." };

        var checkpoint = Obj("Checkpoint", 15, 0);
        Box(checkpoint, 1, 4, true);
        var save = Add<savet>(checkpoint);
        save.NumberSave = 1;
        save.HaveSave = true;

        Box(Obj("Wall", 20, 0, "wall"), 1, 4, false);

        // The game's checkpoint restore, as the level's inspector sets it: slot 1 puts the hero at
        // the checkpoint, with the cell door open and the rusty key gone.
        var restore = Obj("Save").AddComponent<Save>();
        restore.NumberSave = new bool[13];
        restore.NumberSave[0] = true;
        restore.XposP = true;
        restore.Xpos = 15;
        restore.Player = heroObject;
        restore.EnableObjects = new[] { door.OpenDoor };
        restore.DesibelObjects = new[] { doorObject, keyObject };
    }
}
