// Stand-in for the Unity engine's core (UnityEngine), which can't be had here: objects, components,
// behaviours and coroutines with only the members that the game's scripts call, run by a plain
// frame loop (Host) in place of Unity's player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy (GameObject obj)
        {
            Host.destroying.Add (obj);
        }

        /// <summary>
        /// As in Unity, a destroyed object counts as false.
        /// </summary>
        public static implicit operator bool (Object exists)
        {
            return !ReferenceEquals (exists, null) && !exists.destroyed;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component> ();
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        public GameObject (string name)
        {
            this.name = name;
            transform = AddComponent<Transform> ();
            Host.objects.Add (this);
        }

        public void SetActive (bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T> () where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public T AddComponent<T> () where T : Component, new()
        {
            T component = new T ();
            component.gameObject = this;
            components.Add (component);
            return component;
        }

        /// <summary>
        /// Calls the named method, private ones too, on each of the object's components that has it.
        /// </summary>
        public void SendMessage (string methodName, object value)
        {
            foreach (Component component in components.ToArray ())
            {
                MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                    method.Invoke (component, method.GetParameters ().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T> () where T : Component
        {
            return gameObject.GetComponent<T> ();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine (string methodName)
        {
            StartCoroutine ((IEnumerator) Call (methodName));
        }

        /// <summary>
        /// Runs the routine at once up to its first yield.
        /// </summary>
        public void StartCoroutine (IEnumerator routine)
        {
            Host.Run (new Host.Routine { owner = this, body = routine });
        }

        public static void print (object message)
        {
            Console.WriteLine (message);
        }

        internal object Call (string methodName)
        {
            MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            return method == null ? null : method.Invoke (this, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 forward = new Vector3 (0, 0, 1);

        public void LookAt (Transform target)
        {
            forward = (target.position - position).normalized;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds (float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> ();

        public static bool GetKeyDown (KeyCode key)
        {
            return pressed.Contains (key);
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; }

        /// <summary>
        /// The scene is swapped at the end of the frame.
        /// </summary>
        public static void LoadLevel (string name)
        {
            Host.levelToLoad = name;
        }

        public static void LoadLevel (int index)
        {
            LoadLevel (Host.scenes[index]);
        }

        public static void Quit ()
        {
            Host.hasQuit = true;
        }
    }

    /// <summary>
    /// The host's side, in place of Unity's player: the build list of scenes, the frame loop and the
    /// key presses.
    /// </summary>
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        public static string[] scenes;
        public static bool hasQuit;
        internal static string levelToLoad;
        internal static readonly List<GameObject> objects = new List<GameObject> ();
        internal static readonly List<GameObject> destroying = new List<GameObject> ();
        static readonly List<Routine> routines = new List<Routine> ();
        static double clock;

        /// <summary>
        /// An empty world with the first scene of this build list loaded.
        /// </summary>
        public static void Begin (params string[] buildScenes)
        {
            scenes = buildScenes;
            objects.Clear ();
            destroying.Clear ();
            routines.Clear ();
            Input.pressed.Clear ();
            levelToLoad = null;
            hasQuit = false;
            Application.loadedLevel = 0;
            Application.loadedLevelName = scenes[0];
        }

        /// <summary>
        /// Pressed in the next frame only.
        /// </summary>
        public static void Press (KeyCode key)
        {
            Input.pressed.Add (key);
        }

        public static void Step (float deltaTime)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            foreach (MonoBehaviour behaviour in Running ())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call ("Start");
                }
            foreach (MonoBehaviour behaviour in Running ())
                if (behaviour.started)
                    behaviour.Call ("Update");
            foreach (Routine routine in routines.ToArray ())
                if (clock >= routine.resumeAt)
                {
                    routines.Remove (routine);
                    Run (routine);
                }

            Input.pressed.Clear ();
            if (levelToLoad != null)
            {
                destroying.AddRange (objects);
                Application.loadedLevel = Array.IndexOf (scenes, levelToLoad);
                Application.loadedLevelName = levelToLoad;
                levelToLoad = null;
            }
            foreach (GameObject gone in destroying)
            {
                gone.destroyed = true;
                objects.Remove (gone);
            }
            destroying.Clear ();
            routines.RemoveAll (routine => routine.owner.gameObject.destroyed);
        }

        internal static void Run (Routine routine)
        {
            if (routine.body.MoveNext ())
            {
                routine.resumeAt = clock + ((WaitForSeconds) routine.body.Current).seconds;
                routines.Add (routine);
            }
        }

        /// <summary>
        /// The enabled behaviours of active objects, each checked just before it is called.
        /// </summary>
        static IEnumerable<MonoBehaviour> Running ()
        {
            foreach (GameObject obj in objects.ToArray ())
                foreach (Component component in obj.components.ToArray ())
                    if (component is MonoBehaviour behaviour && behaviour.enabled && obj.activeSelf)
                        yield return behaviour;
        }
    }
}
