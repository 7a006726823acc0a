using UnityEngine;
using Xunit;

public class TimedSceneTests : GameTest
{
    string LoadsAfter<T>(double seconds) where T : MonoBehaviour, new()
    {
        Engine.Reset();
        Add<T>("timer");
        Engine.Step(0);
        Time.timeScale = 0;
        Engine.Run(40);
        Assert.Null(Scene);
        Time.timeScale = 1;
        Engine.Run(seconds - 0.1);
        Assert.Null(Scene);
        Engine.Run(0.2);
        return Scene;
    }

    [Fact]
    public void Job17_TimedSceneChanges_LoadOnTimeAndHoldWhilePaused()
    {
        Assert.Equal("Scene_2", LoadsAfter<mover>(10.5));
        Assert.Equal("Maze_azmayshgah_4", LoadsAfter<LoadS>(18.5));
        Assert.Equal("Zendan_3", LoadsAfter<time>(31.5));
    }
}
