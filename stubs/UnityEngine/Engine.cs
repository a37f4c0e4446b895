// Stand-in for the Unity player itself (the host engine, not rebuilt here): the build's scene list,
// the frame loop, coroutines, InvokeRepeating timers, Destroy and scene loading. Not a Unity API:
// the example program and the tests drive the scripts through it, as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Seconds of unscaled time in one frame (1/32 is exact in binary, so waits add up evenly).
        public const float FrameTime = 1f / 32;

        // Set by Application.Quit; the host stops running frames.
        public static bool Ended;

        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static string pendingScene;
        static double time;
        static int frame;

        internal static string ActiveScene { get; private set; }

        public static IEnumerable<GameObject> Objects
        {
            get { return objects.ToList(); }
        }

        public static IEnumerable<KeyValuePair<string, int>> Prefs
        {
            get { return PlayerPrefs.values.OrderBy(p => p.Key, StringComparer.Ordinal); }
        }

        // Scenes are numbered in the order they are added, as in the build settings.
        public static void AddScene(string name, Action layout)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, layout));
        }

        // Replaces the scene now: the old objects go, the new scene is laid out, then Awake and Start.
        public static void Load(string name)
        {
            int index = scenes.FindIndex(s => s.Key == name);
            if (index < 0)
            {
                Console.WriteLine("Scene '" + name + "' is not in the build");
                return;
            }
            foreach (GameObject o in objects)
                MarkDestroyed(o);
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            loads.Clear();
            ActiveScene = name;
            scenes[index].Value();
            StartPass();
        }

        public static void Frame()
        {
            frame++;
            StartPass();
            // Only Awake, Start, Update and InvokeRepeating methods reach scripts here; Unity's
            // OnEnable, LateUpdate, FixedUpdate and OnDestroy are never sent.
            foreach (MonoBehaviour b in Behaviours())
            {
                if (b.started && b && b.gameObject.activeInHierarchy)
                    Send(b, "Update");
            }
            time += FrameTime * Time.timeScale;
            // An async load allowed in an earlier frame is done now and takes effect at this frame's end.
            foreach (AsyncOperation op in loads.Where(op => op.allowSceneActivation).ToList())
            {
                op.progress = 1;
                op.isDone = true;
                pendingScene = op.scene;
            }
            foreach (Routine r in routines.ToList())
                Step(r);
            routines.RemoveAll(r => r.done);
            foreach (KeyValuePair<Object, double> d in destroys.Where(d => d.Value <= time).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.Key);
            }
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        internal static void LoadScene(string name)
        {
            pendingScene = name;
        }

        internal static void LoadScene(int buildIndex)
        {
            pendingScene = buildIndex < scenes.Count ? scenes[buildIndex].Key : buildIndex.ToString();
        }

        internal static AsyncOperation LoadAsync(string name)
        {
            AsyncOperation op = new AsyncOperation { scene = name };
            loads.Add(op);
            return op;
        }

        internal static void Destroy(Object obj, float seconds)
        {
            destroys.Add(new KeyValuePair<Object, double>(obj, time + seconds));
        }

        /// <summary>
        /// Components are copied field by field, so a field pointing into the original's hierarchy
        /// still points there. Unity's Instantiate redirects such references to the copy's own
        /// objects.
        /// </summary>
        internal static GameObject Clone(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
            copy.tag = original.tag;
            copy.transform.SetParent(parent);
            copy.transform.position = original.transform.position;
            copy.transform.rotation = original.transform.rotation;
            foreach (Component c in original.components.Where(c => !(c is Transform)))
            {
                Component k = c.CopyTo(copy);
                if (k is MonoBehaviour b)
                    b.awoken = b.started = false;
                copy.components.Add(k);
            }
            foreach (Transform child in original.transform)
                Clone(child.gameObject, copy.transform);
            copy.SetActive(original.activeSelf);
            return copy;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            Advance(r);
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate)
        {
            routines.Add(new Routine { owner = owner, method = method, rate = rate, at = time + delay, frame = frame });
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        // Awake for every behaviour whose object is active for the first time, then Start.
        static void StartPass()
        {
            List<MonoBehaviour> all = Behaviours();
            foreach (MonoBehaviour b in all.Where(b => !b.awoken && b.gameObject.activeInHierarchy))
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            foreach (MonoBehaviour b in all.Where(b => b.awoken && !b.started && b && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                Send(b, "Start");
            }
        }

        // Calls a message by name, private or public; an exception is logged and the frame goes on.
        static void Send(MonoBehaviour b, string message)
        {
            for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null)
                    continue;
                try
                {
                    m.Invoke(b, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                }
                return;
            }
        }

        static void Step(Routine r)
        {
            if (!r.owner || (r.steps != null && !r.owner.gameObject.activeInHierarchy))
            {
                r.done = true;
                return;
            }
            if (frame <= r.frame || time < r.at)
                return;
            if (r.steps == null)
            {
                r.at += r.rate;
                Send(r.owner, r.method);
            }
            else
            {
                Advance(r);
            }
        }

        // Runs a coroutine to its next yield: null or 0 waits a frame, WaitForSeconds waits scaled time.
        static void Advance(Routine r)
        {
            bool more;
            try
            {
                more = r.steps.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
                more = false;
            }
            r.done = !more;
            r.frame = frame;
            // Any other yielded value, such as a nested IEnumerator or an AsyncOperation, waits
            // just one frame here, where Unity would wait for it to finish.
            WaitForSeconds wait = more ? r.steps.Current as WaitForSeconds : null;
            r.at = time + (wait != null ? wait.seconds : 0);
        }

        static void DestroyNow(Object obj)
        {
            GameObject g = obj as GameObject;
            if (g != null)
            {
                g.transform.SetParent(null);
                MarkDestroyed(g);
                objects.RemoveAll(o => o.destroyed);
            }
            obj.destroyed = true;
        }

        static void MarkDestroyed(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components)
                c.destroyed = true;
            foreach (Transform child in g.transform)
                MarkDestroyed(child.gameObject);
        }

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string method;
            public float rate;
            public double at;
            public int frame;
            public bool done;
        }
    }
}
