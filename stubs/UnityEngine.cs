// Stand-in for the Unity engine (UnityEngine, UnityEngine.Events, UnityEngine.SceneManagement,
// UnityEngine.Rendering, Social): a plain engine that runs the scripts as the real one calls them
// (object tree, components, messages, Instantiate, coroutines, Invoke, Destroy, the frame clock), with
// no drawing, sound or physics. EngineHost holds the controls that only a host (the example, a test) uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";

        public string name
        {
            get { return this is Component c && c.go != null ? c.go.name : objectName; }
            set { if (this is Component c && c.go != null) c.go.name = value; else objectName = value; }
        }

        public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !this; }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static T Instantiate<T>(T original) where T : Object { return (T)EngineHost.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)EngineHost.Clone(original, parent); }
        public static void Destroy(Object obj) { EngineHost.Destroy(obj, false); }
        public static void DestroyImmediate(Object obj) { EngineHost.Destroy(obj, true); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in EngineHost.AllObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (go is T t) return t;
                T c = go.GetComponent<T>();
                if (c != null) return c;
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool active = true;
        [NonSerialized] internal bool dontDestroyOnLoad;
        [NonSerialized] internal Transform transformComponent;
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            // Every object gets a RectTransform here, whereas Unity's new GameObject gets a plain
            // Transform; so a cast of transform to RectTransform works on any object here, and
            // rect reads the 100 by 100 default size.
            if (withTransform) EngineHost.Attach(this, new RectTransform());
            EngineHost.Register(this);
        }

        public Transform transform { get { return transformComponent; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transformComponent.parentTransform == null || transformComponent.parentTransform.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value) { EngineHost.SetActive(this, value); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(x => r.type.IsInstanceOfType(x))) AddComponent(r.type);
            var c = (Component)Activator.CreateInstance(type, true);
            EngineHost.Attach(this, c);
            EngineHost.Wake(c);
            return c;
        }
        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t && c) return t;
            return default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return transform.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInChildren<T>() { return transform.GetComponentInChildren<T>(); }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in EngineHost.AllObjects())
                if (go.activeInHierarchy && EngineHost.PathMatches(go.transform, name)) return go;
            return null;
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parentTransform)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>();
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(transform, includeInactive, found);
            return found.ToArray();
        }
        static void Collect<T>(Transform t, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            foreach (Component c in t.gameObject.components) if (c is T x && c) found.Add(x);
            foreach (Transform child in t.children.ToArray()) Collect(child, includeInactive, found);
        }
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb) EngineHost.EnabledChanged(mb);
            }
        }
        public bool isActiveAndEnabled { get { return isEnabled && go != null && go.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, live;

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineHost.StartCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.stopped = true; }
        public void Invoke(string methodName, float time) { EngineHost.AddInvoke(this, methodName, time); }
        public void CancelInvoke() { EngineHost.CancelInvokes(this); }
        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentTransform;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }
        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
            return children[index];
        }
        /// <summary>
        /// A root object reports 0 here and ignores SetSiblingIndex; in Unity, root objects have an
        /// order among the scene's roots that these same calls read and set.
        /// </summary>
        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null) return;
            List<Transform> list = parentTransform.children;
            list.Remove(this);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), this);
        }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        /// <summary>
        /// Enumerates a copy of the children, so reparenting or destroying children inside a
        /// foreach still visits each of them once; Unity's Transform enumerator walks the live
        /// child list, where such changes can skip children.
        /// </summary>
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }
        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 p = newParent == null ? Vector3.one : newParent.lossyScale;
                localScale = new Vector3(Div(scale.x, p.x), Div(scale.y, p.y), Div(scale.z, p.z));
            }
            EngineHost.ActiveChanged(gameObject, wasActive);
        }

        static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }
        public Vector3 TransformPoint(Vector3 point)
        {
            Vector3 p = localPosition + localRotation * Vector3.Scale(localScale, point);
            return parentTransform == null ? p : parentTransform.TransformPoint(p);
        }
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = Quaternion.Inverse(localRotation) * ((parentTransform == null ? point : parentTransform.InverseTransformPoint(point)) - localPosition);
            return new Vector3(Div(p.x, localScale.x), Div(p.y, localScale.y), Div(p.z, localScale.z));
        }
        public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta = new Vector2(100, 100);
        /// <summary>
        /// A plain field: setting it moves nothing and leaves sizeDelta as it was, while Unity's
        /// offsetMax setter changes sizeDelta and anchoredPosition to put the upper-right corner
        /// there.
        /// </summary>
        public Vector2 offsetMax;
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal bool stopped, done;
        internal object waitFor;
        internal float resumeAt;
        internal bool Finished { get { return done || stopped; } }
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForSecondsRealtime : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float time) { seconds = time; }
    }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    /// <summary>The host's side of the stand-in engine: the world, the frame loop and the messages.</summary>
    public static class EngineHost
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Object> pendingDestroy = new List<Object>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static readonly Dictionary<(Type, string), Object> resources = new Dictionary<(Type, string), Object>();
        static int? pendingScene;

        /// <summary>
        /// While true the world is in the editor: objects are built and editor-time builders run,
        /// but no message is sent and Application.isPlaying is false. Play() leaves it.
        /// </summary>
        public static bool EditMode;

        /// <summary>Enters play mode as a scene load does: Awake and OnEnable for every active object.</summary>
        public static void Play()
        {
            EditMode = false;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parentTransform == null && go.activeInHierarchy) Activate(go);
        }

        /// <summary>Every exception a message, coroutine or invoke threw (the engine logs them and goes on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>Every line written by Debug.Log, print, LogError and Application.OpenURL.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Game time one frame advances (before Time.timeScale).</summary>
        public static float FrameTime = 0.02f;
        public static float RealTime { get; private set; }
        public static SystemLanguage Language = SystemLanguage.English;
        public static Vector3 Pointer;
        public static readonly List<Touch> Touches = new List<Touch>();
        /// <summary>Builds the scene of a build index again when a script loads it.</summary>
        public static Action<int> SceneLoader;
        /// <summary>Where ES2 keeps its save file; the GAME_SAVE_DIR environment variable sets it too.</summary>
        public static string SaveFolder = Environment.GetEnvironmentVariable("GAME_SAVE_DIR")
            ?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "idle-tycoon-save");
        /// <summary>Called on Reset, so that the other stand-ins start afresh too.</summary>
        public static event Action Resetting;

        /// <summary>Removes every object and clears the clock, the log and the other stand-ins' state.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) { go.destroyed = true; foreach (Component c in go.components) c.destroyed = true; }
            objects.Clear(); coroutines.Clear(); invokes.Clear(); pendingDestroy.Clear(); resources.Clear();
            Errors.Clear(); Log.Clear(); Touches.Clear();
            pendingScene = null;
            EditMode = false;
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1; Time.fixedDeltaTime = 0.02f; Time.fixedTime = 0;
            RealTime = 0; FrameTime = 0.02f; Pointer = Vector3.zero; Language = SystemLanguage.English;
            Screen.width = 1080; Screen.height = 1920;
            Random.Reseed(0);
            Resetting?.Invoke();
        }

        internal static void Register(GameObject go) { objects.Add(go); }
        internal static IEnumerable<GameObject> AllObjects() { return objects.Where(o => !o.destroyed).ToList(); }

        internal static void Attach(GameObject go, Component c)
        {
            c.go = go;
            go.components.Add(c);
            if (c is Transform t) go.transformComponent = t;
        }

        internal static bool PathMatches(Transform t, string path)
        {
            string[] parts = path.Split('/');
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || (parts[i].Length > 0 && t.name != parts[i])) return false;
                t = t.parentTransform;
            }
            return !path.StartsWith("/") || t == null;
        }

        // ---- messages ----

        static MethodInfo Method(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out MethodInfo m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
            return methods[(type, name, args)] = m;
        }

        /// <summary>Calls a message method by name, as the engine does; exceptions are logged and kept.</summary>
        public static void Send(MonoBehaviour mb, string name, params object[] args)
        {
            if (EditMode) return;
            MethodInfo m = Method(mb.GetType(), name, args.Length);
            if (m == null || !mb) return;
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator e) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException ex) { Fail(ex.InnerException, mb.GetType().Name + "." + name); }
        }

        static void Fail(Exception ex, string where)
        {
            Errors.Add(ex);
            Debug.LogError(where + ": " + ex.GetType().Name + ": " + ex.Message);
        }

        internal static void Wake(Component c)
        {
            if (c is MonoBehaviour mb && c.go.activeInHierarchy) WakeOne(mb);
        }

        static void WakeOne(MonoBehaviour mb)
        {
            if (EditMode) return;
            if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            if (mb.enabled && !mb.live && mb && mb.go.activeInHierarchy) { mb.live = true; Send(mb, "OnEnable"); }
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.active == value) return;
            bool was = go.activeInHierarchy;
            go.active = value;
            ActiveChanged(go, was);
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (!wasActive && now) Activate(go);
            else if (wasActive && !now) Deactivate(go);
        }

        static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb && go.activeInHierarchy) WakeOne(mb);
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.activeInHierarchy) Activate(child.gameObject);
        }

        static void Deactivate(GameObject go)
        {
            if (EditMode) return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour mb)) continue;
                StopCoroutines(mb);
                if (mb.live) { mb.live = false; Send(mb, "OnDisable"); }
            }
            foreach (Transform child in go.transform.children.ToArray())
                if (child.gameObject.active) Deactivate(child.gameObject);
        }

        internal static void EnabledChanged(MonoBehaviour mb)
        {
            if (mb.enabled && mb.go != null && mb.go.activeInHierarchy) WakeOne(mb);
            else if (!mb.enabled && mb.live) { mb.live = false; Send(mb, "OnDisable"); }
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour mb && mb.live && mb) list.Add(mb);
            return list;
        }

        /// <summary>Sends OnApplicationFocus to every active script.</summary>
        public static void SendFocus(bool focus) { foreach (MonoBehaviour mb in LiveBehaviours()) Send(mb, "OnApplicationFocus", focus); }
        /// <summary>Sends OnApplicationQuit to every active script.</summary>
        public static void Quit() { foreach (MonoBehaviour mb in LiveBehaviours()) Send(mb, "OnApplicationQuit"); }

        // ---- the frame loop ----

        /// <summary>Runs one frame: Start, FixedUpdate, Update, invokes, coroutines, LateUpdate, then the destroys.</summary>
        public static void Step()
        {
            Time.deltaTime = FrameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            RealTime += FrameTime;
            foreach (MonoBehaviour mb in LiveBehaviours())
                if (!mb.started && mb.live) { mb.started = true; Send(mb, "Start"); }
            // Every fixed step that is owed runs in this frame, however many there are: with
            // FrameTime 0.02 and Time.timeScale 3, deltaTime is 0.06 and FixedUpdate runs three
            // times. Unity bounds a frame's time by Time.maximumDeltaTime, which this stub lacks.
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f && Time.fixedDeltaTime > 0)
            {
                Time.fixedTime += Time.fixedDeltaTime;
                foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.live && mb.started) Send(mb, "FixedUpdate");
                RunCoroutines(true);
            }
            foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.live && mb.started) Send(mb, "Update");
            foreach (var inv in invokes.ToArray())
            {
                if (inv.due > Time.time + 1e-5f || !invokes.Remove(inv) || !inv.owner) continue;
                MethodInfo m = Method(inv.owner.GetType(), inv.method, 0);
                try { m?.Invoke(inv.owner, null); }
                catch (TargetInvocationException ex) { Fail(ex.InnerException, inv.method); }
            }
            RunCoroutines(false);
            foreach (MonoBehaviour mb in LiveBehaviours()) if (mb.live && mb.started) Send(mb, "LateUpdate");
            foreach (Object o in pendingDestroy.ToArray()) DestroyNow(o);
            pendingDestroy.Clear();
            if (pendingScene is int scene)
            {
                pendingScene = null;
                foreach (GameObject go in objects.ToArray())
                    if (go.transform.parentTransform == null && !go.dontDestroyOnLoad) DestroyNow(go);
                SceneLoader?.Invoke(scene);
            }
        }

        public static void Step(int frames) { for (int i = 0; i < frames; i++) Step(); }

        /// <summary>Runs frames until the given game time has passed.</summary>
        public static void RunSeconds(float seconds)
        {
            float end = Time.time + seconds;
            while (Time.time < end - 1e-4f) Step();
        }

        internal static void LoadScene(int index) { pendingScene = index; }

        // ---- coroutines and invokes ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!mb.gameObject.activeInHierarchy || EditMode)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = mb };
            co.stack.Push(routine);
            Advance(co);
            if (!co.Finished) coroutines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine co in coroutines) if (co.owner == (object)mb) co.stopped = true;
        }

        static void Advance(Coroutine co)
        {
            co.waitFor = null;
            while (!co.Finished)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Fail(ex, co.owner.GetType().Name + " coroutine"); co.done = true; return; }
                if (co.stopped) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                co.waitFor = y;
                if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
                else if (y is WaitForSecondsRealtime r) co.resumeAt = RealTime + r.seconds;
                return;
            }
        }

        static void RunCoroutines(bool fixedStep)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.Finished || !co.owner) continue;
                object w = co.waitFor;
                bool ready = fixedStep ? w is WaitForFixedUpdate
                    : w is WaitForSeconds ? Time.time >= co.resumeAt - 1e-5f
                    : w is WaitForSecondsRealtime ? RealTime >= co.resumeAt - 1e-5f
                    : w is Coroutine inner ? inner.Finished
                    : !(w is WaitForFixedUpdate);
                if (ready) Advance(co);
            }
            coroutines.RemoveAll(c => c.Finished || !c.owner);
        }

        internal static void AddInvoke(MonoBehaviour mb, string method, float time) { invokes.Add((mb, method, Time.time + time)); }
        internal static void CancelInvokes(MonoBehaviour mb) { invokes.RemoveAll(i => i.owner == (object)mb); }

        // ---- destroy ----

        internal static void Destroy(Object obj, bool now)
        {
            if (!obj) return;
            if (now) DestroyNow(obj);
            else if (!pendingDestroy.Contains(obj)) pendingDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            // A Transform is skipped without any message; Unity refuses to destroy a Transform and
            // logs an error saying so.
            if (!obj || obj is Transform) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) Deactivate(go);
                DestroyTree(go);
                go.transform.parentTransform?.children.Remove(go.transform);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    StopCoroutines(mb);
                    if (mb.live) { mb.live = false; Send(mb, "OnDisable"); }
                    if (mb.awoken) Send(mb, "OnDestroy");
                }
                c.go.components.Remove(c);
                c.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy");
            foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
            foreach (Component c in go.components) c.destroyed = true;
            go.destroyed = true;
            objects.Remove(go);
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject g) return CloneObject(g, parent, out _);
            if (original is Component c)
            {
                CloneObject(c.gameObject, parent, out Dictionary<object, object> map);
                return (Object)map[c];
            }
            // Any other object, such as a Material, gets a shallow copy, so reference fields like
            // Material.textures are shared with the original; Unity's Instantiate of a material
            // gives an independent copy.
            var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        static GameObject CloneObject(GameObject original, Transform parent, out Dictionary<object, object> map)
        {
            map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CopyStructure(original, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component from) CopyFields(from, pair.Value, from.GetType(), map);
            root.name = original.name + "(Clone)";
            root.transform.parentTransform = parent;
            parent?.children.Add(root.transform);
            if (root.activeInHierarchy) Activate(root);
            return root;
        }

        static GameObject CopyStructure(GameObject original, Dictionary<object, object> map)
        {
            var copy = new GameObject(original.name, false) { active = original.active, tag = original.tag };
            map[original] = copy;
            foreach (Component c in original.components)
            {
                if (!c) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                Attach(copy, cc);
                map[c] = cc;
                if (c is Behaviour b) ((Behaviour)cc).isEnabled = b.isEnabled;
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = CopyStructure(child.gameObject, map);
                childCopy.transform.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        static readonly Assembly engineAssembly = typeof(EngineHost).Assembly;

        static void CopyFields(object from, object to, Type type, Dictionary<object, object> map)
        {
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || f.IsInitOnly) continue;
                    bool own = t.Assembly == engineAssembly;
                    if (!own && !((f.IsPublic || f.IsDefined(typeof(SerializeField))) && Serializable(f.FieldType))) continue;
                    f.SetValue(to, CopyValue(f.GetValue(from), map));
                }
        }

        static bool Serializable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return Serializable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            return t.IsValueType && t.Namespace != null && t.Namespace.StartsWith("UnityEngine") || t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && t.Namespace != "System";
        }

        static object CopyValue(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
            if (v is Object o) return map.TryGetValue(o, out object copy) ? copy : v;
            if (v is Events.UnityEventBase) return Activator.CreateInstance(v.GetType());
            if (v is Array a)
            {
                var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
                return arr;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var l = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in list) l.Add(CopyValue(x, map));
                return l;
            }
            if (v.GetType().IsValueType) return v;
            object c = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, c, v.GetType(), map);
            return c;
        }

        internal static T Resource<T>(string path)
        {
            Type type = typeof(T);
            if (!resources.TryGetValue((type, path), out Object o))
            {
                o = type == typeof(GameObject) ? new GameObject(path) { active = false } : (Object)Activator.CreateInstance(type, true);
                o.name = path;
                resources[(type, path)] = o;
            }
            return (T)(object)o;
        }

        internal static T[] AllOfType<T>()
        {
            var found = new List<T>();
            foreach (GameObject go in AllObjects())
            {
                if (go is T t) found.Add(t);
                foreach (Component c in go.components) if (c is T x) found.Add(x);
            }
            foreach (Object r in resources.Values) if (r is T x && !(r is GameObject)) found.Add(x);
            return found.ToArray();
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920, and Reset sets them back; Unity reports the actual screen or
        /// window size.
        /// </summary>
        public static int width { get; internal set; } = 1080;
        public static int height { get; internal set; } = 1920;
    }

    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }

    public static class Application
    {
        public static bool isPlaying { get { return !EngineHost.EditMode; } }
        public static SystemLanguage systemLanguage { get { return EngineHost.Language; } }
        public static string persistentDataPath { get { return EngineHost.SaveFolder; } }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
    }

    public static class Debug
    {
        static void Write(string line) { EngineHost.Log.Add(line); Console.WriteLine(line); }
        public static void Log(object message) { Write(message?.ToString() ?? "Null"); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogError(object message) { Write("Error: " + message); }
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
    }

    public static class Input
    {
        public static int touchCount { get { return EngineHost.Touches.Count; } }
        public static Touch GetTouch(int index) { return EngineHost.Touches[index]; }
        /// <summary>
        /// Only what a host has put in EngineHost.Pointer; no mouse is read, unlike Unity.
        /// </summary>
        public static Vector3 mousePosition { get { return EngineHost.Pointer; } }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 0 here, and Reset reseeds with 0, so every run draws the same sequence;
        /// Unity seeds its generator differently on each run unless InitState is called.
        /// </summary>
        static System.Random random = new System.Random(0);
        internal static void Reseed(int seed) { random = new System.Random(seed); }
        /// <summary>
        /// Max is never returned, since NextDouble stays below 1; Unity's float Range includes max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180f;
        public const float Rad2Deg = 180f / PI;
        public static float Abs(float f) { return Math.Abs(f); }
        public static int Abs(int f) { return Math.Abs(f); }
        public static float Sin(float f) { return (float)Math.Sin(f); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }
        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
        public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
        public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
        public static float Clamp01(float v) { return Clamp(v, 0, 1); }
        public static float MoveTowards(float current, float target, float maxDelta)
        {
            return Math.Abs(target - current) <= maxDelta ? target : current + Math.Sign(target - current) * maxDelta;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 one { get { return new Vector2(1, 1); } }
        public static Vector2 down { get { return new Vector2(0, -1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
        }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static Vector2 operator *(float d, Vector2 a) { return a * d; }
        public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
        public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector2 v && v.x == x && v.y == y; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator *(float d, Vector3 a) { return a * d; }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 v && v.x == x && v.y == y && v.z == z; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        static Quaternion Axis(float angle, float ax, float ay, float az)
        {
            float h = angle * Mathf.Deg2Rad / 2, s = (float)Math.Sin(h);
            return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
        }
        /// <summary>Rotates z degrees about z, then x about x, then y about y, as the engine does.</summary>
        public static Quaternion Euler(float x, float y, float z) { return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1); }
        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
        public static float Angle(Quaternion a, Quaternion b)
        {
            float dot = Math.Min(Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w), 1f);
            return dot > 0.999999f ? 0 : (float)(Math.Acos(dot) * 2 * Mathf.Rad2Deg);
        }
        /// <summary>
        /// t is not clamped here, so values outside 0 to 1 extrapolate; Unity's Slerp clamps t, and
        /// only SlerpUnclamped extrapolates.
        /// </summary>
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
            if (dot > 0.9995f) return Normalize(new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t));
            double th = Math.Acos(dot), s = Math.Sin(th), wa = Math.Sin((1 - t) * th) / s, wb = Math.Sin(t * th) / s;
            return new Quaternion((float)(a.x * wa + b.x * wb), (float)(a.y * wa + b.y * wb), (float)(a.z * wa + b.z * wb), (float)(a.w * wa + b.w * wb));
        }
        static Quaternion Normalize(Quaternion q)
        {
            float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
        }
        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
        {
            float angle = Angle(from, to);
            return angle <= maxDegreesDelta ? to : Slerp(from, to, maxDegreesDelta / angle);
        }
        public Vector3 eulerAngles
        {
            get
            {
                // Inverse of Euler: rotation matrix entries of the z-x-y order.
                float sx = 2 * (w * x - y * z);
                sx = Math.Max(-1, Math.Min(1, sx));
                float ex = (float)Math.Asin(sx), ey, ez;
                if (Math.Abs(sx) < 0.9999f)
                {
                    ey = (float)Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                    ez = (float)Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                }
                else
                {
                    ey = (float)Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z));
                    ez = 0;
                }
                return new Vector3(Wrap(ex * Mathf.Rad2Deg), Wrap(ey * Mathf.Rad2Deg), Wrap(ez * Mathf.Rad2Deg));
            }
            set { this = Euler(value); }
        }
        /// <summary>Angles in [0, 360), rounded to 1/1000 degree so that whole angles read back whole.</summary>
        static float Wrap(float a) { double d = Math.Round(a, 3) % 360; if (d < 0) d += 360; return d >= 360 ? 0 : (float)d; }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color black { get { return new Color(0, 0, 0); } }
        public static Color red { get { return new Color(1, 0, 0); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color yellow { get { return new Color(1, 0.92156863f, 0.015686275f); } }
        public static Color magenta { get { return new Color(1, 0, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public static Color clear { get { return new Color(0, 0, 0, 0); } }
        public static Color Lerp(Color a, Color b, float t)
        {
            t = Mathf.Clamp01(t);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }
        /// <summary>
        /// Colours count as equal when their four channel differences add up to less than 0.0001,
        /// and Equals uses the same test; Unity compares colours as Vector4, within a distance of
        /// 0.00001, and its Equals is exact.
        /// </summary>
        public static bool operator ==(Color a, Color b) { return Math.Abs(a.r - b.r) + Math.Abs(a.g - b.g) + Math.Abs(a.b - b.b) + Math.Abs(a.a - b.a) < 1e-4f; }
        public static bool operator !=(Color a, Color b) { return !(a == b); }
        public override bool Equals(object o) { return o is Color c && c == this; }
        public override int GetHashCode() { return r.GetHashCode() ^ g.GetHashCode() ^ b.GetHashCode() ^ a.GetHashCode(); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public static class ColorUtility
    {
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = Color.white;
            string hex = htmlString?.TrimStart('#') ?? "";
            // Only six or eight hex digits are read, with an optional leading '#'; Unity also
            // reads three- and four-digit forms and colour names such as red, which give false
            // here.
            if (!(hex.Length == 6 || hex.Length == 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v)) return false;
            if (hex.Length == 6) v = v << 8 | 0xff;
            color = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
            return true;
        }
    }

    public struct Rect
    {
        public float x, y;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public float width { get; set; }
        public float height { get; set; }
        public Vector2 size { get { return new Vector2(width, height); } set { width = value.x; height = value.y; } }
    }

    public class RectOffset
    {
        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
        public RangeAttribute(int min, int max) { }
    }
    /// <summary>
    /// The attribute changes nothing here: in edit mode no message reaches any script, while Unity
    /// calls Awake, Update and the other messages in the editor on scripts that carry it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    // ---- assets: blank placeholders that hold what is set on them ----

    public class Texture : Object { }
    public class Sprite : Object
    {
        public Rect rect { get; set; } = new Rect(0, 0, 100, 100);
    }
    public class Material : Object
    {
        public Material() { }
        /// <summary>
        /// Textures set through SetTexture are not copied, whereas Unity's copy constructor takes
        /// every property of the source material.
        /// </summary>
        public Material(Material source) { color = source.color; mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale; }
        public Color color { get; set; } = Color.white;
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public void SetTexture(string name, Texture value) { textures[name] = value; }
    }
    public class Font : Object
    {
        public Material material { get; set; }
    }
    public class AudioClip : Object
    {
        public float length { get; set; } = 1;
    }

    // ---- components that hold what is set on them ----

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public static Camera main
        {
            get
            {
                foreach (Camera c in EngineHost.AllOfType<Camera>())
                    if (c.tag == "MainCamera" && c.isActiveAndEnabled) return c;
                return null;
            }
        }
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            // The camera is treated as orthographic and unrotated, looking along +z and filling
            // the whole screen; Unity also takes its rotation, projection and viewport rect into
            // account.
            float unit = orthographicSize / (Screen.height / 2f);
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x - Screen.width / 2f) * unit, p.y + (position.y - Screen.height / 2f) * unit, p.z + position.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = transform.position;
            float h = orthographicSize * 2, w = h * Screen.width / Screen.height;
            return new Vector3((position.x - p.x) / w + 0.5f, (position.y - p.y) / h + 0.5f, position.z - p.z);
        }
    }

    public class Renderer : Component
    {
        public int sortingOrder { get; set; }
        public Material sharedMaterial { get; set; }
        /// <summary>
        /// Reading material hands back the shared material itself, and creates a blank one if none
        /// is set; Unity gives this renderer its own copy on the first read, so a change made
        /// through material here also reaches every other renderer that shares it.
        /// </summary>
        public Material material { get { return sharedMaterial ?? (sharedMaterial = new Material()); } set { sharedMaterial = value; } }
        public bool enabled { get; set; } = true;
    }
    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }
    public class LineRenderer : Renderer
    {
        public bool useWorldSpace { get; set; } = true;
        public Vector3[] positions = new Vector3[0];
        public int positionCount { get { return positions.Length; } set { Array.Resize(ref positions, value); } }
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    [RequireComponent(typeof(MeshRenderer))]
    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public Font font { get; set; }
        public int fontSize { get; set; }
        public TextAnchor anchor { get; set; }
    }

    public class Animator : Behaviour
    {
        public readonly HashSet<string> triggers = new HashSet<string>();
        public readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        /// <summary>
        /// A trigger stays set until ResetTrigger, because no state machine uses it up the way a
        /// transition in Unity's Animator does.
        /// </summary>
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1;
        public bool isPlaying { get; private set; }
        /// <summary>How often Play was called: there is no sound to hear.</summary>
        public int playCount;
        /// <summary>
        /// isPlaying turns true and stays true, since no sound plays out; in Unity it goes back to
        /// false when the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; playCount++; }
    }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constant;
            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve { constant = constant }; }
        }
        public struct MinMaxGradient
        {
            public Color color;
            public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient { color = color }; }
        }
        public struct MainModule
        {
            internal ParticleSystem system;
            public MinMaxCurve startSize { get { return system.startSize; } set { system.startSize = value; } }
            public MinMaxGradient startColor { get { return system.startColor; } set { system.startColor = value; } }
        }
        public struct EmitParams
        {
            public Vector3 position { get; set; }
        }
        public MinMaxCurve startSize = 1f;
        public MinMaxGradient startColor = Color.white;
        public int emitted;
        /// <summary>
        /// Starts false and changes only through Play and Stop; in Unity a system with Play On
        /// Awake, the default, is already playing from the start.
        /// </summary>
        public bool isPlaying { get; private set; }
        public MainModule main { get { return new MainModule { system = this }; } }
        /// <summary>
        /// Only counts the particles: none is made or simulated, unlike Unity's Emit.
        /// </summary>
        public void Emit(int count) { emitted += count; }
        public void Emit(EmitParams emitParams, int count) { emitted += count; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }
    public class BoxCollider2D : Collider2D { }
    public class CapsuleCollider2D : Collider2D { }
    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
    }
    public class Rigidbody2D : Component { }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
    }

    public static class Physics2D
    {
        /// <summary>There is no physics: a ray hits nothing.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return default(RaycastHit2D); }
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask) { return default(RaycastHit2D); }
    }

    /// <summary>
    /// Load never gives null, so a null check after Load never fires here; Unity's Resources.Load
    /// returns null for a path that has no asset of that type.
    /// </summary>
    public static class Resources
    {
        /// <summary>The art is missing: a blank placeholder of type T named after the path, the same one for the same path.</summary>
        public static T Load<T>(string path) where T : Object { return EngineHost.Resource<T>(path); }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return EngineHost.AllOfType<T>(); }
    }

    /// <summary>Game services stand-in: nobody is signed in; the UI calls only log.</summary>
    public static class Social
    {
        public static void ShowAchievementsUI() { Debug.Log("Social: achievements UI (not signed in)"); }
        public static void ShowLeaderboardUI() { Debug.Log("Social: leaderboard UI (not signed in)"); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { }
}

namespace UnityEngine.Profiling
{
    public static class Profiler { }
}

namespace UnityEngine.Rendering
{
    public class SortingGroup : Behaviour
    {
        public int sortingOrder { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame every object but those kept by DontDestroyOnLoad goes and EngineHost.SceneLoader builds the scene.</summary>
        public static void LoadScene(int sceneBuildIndex) { EngineHost.LoadScene(sceneBuildIndex); }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
    }
}
