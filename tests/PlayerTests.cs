/*
 * Tests the player's walk and what halts or changes it: a door that stops the player, a door armed
 * by a collision and opened and closed by gaze, trigger objects that show the girl, the mutant and
 * a jump scare or put out the lights, and the enemies' chase bands. Triggers are hit through
 * Scene.Hit or SendMessage, and frames are run through Scene.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void PlayerWalksLevelUntilAClosedDoorHaltsIt ()
    {
        Host.Begin ("Level 1");
        Autowalk walk = Scene.Player (1.5f);
        walk.head = new GameObject ("Head").transform;
        // Autowalk drops y, so (0, -0.6, 0.8) becomes (0, 0, 0.8), normalized to (0, 0, 1): at 1.5
        // units a second z is 1.5 after one second and y stays 0.
        walk.head.forward = new Vector3 (0, -0.6f, 0.8f);
        Scene.Run (1);
        Assert.Equal (1.5f, walk.transform.position.z, 1);
        Assert.Equal (0, walk.transform.position.y);
        Assert.True (walk.ad.enabled);

        DoorAI door = Scene.Add<DoorAI> ("Door");
        door.transform.position = new Vector3 (0, 0, 4);
        door.Player = walk.transform;
        door.walk = walk;
        door.da = door.gameObject.AddComponent<DoorAnim> ();
        // The Host's frame loop skips disabled behaviours, so DoorAnim's Start and Update do not
        // run here.
        door.da.enabled = false;
        Scene.Run (3);
        float stopped = walk.transform.position.z;
        // From 1.5 at 1.5 a second, the player stops between 2.6 and 2.7, 1.3 to 1.4 short of the
        // door at 4, and stays there.
        Assert.InRange (stopped, 2.6f, 2.7f);
        Assert.False (walk.isWalking);
        Assert.False (walk.ad.enabled);
        Scene.Run (1);
        Assert.Equal (stopped, walk.transform.position.z);
    }

    [Fact]
    public void PlayersCollisionArmsTheDoorThatOpensAndClosesByGaze ()
    {
        Host.Begin ("Level 1");
        Autowalk walk = Scene.Player (1);
        DoorAnim door = Scene.Gaze<DoorAnim> ("Door", ("ShootingParticle", new GameObject ("Particle")));
        door.gameObject.AddComponent<Animation> ();
        door.walk = walk;
        // Off until the trigger arms it; a hit from any object but the player leaves it off.
        door.enabled = false;
        ActicateDoorAI trigger = Scene.Add<ActicateDoorAI> ("DoorTrigger");
        trigger.DoorAI = door.gameObject;

        Scene.Hit (trigger, new GameObject ("Zombie"));
        Assert.False (door.enabled);
        Scene.Hit (trigger, walk.gameObject);
        Assert.True (door.enabled);
        Scene.Run (Scene.Frame);
        Assert.False (trigger.gameObject);

        door.LookingSetter ();
        Scene.Run (1);
        Assert.False (walk.isWalking);
        // Half the ring after one second, so it fills in about two and the door opens by 2.1 s.
        Assert.Equal (0.5f, Scene.Image (door.LoadingBar).fillAmount, 1);
        Scene.Run (1.1f);
        Assert.Equal ("open", door.animation.played);
        Assert.True (door.Door_Open);
        Scene.Run (2);
        // Still looking, the ring has refilled since it was cleared 1.2 s after opening.
        Assert.InRange (Scene.Image (door.LoadingBar).fillAmount, 0.3f, 0.6f);
        door.LookingReSetter ();
        // Once the look ends, the door stays open for 7 s and has closed by 7.5 s.
        Scene.Run (7);
        Assert.Equal ("open", door.animation.played);
        Scene.Run (0.5f);
        Assert.Equal ("close", door.animation.played);
        Assert.False (door.Door_Open);
    }

    [Fact]
    public void JumpScareShowsTheGirlWhoScreamsAndFades ()
    {
        Host.Begin ("Level 1");
        GameObject girl = Scene.Hidden ("Girl");
        SpriteRenderer sprite = girl.AddComponent<SpriteRenderer> ();
        AudioSource sound = girl.AddComponent<AudioSource> ();
        JumpScare scare = girl.AddComponent<JumpScare> ();
        scare.jumpScareAudio = new AudioClip ();
        DoorAnim door = Scene.Add<DoorAnim> ("Door");
        ActivateJumpScare trigger = Scene.Add<ActivateJumpScare> ("JumpScareTrigger");
        trigger.Girl = girl;
        trigger.DisableDoorScript = door.gameObject;

        Scene.Hit (trigger, Scene.Player ().gameObject);
        // The girl and the door script change at once on the hit; JumpScare's Start waits for the
        // next frame because the Host skips behaviours on inactive objects, so sound and sprite
        // are checked after it.
        Assert.True (girl.activeSelf);
        Assert.False (door.enabled);
        Scene.Run (Scene.Frame);
        Assert.Same (scare.jumpScareAudio, sound.clip);
        Assert.True (sound.isPlaying);
        Assert.True (sprite.enabled);
        Scene.Run (2);
        Assert.False (sprite.enabled);
    }

    [Fact]
    public void TriggersSwitchTheGirlAndTheMutantOn ()
    {
        Host.Begin ("Level 1");
        Autowalk walk = Scene.Player ();
        walk.transform.position = new Vector3 (0, 0, 60);
        GameObject girl = Scene.Hidden ("Girl");
        AcitivateGirl trigger = Scene.Add<AcitivateGirl> ("GirlTrigger");
        trigger.Player = walk.transform;
        trigger.Girl = girl;
        // At z 60 half a second passes with the girl hidden; at z 50 one frame shows her and
        // destroys the trigger, so the switch distance is at least 50 and below 60.
        Scene.Run (0.5f);
        Assert.False (girl.activeSelf);
        walk.transform.position = new Vector3 (0, 0, 50);
        Scene.Run (Scene.Frame);
        Assert.True (girl.activeSelf);
        Assert.False (trigger.gameObject);

        MutantTrig mutantTrigger = Scene.Add<MutantTrig> ("MutantTrigger");
        mutantTrigger.mutant = Scene.Hidden ("Mutant");
        // SendMessage calls OnTriggerEnter directly with the girl's collider, and the mutant shows
        // with no frame run.
        mutantTrigger.gameObject.SendMessage ("OnTriggerEnter", girl.AddComponent<BoxCollider> ());
        Assert.True (mutantTrigger.mutant.activeSelf);
    }

    [Fact]
    public void LightsGoOutAndTheFlashlightFlickersBackBrighter ()
    {
        Host.Begin ("Level 1");
        DisableLights trigger = Scene.Add<DisableLights> ("LightsTrigger");
        BoxCollider collider = trigger.gameObject.AddComponent<BoxCollider> ();
        trigger.Lights = new GameObject ("Lights");
        Light flashlight = Scene.Add<Light> ("FlashLight");
        trigger.FlashLight = flashlight.gameObject;

        Scene.Hit (trigger, Scene.Player ().gameObject);
        Assert.False (trigger.Lights.activeSelf);
        Assert.False (collider.enabled);
        // The flashlight is out within 1.1 s, still out and at intensity 1 at 6.3 s, and back at
        // 2.5 by 6.45 s.
        Scene.Run (1.1f);
        Assert.False (flashlight.gameObject.activeSelf);
        Scene.Run (5.2f);
        Assert.False (flashlight.gameObject.activeSelf);
        Assert.Equal (1, flashlight.intensity);
        Scene.Run (0.15f);
        Assert.True (flashlight.gameObject.activeSelf);
        Assert.Equal (2.5f, flashlight.intensity);
    }

    /// <summary>
    /// An enemy at 9 only does its first move; set at walkFrom it walks in at 1 unit a second, halts
    /// the player 2.6 s later at MaxDist + its band, and attacks within MaxDist.
    /// </summary>
    static void ChaseInBands<T> (string firstMove, float walkFrom) where T : MonoBehaviour, new()
    {
        Host.Begin ("Level 1");
        Autowalk walk = Scene.Player ();
        T enemy = Scene.Add<T> ("Enemy");
        Animator animator = enemy.gameObject.AddComponent<Animator> ();
        enemy.transform.position = new Vector3 (0, 0, 9);
        // Scene.Set fills the fields by name, since the three enemy types are separate classes.
        Scene.Set (enemy, "Player", walk.transform);
        Scene.Set (enemy, "walk", walk);
        Scene.Run (1);
        if (firstMove != null)
            Assert.True (animator.GetBool (firstMove));
        Assert.False (animator.GetBool ("Walking"));
        Assert.Equal (9, enemy.transform.position.z);

        enemy.transform.position = new Vector3 (0, 0, walkFrom);
        // For EnemyAI_New from 7: at 1 a second z is 4.5 after 2.5 s, still above MaxDist + 3 =
        // 4.4, so the player walks; 0.2 s later z is 4.3 and the player is halted.
        Scene.Run (2.5f);
        Assert.True (animator.GetBool ("Walking"));
        Assert.Equal (walkFrom - 2.5f, enemy.transform.position.z, 1);
        Assert.True (walk.isWalking);
        Scene.Run (0.2f);
        Assert.False (walk.isWalking);
        Assert.False (walk.ad.enabled);
        Assert.False (animator.GetBool ("Attacking"));
        Scene.Run (3);
        Assert.True (animator.GetBool ("Attacking"));
        // EnemyAI_New moves only while at least MinDist 1.4 away, so its last step can end up to
        // one frame's 1/60 unit below 1.4.
        Assert.InRange (enemy.transform.position.z, 1.35f, 1.4f);
    }

    [Fact]
    public void ZombieWalksUpToThePlayerHaltsItAndAttacks ()
    {
        // Static and raised by the last-zombie kill test, so it is reset to 1 here.
        EnemyAI_New.MoveSpeed = 1;
        ChaseInBands<EnemyAI_New> (null, 7);
    }

    [Fact]
    public void GirlBitesThenWalksInHaltsThePlayerAndAttacks ()
    {
        ChaseInBands<GirlEnemyAI> ("Biting", 6);
    }

    [Fact]
    public void MutantSwipesThenWalksInHaltsThePlayerAndAttacks ()
    {
        ChaseInBands<EnemyAI_New_Mutant> ("Swiping", 7);
    }
}
