/*
 * Checks enemies and deadly triggers against the manager's state. Chasers move only in InGame,
 * face the walker by flipping localScale.x and keep set distances. Attack triggers switch the
 * state, play kill animations on timers and then show a death or pause menu. The last test uses
 * Level's clickable hero to set a trap's fight flag with two clicks.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : GameTest
{
    [Fact]
    public void Job13_EnemiesChaseBetweenTheirDistancesInGameOnly()
    {
        // Play starts in InCotScene, so the ghoul at 6 must not move during the first half second.
        Managed().GetState(GameState.InCotScene);
        var player = Walker(0);
        var ghoul = Scripted<Ebany>("Ghoul", 6);
        ghoul.transform.position = new Vector3(6, 1, 0);
        ghoul.T_enamy = true;
        var far = Scripted<Ebany1>("FarGhoul", -12);
        far.transform.position = new Vector3(-12, 2, 0);
        far.GetComponent<AudioSource>().clip = new AudioClip { name = "attack" };
        var watcher = Scripted<hosh>("Watcher", 0);
        watcher.transform.position = new Vector3(4, 20, 0);
        Engine.Step(0);
        Engine.Run(0.5);
        Assert.Equal(6, ghoul.transform.position.x);

        Manager.GetState(GameState.InGame);
        Engine.Run(0.5);
        // In InGame, half a second moves the ghoul from 6 to about 4.5, which is 3 units per
        // second toward the walker at 0. It is flipped to -1 and walking, while FarGhoul at -12
        // stays put but plays its attack clip.
        Assert.InRange(ghoul.transform.position.x, 4.4f, 4.6f);
        Assert.Equal(-1, ghoul.transform.localScale.x);
        Assert.True(ghoul.anim.GetBool("iswalk"));
        Assert.True(far.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(-12, far.transform.position.x);
        Assert.Equal(1, far.transform.localScale.x);
        Assert.Equal(20, watcher.transform.position.y);
        Engine.Run(2);
        // After 2 more seconds the ghoul is expected to stop just under 3 units from the walker,
        // and the attack sound is logged exactly once over the whole time.
        Assert.InRange(Vector3.Distance(ghoul.transform.position, new Vector3(0, 0, 0)), 2.9f, 3f);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output.ToString(), "FarGhoul sounds attack"));
        Assert.Equal(-1, watcher.transform.localScale.x);
        // Moving the walker to 8, past both enemies, flips the ghoul and the watcher back to 1 in
        // one step.
        player.transform.position = new Vector3(8, 0, 0);
        Engine.Step(0.02);
        Assert.Equal(1, ghoul.transform.localScale.x);
        Assert.Equal(1, watcher.transform.localScale.x);

        Manager.GetState(GameState.GameOver);
        Engine.Step(0.02);
        Assert.True(Playing(watcher.GetComponent<Animator>(), "noll"));
    }

    [Fact]
    public void Job14_AmbushAttackAndDeath()
    {
        Managed();
        var player = Walker();
        var ambush = Scripted<Enemy2>("Ambush", 0);
        var attack = Scripted<Cot_Attak>("Attack", 10);
        var trap = Scripted<cotcscene2>("Trap", 20);
        // _seda is started by hand so that the trap can be seen stopping it.
        trap._seda.Play();
        Engine.Step(0);
        Enter(player, 0);
        Assert.True(ambush.Enamy.activeSelf);
        Assert.True(Said("Ambush sounds Bac"));

        // The attack trigger switches to InCotScene at once, plays Dead on the hero after 0.5 s
        // and shows DeadMeno only after 2 s.
        Enter(player, 10);
        Assert.Equal(GameState.InCotScene, Manager.CurrentState);
        Assert.True(Playing(attack.Anim_Enamy, "Attack"));
        Engine.Run(0.5);
        Assert.True(Playing(attack.AnimPlayer, "Dead"));
        Assert.False(attack.DeadMeno.activeSelf);
        Engine.Run(1.5);
        Assert.True(attack.DeadMeno.activeSelf);

        // The trap instead goes straight to GameOver, stops _seda, and shows PouseMeno after 2 s.
        Enter(player, 20);
        Assert.Equal(GameState.GameOver, Manager.CurrentState);
        Assert.False(trap._seda.isPlaying);
        Assert.True(Playing(trap._attack, "Attack"));
        Engine.Run(0.5);
        Assert.True(Playing(trap._dead, "dead"));
        Engine.Run(1.5);
        Assert.True(trap.PouseMeno.activeSelf);
    }

    [Fact]
    public void FightButtonClickedByTheHeroSetsTheFight()
    {
        Level();
        var trap = Scripted<cotcscene2>("Trap", 20);
        Thing<startcot>("FightButton", 3, 0, "butn");
        Engine.Step(0);
        // The first click only walks the hero to the button. fight is set by the second, once he
        // stands there.
        Click(3, 0);
        Engine.Run(2);
        Assert.False(trap.fight);
        Click(3, 0);
        Assert.True(trap.fight);
    }
}
