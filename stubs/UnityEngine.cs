// A plain stand-in for the Unity engine, which is a host and is not rebuilt: only the members that
// src/ calls and that the engine's part in example/ needs to drive them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        Space,
        Escape
    }

    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class AudioClip
    {
        public string name;

        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;

        /// <summary>
        /// With no clip nothing plays, so a source whose clip was cleared falls silent.
        /// </summary>
        public void Play()
        {
            isPlaying = clip != null;
        }
    }

    /// <summary>
    /// The keys of the current frame, set by the engine's part: a key pressed and released in it,
    /// and whether the left mouse button went down.
    /// </summary>
    public static class Input
    {
        public static KeyCode? Key;
        public static bool MouseButton;

        public static bool GetKeyDown(KeyCode key)
        {
            return Key == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return Key == key;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && MouseButton;
        }
    }

    /// <summary>
    /// Kept in memory for one run. A key never set reads 0, 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key)
        {
            return values.TryGetValue(key, out object value) && value is float number ? number : 0;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Screen
    {
        public static bool fullScreen;
    }

    public static class Application
    {
        /// <summary>
        /// Set by Quit; the engine's part ends the run after the frame.
        /// </summary>
        public static bool QuitRequested;

        public static void Quit()
        {
            QuitRequested = true;
        }
    }
}
