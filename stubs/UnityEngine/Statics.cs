// Stand-in for the Unity engine's static services that src/ calls (Time, PlayerPrefs,
// Application, Input, Debug, Random, Screen) and its small types (KeyCode, SleepTimeout,
// Vector3, SerializeField). PlayerPrefs lives in memory; Debug.Log writes to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        public static float deltaTime { get; internal set; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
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

    public static class Application
    {
        /// <summary>
        /// The scene built last.
        /// </summary>
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// The current scene's objects end at the end of the frame; the host builds the scene asked
        /// for.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Engine.Ask(index);
        }

        public static void Quit()
        {
            Engine.QuitAsked = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine(url);
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public static class Input
    {
        /// <summary>
        /// True in the frame after the host pressed the key.
        /// </summary>
        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to but not including max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// The point t of the way from a to b, t held between 0 and 1.
        /// </summary>
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
