/*
 * Checks that three timer components each load their scene after a fixed time and do not count
 * while timeScale is 0. TimerLoads runs 40 paused seconds expecting no load, then leaves the
 * unpaused wait to LoadsAfter.
 */
using UnityEngine;
using Xunit;

public class TimedSceneTests : GameTest
{
    void TimerLoads<T>(double seconds, string scene) where T : MonoBehaviour, new()
    {
        Engine.Reset();
        Add<T>("timer");
        Engine.Step(0);
        Time.timeScale = 0;
        Engine.Run(40);
        Assert.Null(Scene);
        Time.timeScale = 1;
        LoadsAfter(seconds, scene);
    }

    [Fact]
    public void Job17_TimedSceneChanges_LoadOnTimeAndHoldWhilePaused()
    {
        TimerLoads<mover>(10.5, "Scene_2");
        TimerLoads<LoadS>(18.5, "Maze_azmayshgah_4");
        TimerLoads<time>(31.5, "Zendan_3");
    }
}
