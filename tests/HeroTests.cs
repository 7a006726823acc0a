/*
 * Checks the clickable hero built by Level. A floor click sets a target he walks to, a repeat
 * click on the same point makes him run, and clicks on UI-tagged boxes leave the target alone.
 * Keys and locks take one click to walk there and another, once he stands on them, to be used. The
 * GetKey inventory keeps two slots whose Key, ImgEnable, txt and KeyEnabled arrays change
 * together. Dialog is read through Line, which is null while the dialog box is hidden.
 */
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
        // In InCotScene a click does not move the hero, so X stays at 0 for a second.
        Manager.GetState(GameState.InCotScene);
        Click(5, 0);
        Engine.Run(1);
        Assert.Equal(0, X);

        Manager.GetState(GameState.PouseGame);
        Manager.BtnContiniue();
        Click(5, 0);
        Assert.True(HeroAnim.GetBool("walk"));
        Engine.Run(0.5);
        // Walking at Speed 2 covers about 1 unit in 0.5 s. The repeat click switches to RunSpeed
        // 4, adding about 2 more, and he stops at 5 with Move and walk off.
        Assert.InRange(X, 0.9f, 1.1f);
        Click(5, 0);
        Assert.True(HeroAnim.GetBool("Run"));
        Engine.Run(0.5);
        Assert.InRange(X, 2.9f, 3.2f);
        Engine.Run(1);
        Assert.InRange(X, 5, 5.1f);
        Assert.False(Hero.Move);
        Assert.False(HeroAnim.GetBool("walk"));
        // Clicking the UI-tagged box at -3,3 changes neither his facing nor the target at 5.
        Box(Obj("Button", -3, 3, "UI"), 1, 1, true);
        Click(-3, 3);
        Assert.Equal(1, Hero.transform.localScale.x);
        Assert.Equal(5, Hero.Target.x);

        // With slot 1 selected, a floor click still turns him left and clears the selection.
        Keys.Enable(1);
        Click(-5, 0);
        Assert.Equal(-1, Hero.transform.localScale.x);
        Assert.False(Keys.keyPressed);
        // The wall at 3 has half width 0.5, and so does the hero, so walking left from 5 stops him
        // near 4 with Move off.
        Box(Obj("Wall", 3, 0, "wall"), 1, 4, false);
        Engine.Run(1);
        Assert.False(Hero.Move);
        Assert.InRange(X, 3.9f, 4.1f);
    }

    [Fact]
    public void Job2_LightModeAndAutoRun()
    {
        Level();
        // With LightOn the flags are Walk_Light and Run_light, and plain walk stays off. The UI
        // click in between does not stop the second floor click from counting as the repeat that
        // starts running.
        Hero.LightOn = true;
        Box(Obj("Button", -3, 3, "UI"), 1, 1, true);
        Engine.Step(0);
        Click(5, 0);
        Assert.True(HeroAnim.GetBool("Walk_Light"));
        Click(-3, 3);
        Assert.False(HeroAnim.GetBool("Run_light"));
        Click(5, 0);
        Assert.True(HeroAnim.GetBool("Run_light"));
        Assert.False(HeroAnim.GetBool("walk"));

        Engine.Reset();
        Level();
        // Starting in state.Run with SpeedFast 3, he covers about 3 units in one second without
        // any click. Clicking the jup box sets Jump, which is off again after 2.1 s.
        Hero.CurrentState = state.Run;
        Hero.SpeedFast = 3;
        Box(Add<jup>("JumpButton", 0, 5).gameObject, 1, 1, false);
        Engine.Step(0);
        Engine.Run(1);
        Assert.InRange(X, 2.9f, 3.1f);
        Assert.True(HeroAnim.GetBool("RunFast"));
        Click(0, 5);
        Assert.True(HeroAnim.GetBool("Jump"));
        Engine.Run(2.1);
        Assert.False(HeroAnim.GetBool("Jump"));
    }

    [Fact]
    public void Job3_SecondHeroWalksRunsAndReachesTheMiddle()
    {
        // Only Speed, RunSpeed and MaxYtoch are set on Player1. The first click at the key's point
        // walks him there. The UI click does not break the repeat, so the third click runs, and
        // the fourth, after 1.5 s, takes the key with Touch-middle.
        var hero = LevelWith<Player1>();
        hero.Speed = 2;
        hero.RunSpeed = 4;
        hero.MaxYtoch = 2;
        var key = Thing<SendKey>("Key", 4, 1, "key");
        key.haveKeyDG = new string[0];
        Box(Obj("Button", -3, 3, "UI"), 1, 1, true);
        Engine.Step(0);
        Click(4, 1);
        Click(-3, 3);
        Assert.False(hero.GetComponent<Animator>().GetBool("Run"));
        Assert.Equal(1, hero.transform.localScale.x);
        Click(4, 1);
        Assert.True(hero.GetComponent<Animator>().GetBool("Run"));
        Engine.Run(1.5);
        Click(4, 1);
        Assert.True(Playing(hero.GetComponent<Animator>(), "Touch-middle"));
        // The key's Number is never set, and slot 0 is the one filled.
        Assert.True(Keys.Key[0].activeSelf);
        Assert.False(key.gameObject.activeSelf);
    }

    [Fact]
    public void Job4_ItemLinesShowForTwoSecondsAndCycle()
    {
        Level();
        // The draft at 1.5 lies on the way to the painting at 3, so its line shows within 0.4 s
        // and the draft hides. The painting's first line shows on arrival without a second click,
        // stays 2 s, and further clicks cycle through its lines and wrap back to the first.
        Thing<SendDialog>("Painting", 3, 0, "Item").MyDialog = new[] { "Its eyes follow me.", "A number on the frame." };
        var auto = Thing<txtauto>("Draft", 1.5f, 0, "Untagged");
        auto.MyDialog = new[] { "Cold air." };
        Engine.Step(0);
        Click(3, 0);
        Engine.Run(0.4);
        Assert.Equal("Cold air.", Line);
        Assert.False(auto.gameObject.activeSelf);
        Engine.Run(1.2);
        Assert.Equal("Its eyes follow me.", Line);
        Assert.True(Playing(HeroAnim, "See"));
        Engine.Run(2.1);
        Assert.Null(Line);
        Click(3, 0);
        Assert.Equal("A number on the frame.", Line);
        Click(3, 0);
        Assert.Equal("Its eyes follow me.", Line);
    }

    /// <summary>
    /// Rebuilds the level with a key box 4 high at 3,1, spanning y -1 to 3. One click at height y
    /// walks him there, and a second click at the same height 2 s later takes the key, so the
    /// caller can read which animation that height chose.
    /// </summary>
    SendKey KeyPickup(float y)
    {
        Engine.Reset();
        Level();
        var key = Thing<SendKey>("Key", 3, 1, "key");
        key.GetComponent<Collider2D>().size = new Vector2(1, 4);
        key.Number = 1;
        key.haveKeyDG = new[] { "A small brass key." };
        Engine.Step(0);
        Click(3, y);
        Engine.Run(2);
        Click(3, y);
        return key;
    }

    [Fact]
    public void Job5_PickingUpAKeyShowsItSavesAndOpens()
    {
        Level();
        var key = Thing<SendKey>("Key", 3, -1, "key");
        key.Number = 1;
        key.haveKeyDG = new[] { "A small brass key." };
        key.HaveSave = true;
        key.NumberSave = 2;
        key.haveopen = true;
        key.Door = Obj("Door");
        key.nextlevel = Obj("NextLevel", active: false);
        Engine.Step(0);
        // The first click only walks him there, so the key is still present after 2 s. The key at
        // y -1 gives Touch-Down.
        Click(3, -1);
        Engine.Run(2);
        Assert.True(key.gameObject.activeSelf);
        Click(3, -1);
        Assert.True(Playing(HeroAnim, "Touch-Down"));
        Assert.True(Keys.Key[1].activeSelf);
        Assert.Equal("A small brass key.", Line);
        Assert.Equal(2, PlayerPrefs.GetInt("Save"));
        Assert.False(key.Door.activeSelf);
        Assert.True(key.nextlevel.activeSelf);
        Assert.False(key.gameObject.activeSelf);
        // Right after the pickup a floor click leaves him in place, and the same click a second
        // later moves him.
        var x = X;
        Click(-3, 0);
        Assert.Equal(x, X);
        Engine.Run(1);
        Click(-3, 0);
        Assert.True(X < x);
    }

    [Fact]
    public void ReachHeightsPickTheAnimationAndTheEdgesPlayNone()
    {
        // y 2.5 gives Touch-Up and y 1 gives See. At exactly 2, Level's MaxYtoch, he stays Idle
        // although the key is still taken.
        KeyPickup(2.5f);
        Assert.True(Playing(HeroAnim, "Touch-Up"));
        KeyPickup(1);
        Assert.True(Playing(HeroAnim, "See"));
        var key = KeyPickup(2);
        Assert.True(Playing(HeroAnim, "Idle"));
        Assert.False(key.gameObject.activeSelf);
    }

    [Fact]
    public void Job6_OneKeySelectedAtATimeAndItsLabelHides()
    {
        Level();
        Engine.Step(0);
        // Selecting slot 1 clears slot 0's flag, image and label. Slot 1's label is expected shown
        // about 0.9 s after selection and hidden by 1.1 s, and Disable clears the slot and the
        // pressed flag.
        Keys.Enable(0);
        Engine.Run(0.4);
        Keys.Enable(1);
        Assert.Equal(new[] { false, true }, Keys.KeyEnabled);
        Assert.False(Keys.ImgEnable[0].activeSelf);
        Assert.False(Keys.txt[0].activeSelf);
        Assert.True(Keys.ImgEnable[1].activeSelf);
        Assert.Equal(1, Keys.keyNumberPressed);
        Engine.Run(0.9);
        Assert.True(Keys.txt[1].activeSelf);
        Engine.Run(0.2);
        Assert.False(Keys.txt[1].activeSelf);
        Keys.Disable();
        Assert.False(Keys.keyPressed);
        Assert.False(Keys.KeyEnabled[1]);
        Assert.False(Keys.ImgEnable[1].activeSelf);
    }

    UseKey Door()
    {
        // A usekey-tagged lock at 3 with one line for each answer, saving 3 when opened.
        var door = Thing<UseKey>("Door", 3, 0, "usekey");
        door.OpenDoor = Obj("OpenDoor", active: false);
        door.NormalDialogs = new[] { "Locked." };
        door.KeyDialogs = new[] { "My key might fit." };
        door.OpenkeyDG = new[] { "It opens." };
        door.HaveSave = true;
        door.NumberSave = 3;
        return door;
    }

    [Fact]
    public void Job7_LocksOpenOnlyWithTheSelectedKey()
    {
        Level();
        var door = Door();
        Engine.Step(0);
        // With no key, the answer is Locked. Holding Key[0] unselected gives the key line.
        // Selecting the wrong slot 1 plays Touch-middle, shows the hero's own Not this one. line
        // and clears the selection. Only slot 0 opens the lock, uses up Key[0] and saves 3.
        Click(3, 0);
        Engine.Run(2);
        Click(3, 0);
        Assert.Equal("Locked.", Line);
        Keys.Key[0].SetActive(true);
        Engine.Run(1);
        Click(3, 0);
        Assert.Equal("My key might fit.", Line);
        Keys.Enable(1);
        Engine.Run(1);
        Click(3, 0);
        Assert.True(Playing(HeroAnim, "Touch-middle"));
        Assert.Equal("Not this one.", Line);
        Assert.False(Keys.keyPressed);
        Assert.True(door.gameObject.activeSelf);
        Keys.Enable(0);
        Engine.Run(1);
        Click(3, 0);
        Assert.False(door.gameObject.activeSelf);
        Assert.True(door.OpenDoor.activeSelf);
        Assert.False(Keys.Key[0].activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Save"));
        Assert.Equal("It opens.", Line);
        Assert.False(Keys.keyPressed || Keys.KeyEnabled[0] || Keys.ImgEnable[0].activeSelf);
    }

    [Fact]
    public void UsbOpensItsNextLevelOnlyForTheSelectedKey()
    {
        Level();
        var lock1 = Add<usb>("Usb");
        lock1.NextLevel = Obj("NextLevel", active: false);
        lock1.NormalDialogs = new[] { "It needs a stick." };
        lock1.KeyDialogs = new[] { "Use the stick." };
        lock1.HaveSave = true;
        lock1.NumberSave = 4;
        Engine.Step(0);
        // Use is called directly, with no walk or click. The three calls give the answers for no
        // key, a key held but not selected, and key 0 selected.
        lock1.Use();
        Assert.Equal("It needs a stick.", Line);
        Keys.Key[0].SetActive(true);
        lock1.Use();
        Assert.Equal("Use the stick.", Line);
        Keys.Enable(0);
        lock1.Use();
        Assert.True(lock1.NextLevel.activeSelf);
        Assert.False(lock1.gameObject.activeSelf);
        Assert.False(Keys.Key[0].activeSelf);
        Assert.False(Keys.keyPressed || Keys.KeyEnabled[0] || Keys.ImgEnable[0].activeSelf);
        Assert.Equal(4, PlayerPrefs.GetInt("Save"));
    }
}
