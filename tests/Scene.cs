using System;
using UnityEngine;
using UnityEngine.UI;

// The scripts keep static state, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Builds objects as the game's scenes hold them, and steps the stand-in host at 60 frames a second.
/// </summary>
static class Scene
{
    public const float Frame = 1 / 60f;

    public static T Add<T> (string name) where T : Component, new()
    {
        return new GameObject (name).AddComponent<T> ();
    }

    /// <summary>
    /// An object that the scene holds switched off.
    /// </summary>
    public static GameObject Hidden (string name)
    {
        GameObject hidden = new GameObject (name);
        hidden.SetActive (false);
        return hidden;
    }

    /// <summary>
    /// The player, standing still while it walks unless given a speed.
    /// </summary>
    public static Autowalk Player (float speed = 0)
    {
        Autowalk walk = Add<Autowalk> ("VR_Controller_new");
        walk.ad = walk.gameObject.AddComponent<AudioSource> ();
        walk.head = walk.transform;
        walk.speed = speed;
        return walk;
    }

    /// <summary>
    /// A gaze script with its Animator and AudioSource, and its public fields set by name (Set) as
    /// the scene file sets them: the ring's LoadingBar and Center, and speed 50.
    /// </summary>
    public static T Gaze<T> (string name, params (string field, object value)[] fields) where T : MonoBehaviour, new()
    {
        T script = Add<T> (name);
        script.gameObject.AddComponent<Animator> ();
        script.gameObject.AddComponent<AudioSource> ();
        Set (script, "LoadingBar", Add<Image> ("LoadingBar").transform);
        Set (script, "Center", Add<Image> ("Center").transform);
        Set (script, "speed", 50f);
        foreach ((string field, object value) in fields)
            Set (script, field, value);
        return script;
    }

    public static void Set (object script, string field, object value)
    {
        script.GetType ().GetField (field).SetValue (script, value);
    }

    public static Image Image (Transform ring)
    {
        return ring.GetComponent<Image> ();
    }

    public static void Hit (MonoBehaviour target, GameObject by)
    {
        target.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = by });
    }

    /// <summary>
    /// Steps for the given seconds, or until the condition holds; returns the time stepped.
    /// </summary>
    public static float Run (float seconds, Func<bool> until = null)
    {
        float elapsed = 0;
        while (elapsed < seconds && (until == null || !until ()))
        {
            Host.Step (Frame);
            elapsed += Frame;
        }
        return elapsed;
    }
}
