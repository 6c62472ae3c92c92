// The engine stand-in's own driver, not a Unity API: it registers scene set-ups, loads scenes, runs
// frames on a fixed 1/60 s step, feeds the pointer and keys, and keeps the trace of what a player
// would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Driver
    {
        public const float FrameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> setups = new Dictionary<int, Action>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Component> waitingAwake = new List<Component>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int pendingLoad = -1;
        static AsyncOperation pendingOperation;
        static bool loading;
        static int silent;
        static string lastLog;
        static GameObject mouseTarget;
        static Action uiAction;
        internal static double now;
        internal static int scene = -1;

        /// <summary>Every trace line of the run, without its time.</summary>
        public static readonly List<string> Lines = new List<string>();

        /// <summary>Where the trace is written, each line after the time it happened; null writes nowhere.</summary>
        public static TextWriter Output = Console.Out;

        public static bool QuitRequested { get; internal set; }

        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Register(int index, Action setup) => setups[index] = setup;

        /// <summary>Forgets every object, timer, key and trace line; set-ups stay registered.</summary>
        public static void Reset()
        {
            objects.Clear(); timers.Clear(); routines.Clear(); waitingAwake.Clear(); touching.Clear();
            PlayerPrefs.values.Clear(); Lines.Clear();
            pendingLoad = -1; pendingOperation = null; now = 0; scene = -1; lastLog = null;
            mouseTarget = null; uiAction = null; QuitRequested = false;
            Input.down = Input.held = Input.up = false; Input.keys.Clear();
        }

        /// <summary>Makes an object outside the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Load(int index)
        {
            pendingLoad = index;
            EndOfFrame();
        }

        /// <summary>Runs one frame; ui, if given, is a UI click handled before the scripts' Update.</summary>
        public static void Frame(Action ui = null)
        {
            uiAction = ui;
            Step();
        }

        public static void Wait(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameTime); i > 0 && !QuitRequested; i--) Step();
        }

        public static void PointerDown(Vector3 world) { Aim(world); Input.down = Input.held = true; Step(); }

        public static void PointerMove(Vector3 world) { Aim(world); Input.held = true; Step(); }

        public static void PointerUp(Vector3 world, Action ui = null)
        {
            Aim(world);
            Input.held = false;
            Input.up = true;
            uiAction = ui;
            Step();
        }

        public static void Key(KeyCode key) { Input.keys.Add(key); Step(); }

        static void Aim(Vector3 world)
        {
            Camera cam = Camera.main;
            Input.pointer = cam == null ? world : cam.WorldToScreenPoint(world);
        }

        internal static void Trace(string line)
        {
            if (silent > 0) return;
            Lines.Add(line);
            Output?.WriteLine($"{now,7:0.00}  {line}");
        }

        /// <summary>Sets a visible value, tracing the line only when the value changes.</summary>
        internal static void Change<T>(ref T field, T value, string line)
        {
            if (Equals(field, value)) return;
            field = value;
            Trace(line);
        }

        /// <summary>A log line is traced again only once it differs from the last one.</summary>
        internal static void Log(string line)
        {
            if (line == lastLog) return;
            lastLog = line;
            Trace(line);
        }

        static void Step()
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
                if (Runs(b)) { b.started = true; Send(b, "Start"); }
            Action ui = uiAction;
            uiAction = null;
            if (ui != null) Guard("click", ui);
            Triggers();
            Mouse();
            foreach (MonoBehaviour b in Behaviours().ToList()) if (Runs(b) && b.started) Send(b, "Update");
            RunTimers();
            RunRoutines();
            foreach (MonoBehaviour b in Behaviours().ToList()) if (Runs(b) && b.started) Send(b, "LateUpdate");
            now += FrameTime;
            Input.down = Input.up = false;
            Input.keys.Clear();
            EndOfFrame();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.SelectMany(o => o.components).OfType<MonoBehaviour>();

        static bool Runs(Behaviour b) => b.enabled && b.gameObject.Live && b.gameObject.activeInHierarchy;

        internal static void Send(MonoBehaviour b, string message, params object[] args)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo m))
            {
                // As Unity does, a private message method of a base class counts too.
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
                methods[(type, message)] = m;
            }
            if (m != null) Guard(type.Name + "." + message, () => m.Invoke(b, args));
        }

        /// <summary>As in Unity, an exception in a script is reported and the frame goes on.</summary>
        static void Guard(string where, Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Trace($"exception in {where}: {e.GetType().Name}: {e.Message}");
            }
        }

        static List<Collider2D> Colliders() =>
            objects.Where(o => o.Live && o.activeInHierarchy).SelectMany(o => o.components)
                .OfType<Collider2D>().Where(c => c.enabled).ToList();

        /// <summary>
        /// Only OnTriggerEnter2D is ever sent, and no Rigidbody2D is needed. Unity also sends
        /// OnTriggerStay2D and OnTriggerExit2D, and only when one of the pair has a Rigidbody2D.
        /// </summary>
        static void Triggers()
        {
            List<Collider2D> all = Colliders();
            var current = new HashSet<(Collider2D, Collider2D)>();
            foreach (Collider2D a in all.Where(c => c.isTrigger))
                foreach (Collider2D b in all)
                {
                    if (a == b || (b.isTrigger && current.Contains((b, a))) || !Touch(a, b)) continue;
                    current.Add((a, b));
                    if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
                    Message(a.gameObject, "OnTriggerEnter2D", b);
                    Message(b.gameObject, "OnTriggerEnter2D", a);
                }
            touching.Clear();
            touching.UnionWith(current);
        }

        static bool Touch(Collider2D a, Collider2D b)
        {
            var (amin, amax) = a.Bounds();
            var (bmin, bmax) = b.Bounds();
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y;
        }

        static void Message(GameObject o, string message, params object[] args)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                if (Runs(b)) Send(b, message, args);
        }

        static void Mouse()
        {
            if (Input.down)
            {
                Camera cam = Camera.main;
                Vector2 p = cam == null ? Input.pointer : cam.ScreenToWorldPoint(Input.pointer);
                // The first enabled collider in object order that contains the point gets the
                // press, not the nearest one a ray meets as in Unity. OnMouseEnter, OnMouseOver,
                // OnMouseExit and OnMouseUpAsButton are never sent.
                mouseTarget = Colliders().FirstOrDefault(c => c.OverlapPoint(p))?.gameObject;
                if (mouseTarget != null) Message(mouseTarget, "OnMouseDown");
            }
            else if (Input.held && mouseTarget != null) Message(mouseTarget, "OnMouseDrag");
            else if (Input.up && mouseTarget != null)
            {
                Message(mouseTarget, "OnMouseUp");
                mouseTarget = null;
            }
        }

        // Timers (Invoke)

        sealed class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public double due;
            public bool cancelled;
        }

        internal static void Invoke(MonoBehaviour b, string method, float delay) =>
            timers.Add(new Timer { owner = b, method = method, due = now + delay });

        internal static void CancelInvoke(MonoBehaviour b, string method)
        {
            foreach (Timer t in timers.Where(t => t.owner == b && t.method == method)) t.cancelled = true;
            timers.RemoveAll(t => t.cancelled);
        }

        static void RunTimers()
        {
            List<Timer> due = timers.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).ToList();
            foreach (Timer t in due)
            {
                timers.Remove(t);
                if (!t.cancelled && t.owner.gameObject.Live) Send(t.owner, t.method);
            }
        }

        // Coroutines

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public double startedAt;
        }

        internal static Coroutine StartRoutine(MonoBehaviour b, IEnumerator body)
        {
            Routine r = new Routine { owner = b, body = body, startedAt = now };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        static bool Advance(Routine r)
        {
            bool more = false;
            Guard(r.owner.GetType().Name + " coroutine", () => more = r.body.MoveNext());
            if (more && r.body.Current is WaitForSeconds w) r.resumeAt = now + w.seconds;
            return more;
        }

        static void RunRoutines()
        {
            foreach (Routine r in routines.ToList())
            {
                if (!r.owner.gameObject.Live) { routines.Remove(r); continue; }
                object wait = r.body.Current;
                // A yielded Coroutine resumes its caller on the next frame in this stub; Unity
                // waits until that coroutine has finished.
                bool ready = r.startedAt < now && wait switch
                {
                    WaitForSeconds => now + 1e-6 >= r.resumeAt,
                    AsyncOperation op => op.isDone,
                    _ => true,
                };
                if (!ready) continue;
                r.startedAt = -1;
                if (!Advance(r)) routines.Remove(r);
            }
        }

        // Objects

        internal static void Created(Component c)
        {
            if (loading) waitingAwake.Add(c);
            else if (!c.gameObject.pendingDestroy) c.OnCreated();
        }

        internal static void MarkDestroyed(GameObject go) => go.pendingDestroy = true;

        internal static GameObject Clone(GameObject source, Vector3 position)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CloneTree(source, null, map);
            List<Component> copies = map.Values.OfType<Component>().Where(c => c is not Transform).ToList();
            foreach (Component c in copies)
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is object v && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
            copy.name += "(Clone)";
            copy.transform.position = position;
            Trace("spawn " + copy.name);
            foreach (Component c in copies) Created(c);
            return copy;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject go = new GameObject(source.name) { tag = source.tag, activeSelfValue = source.activeSelfValue };
            map[source] = go;
            map[source.transform] = go.transform;
            go.transform.parent = parent;
            go.transform.localPosition = source.transform.localPosition;
            foreach (Component c in source.components)
            {
                Component copy = c.CloneFor(go);
                map[c] = copy;
                go.components.Add(copy);
            }
            foreach (Transform child in source.transform.children.ToList())
                CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        // Scenes

        internal static AsyncOperation RequestLoad(int index)
        {
            pendingLoad = index;
            return pendingOperation = new AsyncOperation();
        }

        static void EndOfFrame()
        {
            List<GameObject> gone = objects.Where(o => o.pendingDestroy || Dying(o.transform.parent)).ToList();
            foreach (GameObject o in gone)
            {
                o.destroyed = true;
                objects.Remove(o);
                o.transform.parent?.children.Remove(o.transform);
                if (o.transform.parent == null || !gone.Contains(o.transform.parent.gameObject)) Trace("destroy " + o.name);
            }
            timers.RemoveAll(t => t.owner.gameObject.destroyed);
            if (pendingLoad < 0) return;
            int index = pendingLoad;
            pendingLoad = -1;
            silent++;
            foreach (GameObject o in objects.Where(o => !o.transform.root.gameObject.persistent).ToList())
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            timers.RemoveAll(t => t.owner.gameObject.destroyed);
            routines.RemoveAll(r => r.owner.gameObject.destroyed);
            touching.Clear();
            mouseTarget = null;
            scene = index;
            bool known = setups.TryGetValue(index, out Action setup);
            loading = true;
            try { setup?.Invoke(); }
            finally { loading = false; silent--; }
            Trace(known ? $"scene {index} loaded" : $"scene {index} has no set-up yet");
            List<Component> created = waitingAwake.ToList();
            waitingAwake.Clear();
            foreach (Component c in created) Created(c);
            if (pendingOperation != null) pendingOperation.isDone = true;
            pendingOperation = null;
            EndOfFrame();
        }

        static bool Dying(Transform t) => t != null && (t.gameObject.pendingDestroy || Dying(t.parent));
    }
}
