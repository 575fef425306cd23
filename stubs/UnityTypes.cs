// Stand-in for Unity's value types and built-in components (UnityEngine), which can't be had here:
// plain state that the game's scripts set and a host or a test reads back. Nothing is drawn,
// animated, played or simulated.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3 (float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude { get { return (float) Math.Sqrt (x * x + y * y + z * z); } }

        public Vector3 normalized
        {
            get
            {
                float length = magnitude;
                return length > 1e-5f ? this * (1 / length) : new Vector3 ();
            }
        }

        public static float Distance (Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color (float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red { get { return new Color (1, 0, 0, 1); } }
        public static Color white { get { return new Color (1, 1, 1, 1); } }
    }

    public static class Mathf
    {
        public static float Clamp01 (float value) { return Math.Clamp (value, 0f, 1f); }
        public static int Abs (int value) { return Math.Abs (value); }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
        public string played;

        public void SetBool (string name, bool value) { bools[name] = value; }
        public bool GetBool (string name) { return bools.TryGetValue (name, out bool value) && value; }
        public void Play (string stateName) { played = stateName; }
    }

    public class Animation : Behaviour
    {
        public string played;

        public void Play (string animation) { played = animation; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public int plays;
        /// <summary>
        /// Once Play or PlayOneShot has been called, isPlaying stays true in this stub, unlike
        /// Unity, where it turns false when the clip ends or the source stops.
        /// </summary>
        public bool isPlaying { get { return plays > 0; } }

        public void Play () { plays++; }
        public void PlayOneShot (AudioClip clip) { plays++; }
    }

    public class Light : Behaviour
    {
        public float intensity = 1;
    }

    public class SpriteRenderer : Behaviour { }
}
