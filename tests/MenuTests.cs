/*
 * Drives the pause menu, the restart button and the main menu through the GameTest harness, then
 * asserts on game state, active objects, time scale, loaded scene and printed output. Each test
 * builds its objects with Obj, Add and Anim and calls Engine.Step(0) so the components start. It
 * then presses keys or calls button methods and steps again before asserting, and every scene load
 * is followed by a step before Scene is read. Menu() is a shared builder, and the save-to-scene
 * tables pin the mapping that restart and continue must keep.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void Job8_PauseMenuPausesResumesAndSwapsButtons()
    {
        Level();
        Manager.Edame = Obj("Continue");
        Manager.Exit = Obj("Exit", active: false);
        Manager.Restart = Obj("Restart");
        Manager.exit2 = Obj("Exit2", active: false);
        Engine.Step(0);
        // The state is forced to InCotScene first, so that Escape can be checked to do nothing
        // there before the same key is checked to pause in InGame.
        Manager.GetState(GameState.InCotScene);
        Input.Press(KeyCode.Escape);
        Engine.Step(0.02);
        Assert.Equal(GameState.InCotScene, Manager.CurrentState);
        Assert.False(Manager.PouseMeno.activeSelf);

        Manager.GetState(GameState.InGame);
        Input.Press(KeyCode.Escape);
        Engine.Step(0.02);
        Assert.Equal(GameState.PouseGame, Manager.CurrentState);
        Assert.True(Manager.PouseMeno.activeSelf);
        // Pausing must freeze time at timeScale 0, and BtnContiniue below must restore it to 1.
        Assert.Equal(0, Time.timeScale);
        // Btn_Down and Btn_Up swap which of Edame and Exit is active, and Btn_Down2 and Btn_Up2 do
        // the same for Restart and exit2. Each pair is checked both ways, so a toggle that works
        // in only one direction fails.
        Manager.Btn_Down();
        Assert.False(Manager.Edame.activeSelf);
        Assert.True(Manager.Exit.activeSelf);
        Manager.Btn_Up();
        Assert.True(Manager.Edame.activeSelf);
        Assert.False(Manager.Exit.activeSelf);
        Manager.Btn_Down2();
        Assert.False(Manager.Restart.activeSelf);
        Assert.True(Manager.exit2.activeSelf);
        Manager.Btn_Up2();
        Assert.True(Manager.Restart.activeSelf);
        Manager.BtnContiniue();
        Assert.Equal(1, Time.timeScale);
        Assert.False(Manager.PouseMeno.activeSelf);
        Manager.Btn_LoadLevel("Hotel");
        Engine.Step(0.02);
        Assert.Equal("Hotel", Scene);
    }

    [Fact]
    public void RestartLoadsTheSceneOfSaves1_2_12_13Only()
    {
        // Each tuple pairs a Save value with the scene bte_restart must load. A null means no
        // load: saves 0 and 3, outside 1, 2, 12 and 13, must leave Scene null.
        foreach (var (save, scene) in new[] { (1, "Maze_azmayshgah_4"), (2, "Zendan_4"), (12, "zirzamin"), (13, "zirzamin1"), (0, null), (3, null) })
        {
            Engine.Reset();
            // Save is stored before the manager is added, so the value is in place whenever the
            // manager reads it.
            PlayerPrefs.SetInt("Save", save);
            var manager = Add<GmaeManager>("GameManager");
            manager.PouseMeno = Obj("PauseMenu");
            manager.bte_restart();
            Engine.Step(0.02);
            Assert.Equal(scene, Scene);
        }
    }

    /// <summary>
    /// Builds a main menu with one visible object to hide, one hidden object to show, an animated
    /// camera and an ad component with a video id, then starts them all with Step(0).
    /// </summary>
    uimanager Menu()
    {
        var menu = Add<uimanager>("Menu");
        menu.camera = Anim("MenuCamera");
        menu.DesibelObjects = new[] { Obj("MainButtons") };
        menu.EnableObjects = new[] { Obj("Credits", active: false) };
        Add<music>("Ads").AdvideoID = "menu-video";
        Engine.Step(0);
        return menu;
    }

    [Fact]
    public void Job9_MainMenuContinuesNewGamesSwitchesViewsAndQuits()
    {
        // timeScale starts at 0 so the first Continue can be seen setting it back to 1.
        Time.timeScale = 0;
        var menu = Menu();
        // With no Save stored, Continue loads nothing and shows no ad, which matches the null at
        // index 0 of the continue table.
        menu.Continue();
        Engine.Step(0.02);
        Assert.Null(Scene);
        Assert.DoesNotContain("ad shown", Output.ToString());
        Assert.Equal(1, Time.timeScale);

        // other and other2 are opposites: other plays move5 and shows the enable set, while other2
        // plays moveback and restores the disabled set.
        menu.other();
        Assert.True(Playing(menu.camera, "move5"));
        Assert.True(menu.EnableObjects[0].activeSelf);
        Assert.False(menu.DesibelObjects[0].activeSelf);
        menu.other2();
        Assert.True(Playing(menu.camera, "moveback"));
        Assert.False(menu.EnableObjects[0].activeSelf);
        Assert.True(menu.DesibelObjects[0].activeSelf);
        // Quitting and URL opening are checked through the harness output, which records them as
        // text.
        menu.Exit();
        menu.OpenUrl("https://example.org/game");
        Assert.Contains("application quits", Output.ToString());
        Assert.Contains("opens https://example.org/game", Output.ToString());

        // Save 4 maps to Hotel, and a continue from a save also shows the ad with the id set in
        // Menu().
        PlayerPrefs.SetInt("Save", 4);
        menu.Continue();
        Engine.Step(0.02);
        Assert.Equal("Hotel", Scene);
        Assert.Contains("ad shown: menu-video", Output.ToString());

        // bratetec is set to 3 so the last assertion can show that LevelScene clears it.
        PlayerPrefs.SetInt("bratetec", 3);
        // LevelScene2 must leave Save at 4, while LevelScene below loads its scene and zeroes both
        // Save and bratetec.
        Menu().LevelScene2("Hotel");
        Engine.Step(0.02);
        Assert.Equal(4, PlayerPrefs.GetInt("Save"));
        Menu().LevelScene("Maze_azmayshgah_4");
        Engine.Step(0.02);
        Assert.Equal("Maze_azmayshgah_4", Scene);
        Assert.Equal(0, PlayerPrefs.GetInt("Save"));
        Assert.Equal(0, PlayerPrefs.GetInt("bratetec"));
    }

    [Fact]
    public void ContinueLoadsTheSceneOfEachSave()
    {
        // The index is the Save value. For example, 0 and 14 load nothing, 4 and 10 both load
        // Hotel, and 11 and 12 both load zirzamin.
        var scenes = new[] { null, "Maze_azmayshgah_4", "Zendan_5", "Maze_zendan_6", "Hotel", "timarstan_1", "Timarstan_2", "Timarstan_4", "Timarstan_3", "Room_kontorol", "Hotel", "zirzamin", "zirzamin", "zirzamin1", null };
        for (int save = 0; save < scenes.Length; save++)
        {
            Engine.Reset();
            PlayerPrefs.SetInt("Save", save);
            Menu().Continue();
            Engine.Step(0.02);
            Assert.Equal(scenes[save], Scene);
        }
    }
}
