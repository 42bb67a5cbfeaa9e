// Stand-in for the Unity engine (not Unity itself): the frame loop that the host drives (Engine),
// Time, WaitForSeconds, PlayerPrefs kept in memory, Resources placeholders and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    // (host) The player loop: the host builds scenes and calls Step or Run.
    public static class Engine
    {
        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Routine> coroutines = new List<Routine>();
        static double clock;
        static int frame;

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public string name;
            public double due;
            public int frame;

            // Runs to the next yield; false when the routine has ended.
            public bool Advance()
            {
                if (!routine.MoveNext())
                    return false;
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                due = clock + (wait != null ? wait.seconds : 0);
                frame = Engine.frame;
                return true;
            }
        }

        // One frame: Awake, Start, Update, then due coroutines and Invokes, then a pending scene load.
        public static void Step(float seconds)
        {
            frame++;
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && !b.awake)
                {
                    b.awake = true;
                    Call(b, "Awake");
                }
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && b.awake && !b.started && b.enabled)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Time.deltaTime = seconds * Time.timeScale;
            clock += Time.deltaTime;
            foreach (MonoBehaviour b in Behaviours())
                if (Live(b) && b.started && b.enabled)
                    Call(b, "Update");
            foreach (Routine r in coroutines.ToArray())
            {
                if (!coroutines.Contains(r))
                    continue;
                if (!Live(r.owner))
                    coroutines.Remove(r);
                else if (frame > r.frame && clock >= r.due - 1e-6 && !r.Advance())
                    coroutines.Remove(r);
            }
            if (SceneManager.toLoad != null)
                LoadScene();
        }

        // Frames of 0.02 s until that much unscaled time has passed.
        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02); i++)
                Step(0.02f);
        }

        // Empties the scene, PlayerPrefs, time and the ad stand-ins (for tests).
        public static void Reset()
        {
            scene.Clear();
            coroutines.Clear();
            clock = 0;
            frame = 0;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            PlayerPrefs.values.Clear();
            Resources.loaded.Clear();
            SceneManager.toLoad = null;
            SceneManager.sceneLoaded = null;
            Application.loadedLevelName = null;
            AudioListener.volume = 1;
            UnityEngine.Advertisements.Advertisement.videoReady = false;
            ChartboostSDK.Chartboost.cached.Clear();
        }

        static void LoadScene()
        {
            string name = SceneManager.toLoad;
            SceneManager.toLoad = null;
            foreach (GameObject g in scene.ToArray())
                if (!g.destroyed && g.transform.parent == null && !g.kept)
                    g.Remove();
            Application.loadedLevelName = name;
            if (SceneManager.sceneLoaded != null)
                SceneManager.sceneLoaded(name);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject g in scene.ToArray())
                foreach (Component c in g.components)
                    if (c is MonoBehaviour)
                        list.Add((MonoBehaviour)c);
            return list;
        }

        static bool Live(MonoBehaviour b)
        {
            return !b.destroyed && b.gameObject.activeInHierarchy;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            Routine r = new Routine { owner = owner, routine = routine, name = name };
            if (r.Advance())
                coroutines.Add(r);
        }

        // Calls a method without parameters by name, private too; null when there is none.
        internal static object Call(object target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, AnyInstance, Type.EmptyTypes);
            return method == null ? null : method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
        }

        internal static GameObject Find(Predicate<GameObject> match)
        {
            foreach (GameObject g in scene)
                if (g.activeInHierarchy && match(g))
                    return g;
            return null;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }
    }

    // Art and prefabs are not in this project: each path gives a blank placeholder asset, the same
    // one each time.
    public static class Resources
    {
        internal static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            if (!loaded.TryGetValue(path, out asset))
            {
                asset = typeof(T) == typeof(GameObject) ? new GameObject(path, false) : (Object)Activator.CreateInstance(typeof(T));
                asset.name = path;
                loaded[path] = asset;
            }
            return (T)asset;
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // (host) Builds the scene of that name once the old one is gone.
        public static Action<string> sceneLoaded;
        internal static string toLoad;

        // Loads at the end of the frame; objects kept by DontDestroyOnLoad stay.
        public static void LoadScene(string sceneName)
        {
            toLoad = sceneName;
        }
    }
}
