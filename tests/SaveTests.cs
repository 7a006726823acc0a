/*
 * Covers checkpoints and spawn slots written to PlayerPrefs and restored when a scene starts, plus
 * note objects that set their own save flags. Load hooks a builder onto sceneLoaded so the
 * restoring objects are created inside the newly loaded scene. It then steps once with time to
 * finish the load and once with zero time to start what the builder added. Checkpoints and Spawns
 * set every field the restore code reads, and the slot tables vary only the stored values and
 * enabled flags, with Engine.Reset between cases.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveTests : GameTest
{
    /// <summary>Loads a scene that the builder makes, and wakes it.</summary>
    static void Load(System.Action build)
    {
        // The handler ignores the scene name and is never removed here, so any later load in the
        // same test would run build again.
        SceneManager.sceneLoaded += name => build();
        SceneManager.LoadScene("Level");
        Engine.Step(0.02);
        Engine.Step(0);
    }

    Save save;
    Loop loop;

    /// <summary>
    /// Builds a Save that restores the player to x 7, with three enable and disable set pairs of
    /// one object each and Kart, Shadow and Doorgd hidden, plus a Loop with 8-slot arrays. Slots
    /// are 1-based: slot 4 sets NumberSave[3].
    /// </summary>
    void Checkpoints(params int[] slots)
    {
        save = Add<Save>("Save");
        save.Player = Obj("Hero");
        save.XposP = true;
        save.Xpos = 7;
        save.NumberSave = new bool[13];
        foreach (var slot in slots)
            save.NumberSave[slot - 1] = true;
        save.EnableObjects = new[] { Obj("Opened", active: false) };
        save.DesibelObjects = new[] { Obj("Closed") };
        save.EnableObjects2 = new[] { Obj("Opened2", active: false) };
        save.DesibelObjects2 = new[] { Obj("Closed2") };
        save.EnableObjects3 = new[] { Obj("Opened3", active: false) };
        save.DesibelObjects3 = new[] { Obj("Closed3") };
        save.Kart = Obj("Kart", active: false);
        save.Shadow = Obj("Shadow", active: false);
        save.Doorgd = Obj("Doorgd", active: false);
        loop = Add<Loop>("Loop");
        loop.T_cot = new bool[8];
        loop.All_Object = new GameObject[8];
    }

    [Fact]
    public void Job10_CheckpointIsWrittenAndRestoredOnLoad()
    {
        // The player walks into the trigger box at x 3, and the checkpoint writes its NumberSave,
        // 4, to Save.
        var player = Walker();
        var checkpoint = Add<savet>("Checkpoint", 3, 0);
        Box(checkpoint.gameObject, 1, 2, true);
        checkpoint.HaveSave = true;
        checkpoint.NumberSave = 4;
        Engine.Step(0);
        Enter(player, 3);
        Assert.Equal(4, PlayerPrefs.GetInt("Save"));

        // Restoring Save 4 with slots 4 and 5 enabled must move the player to x 7, open the first
        // set, set T_Number on the loop and keep Kart hidden.
        Load(() => Checkpoints(4, 5));
        Assert.Equal(7, save.Player.transform.position.x);
        Assert.True(save.EnableObjects[0].activeSelf);
        Assert.False(save.DesibelObjects[0].activeSelf);
        Assert.True(loop.T_Number);
        Assert.False(save.Kart.activeSelf);
    }

    [Fact]
    public void SaveSlotsRestoreTheirOwnSetsAndRestBoolClears()
    {
        // Each row gives the Save value, the slot enabled and the set expected open: 10 opens set
        // 2, 13 opens set 3 and 12 opens set 1. Save 3 with only slot 4 enabled opens none.
        foreach (var (value, slot, opened) in new[] { (10, 10, "Opened2"), (13, 13, "Opened3"), (3, 4, null), (12, 12, "Opened") })
        {
            Engine.Reset();
            PlayerPrefs.SetInt("Save", value);
            Checkpoints(slot);
            Engine.Step(0);
            foreach (var set in new[] { save.EnableObjects, save.EnableObjects2, save.EnableObjects3 })
                Assert.Equal(set[0].name == opened, set[0].activeSelf);
        }

        Engine.Reset();
        // Save 7 shows Kart even with no slot enabled.
        PlayerPrefs.SetInt("Save", 7);
        Checkpoints();
        Engine.Step(0);
        Assert.True(save.Kart.activeSelf);

        Engine.Reset();
        // Save 9 with slot 9, NumberLoop and doordg must set loop.Number to 4, show Shadow and
        // Doorgd, and hide the second disabled set.
        PlayerPrefs.SetInt("Save", 9);
        Checkpoints(9);
        save.NumberLoop = true;
        save.doordg = true;
        Engine.Step(0);
        Assert.Equal(4, loop.Number);
        Assert.True(save.Shadow.activeSelf);
        Assert.True(save.Doorgd.activeSelf);
        Assert.False(save.DesibelObjects2[0].activeSelf);

        Engine.Reset();
        // RestBool must zero both Save and Savecamera and leave sets 1 and 3 closed. Without it,
        // set 3 would open through the camera slot, as the next test shows.
        PlayerPrefs.SetInt("Save", 5);
        PlayerPrefs.SetInt("Savecamera", 1);
        Checkpoints(2);
        save.RestBool = true;
        save.Cameera = true;
        Engine.Step(0);
        Assert.Equal(0, PlayerPrefs.GetInt("Save"));
        Assert.Equal(0, PlayerPrefs.GetInt("Savecamera"));
        Assert.False(save.EnableObjects[0].activeSelf);
        Assert.False(save.EnableObjects3[0].activeSelf);
    }

    [Fact]
    public void CameraSlotIsRestoredOrUndone()
    {
        // With Savecamera 1 and Cameera set, the third set opens and the player still moves to x
        // 7, with no Save value stored.
        PlayerPrefs.SetInt("Savecamera", 1);
        Checkpoints();
        save.Cameera = true;
        Engine.Step(0);
        Assert.True(save.EnableObjects3[0].activeSelf);
        Assert.Equal(7, save.Player.transform.position.x);

        Engine.Reset();
        // A Savecamra on its own moves its camera from x 2 to x -4 and inverts its sets: the
        // active Lit is hidden and the hidden Dark is shown.
        var camera = Add<Savecamra>("CameraSave");
        camera.camerag = Obj("Camera", 2, 1);
        camera.Xpos = -4;
        camera.EnableObjects = new[] { Obj("Lit") };
        camera.DesibelObjects = new[] { Obj("Dark", active: false) };
        Engine.Step(0);
        Assert.Equal(-4, camera.camerag.transform.position.x);
        Assert.False(camera.EnableObjects[0].activeSelf);
        Assert.True(camera.DesibelObjects[0].activeSelf);
    }

    /// <summary>
    /// Builds 9-slot spawn data where indexes 2 and 3 are enabled: index 3 places at (10, 2), index
    /// 2 at x 20 and y 0, and Scbool is on.
    /// </summary>
    GetBool Spawns(GameObject player)
    {
        var spawns = Add<GetBool>("Spawns");
        spawns.player = player;
        spawns.xpos = new bool[9];
        spawns.Xposition = new float[9];
        spawns.Ypos = new float[9];
        spawns.xpos[3] = spawns.xpos[2] = true;
        spawns.Xposition[3] = 10;
        spawns.Ypos[3] = 2;
        spawns.Xposition[2] = 20;
        spawns.Scbool = true;
        return spawns;
    }

    [Fact]
    public void Job11_SpawnZoneIsWrittenAndUsedOnTheNextLoad()
    {
        var player = Walker();
        // The zone at x 3 writes its number, 4, to bratetec when the player enters.
        var zone = Add<sendbool>("Zone", 3, 0);
        Box(zone.gameObject, 1, 2, true);
        zone.number = 4;
        Engine.Step(0);
        Enter(player, 3);
        Assert.Equal(4, PlayerPrefs.GetInt("bratetec"));

        GameObject next = null;
        // next is assigned inside the builder, so it refers to the Hero made in the loaded scene
        // rather than the walker.
        Load(() => Spawns(next = Obj("Hero")));
        // bratetec 4 uses index 3, placing the hero at (10, 2) and turning it to scale -0.1405075.
        // bratetec 3 in the next test uses index 2, x 20, with a positive scale.
        Assert.Equal(new Vector3(10, 2, 0), next.transform.position);
        Assert.Equal(-0.1405075f, next.transform.localScale.x);
    }

    [Fact]
    public void SpawnNeedsItsFlagAndTurnsBySlot()
    {
        // bratetec 5 would use index 4, which is not enabled, so it leaves the hero at x 0 with
        // scale 1, as bratetec 0 also does.
        foreach (var (value, x, scale) in new[] { (3, 20f, 0.1405075f), (5, 0f, 1f), (0, 0f, 1f) })
        {
            Engine.Reset();
            PlayerPrefs.SetInt("bratetec", value);
            var player = Obj("Hero");
            Spawns(player);
            Engine.Step(0);
            Assert.Equal(x, player.transform.position.x);
            Assert.Equal(scale, player.transform.localScale.x);
        }
    }

    [Fact]
    public void Job12_NotesOpenHoldPlaySetTheirFlagAndShowInTheList()
    {
        Level();
        var note = Thing<SendName>("Note", 3, 0, "name");
        note.namee = Obj("NotePage", active: false);
        note.havesave = true;
        // Only the second T_save flag is true, so opening the note writes save2 = 1 and leaves
        // save1 at 0.
        note.T_save = new[] { false, true, false, false, false, false };
        var list = Add<GetName>("Notes");
        var shown = new GameObject[12];
        for (int i = 0; i < 12; i++)
            shown[i] = Obj("Entry" + i, active: false);
        (list.Name1, list.name2, list.name3, list.name4, list.name5, list.name6) = (shown[0], shown[1], shown[2], shown[3], shown[4], shown[5]);
        (list.Name1g, list.name2g, list.name3g, list.name4g, list.name5g, list.name6g) = (shown[6], shown[7], shown[8], shown[9], shown[10], shown[11]);
        // The note at x 3 is clicked, two seconds are run, and it is clicked again before its page
        // is expected open.
        Engine.Step(0);
        Click(3, 0);
        Engine.Run(2);
        Click(3, 0);
        Assert.True(note.namee.activeSelf);
        Assert.Equal(GameState.InCotScene, Manager.CurrentState);
        Assert.Equal(1, PlayerPrefs.GetInt("save2"));
        Assert.Equal(0, PlayerPrefs.GetInt("save1"));
        // After a step the list shows the pair for save2, name2 and name2g, and keeps the others
        // hidden.
        Engine.Step(0.02);
        Assert.True(list.name2.activeSelf && list.name2g.activeSelf);
        Assert.False(list.Name1.activeSelf || list.name3.activeSelf);
        // While the page is open the state is InCotScene, so a click to the left must not move the
        // hero.
        var x = Hero.transform.position.x;
        Click(-3, 0);
        Engine.Run(0.5);
        Assert.Equal(x, Hero.transform.position.x);
        // Exit hides the page and returns the game to InGame.
        note.Exit();
        Assert.False(note.namee.activeSelf);
        Assert.Equal(GameState.InGame, Manager.CurrentState);
    }
}
