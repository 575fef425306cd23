/*
 * Tests the Home menu's start, quit and VR items as HomeScene builds them, and the start and quit
 * items of HomeMenu. Each test starts a look on one item and runs frames until the expected load,
 * quit or toggle, then checks the sound, the fade and the ring.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void HomeStartLoadsLevel1OnceTheFadeIsDark ()
    {
        Host.Begin ("Home", "Level 1");
        Home home = HomeScene.Build ();
        Fading fade = home.fade.GetComponent<Fading> ();
        home.HomeLookingSetter ();
        float loadedAt = Scene.Run (2.1f);
        // The play count once the ring has filled; the later equality shows the start sound is not
        // played again while the fade runs.
        int plays = home.source.plays;

        // Summing the seconds that Scene.Run returns times the load from the look's start; at
        // fadeSpeed 0.8 it must fall between 3.35 and 3.45 s.
        loadedAt += Scene.Run (10, () => Application.loadedLevelName == "Level 1");

        Assert.Equal ("Level 1", Application.loadedLevelName);
        Assert.Same (home.OnStartSounds[0], home.source.clip);
        Assert.True (home.source.isPlaying);
        Assert.Equal (plays, home.source.plays);
        // The ring fills in 2 s, then 0.1 s, then the time that BeginFade(1) returns.
        Assert.InRange (loadedAt, 2.1f + 1 / fade.fadeSpeed, 2.2f + 1 / fade.fadeSpeed);
        Assert.Equal (1, fade.overlay.color.a, 3);
    }

    [Fact]
    public void HomeQuitsOnlyAfterAnUnbrokenLook ()
    {
        Host.Begin ("Home", "Level 1");
        Home home = HomeScene.Build ();
        home.QuitLookingSetter ();
        Scene.Run (1.5f);
        // Breaking the look at 1.5 s clears the ring at once, and two more seconds bring no quit.
        home.QuitLookingReSetter ();
        Assert.Equal (0, Scene.Image (home.LoadingBar).fillAmount);
        Scene.Run (2);
        Assert.False (Host.hasQuit);

        home.QuitLookingSetter ();
        Scene.Run (3, () => Host.hasQuit);
        Assert.True (Host.hasQuit);
        Assert.Equal (0, Scene.Image (home.LoadingBar).fillAmount);
        Assert.Equal ("Home", Application.loadedLevelName);
    }

    [Fact]
    public void HomeVRItemTogglesHeadsetViewAndVR_ON ()
    {
        Host.Begin ("Home", "Level 1");
        Home home = HomeScene.Build ();
        Cardboard cardboard = home.vr.GetComponent<Cardboard> ();
        // Kept looking at, the item turns the view off after 2.1 s and back on after 4.2 s, with
        // VR_ON following each time.
        home.VRLookingSetter ();

        Scene.Run (2.1f);
        Assert.False (cardboard.VRModeEnabled);
        Assert.False (Constants.VR_ON);
        Scene.Run (2.1f);
        Assert.True (cardboard.VRModeEnabled);
        Assert.True (Constants.VR_ON);
    }

    [Fact]
    public void HomeMenuStartLoadsLevel1AndQuitQuits ()
    {
        Host.Begin ("Home", "Level 1");
        GameObject fade = new GameObject ("Fade");
        fade.AddComponent<UnityEngine.UI.Image> ();
        fade.AddComponent<Fading> ();
        HomeMenu menu = Scene.Gaze<HomeMenu> ("Menu", ("fade", fade), ("OnStartSounds", new[] { new AudioClip () }));
        menu.HomeLookingSetter ();
        Scene.Run (2.1f);
        int plays = menu.source.plays;
        Scene.Run (10, () => Application.loadedLevelName == "Level 1");
        Assert.Equal ("Level 1", Application.loadedLevelName);
        Assert.True (menu.source.isPlaying);
        Assert.Equal (plays, menu.source.plays);
        Assert.Equal (1, fade.GetComponent<Fading> ().alpha, 3);

        // A fresh world and a HomeMenu with no fade or sounds wired: the quit item needs neither.
        Host.Begin ("Home", "Level 1");
        menu = Scene.Gaze<HomeMenu> ("Menu");
        menu.QuitLookingSetter ();
        Scene.Run (3, () => Host.hasQuit);
        Assert.True (Host.hasQuit);
    }
}
