// Stand-in for Unity's engine: time, keys, levels, the log and web requests, and Engine, the frame loop
// that the engine runs and that example/ and tests/ drive (frames, key presses, trigger contacts).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        public static IReadOnlyList<GameObject> Scene { get { return scene; } }

        // The texts drawn by GUI.Label in the last frame; nothing is rendered.
        public static IReadOnlyList<string> Labels { get { return GUI.labels; } }

        // Set by Application.Quit; the host ends the run when it sees it.
        public static bool HasQuit { get; internal set; }

        public static void Reset()
        {
            scene.Clear();
            Time.time = 0;
            Time.deltaTime = 0;
            Input.held.Clear();
            Input.down.Clear();
            Input.up.Clear();
            Input.pressed.Clear();
            Input.released.Clear();
            GUI.labels.Clear();
            HasQuit = false;
        }

        public static void Press(string key)
        {
            Input.held.Add(key);
            Input.pressed.Add(key);
        }

        public static void Release(string key)
        {
            Input.held.Remove(key);
            Input.released.Add(key);
        }

        // Start once before the first Update, then Update, for each behaviour of an active object in
        // the scene; then OnGUI for each. Objects switched off or gone when their turn comes get nothing.
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            Input.NextFrame();
            foreach (MonoBehaviour behaviour in Behaviours(scene))
            {
                if (!Live(behaviour)) continue;
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
                if (Live(behaviour)) Send(behaviour, "Update");
            }
            GUI.labels.Clear();
            foreach (MonoBehaviour behaviour in Behaviours(scene))
            {
                if (Live(behaviour)) Send(behaviour, "OnGUI");
            }
        }

        // A contact reaches both sides only when both are active and other's collider is a trigger.
        public static void Touch(GameObject mover, GameObject other)
        {
            Collider trigger = other.GetComponent<Collider>();
            if (!Live(mover) || !Live(other) || trigger == null || !trigger.isTrigger) return;
            Collider moverCollider = mover.GetComponent<Collider>();
            foreach (MonoBehaviour behaviour in Behaviours(new[] { mover })) Send(behaviour, "OnTriggerEnter", trigger);
            foreach (MonoBehaviour behaviour in Behaviours(new[] { other })) Send(behaviour, "OnTriggerEnter", moverCollider);
        }

        static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> objects)
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in new List<GameObject>(objects))
            {
                foreach (Component component in gameObject.components)
                {
                    if (component is MonoBehaviour behaviour) behaviours.Add(behaviour);
                }
            }
            return behaviours;
        }

        static bool Live(Component component)
        {
            return Live(component.gameObject);
        }

        static bool Live(GameObject gameObject)
        {
            return gameObject.activeSelf && scene.Contains(gameObject);
        }

        // Messages are found by name, whatever their access. As in Unity, an exception is logged and
        // the frame goes on.
        static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { A, D, S, W, Space }

    // Keys by Unity's names ("a", "space", "1"). A press or release is seen in the next frame only.
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>();
        internal static readonly HashSet<string> down = new HashSet<string>();
        internal static readonly HashSet<string> up = new HashSet<string>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        internal static readonly HashSet<string> released = new HashSet<string>();

        internal static void NextFrame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
            up.Clear();
            up.UnionWith(released);
            released.Clear();
        }

        public static bool GetKey(string name) { return held.Contains(name); }
        public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(Name(key)); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(Name(key)); }

        static string Name(KeyCode key)
        {
            return key.ToString().ToLowerInvariant();
        }
    }

    public static class GUI
    {
        internal static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text, GUIStyle style)
        {
            labels.Add(text);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Levels are not built here (there are no scenes): loading one clears the scene of every object
    // not kept by DontDestroyOnLoad.
    public static class Application
    {
        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            loadedLevelName = null;
            Load("level " + index);
        }

        public static void LoadLevel(string name)
        {
            loadedLevel = -1;
            loadedLevelName = name;
            Load("level " + name);
        }

        static void Load(string level)
        {
            Engine.scene.RemoveAll(o => !o.dontDestroyOnLoad);
            Debug.Log("Loaded " + level);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            Engine.HasQuit = true;
        }
    }

    // One GET, sent when made and done when the answer or the failure is in. HttpClient honours the
    // http_proxy setting.
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        public string error;

        public WWW(string url)
        {
            try
            {
                using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
                {
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public static string EscapeURL(string s)
        {
            return WebUtility.UrlEncode(s);
        }
    }
}
