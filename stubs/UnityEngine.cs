// Stand-in for the Unity engine: only what src/ and the start call; z is always 0.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public static void print(object message) => Console.Error.WriteLine(message);

        /// <summary>
        /// Returns nothing, where Unity's Instantiate returns the copy.
        /// </summary>
        public static void Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = ((Component)original).gameObject;
            var copy = (GameObject)source.MemberwiseClone();
            copy.components = source.components.Select(part => (Component)part.MemberwiseClone()).ToList();
            copy.components.ForEach(part => part.gameObject = copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            SceneManager.objects.Add(copy);
        }

        /// <summary>
        /// Unity defers destruction to the end of the frame; here the object leaves the list at
        /// once.
        /// </summary>
        public static void Destroy(Object obj) => SceneManager.objects.Remove((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string name, tag;
        internal List<Component> components = new();
        /// <summary>
        /// Unlike Unity, a new GameObject is not put in the scene until it is added to
        /// SceneManager.objects.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }
        public Transform transform => GetComponent<Transform>();
        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        /// <summary>
        /// Only non-public methods are found, so a public Start or Update is never called, while
        /// Unity calls either.
        /// </summary>
        internal void Call(string name, params object[] args) =>
            GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
    }

    public struct Quaternion
    {
        public float angle;
    }

    public enum Space { Self }

    public enum KeyCode { Escape }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public void Translate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            var turn = rotation.angle * Math.PI / 180;
            position.x += (float)(x * Math.Cos(turn) - y * Math.Sin(turn));
            position.y += (float)(x * Math.Sin(turn) + y * Math.Cos(turn));
        }
        public void Rotate(float x, float y, float z, Space relativeTo) => rotation.angle += z;
    }

    public static class Time
    {
        public static float deltaTime = 1f / 60;
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new();
        public static HashSet<string> keysDown = new();
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key.ToString());
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
    }

    public class Camera : Component
    {
        public static Camera main;
        public float orthographicSize, aspect;
        public Camera() => main = this;
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();
        public static List<GameObject> objects = new();
        static Scene active;
        static string next;
        static HashSet<(Collider, Collider)> touching = new();

        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => next = sceneName;

        public static void Frame()
        {
            if (next != null)
            {
                objects.Clear();
                active = new Scene(next);
                next = null;
                scenes[active.name]();
            }
            var scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            scripts.Where(s => !s.started).ToList().ForEach(s => { s.started = true; s.Call("Start"); });
            scripts.ForEach(s => s.Call("Update"));
            var colliders = objects.SelectMany(o => o.components.OfType<Collider>()).ToList();
            // Touching means positions under one unit apart on both x and y, checked after Update
            // rather than before it as in Unity.
            var now = colliders.SelectMany(a => colliders.Where(b => a != b
                && Math.Abs(a.transform.position.x - b.transform.position.x) < 1
                && Math.Abs(a.transform.position.y - b.transform.position.y) < 1).Select(b => (a, b))).ToHashSet();
            foreach (var (a, b) in now.Except(touching))
            {
                a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("OnTriggerEnter", b));
            }
            touching = now;
            Input.keysDown.Clear();
        }
    }
}
