// The start. Unity can't be had here, so this console program does the host's part for the game's
// first scene, the Home menu, on the stand-in engine: it looks at one item and steps the frames.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class HomeScene
{
    /// <summary>
    /// The Home menu as its scene holds it.
    /// </summary>
    public static Home Build ()
    {
        Home home = new GameObject ("Home").AddComponent<Home> ();
        home.gameObject.AddComponent<AudioSource> ();
        home.OnStartSounds = new[] { new AudioClip { name = "start" } };
        home.speed = 50;
        home.LoadingBar = new GameObject ("LoadingBar").AddComponent<Image> ().transform;
        home.Center = new GameObject ("Center").AddComponent<Image> ().transform;
        home.fade = new GameObject ("Fade").AddComponent<Image> ().gameObject;
        home.fade.AddComponent<Fading> ();
        home.vr = new GameObject ("Cardboard").AddComponent<Cardboard> ().gameObject;
        return home;
    }
}

public static class Program
{
    public static int Main (string[] args)
    {
        Host.Begin ("Home", "Level 1");
        Home home = HomeScene.Build ();
        string item = args.Length > 0 ? args[0] : "";
        if (item == "start")
            home.HomeLookingSetter ();
        else if (item == "vr")
            home.VRLookingSetter ();
        else if (item == "quit")
            home.QuitLookingSetter ();
        else
        {
            Console.WriteLine ("Look at one of the items: start, vr, quit");
            return 1;
        }

        Cardboard cardboard = home.vr.GetComponent<Cardboard> ();
        Image ring = home.LoadingBar.GetComponent<Image> ();
        for (int frame = 1; frame <= 600; frame++)
        {
            Host.Step (1 / 60f);
            if (frame % 15 == 0)
                Console.WriteLine ($"{frame / 60f:0.00} s: ring {ring.fillAmount:P0}");
            if (Application.loadedLevelName != "Home")
                Console.WriteLine ("Loaded level: " + Application.loadedLevelName);
            else if (Host.hasQuit)
                Console.WriteLine ("The game quit.");
            else if (!cardboard.VRModeEnabled)
                Console.WriteLine ("VR mode is now off.");
            else
                continue;
            return 0;
        }
        return 1;
    }
}
