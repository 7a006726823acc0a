using UnityEngine;
using Xunit;

public class HeroTests : GameTest
{
    Animator HeroAnim => Hero.GetComponent<Animator>();
    float X => Hero.transform.position.x;

    [Fact]
    public void Job1_HeroWalksAndRunsToAClickAfterACutscene()
    {
        Level();
        Engine.Step(0);
        Manager.GetState(GameState.InCotScene);
        Click(5, 0);
        Engine.Run(1);
        Assert.Equal(0, X);

        Manager.GetState(GameState.PouseGame);
        Manager.BtnContiniue();
        Click(5, 0);
        Assert.True(HeroAnim.GetBool("walk"));
        Engine.Run(0.5);
        Assert.InRange(X, 0.9f, 1.1f);
        Click(5, 0);
        Assert.True(HeroAnim.GetBool("Run"));
        Engine.Run(0.5);
        Assert.InRange(X, 2.9f, 3.2f);
        Engine.Run(1);
        Assert.InRange(X, 5, 5.1f);
        Assert.False(Hero.Move);
        Assert.False(HeroAnim.GetBool("walk"));

        Keys.Enable(1);
        Click(-5, 0);
        Assert.Equal(-1, Hero.transform.localScale.x);
        Assert.False(Keys.keyPressed);
        Box(Obj("Wall", 3, 0, "wall"), 1, 4, false);
        Engine.Run(1);
        Assert.False(Hero.Move);
        Assert.InRange(X, 3.9f, 4.1f);
    }
}
