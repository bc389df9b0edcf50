// Stand-in for the Unity engine, which cannot run here and which no registry serves: a plain
// in-memory scene with only the members that src/, the other stand-ins and the example call.
// It sends the messages, runs the frames and steps the coroutines as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        /// <summary>
        /// Takes effect at the end of the frame.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            if (!Engine.destroyed.Contains(obj))
                Engine.destroyed.Add(obj);
        }

        /// <summary>
        /// The first live component of T on an active object, or null.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.objects)
            {
                T found = go.GetComponent<T>();
                if (found != null && go.activeInHierarchy)
                    return found;
            }
            return null;
        }
    }

    public class Transform
    {
        public GameObject gameObject;
        public Transform parent;
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new Transform();
        internal List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Engine.objects.Add(this);
        }

        /// <summary>
        /// False under an inactive parent, as in Unity.
        /// </summary>
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Sends OnEnable or OnDisable to every object whose activeInHierarchy this changes.
        /// </summary>
        public void SetActive(bool value)
        {
            List<bool> before = Engine.objects.ConvertAll(o => o.activeInHierarchy);
            activeSelf = value;
            for (int i = 0; i < before.Count; i++)
            {
                GameObject o = Engine.objects[i];
                if (o.activeInHierarchy != before[i])
                    foreach (MonoBehaviour c in o.components.ToArray())
                        c.Enable(!before[i]);
            }
        }

        /// <summary>
        /// A component added to an active object gets Awake and OnEnable at once; on an inactive
        /// one, when the object is first activated.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy)
                c.Enable(true);
            return c;
        }

        public T GetComponent<T>() where T : Object
        {
            foreach (MonoBehaviour c in components)
                if (c is T found)
                    return found;
            return null;
        }

        /// <summary>
        /// Calls the method of that name, private or public, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour c in components.ToArray())
                received |= c.Send(methodName, value == null ? null : new[] { value });
            if (!received)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
        internal bool awake;
        internal bool started;

        /// <summary>
        /// Runs the routine at once up to its first yield; each later frame steps it once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Engine.coroutines.Add((this, routine));
        }

        internal void Enable(bool enable)
        {
            if (!awake)
            {
                awake = true;
                Send("Awake");
            }
            Send(enable ? "OnEnable" : "OnDisable");
        }

        /// <summary>
        /// An exception is logged and the game goes on, as in Unity.
        /// </summary>
        internal bool Send(string message, object[] args = null)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            try
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.Log(e.GetType().Name + ": " + e.Message);
            }
            return true;
        }
    }

    /// <summary>
    /// The engine's part, for the host that stands in for Unity: the scene and its frames.
    /// </summary>
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> destroyed = new List<GameObject>();
        internal static List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        /// <summary>
        /// One frame: Start where it has not run, Update, one step of each coroutine that was
        /// running before the frame, then the destroys.
        /// </summary>
        public static void RunFrame()
        {
            var running = coroutines.ToArray();
            foreach (string message in new[] { "Start", "Update" })
            {
                foreach (GameObject go in objects.ToArray())
                {
                    foreach (MonoBehaviour c in go.components.ToArray())
                    {
                        if (!go.activeInHierarchy || (message == "Start" && c.started))
                            continue;
                        c.started = true;
                        c.Send(message);
                    }
                }
            }
            foreach (var co in running)
                if (coroutines.Contains(co) && !co.routine.MoveNext())
                    coroutines.Remove(co);
            DestroyPending();
        }

        /// <summary>
        /// The game closes: every object is destroyed.
        /// </summary>
        public static void Quit()
        {
            destroyed.AddRange(objects);
            DestroyPending();
        }

        static void DestroyPending()
        {
            while (destroyed.Count > 0)
            {
                GameObject go = destroyed[0];
                destroyed.RemoveAt(0);
                bool wasActive = go.activeInHierarchy;
                objects.Remove(go);
                foreach (MonoBehaviour c in go.components)
                {
                    coroutines.RemoveAll(co => co.owner == c);
                    if (wasActive)
                        c.Send("OnDisable");
                    if (c.awake)
                        c.Send("OnDestroy");
                }
            }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            ints.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    /// <summary>
    /// The player settings are the host's to set.
    /// </summary>
    public static class Application
    {
        public static string companyName;
        public static string productName;
        public static string bundleIdentifier;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL: " + url);
        }

        public static void LoadLevel(int index)
        {
            Debug.Log("LoadLevel: " + index);
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int) Math.Ceiling(f);
        }
    }

    public static class Time
    {
        static Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup
        {
            get { return (float) clock.Elapsed.TotalSeconds; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class TextAsset
    {
        public string text;
    }

    /// <summary>
    /// Serves Resources/PATH.txt from the build output; null where there is none.
    /// </summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset, new()
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new T { text = File.ReadAllText(file) } : null;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }
}
