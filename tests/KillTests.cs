/*
 * Tests the gaze kills and what follows them: a zombie, a girl and a mutant dying, the kill
 * counters showing the winner screen and loading a scene, the last zombie's fade, the game-over
 * doors and the back key with its ads. Each test starts an empty world with Host.Begin and its own
 * build list, then runs frames through Scene. Host.Begin resets none of the game's statics, such
 * as the kill counters or EnemyAI_New.MoveSpeed, so each test that reads one sets it first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KillTests
{
    /// <summary>
    /// Wires a girl to a hidden particle and the player, gives it a separate body to kill, starts
    /// the look and runs at most 4.5 s, stopping in the frame the body is destroyed, which the
    /// Object bool operator reports as false.
    /// </summary>
    static GirlEnemyDeath KillGirl (Autowalk walk)
    {
        GirlEnemyDeath girl = Scene.Gaze<GirlEnemyDeath> ("Girl", ("ShootingParticle", Scene.Hidden ("Particle")), ("at", walk));
        girl.Object_To_Kill = new GameObject ("Girl body").transform;
        girl.LookingSetter ();
        Scene.Run (4.5f, () => !girl.Object_To_Kill.gameObject);
        return girl;
    }

    [Fact]
    public void GazeKillsAZombieAndThePlayerWalksOn ()
    {
        Host.Begin ("Level 1");
        Autowalk walk = Scene.Player ();
        // Halted first, so the true at the end shows that the kill sets walking again.
        walk.isWalking = false;
        Pointer zombie = Scene.Gaze<Pointer> ("Zombie", ("ShootingParticle", Scene.Hidden ("Particle")), ("at", walk));
        // The zombie kills its own object, so the false below comes from the Object bool operator
        // on a destroyed object.
        zombie.Object_To_Kill = zombie.transform;
        zombie.LookingSetter ();

        Scene.Run (2.1f);
        Assert.Equal ("zombie_death", zombie.anim.played);
        Assert.True (zombie.ShootingParticle.activeSelf);
        Assert.Equal (Color.red, Scene.Image (zombie.Center).color);
        Assert.False (walk.isWalking);
        Scene.Run (2.3f);
        Assert.False (zombie.gameObject);
        Assert.False (zombie.ShootingParticle.activeSelf);
        Assert.Equal (0, Scene.Image (zombie.LoadingBar).fillAmount);
        Assert.Equal (Color.white, Scene.Image (zombie.Center).color);
        Assert.True (walk.isWalking);
    }

    [Fact]
    public void SixthGirlKilledShowsTheWinnerScreenAndLoadsTheNextScene ()
    {
        Host.Begin ("Level 1", "Level 2");
        Autowalk walk = Scene.Player ();
        Kills kills = Scene.Add<Kills> ("Kills");
        kills.winner_Screen = Scene.Hidden ("Winner");
        kills.at = walk;
        // Set here because it is static; the two kills below take it to 5 and then 6, and only 6
        // brings the winner screen.
        Kills.Female_Zombies = 4;

        GirlEnemyDeath girl = KillGirl (walk);
        Assert.Equal ("Dying", girl.anim.played);
        Assert.Equal (5, Kills.Female_Zombies);
        Scene.Run (Scene.Frame);
        Assert.False (kills.winner_Screen.activeSelf);
        Assert.True (walk.isWalking);

        KillGirl (walk);
        Assert.Equal (6, Kills.Female_Zombies);
        Scene.Run (Scene.Frame);
        Assert.True (kills.winner_Screen.activeSelf);
        Assert.False (walk.isWalking);
        Scene.Run (1.9f);
        Assert.Equal ("Level 1", Application.loadedLevelName);
        Scene.Run (0.2f);
        Assert.Equal ("Level 2", Application.loadedLevelName);
    }

    [Fact]
    public void EighthMutantKilledShowsTheWinnerScreenAndLoadsScene2 ()
    {
        // With Home loaded first, the next scene would be Level 1, so reaching Level 2 shows that
        // this win loads Level 2 itself.
        Host.Begin ("Home", "Level 1", "Level 2");
        Autowalk walk = Scene.Player ();
        Kills_Mutants kills = Scene.Add<Kills_Mutants> ("Kills");
        kills.winner_Screen = Scene.Hidden ("Winner");
        kills.at = walk;
        Kills_Mutants.Mutant_count = 7;
        Pointer_Mutant mutant = Scene.Gaze<Pointer_Mutant> ("Mutant", ("ShootingParticle", Scene.Hidden ("Particle")), ("at", walk));
        mutant.Object_To_Kill = new GameObject ("Mutant body").transform;
        mutant.LookingSetter ();

        // The seconds that Scene.Run returns time the kill: 6.3 to 6.4 s, longer than the 4.5 s
        // that KillGirl allows.
        float killedAt = Scene.Run (7, () => !mutant.Object_To_Kill.gameObject);
        Assert.InRange (killedAt, 6.3f, 6.4f);
        Assert.Equal ("die", mutant.anim.played);
        Assert.Equal (8, Kills_Mutants.Mutant_count);
        Scene.Run (Scene.Frame);
        Assert.Equal (8, Kills_Mutants.Mutant_count);
        Assert.True (kills.winner_Screen.activeSelf);
        Assert.False (walk.isWalking);
        Scene.Run (2.1f);
        Assert.Equal ("Level 2", Application.loadedLevelName);
    }

    [Fact]
    public void LastZombieFadesShowsGirl2RaisesSpeedOnceAndLoadsTheNextScene ()
    {
        Host.Begin ("Level 1", "Level 2");
        // Reset because a passing run of this test leaves it at 1.4.
        EnemyAI_New.MoveSpeed = 1;
        PointerRoomZombieLast zombie = Scene.Gaze<PointerRoomZombieLast> ("Zombie",
            ("ShootingParticle", Scene.Hidden ("Particle")), ("girl2", Scene.Hidden ("Girl2")), ("board", Scene.Hidden ("Board")));
        // Fading.Start takes this Image as its overlay; without it Fading.Update would set the
        // colour on null.
        zombie.gameObject.AddComponent<Image> ();
        Fading fade = zombie.gameObject.AddComponent<Fading> ();
        zombie.lastZomb = zombie.gameObject;
        zombie.LookingSetter ();

        // BeginFade(1) at fadeSpeed 0.8 takes 1 / 0.8 = 1.25 s, so alpha 0 at 2.1 s, below 0.9 at
        // 3.4 s and 1 by 3.9 s put the fade's start between about 2.3 and 2.65 s.
        Scene.Run (2.1f);
        Assert.True (zombie.board.activeSelf);
        Assert.Equal (0, fade.alpha);
        Scene.Run (1.3f);
        Assert.InRange (fade.alpha, 0.01f, 0.9f);
        Assert.False (zombie.girl2.activeSelf);
        Scene.Run (0.5f);
        Assert.Equal (1, fade.overlay.color.a, 3);
        // Still looking, the ring has refilled since the kill cleared it 0.6 s ago.
        Assert.InRange (Scene.Image (zombie.LoadingBar).fillAmount, 0.2f, 0.4f);
        Assert.True (zombie.girl2.activeSelf);
        Assert.True (zombie.board.activeSelf);
        // Runs until Level 2 is loaded, at most 3.1 s; MoveSpeed must have gone from 1 to 1.4 just
        // once over all these frames.
        Scene.Run (3.1f, () => Application.loadedLevelName == "Level 2");
        Assert.False (zombie.board.activeSelf);
        Assert.Equal ("Level 2", Application.loadedLevelName);
        Assert.Equal (1.4f, EnemyAI_New.MoveSpeed);
    }

    /// <summary>
    /// A label object with its sprite and sound off, so the tests can see the door's look switch
    /// them on and off.
    /// </summary>
    static T Label<T> () where T : MonoBehaviour, new()
    {
        T label = Scene.Add<T> ("Label");
        label.gameObject.AddComponent<SpriteRenderer> ().enabled = false;
        label.gameObject.AddComponent<AudioSource> ().enabled = false;
        return label;
    }

    [Fact]
    public void GameOverDoorShowsTheHomeLabelAndLoadsHome ()
    {
        Host.Begin ("Level 1", "Home");
        ShowLabelHome label = Label<ShowLabelHome> ();
        GameOverDoors door = Scene.Gaze<GameOverDoors> ("Door", ("sb", label));
        // Breaking the look hides the label and clears the ring without a frame being run.
        door.LookingSetter ();
        Scene.Run (1);
        Assert.True (label.c);
        Assert.True (label.GetComponent<SpriteRenderer> ().enabled);
        Assert.True (label.GetComponent<AudioSource> ().enabled);
        door.LookingReSetter ();
        Assert.False (label.GetComponent<SpriteRenderer> ().enabled);
        Assert.False (label.GetComponent<AudioSource> ().enabled);
        Assert.Equal (0, Scene.Image (door.LoadingBar).fillAmount);

        // An unbroken look opens the door by 2.1 s, and Home is loaded between 2.1 and 3.4 s after
        // the look began.
        door.LookingSetter ();
        Scene.Run (2.1f);
        Assert.Equal ("DoorAnimationOpen", door.anim.played);
        Assert.Equal ("Level 1", Application.loadedLevelName);
        Scene.Run (1.3f);
        Assert.Equal ("Home", Application.loadedLevelName);
    }

    [Fact]
    public void PlayAgainDoorLoadsLevel1 ()
    {
        Host.Begin ("Home", "Level 1");
        ShowLabelPlayAgain label = Label<ShowLabelPlayAgain> ();
        GameOverDoors2 door = Scene.Gaze<GameOverDoors2> ("Door", ("sb", label));
        door.LookingSetter ();
        Scene.Run (1);
        Assert.True (label.GetComponent<SpriteRenderer> ().enabled);
        Scene.Run (2.4f);
        Assert.Equal ("Level 1", Application.loadedLevelName);
    }

    static GoogleMobileAdsDemoScript Ads ()
    {
        Host.Begin ("Level 1", "Home");
        return Scene.Add<GoogleMobileAdsDemoScript> ("Ads");
    }

    /// <summary>
    /// Host.Press holds the key for one frame only, since Host.Step clears the presses after Update
    /// and the coroutines.
    /// </summary>
    static void Back ()
    {
        Host.Press (KeyCode.Escape);
        Scene.Run (Scene.Frame);
    }

    [Fact]
    public void BackShowsAnAdThenShowsAnotherAndQuits ()
    {
        GoogleMobileAdsDemoScript ads = Ads ();
        Scene.Add<OnAll> ("Back").obj = ads;
        Scene.Run (Scene.Frame);
        Assert.True (ads.bannerRequested);
        Assert.True (ads.interstitialRequested);

        // The first Back only shows one ad: two more seconds bring no second ad and no quit; a
        // second Back shows another and quits between 0.9 and 1.1 s later.
        Back ();
        Assert.Equal (1, ads.interstitialsShown);
        Scene.Run (2);
        Assert.Equal (1, ads.interstitialsShown);
        Assert.False (Host.hasQuit);
        Back ();
        Assert.Equal (2, ads.interstitialsShown);
        Scene.Run (0.9f);
        Assert.False (Host.hasQuit);
        Scene.Run (0.2f);
        Assert.True (Host.hasQuit);
    }

    [Fact]
    public void BackInAGameOverSceneGoesHome ()
    {
        GoogleMobileAdsDemoScript ads = Ads ();
        Scene.Add<OnAll_home> ("Back").obj = ads;
        Scene.Run (Scene.Frame);
        // Two Backs show two ads, and Home is loaded within 1.1 s of the second, with no quit.
        Back ();
        Back ();
        Assert.Equal (2, ads.interstitialsShown);
        Scene.Run (1.1f);
        Assert.Equal ("Home", Application.loadedLevelName);
        Assert.False (Host.hasQuit);
    }
}
