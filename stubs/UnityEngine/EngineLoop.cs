// Stand-in for the Unity engine (not Unity itself): the player loop that a host drives. A loaded
// scene's scripts get Awake, then Start, then Update every frame; coroutines resume on the game clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> s_objects = new List<GameObject>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
        static bool s_loading;
        static int s_frame;

        /// <summary>The longest frame; a frame ends earlier where a coroutine is due.</summary>
        public const float MaxStep = 0.02f;

        public static double Now { get; private set; }

        public static IReadOnlyList<GameObject> Objects { get { return s_objects; } }

        public static void RegisterScene(string name, Action build)
        {
            s_scenes[name] = build;
        }

        /// <summary>Clears the scene, the coroutines and the clock; the registered scenes stay.</summary>
        public static void Reset()
        {
            s_objects.Clear();
            s_coroutines.Clear();
            Now = 0;
            s_frame = 0;
        }

        internal static bool LoadScene(string sceneName)
        {
            if (!s_scenes.TryGetValue(sceneName, out Action build)) return false;
            foreach (GameObject go in s_objects) go.inScene = go.keepOnLoad;
            s_objects.RemoveAll(go => !go.inScene);
            s_coroutines.RemoveAll(c => !c.owner.gameObject.inScene);
            int first = s_objects.Count;
            s_loading = true;
            try
            {
                build();
            }
            finally
            {
                s_loading = false;
            }
            List<MonoBehaviour> scripts = s_objects.Skip(first).SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts) Call(script, "Awake");
            foreach (MonoBehaviour script in scripts) StartScript(script);
            return true;
        }

        internal static void Add(GameObject go)
        {
            go.inScene = true;
            s_objects.Add(go);
        }

        internal static void Remove(GameObject go)
        {
            go.inScene = false;
            s_objects.Remove(go);
        }

        internal static void Added(MonoBehaviour script)
        {
            // Added while the game runs: Awake at once, Start before its first Update.
            if (!s_loading) Call(script, "Awake");
        }

        /// <summary>Lets game time run, frame by frame.</summary>
        public static void Run(float seconds)
        {
            double end = Now + seconds;
            while (Now < end - 1e-9)
            {
                double next = Math.Min(end, Now + MaxStep);
                foreach (Coroutine c in s_coroutines)
                {
                    if (!c.stopped && c.wakeAt > Now + 1e-9 && c.wakeAt < next) next = c.wakeAt;
                }
                Frame((float)(next - Now), next);
            }
        }

        static void Frame(float deltaTime, double until)
        {
            Now = until;
            s_frame++;
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> scripts = s_objects.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour script in scripts)
            {
                if (!script.started) StartScript(script);
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.enabled && script.gameObject.inScene) Call(script, "Update");
            }
            foreach (Coroutine c in s_coroutines.ToList())
            {
                if (!c.stopped && s_frame >= c.wakeFrame && Now >= c.wakeAt - 1e-7 && c.owner.gameObject.inScene) Step(c);
            }
            s_coroutines.RemoveAll(c => c.stopped || !c.owner.gameObject.inScene);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            s_coroutines.Add(c);
            Step(c);
            return c;
        }

        // Runs a coroutine to its next yield and sets when it resumes.
        static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                // As in Unity: the error is logged and that coroutine ends.
                Console.Error.WriteLine("error: " + e);
                more = false;
            }
            if (!more)
            {
                c.stopped = true;
                return;
            }
            float wait = c.routine.Current is WaitForSeconds w ? w.seconds : 0f;
            c.wakeFrame = s_frame + 1;
            c.wakeAt = Now + Math.Max(0f, wait);
        }

        static void StartScript(MonoBehaviour script)
        {
            script.started = true;
            Call(script, "Start");
        }

        static void Call(MonoBehaviour script, string message)
        {
            var method = script.GetType().GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try
            {
                method?.Invoke(script, null);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // As in Unity: the error is logged and the other scripts go on.
                Console.Error.WriteLine("error: " + e.InnerException);
            }
        }

        public static IReadOnlyDictionary<string, string> Prefs()
        {
            return PlayerPrefs.Snapshot();
        }
    }
}
