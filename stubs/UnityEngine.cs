// Stand-in for the Unity engine, not Unity: only what the scripts and example/Home.cs use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        /// <summary>
        /// Throws when there is no component of type T, where Unity returns null.
        /// </summary>
        public T GetComponent<T>() => gameObject.components.OfType<T>().First();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        List<Transform> children = new();

        public Transform Find(string name) => children.Find(c => c.gameObject.name == name);

        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public Transform transform;
        internal List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Sets only this object's flag: unlike Unity, a hidden parent does not hide its children.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                if (activeSelf && method != null)
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("Sound: " + gameObject.name);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, unlike Unity, which saves them between runs.
        /// </summary>
        static Dictionary<string, int> values = new();

        public static int GetInt(string key) => values.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => values[key] = value;

        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static string loadedLevelName = "Home";

        public static void LoadLevel(string name) => loadedLevelName = name;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement { }
