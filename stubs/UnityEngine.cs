// Stand-in for the Unity engine: only what the game calls, and a player loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal List<Component> components = new List<Component>();
        public Transform transform = new Transform();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            PlayerLoop.Add(c);
            return c;
        }

        public void SendMessage(string methodName)
        {
            // Each component's method is found by reflection and quietly skipped where missing,
            // unlike Unity, whose SendMessage by default logs an error when nothing receives it.
            foreach (var c in components) PlayerLoop.Call(c, methodName);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Run(routine);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Camera : Component
    {
        /// <summary>
        /// First Camera component in the scene whatever its tag, unlike Unity, which returns the
        /// enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => (Camera)PlayerLoop.all.Find(c => c is Camera);
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Time
    {
        public static float time;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class TextAsset
    {
        public string text;
    }

    public static class Resources
    {
        public static TextAsset Load(string path)
        {
            var file = "Assets/Resources/" + path + ".txt";
            // Reads the file from disk under the current directory on each call, so text written
            // at run time loads back, unlike Unity.
            return File.Exists(file) ? new TextAsset { text = File.ReadAllText(file) } : null;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Unity's player loop, driven by the host: a new scene, and a frame of dt seconds.
    public static class PlayerLoop
    {
        internal static List<Component> all = new List<Component>();
        static List<Component> unstarted = new List<Component>();
        static List<(IEnumerator routine, float until)> routines = new List<(IEnumerator, float)>();

        public static void NewScene()
        {
            all.Clear();
            unstarted.Clear();
            routines.Clear();
        }

        public static void Frame(float dt)
        {
            Time.time += dt;
            var starting = unstarted.ToArray();
            unstarted.Clear();
            foreach (var c in starting) Call(c, "Start");
            foreach (var c in all.ToArray()) Call(c, "Update");
            foreach (var r in routines.ToArray())
            {
                if (r.until > Time.time) continue;
                routines.Remove(r);
                Run(r.routine);
            }
        }

        internal static void Add(Component c)
        {
            all.Add(c);
            unstarted.Add(c);
            Call(c, "Awake");
        }

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static void Call(Component c, string method) =>
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}
