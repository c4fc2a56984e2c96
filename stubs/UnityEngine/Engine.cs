// Stand-in for the part of Unity that runs inside the engine: the frame loop with the script
// messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable, OnDestroy),
// coroutines and Invoke, Instantiate and Destroy, and Unity's synchronization context (an await on
// the main thread resumes there, in the frame loop). The host (example/ and tests/) calls Step to run
// a frame, Asset to make prefabs that do not run, and Reset between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> all = new List<GameObject>();
        internal static int MakingAssets;
        static int deferring;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float at, float repeat)> invokes = new List<(MonoBehaviour, string, float, float)>();
        static readonly List<(Object obj, float at)> timedDestroys = new List<(Object, float)>();
        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static float fixedAccumulator;
        static MainThreadContext context = new MainThreadContext();
        static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        static double pacedUntil;

        internal static IEnumerable<GameObject> Live => all.Where(g => !g.destroyed && !g.isAsset).ToList();

        /// <summary>Objects made inside <paramref name="make"/> are assets (prefabs): they run no scripts.</summary>
        public static T Asset<T>(Func<T> make)
        {
            MakingAssets++;
            try { return make(); } finally { MakingAssets--; }
        }

        /// <summary>Objects made inside <paramref name="build"/> wake together afterwards, as a scene's do.</summary>
        public static void Build(Action build)
        {
            int before = all.Count;
            deferring++;
            try { build(); } finally { deferring--; }
            if (deferring == 0)
                foreach (var g in all.Skip(before).Where(g => g.transform.parent == null).ToList()) Awaken(g);
        }

        internal static void Register(GameObject g) => all.Add(g);

        /// <summary>Runs one frame of <paramref name="dt"/> real seconds.</summary>
        public static void Step(float dt)
        {
            SynchronizationContext.SetSynchronizationContext(context);
            // An async method waits on the real clock (Task.Delay), so while one is waiting the
            // frames keep pace with real time, as Unity's do.
            if (context.Waiting)
            {
                double now = clock.Elapsed.TotalSeconds;
                if (now < pacedUntil) Thread.Sleep(TimeSpan.FromSeconds(pacedUntil - now));
                pacedUntil = Math.Max(now, pacedUntil) + dt;
            }
            Time.Advance(dt);
            Input.BeginFrame();
            RunStarts();
            fixedAccumulator += Time.deltaTime;
            while (Time.fixedDeltaTime > 0 && fixedAccumulator >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Call("FixedUpdate");
                Physics2D.Simulate(Time.fixedDeltaTime);
            }
            RunStarts();
            Call("Update");
            RunInvokes();
            RunCoroutines();
            context.Run();
            foreach (var a in Live.SelectMany(g => g.GetComponents<Animator>()).Where(a => a.isActiveAndEnabled).ToList())
                a.Tick(a.updateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime);
            Call("LateUpdate");
            // OnGUI runs once with a KeyDown event for each key pressed this frame and then once
            // with a blank event, unlike Unity, which also sends Layout and Repaint events.
            foreach (var key in Input.PressedThisFrame)
            {
                Event.current = new Event { type = EventType.KeyDown, keyCode = key };
                Call("OnGUI");
            }
            Event.current = new Event();
            Call("OnGUI");
            foreach (var d in timedDestroys.Where(d => d.at <= Time.time).ToList()) { timedDestroys.Remove(d); destroyQueue.Add(d.obj); }
            while (destroyQueue.Count > 0)
            {
                var o = destroyQueue[0]; destroyQueue.RemoveAt(0);
                if (!o.destroyed) DestroyNow(o);
            }
            all.RemoveAll(g => g.destroyed);
            SceneManagement.SceneManager.LoadPending();
        }

        /// <summary>Destroys every object and clears the loop's state, for a fresh run.</summary>
        public static void Reset()
        {
            foreach (var g in all.Where(g => !g.destroyed && g.transform.parent == null).ToList()) DestroyNow(g);
            all.Clear(); coroutines.Clear(); invokes.Clear(); timedDestroys.Clear(); destroyQueue.Clear();
            // Awaits of the last run are dropped; this thread's awaits resume in the new run's loop.
            context.Close();
            SynchronizationContext.SetSynchronizationContext(context = new MainThreadContext());
            fixedAccumulator = 0;
            Time.Reset(); Input.Reset(); Physics2D.Reset();
            SceneManagement.SceneManager.Reset();
        }

        // ---- messages ----
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                if (m != null) break;
            }
            return methods[(type, name)] = m;
        }

        internal static object Message(Object target, string name, params object[] args)
        {
            var m = FindMethod(target.GetType(), name);
            if (m == null) return null;
            try
            {
                var ps = m.GetParameters();
                object[] call = ps.Length == 0 ? null : ps.Select((p, i) => i < args.Length ? Convert(args[i], p.ParameterType) : p.DefaultValue).ToArray();
                var r = m.Invoke(target, call);
                if (name == "Start" && r is IEnumerator e && target is MonoBehaviour mb) StartCoroutine(mb, e);
                return r;
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); return null; }
        }

        static object Convert(object v, Type t)
        {
            if (v == null || t.IsInstanceOfType(v)) return v;
            try { return System.Convert.ChangeType(v, t); } catch { return t.IsValueType ? Activator.CreateInstance(t) : null; }
        }

        internal static void Send(GameObject g, string method, object value, bool children)
        {
            var targets = children ? g.GetComponentsInChildren<MonoBehaviour>() : g.GetComponents<MonoBehaviour>();
            foreach (var mb in targets) if (FindMethod(mb.GetType(), method) != null) Message(mb, method, value);
        }

        static void Call(string name)
        {
            foreach (var b in Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
                if (b.started && b.isActiveAndEnabled && FindMethod(b.GetType(), name) != null) Message(b, name);
        }

        static void RunStarts()
        {
            foreach (var b in Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Behaviour>()).ToList())
                if (b.awoken && !b.started && b.isActiveAndEnabled) { b.started = true; Message(b, "Start"); }
        }

        // ---- activation ----
        internal static void Attached(Behaviour b)
        {
            if (deferring == 0 && !b.gameObject.isAsset && b.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Message(b, "Awake"); }
            if (b.enabled && !b.enabledCalled && !b.destroyed && b.gameObject.activeInHierarchy) { b.enabledCalled = true; Message(b, "OnEnable"); }
        }

        internal static void Awaken(GameObject g)
        {
            if (g.isAsset || g.destroyed || !g.activeInHierarchy) return;
            foreach (var b in g.components.OfType<Behaviour>().ToList()) Wake(b);
            foreach (var c in g.transform.children.ToList()) Awaken(c.gameObject);
        }

        static void Sleep(GameObject g)
        {
            foreach (var b in g.components.OfType<Behaviour>().ToList())
            {
                if (b.enabledCalled) { b.enabledCalled = false; Message(b, "OnDisable"); }
                if (b is MonoBehaviour mb) StopCoroutines(mb);
            }
            foreach (var c in g.transform.children.ToList()) if (c.gameObject.activeSelf) Sleep(c.gameObject);
        }

        internal static void ActivationChanged(GameObject g, bool active)
        {
            if (g.isAsset || deferring > 0) return;
            if (active) Awaken(g); else Sleep(g);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.gameObject == null || b.gameObject.isAsset || deferring > 0 || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(b);
            else if (b.enabledCalled) { b.enabledCalled = false; Message(b, "OnDisable"); }
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object o, float t)
        {
            if (t > 0) timedDestroys.Add((o, Time.time + t));
            else if (!destroyQueue.Contains(o)) destroyQueue.Add(o);
        }

        internal static void DestroyNow(Object o)
        {
            if (o is GameObject g)
            {
                if (!g.isAsset && g.activeInHierarchy) Sleep(g);
                void Kill(GameObject x)
                {
                    foreach (var c in x.transform.children.ToList()) Kill(c.gameObject);
                    foreach (var b in x.components.OfType<Behaviour>().ToList()) if (b.awoken) Message(b, "OnDestroy");
                    foreach (var c in x.components) c.destroyed = true;
                    x.destroyed = true;
                }
                Kill(g);
                g.transform.parent?.children.Remove(g.transform);
            }
            else if (o is Transform t) DestroyNow(t.gameObject);
            else if (o is Component c)
            {
                if (c is Behaviour b)
                {
                    if (b.enabledCalled) { b.enabledCalled = false; Message(b, "OnDisable"); }
                    if (b is MonoBehaviour mb) StopCoroutines(mb);
                    if (b.awoken) Message(b, "OnDestroy");
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else o.destroyed = true;
        }

        // ---- coroutines and Invoke ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        static bool Ready(object wait, Coroutine co)
        {
            switch (wait)
            {
                case null: return true;
                case WaitForSeconds w: return Time.time >= co.resumeAt;
                case WaitForSecondsRealtime w: return Time.realtimeSinceStartup >= co.resumeAt;
                case Coroutine c: return c.done;
                case CustomYieldInstruction c: return !c.keepWaiting;
                case AsyncOperation a: return a.isDone;
                // WaitForEndOfFrame and WaitForFixedUpdate fall to this case, so they resume in
                // the next frame's coroutine pass after Update, unlike Unity, which resumes them
                // at the end of the frame or after FixedUpdate.
                default: return true;
            }
        }

        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                if (co.stack.Count == 0) { co.done = true; break; }
                var top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); co.done = true; break; }
                if (!more) { co.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { co.stack.Push(nested); continue; }
                co.waiting = y;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                else if (y is WaitForSecondsRealtime r) co.resumeAt = Time.realtimeSinceStartup + r.waitTime;
                break;
            }
            if (co.done) coroutines.Remove(co);
        }

        static void RunCoroutines()
        {
            foreach (var co in coroutines.ToList())
            {
                if (co.done || co.owner.destroyed) { coroutines.Remove(co); co.done = true; continue; }
                if (co.startFrame == Time.frameCount && co.waiting == null) continue;
                if (Ready(co.waiting, co)) { co.waiting = null; Advance(co); }
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine co)
        {
            if (co == null) return;
            co.done = true; coroutines.Remove(co);
        }
        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && c.root == routine).ToList()) StopCoroutine(owner, co);
        }
        internal static void StopCoroutine(MonoBehaviour owner, string method)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && c.root.GetType().Name.Contains("<" + method + ">")).ToList()) StopCoroutine(owner, co);
        }
        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (var co in coroutines.Where(c => ReferenceEquals(c.owner, owner)).ToList()) StopCoroutine(owner, co);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat) => invokes.Add((owner, method, Time.time + time, repeat));
        internal static void CancelInvoke(MonoBehaviour owner, string method) => invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour owner, string method) => invokes.Any(i => ReferenceEquals(i.owner, owner) && i.method == method);

        static void RunInvokes()
        {
            foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
            {
                if (!invokes.Remove(i)) continue;
                if (i.owner.destroyed) continue;
                if (i.repeat > 0) invokes.Add((i.owner, i.method, i.at + i.repeat, i.repeat));
                Message(i.owner, i.method);
            }
        }

        // ---- Instantiate ----
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, (Vector3 pos, Quaternion rot)? place)
        {
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                CopyFields(so, copy, new Dictionary<Object, Object>());
                copy.name = so.name + "(Clone)";
                return copy;
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // An original that is neither a GameObject, a component nor a ScriptableObject comes
            // back itself, uncopied, unlike Unity, whose Instantiate copies any Object, such as a
            // material.
            if (source == null) return original;
            var map = new Dictionary<Object, Object>();
            GameObject clone;
            deferring++;
            try
            {
                clone = CopyTree(source, map);
                foreach (var pair in map.ToList())
                    if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
                clone.name = source.name + "(Clone)";
                clone.transform.SetParent(parent, false);
                if (place != null) { clone.transform.position = place.Value.pos; clone.transform.rotation = place.Value.rot; }
                else if (worldPositionStays) { clone.transform.position = source.transform.position; clone.transform.rotation = source.transform.rotation; }
            }
            finally { deferring--; }
            if (deferring == 0) Awaken(clone);
            return original is GameObject ? clone : map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            g.activeSelfValue = src.activeSelfValue;
            if (src.transform is RectTransform) g.AddComponent<RectTransform>();
            var t = g.transform; var st = src.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            if (st is RectTransform sr && t is RectTransform tr) { tr.sizeDelta = sr.sizeDelta; tr.anchorMin = sr.anchorMin; tr.anchorMax = sr.anchorMax; tr.pivot = sr.pivot; }
            map[src] = g; map[st] = t;
            foreach (var c in src.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.gameObject = g;
                g.components.Add(copy);
                map[c] = copy;
            }
            foreach (var child in st.children) CopyTree(child.gameObject, map).transform.SetParent(t, false);
            return g;
        }

        static readonly Assembly stubAssembly = typeof(Engine).Assembly;

        /// <summary>As Unity's serializer does, gives a script's empty serialized strings, lists, arrays and serializable objects their empty values.</summary>
        internal static void InitSerialized(object o, int depth = 0)
        {
            if (o.GetType().Assembly == stubAssembly || depth > 6) return;
            for (var type = o.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(ScriptableObject) && type != typeof(object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly || !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null || f.GetValue(o) != null) continue;
                    // Serializable classes get an empty instance only if they are declared in no
                    // namespace, unlike Unity, which does this for serializable classes in any
                    // namespace.
                    var t = f.FieldType;
                    if (t == typeof(string)) f.SetValue(o, "");
                    else if (t.IsArray) f.SetValue(o, Array.CreateInstance(t.GetElementType(), 0));
                    else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(o, Activator.CreateInstance(t));
                    else if (t.IsClass && t.IsSerializable && t.Namespace == null && !typeof(Object).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                    {
                        var v = Activator.CreateInstance(t);
                        f.SetValue(o, v);
                        InitSerialized(v, depth + 1);
                    }
                }
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            for (var type = from.GetType(); type != null && type != typeof(Object) && type != typeof(object); type = type.BaseType)
            {
                bool stub = type.Assembly == stubAssembly;
                if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour)) continue;
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly && !stub) continue;
                    if (!stub && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    if (!CopyValue(f.GetValue(from), f.FieldType, map, depth, out var v)) continue;
                    f.SetValue(to, v);
                }
            }
        }

        static bool CopyValue(object v, Type type, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = v;
            if (v == null || v is string || type.IsPrimitive || type.IsEnum) return true;
            if (v is Object o) { result = map.TryGetValue(o, out var m) ? m : o; return true; }
            if (type.IsValueType) return true;
            if (depth > 8) return false;
            if (v is Array arr)
            {
                var copy = Array.CreateInstance(type.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++) if (CopyValue(arr.GetValue(i), type.GetElementType(), map, depth + 1, out var e)) copy.SetValue(e, i);
                result = copy; return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(type);
                var et = type.GetGenericArguments()[0];
                foreach (var item in (IList)v) list.Add(CopyValue(item, et, map, depth + 1, out var e) ? e : null);
                result = list; return true;
            }
            var vt = v.GetType();
            if (vt.IsSerializable && vt.Namespace == null || vt.Assembly == stubAssembly && vt.IsSerializable)
            {
                var copy = Activator.CreateInstance(vt, true);
                CopyFields(v, copy, map, depth + 1);
                result = copy; return true;
            }
            return false;
        }
    }

    /// <summary>Unity's synchronization context: continuations posted from any thread run on the main thread once a frame.</summary>
    sealed class MainThreadContext : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback call, object state)> posted = new Queue<(SendOrPostCallback, object)>();
        int operations;
        bool closed;

        /// <summary>An async void method started on the main thread has not finished yet.</summary>
        internal bool Waiting => Volatile.Read(ref operations) > 0;
        public override void OperationStarted() => Interlocked.Increment(ref operations);
        public override void OperationCompleted() => Interlocked.Decrement(ref operations);
        public override void Post(SendOrPostCallback d, object state) { lock (posted) if (!closed) posted.Enqueue((d, state)); }
        public override void Send(SendOrPostCallback d, object state) => d(state);
        public override SynchronizationContext CreateCopy() => this;
        internal void Close() { lock (posted) { closed = true; posted.Clear(); } }

        /// <summary>Runs what was posted before this frame's turn; an exception is logged, as Unity does.</summary>
        internal void Run()
        {
            (SendOrPostCallback call, object state)[] due;
            lock (posted) { due = posted.ToArray(); posted.Clear(); }
            foreach (var (call, state) in due)
            {
                try { call(state); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator root;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal readonly int startFrame = Time.frameCount;
        internal object waiting;
        internal float resumeAt;
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; root = routine; stack.Push(routine); }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) { waitTime = time; }
        /// <summary>
        /// Fixed to false here: the real-time wait is timed only by the frame loop through
        /// resumeAt, unlike Unity, whose keepWaiting checks real time itself.
        /// </summary>
        public override bool keepWaiting => false;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => !predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> predicate;
        public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
        public override bool keepWaiting => predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        /// <summary>
        /// Jumps from 0 to 1 when the operation is done, unlike Unity, where progress rises step by
        /// step.
        /// </summary>
        public float progress => isDone ? 1 : 0;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        /// <summary>
        /// The sum of the seconds passed to Step, unlike Unity, which measures real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup => unscaledTime;
        /// <summary>
        /// Equals Time.time here, unlike Unity, where fixedTime is the time of the last fixed step.
        /// </summary>
        public static float fixedTime => time;
        public static float timeScale { get; set; } = 1;
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float fixedUnscaledDeltaTime => fixedDeltaTime;
        public static int frameCount { get; private set; }
        /// <summary>
        /// Equals Time.time here, unlike Unity, where it counts from the last scene load.
        /// </summary>
        public static float timeSinceLevelLoad => time;
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt; unscaledTime += dt;
            // deltaTime is not capped, unlike Unity, which limits it to Time.maximumDeltaTime, so
            // a long step runs every fixed step it covers.
            deltaTime = dt * timeScale; time += deltaTime;
        }
        internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = 0; timeScale = 1; fixedDeltaTime = 0.02f; frameCount = 0; }
    }
}
