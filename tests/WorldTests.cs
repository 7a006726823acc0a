/*
 * Exercises scene components one at a time: light switches, background music and footsteps, banner
 * and video ads, a following camera, a rider and a ring mover. Scripted places each component at
 * an x position so that clicks and the walker can reach it, and Step(0) starts everything. Results
 * are read from active flags, AudioSource state, animator bools, positions and the harness's
 * printed output.
 */
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    [Fact]
    public void Job21_LightSwitchesSwapLightAndDark()
    {
        var room = Scripted<Backon>("Switch", 0);
        room.light1 = Obj("Light");
        room.dark2 = Obj("Dark", active: false);
        Scripted<Backon1>("Switch2", 10);
        // A name component with t_code shows name111 and hides light1 on the first click, and
        // shows light1 again on the second.
        var note = Scripted<name>("Label", 20);
        note.t_code = true;
        note.light1 = Obj("Lamp");
        Engine.Step(0);
        // Clicking Backon at x 0 swaps light for dark, and Backon1 at x 10 swaps it back on room's
        // objects.
        Click(0, 0);
        Engine.Step(0.02);
        Assert.True(room.dark2.activeSelf);
        Assert.False(room.light1.activeSelf);
        Click(10, 0);
        Engine.Step(0.02);
        Assert.True(room.light1.activeSelf);
        Assert.False(room.dark2.activeSelf);
        Click(20, 0);
        Assert.True(note.name111.activeSelf);
        Assert.False(note.light1.activeSelf);
        Click(20, 0);
        Assert.True(note.light1.activeSelf);
    }

    [Fact]
    public void Job22_BackgroundMusicIsKeptAcrossLoadsAndStepsSound()
    {
        var music = Scripted<AudioPlayer>("Music", 100);
        music.Audioo = music.gameObject;
        music.AudioTrue = true;
        var silent = Scripted<AudioPlayer>("Silent", 200);
        silent.Audioo = silent.gameObject;
        var player = Walker();
        Scripted<Audio_walk>("Gravel", 0);
        Engine.Step(0);
        // Only the AudioPlayer with AudioTrue plays. After Hotel loads, the same music instance
        // still exists while the tagged player is gone.
        Assert.True(music.GetComponent<AudioSource>().isPlaying);
        Assert.False(silent.GetComponent<AudioSource>().isPlaying);
        Enter(player, 0);
        Assert.True(Said("Gravel sounds Audiowalk"));
        UnityEngine.SceneManagement.SceneManager.LoadScene("Hotel");
        Engine.Step(0.02);
        Assert.Same(music, Object.FindObjectOfType<AudioPlayer>());
        Assert.Null(GameObject.FindGameObjectWithTag("Player"));
    }

    [Fact]
    public void Job23_BannerAndInterstitialAds()
    {
        var banner = Scripted<baner>("Banner");
        Engine.Step(0);
        Assert.True(Said("banner shown: YOUR_BANNER_PLACEMENT_ID"));
        banner.HaveBaner = true;
        Engine.Step(0.02);
        Assert.True(Said("banner hidden: YOUR_BANNER_PLACEMENT_ID"));

        var ad = Scripted<music>("Ads");
        ad.AdvideoID = "video";
        Engine.Step(0);
        ad.showVideoAd();
        ad.showVideoAd();
        // A second showVideoAd without a Request shows nothing more, and after Request another
        // show succeeds, giving 2 matches.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output.ToString(), "ad shown: video"));
        ad.Request();
        ad.showVideoAd();
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(Output.ToString(), "ad shown: video").Count);
        Engine.Reset();
        // After Reset, Request prints a placement error for video.
        ad.Request();
        Assert.True(Said("placement: video error: "));
    }

    [Fact]
    public void Job24_CameraFollowsAndMoversMove()
    {
        var target = Obj("Hero", 10, 0);
        var camera = Scripted<Follow>("Camera", 0);
        camera.Target = target.transform;
        camera.Speed = 5;
        var ride = Scripted<ghofle>("Ride", 50);
        ride.xplayer = target;
        ride.speed = 0;
        Obj("Anchor", 0, 5, "Circle");
        var ring = Scripted<circel>("Ring", 0);
        ring.gameObject.AddComponent<LineRenderer>();
        ring.Allpos = new Vector3[2];
        Engine.Step(0);
        Engine.Step(0.02);
        // One 0.02 s step toward x 10 at Speed 5 must leave the camera at x 1, to three decimals.
        Assert.Equal(1, camera.transform.position.x, 3);
        Assert.True(ride.animplay.GetBool("Run"));
        // At speed 2 for one second, the target goes from 10 to about 12.
        ride.speed = 2;
        Engine.Run(1);
        Assert.InRange(target.transform.position.x, 11.9f, 12.1f);

        // A click at (40, 40) starts the ring, which after 0.5 s sits near y 1 and is still in
        // CanMove.
        Input.Click(new Vector2(40, 40));
        Engine.Run(0.5);
        Assert.Equal(1, ring.transform.position.y, 1);
        Assert.Equal(CircelState.CanMove, ring.CurrentState);
        // Forcing end reparents the ring under the object tagged Circle, Anchor at y 5, and the
        // line's second point ends at that y.
        ring.CurrentState = CircelState.end;
        Engine.Step(0.02);
        Assert.Equal("Anchor", ring.transform.parent.name);
        Assert.Equal(5, ring.GetComponent<LineRenderer>().GetPosition(1).y);
    }
}
