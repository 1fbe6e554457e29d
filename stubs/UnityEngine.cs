// Stand-in for the Unity engine: only the members that the scripts call, and a frame loop
// (Engine.Frame). It draws nothing and simulates no physics.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(float x, float y, float z)
        {
            position.x += x;
            position.y += y;
            position.z += z;
        }
    }

    public class GameObject
    {
        public string name;
        public string tag;
        public bool activeSelf = true;
        public Transform transform = new Transform();
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;
        public bool CompareTag(string value) => tag == value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A method that no component defines is skipped here without any message, where Unity by
        /// default logs an error for a missing receiver.
        /// </summary>
        public void SendMessage(string method, object value)
        {
            foreach (Component component in components)
            {
                Engine.Call(component, method, value);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        List<IEnumerator> routines = new List<IEnumerator>();
        bool started;

        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(IEnumerator steps)
        {
            IEnumerator routine = Waiting(steps);
            routine.MoveNext();
            routines.Add(routine);
        }

        // After a WaitForSeconds, goes on once that much scaled time has passed; else next frame.
        // The first step runs at once, as in Unity.
        static IEnumerator Waiting(IEnumerator steps)
        {
            while (steps.MoveNext())
            {
                yield return null;
                for (float wait = (steps.Current as WaitForSeconds)?.seconds ?? 0f; (wait -= Time.deltaTime) > 0f;)
                {
                    yield return null;
                }
            }
        }

        internal void Run()
        {
            IEnumerator[] waiting = routines.ToArray();
            if (!started)
            {
                started = true;
                Engine.Call(this, "Start", null);
            }
            Engine.Call(this, "Update", null);
            foreach (IEnumerator routine in waiting)
            {
                if (!routine.MoveNext())
                {
                    routines.Remove(routine);
                }
            }
        }
    }

    public class AudioSource : Component
    {
        public bool mute;
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        /// <summary>
        /// This float version never returns max, because NextDouble stays below 1. Unity's float
        /// Random.Range can return max.
        /// </summary>
        public static float Range(float min, float max) => min + (max - min) * (float)random.NextDouble();
    }

    public enum KeyCode { Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

    public static class Input
    {
        // Put by the host for the next frame, which clears them.
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        static KeyCode[] Axis(string axis) => axis == "Horizontal"
            ? new[] { KeyCode.RightArrow, KeyCode.LeftArrow }
            : new[] { KeyCode.UpArrow, KeyCode.DownArrow };
        static float Key(KeyCode key) => keys.Contains(key) ? 1f : 0f;

        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
        public static bool GetButtonDown(string axis) => keys.Overlaps(Axis(axis));
        public static float GetAxisRaw(string axis) => Key(Axis(axis)[0]) - Key(Axis(axis)[1]);
    }

    public static class Debug
    {
        public static void Log(object message) => System.Console.WriteLine(message);
    }

    public static class Application
    {
        public static bool hasQuit;
        /// <summary>
        /// This only sets hasQuit, which ends the host's input loop. Unity's Application.Quit
        /// closes the player instead.
        /// </summary>
        public static void Quit() => hasQuit = true;
    }

    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();

        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            foreach (GameObject gameObject in objects.ToArray())
            {
                foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>())
                {
                    if (!gameObject.activeSelf || !objects.Contains(gameObject))
                    {
                        break;
                    }
                    script.Run();
                }
            }
            Input.keys.Clear();
        }

        internal static void Call(object target, string method, object value)
        {
            MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(target, found.GetParameters().Length == 0 ? null : new[] { value });
        }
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
    public static class SceneManager
    {
        public static string sceneName;
        // Set by the host: builds the named scene's objects.
        public static System.Action<string> build;

        /// <summary>
        /// The old scene is cleared and the new one built at once, inside the caller's own frame.
        /// Unity's LoadScene finishes the load only in the next frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            Engine.objects.Clear();
            sceneName = name;
            build(name);
        }
    }
}

namespace UnityEngine.EventSystems
{
}
