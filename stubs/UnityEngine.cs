// Stand-in for Unity's engine (UnityEngine), which can't be had here: only the members that src/ and
// the start call, doing their work for real. Engine, at the bottom, is the stand-in's own: it does the
// player's part, keeping the live objects, running frames and loading scenes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in Engine.objects)
            {
                Component found = go.activeSelf ? go.GetComponent(type) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Only a null reference is false here; in Unity an object that has been destroyed also
        /// tests false.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        internal IEnumerable<Component> Components { get { return components.ToArray(); } }

        public void SetActive(bool value)
        {
            // Unlike Unity, setting this runs no OnEnable or OnDisable, and there is no parent
            // object whose state could hide this one.
            activeSelf = value;
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.type) == null)
                    AddComponent(require.type);
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            // Awake runs here even when the object is inactive; Unity waits until the object
            // becomes active.
            Engine.Call(component, "Awake");
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Camera camera { get { return gameObject.camera; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60f;
    }

    public class AudioSource : Component
    {
        /// <summary>
        /// Prints the clip's name instead of playing the sound.
        /// </summary>
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("PlayOneShot " + clip.name);
        }
    }

    public class AudioClip : Object { }

    public class Material : Object { }

    public class Texture2D : Object { }

    public class GUISkin : Object { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent)
        {
            type = requiredComponent;
        }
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

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180.0);

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp(t, 0f, 1f);
        }

        public static float Floor(float f)
        {
            return (float)Math.Floor(f);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public static class Input
    {
        /// <summary>The device's tilt; the start sets it.</summary>
        public static Vector3 acceleration;
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>The stand-in's own: the key is down in the next frame, and in that frame only.</summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        internal static void NextFrame()
        {
            down = pressed;
            pressed = new HashSet<KeyCode>();
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        /// <summary>A phone has no keyboard axes, so they stay at rest.</summary>
        public static float GetAxis(string axisName)
        {
            return 0f;
        }
    }

    /// <summary>The GUI event that OnGUI runs for; a frame sends Layout, then Repaint.</summary>
    public class Event
    {
        public static readonly Event current = new Event();
        public EventType type;
    }

    public enum EventType { Repaint, Layout }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Engine.pending = name;
        }

        public static void OpenURL(string url)
        {
            // Prints the address instead of opening it.
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            // Unity's Quit stops the player; here it only prints and sets Engine.quit, which the
            // start's loop checks.
            Console.WriteLine("Quit");
            Engine.quit = true;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Screen
    {
        public static bool lockCursor;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The stand-in's own: what Unity's player does around the scripts. BuildScene, which the start
    /// hands in, makes a scene's objects by name.
    /// </summary>
    public static class Engine
    {
        /// <summary>One frame's time at 60 frames a second, before Time.timeScale.</summary>
        public const float step = 1f / 60f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<string> BuildScene;
        public static string scene;
        public static bool quit;
        internal static string pending;

        public static void Load(string name)
        {
            objects.Clear();
            pending = null;
            scene = name;
            BuildScene(name);
        }

        /// <summary>
        /// Runs each behaviour's Start once, then FixedUpdate, Update and OnGUI of the behaviours on
        /// active objects, OnGUI once for each GUI event, then ends the frame.
        /// </summary>
        public static void Frame()
        {
            // Every frame lasts exactly one sixtieth of a second times timeScale, where Unity
            // measures the real frame time.
            Time.deltaTime = step * Time.timeScale;
            Input.NextFrame();
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeSelf)
                    foreach (Component c in go.Components)
                        if (c is MonoBehaviour)
                            live.Add((MonoBehaviour)c);
            foreach (MonoBehaviour b in live)
            {
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            // FixedUpdate runs once every frame here; Unity runs it zero or more times a frame on
            // its own fixed step.
            CallActive(live, "FixedUpdate");
            CallActive(live, "Update");
            foreach (EventType type in new[] { EventType.Layout, EventType.Repaint })
            {
                Event.current.type = type;
                CallActive(live, "OnGUI");
            }
            EndOfFrame();
        }

        static void CallActive(List<MonoBehaviour> live, string method)
        {
            foreach (MonoBehaviour b in live)
                if (b.gameObject.activeSelf)
                    Call(b, method);
        }

        /// <summary>A level that LoadLevel asked for replaces the scene here.</summary>
        public static void EndOfFrame()
        {
            if (pending != null)
                Load(pending);
        }

        internal static void Call(Component c, string method)
        {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null)
                m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
}
