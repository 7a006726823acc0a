/*
 * Drives a Loop object through a corridor by moving a bare walker onto -10 and then 0. Each pass
 * is expected to advance loop.Number and bring up its event object. Standing on that object clears
 * T_Number, and after the event's seconds its T_cot slot and the object go off while T_Number
 * comes back on. Pass, Event and the player and loop fields share state, so a test must set player
 * and loop before calling either helper. A second test checks that a Cot_Text holds play for just
 * under 2.6 seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CorridorTests : GameTest
{
    GameObject player;
    Loop loop;

    /// <summary>
    /// One pass is a move to -10 and then back onto the loop's box at 0, with each Enter running
    /// one 0.02 s step.
    /// </summary>
    void Pass()
    {
        Enter(player, -10);
        Enter(player, 0);
    }

    /// <summary>A pass brings the event; the hero walks into it; it clears its slot and reopens.</summary>
    void Event(int number, Component e, float x, double seconds, int slot)
    {
        Pass();
        Assert.Equal(number, loop.Number);
        Assert.True(e.gameObject.activeSelf);
        Enter(player, x);
        Assert.False(loop.T_Number);
        // The seconds differ per event, for example 3 for roh and 7.5 for text, and the asserts
        // right after expect the event to be fully finished by then.
        Engine.Run(seconds);
        Assert.False(loop.T_cot[slot]);
        Assert.True(loop.T_Number);
        Assert.False(e.gameObject.activeSelf);
    }

    [Fact]
    public void Job15_EachPassThroughTheLoopBringsItsEvent()
    {
        Managed();
        player = Walker(-10);
        loop = Scripted<Loop>("Loop", 0);
        // All eight slots start true. All_Object is indexed like T_cot, so roh at index 1 matches
        // slot 1, fall at index 4 matches slot 4, and index 3, where the radio sits in the
        // numbering, holds null.
        loop.T_cot = Enumerable.Repeat(true, 8).ToArray();
        loop.T_Number = true;
        var roh = Scripted<Cotroh>("Roh", 10, false);
        var text = Scripted<Cot_Text>("Text", 20, false);
        var radio = Scripted<Cotplay>("Radio", 25);
        radio.HaveSave = true;
        radio.NumberSave = 5;
        var fall = Scripted<CotDown>("Fall", 30, false);
        var help = Scripted<AudioStop>("Help", 40, false);
        help.T_cot = true;
        var frame = Scripted<Cot_Break>("Frame", 50, false);
        var see = Scripted<Cot_see>("See", 60, false);
        loop.All_Object = new[] { Obj("DoorSound", active: false), roh.gameObject, text.gameObject, null, fall.gameObject, help.gameObject, frame.gameObject, see.gameObject };
        Engine.Step(0);

        // The first pass shows the door sound object. A second pass inside 8 seconds leaves Number
        // at 1, and only after Run(8) is the object hidden again.
        Pass();
        Assert.Equal(1, loop.Number);
        Assert.True(loop.All_Object[0].activeSelf);
        Pass();
        Assert.Equal(1, loop.Number);
        Engine.Run(8);
        Assert.False(loop.All_Object[0].activeSelf);

        Event(2, roh, 10, 3, 1);
        Assert.True(Said("roh plays walking"));
        Event(3, text, 20, 7.5, 2);
        Assert.True(text.Cot_Walkjen.activeSelf);

        // Number 4 is the radio. Standing at 25 for 16 s shows Loop_g and writes its NumberSave 5
        // to Save, and one more pass plus a step reopens T_Number.
        Pass();
        Assert.Equal(4, loop.Number);
        Enter(player, 25);
        Engine.Run(16);
        Assert.True(radio.Loop_g.activeSelf);
        Assert.Equal(5, PlayerPrefs.GetInt("Save"));
        Pass();
        Engine.Step(0.02);
        Assert.True(loop.T_Number);

        Event(6, fall, 30, 8, 4);
        Assert.True(Said("Anim_Object plays Down"));
        Event(7, help, 40, 6, 5);
        Event(8, frame, 50, 3, 6);
        Assert.True(frame.dg.activeSelf);
        Event(9, see, 60, 6, 7);
        Assert.True(see._Cot_Talk.activeSelf);

        // CotUp is created only after the loop reached 9. A single step is expected to set Number
        // back to 4, show its first EnableObjects2 entry, play Up and save 9.
        var up = Scripted<CotUp>("Up", 70);
        up.HaveSave = true;
        up.NumberSave = 9;
        Engine.Step(0.02);
        Assert.Equal(4, loop.Number);
        Assert.True(up.EnableObjects2[0].activeSelf);
        Assert.True(Playing(up._AnimObject, "Up"));
        Assert.Equal(9, PlayerPrefs.GetInt("Save"));
    }

    [Fact]
    public void CutsceneTextHoldsPlayForItsFirstSeconds()
    {
        Managed();
        player = Walker();
        // The loop sits at 50, away from the walker, with every T_cot slot false, so only the
        // Cot_Text at 0 reacts. Play must still be held at 2.42 s and returned by 2.62 s.
        loop = Scripted<Loop>("Loop", 50);
        loop.T_cot = new bool[8];
        var text = Scripted<Cot_Text>("Text", 0);
        Engine.Step(0);
        Enter(player, 0);
        Assert.Equal(GameState.InCotScene, Manager.CurrentState);
        Engine.Run(2.4);
        Assert.Equal(GameState.InCotScene, Manager.CurrentState);
        Engine.Run(0.2);
        Assert.Equal(GameState.InGame, Manager.CurrentState);
        Assert.True(text.g_Txt_well.activeSelf);
    }
}
