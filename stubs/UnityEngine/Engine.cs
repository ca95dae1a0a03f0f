// Stand-in for the engine's player loop (not a Unity API): holds the scene hierarchy and the
// DontDestroyOnLoad objects, runs Awake, Start, Update and coroutines frame by frame, destroys at
// the end of a frame, loads the scene that a builder of the example makes, and delivers the
// contact messages. Nothing is drawn, no physics runs and no sound is heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 1f / 60f;

        /// <summary>
        /// Scene builders by scene name: each makes the scene's objects, as a scene file would.
        /// </summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Transform> persistent = new List<Transform>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static double clock;
        internal static double realClock;
        internal static string activeScene = string.Empty;

        static int frame;
        static string pendingScene;
        static bool loading;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Log(string line)
        {
            Console.WriteLine(line);
        }

        /// <summary>
        /// Every object, the DontDestroyOnLoad ones first, then the scene's, depth first.
        /// </summary>
        public static List<Transform> AllTransforms()
        {
            List<Transform> all = new List<Transform>();
            foreach (Transform root in persistent.ToArray())
            {
                AddTree(root, all);
            }
            foreach (Transform root in roots.ToArray())
            {
                AddTree(root, all);
            }
            return all;
        }

        static void AddTree(Transform t, List<Transform> all)
        {
            all.Add(t);
            foreach (Transform child in t.children)
            {
                AddTree(child, all);
            }
        }

        internal static IEnumerable<Transform> ActiveTransforms()
        {
            return AllTransforms().FindAll(t => t.gameObject.activeInHierarchy);
        }

        internal static IEnumerable<T> Find<T>()
        {
            foreach (Transform t in ActiveTransforms())
            {
                foreach (Component c in t.gameObject.components.ToArray())
                {
                    if (c is T found && !c.pendingDestroy)
                    {
                        yield return found;
                    }
                }
            }
        }

        /// <summary>
        /// Takes a built object out of the scene: a prefab asset that Instantiate copies.
        /// </summary>
        public static GameObject Prefab(GameObject go)
        {
            roots.Remove(go.transform);
            return go;
        }

        /// <summary>
        /// Awake once, then OnEnable; reenabling, an object that comes back into the hierarchy
        /// gets OnEnable again.
        /// </summary>
        internal static void Awaken(GameObject go, bool reenabling = false)
        {
            if (loading || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour b && (!b.awoken || reenabling) && go.activeInHierarchy)
                {
                    if (!b.awoken)
                    {
                        b.awoken = true;
                        Call(b, "Awake", null);
                    }
                    if (b.enabled)
                    {
                        Call(b, "OnEnable", null);
                    }
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Awaken(child.gameObject, reenabling);
            }
        }

        internal static void LoadScene(string sceneName)
        {
            if (!scenes.ContainsKey(sceneName))
            {
                throw new ArgumentException("Scene '" + sceneName + "' is not in the build");
            }
            pendingScene = sceneName;
        }

        /// <summary>
        /// One frame: pending Starts, every Update, the coroutines that are due, then the end of the
        /// frame.
        /// </summary>
        public static void Frame()
        {
            frame++;
            realClock += FrameLength;
            clock += FrameLength * Time.timeScale;
            RunStarts();
            foreach (MonoBehaviour b in Find<MonoBehaviour>())
            {
                if (b.started && b.enabled && b.gameObject.activeInHierarchy)
                {
                    Call(b, "Update", null);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!coroutines.Contains(c))
                {
                    continue;
                }
                if (!c.owner.gameObject.activeInHierarchy)
                {
                    coroutines.Remove(c);
                }
                else if (frame >= c.resumeFrame && clock >= c.resumeTime - 1e-6)
                {
                    Step(c);
                }
            }
            EndOfFrame();
        }

        /// <summary>
        /// What waits for the end of a frame or event: destroys, then a scene load.
        /// </summary>
        public static void EndOfFrame()
        {
            foreach (Object obj in toDestroy.ToArray())
            {
                if (obj is GameObject go)
                {
                    Remove(go.transform);
                    go.MarkDestroyed();
                }
                else if (obj is Component c)
                {
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
            }
            toDestroy.Clear();
            coroutines.RemoveAll(c => c.owner.destroyed);
            if (pendingScene != null)
            {
                Load();
            }
        }

        static void Remove(Transform t)
        {
            roots.Remove(t);
            persistent.Remove(t);
            if (t.parent != null)
            {
                t.parent.children.Remove(t);
            }
        }

        static void Load()
        {
            foreach (Transform root in roots)
            {
                root.gameObject.MarkDestroyed();
            }
            roots.Clear();
            coroutines.RemoveAll(c => c.owner.destroyed);
            activeScene = pendingScene;
            pendingScene = null;
            loading = true;
            try
            {
                scenes[activeScene]();
            }
            finally
            {
                loading = false;
            }
            foreach (Transform root in roots.ToArray())
            {
                Awaken(root.gameObject);
            }
            RunStarts();
        }

        static void RunStarts()
        {
            bool ran = true;
            while (ran)
            {
                ran = false;
                foreach (MonoBehaviour b in Find<MonoBehaviour>())
                {
                    if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy)
                    {
                        b.started = true;
                        ran = true;
                        Call(b, "Start", null);
                    }
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext())
            {
                coroutines.Remove(c);
                return;
            }
            c.resumeFrame = frame + 1;
            c.resumeTime = c.routine.Current is WaitForSeconds wait ? clock + wait.seconds : clock;
        }

        /// <summary>
        /// Calls a script message (Awake, OnTriggerEnter2D...) on every script of the object that
        /// has it.
        /// </summary>
        public static void Send(GameObject target, string message, object argument)
        {
            foreach (Component c in target.components.ToArray())
            {
                if (c is MonoBehaviour b)
                {
                    Call(b, message, argument);
                }
            }
        }

        static void Call(MonoBehaviour b, string message, object argument)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
            {
                method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(type, message)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(b, method.GetParameters().Length == 0 ? null : new object[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>
        /// A new world: every object gone, the clocks at zero, the saved data read again.
        /// </summary>
        public static void Reset()
        {
            foreach (Transform root in persistent.ToArray())
            {
                root.gameObject.MarkDestroyed();
            }
            foreach (Transform root in roots)
            {
                root.gameObject.MarkDestroyed();
            }
            roots.Clear();
            persistent.Clear();
            toDestroy.Clear();
            coroutines.Clear();
            clock = 0;
            realClock = 0;
            frame = 0;
            Time.timeScale = 1f;
            pendingScene = null;
            activeScene = string.Empty;
            PlayerPrefs.Reload();
            MobileNativeRateUs.open = null;
        }
    }
}
