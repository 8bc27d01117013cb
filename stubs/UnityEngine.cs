// Stand-in for the Unity engine, not the engine: only the members src/imagehandler.cs calls, and the
// host's part (Host) that makes objects, moves the mouse and runs a frame for the example and tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    /// <summary>A ray from the screen point along +z.</summary>
    public struct Ray { public Vector3 origin; }

    public struct RaycastHit { public Collider collider; }

    public class Object
    {
        public string name;

        public static void Destroy(Object obj) { Host.objects.Remove((GameObject)obj); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; Host.objects.Add(this); }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Host.objects.Where(o => o.active && o.tag == tag).ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value) { active = value; }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class SpriteRenderer : Component
    {
        public Color color;
    }

    public class Collider : Component { }

    public class BoxCollider : Collider
    {
        public Vector3 center, size;
    }

    /// <summary>Orthographic, one world unit a pixel, looking along +z.</summary>
    public class Camera : Component
    {
        public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position }; }
    }

    public static class Physics
    {
        /// <summary>Hits the nearest box collider of an active object under the ray.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit
            {
                collider = Host.ActiveComponents<BoxCollider>()
                    .Where(b => Math.Abs(ray.origin.x - b.center.x) <= b.size.x / 2 && Math.Abs(ray.origin.y - b.center.y) <= b.size.y / 2)
                    .OrderBy(b => b.center.z - b.size.z / 2).FirstOrDefault()
            };
            return hit.collider != null;
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static int released = -1;

        /// <summary>True only in the frame in which that button was released.</summary>
        public static bool GetMouseButtonUp(int button) { return button == released; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    /// <summary>No browser or store here: the URL is written to the console.</summary>
    public static class Application
    {
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min to max, max excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
    }

    /// <summary>The engine's part: the scene's objects, a mouse release and one frame.</summary>
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        internal static IEnumerable<T> ActiveComponents<T>() { return objects.Where(o => o.active).SelectMany(o => o.components).OfType<T>(); }

        public static void ReleaseMouseButton(int button) { Input.released = button; }

        /// <summary>Start before a behaviour's first Update, then Update; destroyed objects are skipped.</summary>
        public static void Frame()
        {
            foreach (MonoBehaviour behaviour in ActiveComponents<MonoBehaviour>().ToArray())
            {
                if (!objects.Contains(behaviour.gameObject)) continue;
                if (!behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
                Call(behaviour, "Update");
            }
            Input.released = -1;
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }
}
