// The host's part of the Unity engine stand-in: what the engine does around the scripts. It
// keeps the current scene's objects, runs a frame (Start once, then Update, then the due
// Invoke calls), holds a key press for the next frame, notes scene requests and fills the
// scripts' fields as a scene would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            public MonoBehaviour behaviour;
            public string methodName;
            public double due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
        internal static double clock;
        static bool ending;

        /// <summary>
        /// The scene that a script asked for last: a build index or a scene name; null when none.
        /// </summary>
        public static object SceneAsked { get; private set; }

        public static bool QuitAsked { get; internal set; }

        /// <summary>
        /// A fresh engine: no objects, no pending calls, time at scale 1, full volume, empty
        /// PlayerPrefs.
        /// </summary>
        public static void Reset()
        {
            EndScene();
            keysDown.Clear();
            keysPressed.Clear();
            clock = 0;
            SceneAsked = null;
            QuitAsked = false;
            Application.loadedLevel = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            AudioListener.volume = 1;
            RenderSettings.skybox = null;
            Advertisement.ready = false;
            PlayerPrefs.DeleteAll();
        }

        /// <summary>
        /// Ends the current scene's objects and starts building scene number level.
        /// </summary>
        public static void BeginScene(int level)
        {
            EndScene();
            Application.loadedLevel = level;
            SceneAsked = null;
        }

        public static void Press(KeyCode key)
        {
            keysPressed.Add(key);
        }

        /// <summary>
        /// One frame of the given seconds; scaled time moves by seconds times Time.timeScale.
        /// </summary>
        public static void Frame(float seconds)
        {
            keysDown.Clear();
            keysDown.UnionWith(keysPressed);
            keysPressed.Clear();
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (Component component in gameObject.components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && !gameObject.ended && gameObject.activeInHierarchy)
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            behaviour.Call("Start");
                        }
                        behaviour.Call("Update");
                    }
                }
            }
            Pending next;
            while ((next = invokes.Where(p => p.due <= clock).OrderBy(p => p.due).FirstOrDefault()) != null)
            {
                invokes.Remove(next);
                next.behaviour.Call(next.methodName);
            }
            keysDown.Clear();
            if (ending)
            {
                EndScene();
            }
        }

        internal static void Ask(object scene)
        {
            SceneAsked = scene;
            ending = true;
        }

        static void EndScene()
        {
            objects.ForEach(o => o.ended = true);
            objects.Clear();
            invokes.Clear();
            ending = false;
        }

        /// <summary>
        /// Gives each still-empty public or [SerializeField] object field a blank object of its
        /// type, and each empty array field an empty array, as a scene would.
        /// </summary>
        internal static void FillFields(Component component)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                bool serialized = field.IsPublic || field.IsDefined(typeof(SerializeField));
                if (!serialized || field.GetValue(component) != null)
                {
                    continue;
                }
                if (type.IsArray && typeof(Object).IsAssignableFrom(type.GetElementType()))
                {
                    field.SetValue(component, Array.CreateInstance(type.GetElementType(), 0));
                }
                else if (type == typeof(GameObject))
                {
                    field.SetValue(component, new GameObject(field.Name));
                }
                else if (typeof(Component).IsAssignableFrom(type))
                {
                    field.SetValue(component, new GameObject(field.Name).AddComponent(type));
                }
                else if (typeof(Object).IsAssignableFrom(type))
                {
                    Object blank = (Object)Activator.CreateInstance(type);
                    blank.name = field.Name;
                    field.SetValue(component, blank);
                }
            }
        }

        /// <summary>
        /// Reads a script's field by name, as the scene's editor would; for private
        /// [SerializeField] fields.
        /// </summary>
        public static T Get<T>(Component component, string fieldName)
        {
            return (T)component.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(component);
        }

        /// <summary>
        /// Sets a script's field by name, as the scene would; for private [SerializeField] fields.
        /// </summary>
        public static void Set(Component component, string fieldName, object value)
        {
            component.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(component, value);
        }
    }
}
