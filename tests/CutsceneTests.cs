/*
 * Checks story objects that take play away and give it back. A cutscene switches the manager to
 * InCotScene, writes its NumberSave to the Save preference, and then either returns to InGame or
 * loads a named scene. Each test builds its objects with Scripted and runs Engine.Step(0) before
 * any Enter or Click, so Awake and Start have run first. Tests that loop over cases call
 * Engine.Reset and Managed at the start of every round, and the second round's expected Save of 0
 * shows nothing saved in the first round is seen. Times are asserted just before and just after
 * each boundary.
 */
using UnityEngine;
using Xunit;

public class CutsceneTests : GameTest
{
    GameState State => Manager.CurrentState;

    [Fact]
    public void Job16_OpeningCutscenesHoldPlayThenGiveItBackAndSave()
    {
        Managed();
        var intro = Scripted<CotScene1>("Intro");
        intro.HaveSave = true;
        intro.NumberSave = 1;
        var wake = Scripted<Cot_t>("Wake");
        var fall = Scripted<Cot_Zir>("Fall");
        fall.HaveSave = true;
        fall.NumberSave = 2;
        var hold = Scripted<CotScenen1>("Hold");
        var hotel = Scripted<CotHotel>("Hotel");
        var menu = Scripted<play>("MenuCanvas");
        var later = Scripted<Play>("Later");
        Engine.Step(0);
        Assert.Equal(GameState.InCotScene, State);
        Assert.True(Playing(hotel.Player, "RunFalling"));
        Assert.True(Playing(menu._cansvs, "meno1"));
        // Times add up from the first step: hold text by 1.1 s, the intro dialog by 2.1 s,
        // bratetec by 3.1 s, wake lines by 5.1 and 7.6 s, the intro closed by 8.6 s and play
        // returned by 11.1 s.
        Engine.Run(1.1);
        Assert.True(hold.text.activeSelf);
        Engine.Run(1);
        Assert.True(intro.AllText[0].activeSelf && intro.CotSceneDialogsGM.activeSelf);
        // ShowTxt is called directly, moving the intro to its next line and hiding the first.
        intro.ShowTxt();
        Assert.True(intro.AllText[1].activeSelf);
        Assert.False(intro.AllText[0].activeSelf);
        Engine.Run(1);
        Assert.True(later.bratetec.activeSelf);
        Engine.Run(2);
        Assert.True(wake.All_Text[0].activeSelf);
        Engine.Run(2.5);
        Assert.True(wake.All_Text[1].activeSelf);
        // fall saves 2 at about 7.6 s, and the intro then overwrites it with 1 at 8.6 s, so Save
        // holds whichever save ran last rather than the highest number.
        Assert.Equal(2, PlayerPrefs.GetInt("Save"));
        Assert.False(fall.gameObject.activeSelf);
        Engine.Run(1);
        Assert.False(intro.gameObject.activeSelf);
        Assert.True(intro._usb.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Save"));
        Engine.Run(2.5);
        Assert.False(wake.Cot_Scene_DB.activeSelf);
        Assert.Equal(GameState.InGame, State);
    }

    [Fact]
    public void Job18_StoryTriggersPlaySaveAndLoadTheNextScene()
    {
        Managed();
        var player = Walker(-10);
        Scripted<Enemy2>("Enemy", 100);
        var open = Scripted<cot13>("Gate", 0);
        open.HaveSave = true;
        open.NumberSave = 12;
        var fall = Scripted<down>("Drop", 10);
        var ghost = Scripted<Cot_ghost>("Ghost", 20);
        ghost.T_Cot = true;
        var lesson = Scripted<amozesh>("Lesson", 30);
        var lamp = Scripted<Lighton>("Lamp", 40);
        var gun = Scripted<Cot_Gan>("Gun", 50);
        gun.HaveSave = true;
        gun.NumberSave = 13;
        Engine.Step(0);
        Enter(player, 0);
        // Entering the gate shows nextlevel and text2 at once, while the save and the hiding of
        // the gate come only after 2 s.
        Assert.True(open.nextlevel.activeSelf && open.text2.activeSelf);
        Engine.Run(2);
        Assert.Equal(12, PlayerPrefs.GetInt("Save"));
        Assert.False(open.gameObject.activeSelf);
        // Scripted gives plain object fields no AudioSource, so seda gets one here. Enamy4 is
        // switched on so that its hiding within 0.32 s of the drop can be seen.
        fall.seda.AddComponent<AudioSource>();
        fall.Enamy4.SetActive(true);
        Enter(player, 10);
        Assert.True(Playing(fall.Down1, "down"));
        Engine.Run(0.32);
        Assert.False(fall.Enamy4.activeSelf);
        Enter(player, 20);
        Assert.True(ghost.ghost.activeSelf);
        Engine.Run(9);
        Assert.False(ghost.gameObject.activeSelf);
        Enter(player, 40);
        Assert.True(Said("Light plays Lighton"));
        Enter(player, 30);
        Assert.Equal(GameState.InCotScene, State);
        Assert.True(lesson.Amoz.activeSelf);
        // Gun saves 13 by 31.7 s, but the scene changes only in the following 0.2 s, to zirzamin1.
        Enter(player, 50);
        Engine.Run(31.7);
        Assert.Equal(13, PlayerPrefs.GetInt("Save"));
        Assert.Null(Scene);
        Engine.Run(0.2);
        Assert.Equal("zirzamin1", Scene);

        // Each round builds a fresh engine with one trigger at 0. Cot_Talking is expected to load
        // Zirzamin 45 s after entry and Cot_walkjen to load timarstan_1 after 13 s, with
        // LoadsAfter checking 0.1 s on either side.
        foreach (var (talk, seconds, scene) in new[] { (true, 45, "Zirzamin"), (false, 13, "timarstan_1") })
        {
            Engine.Reset();
            Managed();
            player = Walker();
            if (talk)
                Scripted<Cot_Talking>("Talk", 0);
            else
                Scripted<Cot_walkjen>("Walk", 0);
            Engine.Step(0);
            Enter(player, 0);
            Assert.Equal(GameState.InCotScene, State);
            LoadsAfter(seconds, scene);
        }
    }

    [Fact]
    public void Job19_ZoneClicksCountOnlyAfterThePlayerStoodThere()
    {
        Managed();
        var player = Walker(-10);
        var pc = Scripted<Cot_Pc>("Pc", 0);
        var breaker = Scripted<Bragh>("Breaker", 20);
        var scare = Scripted<S_true>("Scare", 30);
        scare.HaveSave = true;
        scare.NumberSave = 6;
        var lamp = Scripted<Cotlight>("Lamp", 40);
        var film = Scripted<playfilm>("Film", 50);
        var body = Scripted<playdead>("Body", 60);
        body.NameAnim = "fall";
        Engine.Step(0);
        // Every trigger from 0 to 60 is clicked while the walker stands at -10. Only Body reacts,
        // playing its NameAnim fall without anyone standing there.
        for (int x = 0; x <= 60; x += 10)
            Click(x, 0);
        Assert.False(pc.Power.activeSelf || breaker.L2.activeSelf || scare.selol.activeSelf);
        Assert.False(Said("plays See") || Said("plays open2"));
        Assert.True(Said("Body plays fall"));

        // With the walker on it, the same click shows the breaker's three objects. 2.6 s later its
        // dialog box and the breaker itself are hidden.
        Enter(player, 20);
        Click(20, 0);
        Assert.True(breaker.L2.activeSelf && breaker.DGBOx.activeSelf && breaker.ramz.activeSelf);
        Engine.Run(2.6);
        Assert.False(breaker.DGBOx.activeSelf || breaker.gameObject.activeSelf);
        Enter(player, 30);
        Click(30, 0);
        Assert.Equal(GameState.InCotScene, State);
        Engine.Run(5.1);
        Assert.Equal(GameState.InGame, State);
        Assert.Equal(6, PlayerPrefs.GetInt("Save"));
        Assert.False(scare.gameObject.activeSelf);
        Enter(player, 40);
        Click(40, 0);
        Assert.True(Playing(lamp.Playeranim, "See"));
        Engine.Run(12.1);
        Assert.True(lamp.DG.activeSelf && lamp.All_Text[2].activeSelf);
        Assert.False(lamp.gameObject.activeSelf);
        Enter(player, 50);
        Click(50, 0);
        Assert.True(Playing(film.asan, "open2"));
        // pc at 0 is clicked last. Its click shows Power, and Zendan_4 loads 25 s later.
        Enter(player, 0);
        Click(0, 0);
        Assert.True(pc.Power.activeSelf);
        LoadsAfter(25, "Zendan_4");

        Engine.Reset();
        Managed();
        player = Walker(10);
        // Cot_End takes two clicks 3 s apart. By 10.4 s after the second, asansor shows and Number
        // is 1, and Mine_Meno loads within the next 0.2 s.
        var lift = Scripted<Cot_End>("Lift", 10);
        Engine.Step(0);
        Click(10, 0);
        Engine.Run(3);
        Click(10, 0);
        Engine.Run(10.4);
        Assert.True(lift.asansor.activeSelf);
        Assert.Equal(1, lift.Number);
        Assert.Null(Scene);
        Engine.Run(0.2);
        Assert.Equal("Mine_Meno", Scene);

        Engine.Reset();
        // Level builds the clickable hero here. animplay is a tagged Thing, so the first click
        // walks him there, and the second, 2 s later, shows ramze and leaves play in InCotScene.
        Level();
        var code = Thing<animplay>("Code", 3, 0, "play");
        code.ramze = Obj("Ramz", active: false);
        Engine.Step(0);
        Click(3, 0);
        Engine.Run(2);
        Click(3, 0);
        Assert.True(code.ramze.activeSelf);
        Assert.Equal(GameState.InCotScene, State);
    }

    [Fact]
    public void Job20_QuickTimeFightIsWonOnlyByAClickInTime()
    {
        // The true round clicks the strike button while it is shown, and the false round never
        // does. Both expect the button hidden 2 s later, but only a click hides Meno, saves 8 and
        // returns InGame by 17.9 s (8.4 + 2 + 7.5).
        foreach (var strike in new[] { true, false })
        {
            Engine.Reset();
            Managed();
            var player = Walker();
            var fight = Scripted<CotScene14>("Fight", 0);
            fight.HaveSave = true;
            fight.NumberSave = 8;
            // The strike button is a hidden, non-trigger 1 by 1 box carrying BoolTrue, so the
            // fight has to show it, which is expected by 8.4 s.
            fight.btn = Obj("Strike", 0, 10, active: false);
            Box(fight.btn, 1, 1, false);
            fight.btn.AddComponent<BoolTrue>();
            Engine.Step(0);
            Enter(player, 0);
            Assert.Equal(GameState.InCotScene, State);
            Engine.Run(8.4);
            Assert.True(fight.btn.activeSelf);
            if (strike)
                Click(0, 10);
            Engine.Run(2);
            Assert.False(fight.btn.activeSelf);
            Engine.Run(7.5);
            Assert.Equal(strike, fight.Meno.activeSelf == false);
            Assert.Equal(strike ? 8 : 0, PlayerPrefs.GetInt("Save"));
            Assert.Equal(strike ? GameState.InGame : GameState.InCotScene, State);
        }
    }

    [Fact]
    public void TimedButtonsLoadTheNextSceneOnlyWhenBothAreClickedInTime()
    {
        foreach (var both in new[] { true, false })
        {
            Engine.Reset();
            // No Managed here, and cottime writes its save of 2 on the first step. Btn is clicked
            // at once, and btn2 is clicked only in the both round, after time2 shows at 20.1 s.
            // Only then does Zendan_5 load by 27.6 s and Save become 3.
            var timer = Scripted<cottime>("Timer", 0);
            timer.HaveSave = true;
            timer.NumberSave = 2;
            timer.Btn = Obj("Btn", 0, 10);
            Box(timer.Btn, 1, 1, false);
            timer.Btn.AddComponent<Btn>();
            timer.btn2 = Obj("Btn2", 5, 10);
            Box(timer.btn2, 1, 1, false);
            timer.btn2.AddComponent<Btn2>();
            Engine.Step(0);
            Assert.Equal(2, PlayerPrefs.GetInt("Save"));
            Click(0, 10);
            Engine.Run(20.1);
            Assert.True(timer.time2.activeSelf);
            if (both)
                Click(5, 10);
            Engine.Run(7.5);
            Assert.Equal(both ? "Zendan_5" : null, Scene);
            Assert.Equal(both ? 3 : 2, PlayerPrefs.GetInt("Save"));
        }
    }
}
