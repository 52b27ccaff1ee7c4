// Stand-in for the Unity engine (not Unity): time, input, logging and scene requests, and the engine's own part
// that lets host code (the start and the tests) drive the scripts: run a frame, press a key, read the scene asked for.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static string sceneAsked { get; internal set; }
        public static bool quitCalled { get; internal set; }

        // A fresh scene: the engine's state only, never the scripts' statics.
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            held.Clear();
            down.Clear();
            Time.timeScale = 1;
            Time.time = 0;
            sceneAsked = null;
            quitCalled = false;
        }

        public static void Press(KeyCode key) { held.Add(key); down.Add(key); }

        public static void Release(KeyCode key) { held.Remove(key); }

        // One frame: Start once on what is new, Update on active objects, then the coroutines that are due.
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = objects.Where(o => o != null && o.activeSelf)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start", null);
            }
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour != null && behaviour.gameObject.activeSelf) behaviour.Call("Update", null);
            // Coroutines of inactive owners still run here; Unity stops them when the object is
            // deactivated.
            foreach (var coroutine in coroutines.ToList())
            {
                if (coroutine.owner != null && Time.time < coroutine.wake) continue;
                coroutines.Remove(coroutine);
                if (coroutine.owner != null) Resume(coroutine.owner, coroutine.routine);
            }
            down.Clear();
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum KeyCode { Space, UpArrow, RightArrow, LeftArrow, Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return Engine.held.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return Engine.down.Contains(key); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        public static void LoadLevel(string name) { Engine.sceneAsked = name; }

        public static void Quit() { Engine.quitCalled = true; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Only records the name; Unity loads the scene and replaces the current objects.
        /// </summary>
        public static void LoadScene(string sceneName) { Engine.sceneAsked = sceneName; }
    }
}
