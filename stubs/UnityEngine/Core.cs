// Stand-in for the game engine (UnityEngine): objects, components, behaviours, coroutines and time. Not the engine; only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Every component is tracked in Engine's list. Frame advances a fixed clock, then calls Start,
    /// Update, coroutine steps and LateUpdate on awake, enabled behaviours, and destroys queued
    /// objects at the end of the frame. Activation and destruction walk the hierarchy to send
    /// Awake, OnEnable, OnDisable and OnDestroy by reflection.
    /// </summary>
    public enum FindObjectsSortMode { None, InstanceID }
    public enum Space { World, Self }

    public class Object
    {
        static int s_NextId;
        readonly int m_Id = ++s_NextId;
        internal bool m_Destroyed;
        public string name { get; set; } = "";

        static bool Alive(Object o) => o is not null && !o.m_Destroyed;
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object o) => o is Object u ? this == u : o == null && !Alive(this);
        public override int GetHashCode() => m_Id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        /// <summary>
        /// The delay t is ignored, so the object goes at the end of the current frame, whereas
        /// Unity waits t seconds.
        /// </summary>
        public static void Destroy(Object obj, float t = 0f) { if (Alive(obj)) Engine.s_DestroyQueue.Add(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // This moves the root of a child object's hierarchy, whereas Unity applies
            // DontDestroyOnLoad only to root objects and warns for others.
            if (go != null) go.transform.root.gameObject.MoveToScene(SceneManager.s_DontDestroy);
        }
        public static T FindFirstObjectByType<T>() where T : Object => Engine.Find(typeof(T)).OfType<T>().FirstOrDefault();
        public static T FindAnyObjectByType<T>() where T : Object => FindFirstObjectByType<T>();
        /// <summary>
        /// The sort mode is ignored here, whereas Unity sorts by instance ID when asked.
        /// </summary>
        public static T[] FindObjectsByType<T>(FindObjectsSortMode mode) where T : Object => Engine.Find(typeof(T)).OfType<T>().ToArray();
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type t)
        {
            var so = (ScriptableObject)Activator.CreateInstance(t, true);
            Engine.Send(so, "Awake");
            Engine.Send(so, "OnEnable");
            return so;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal SceneData m_Scene;
        bool m_ActiveSelf = true;
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_Scene = SceneManager.s_Building ?? SceneManager.ActiveData();
            m_Scene.roots.Add(this);
            m_Components.Add(Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform { m_GameObject = this } : new Transform { m_GameObject = this });
            Engine.s_All.Add(transform);
            foreach (var c in components) if (c != typeof(RectTransform)) AddComponent(c);
        }

        public Transform transform => (Transform)m_Components[0];
        public GameObject gameObject => this;
        public Scene scene => new Scene(transform.root.gameObject.m_Scene);
        public bool activeSelf => m_ActiveSelf;
        public bool activeInHierarchy => !m_Destroyed && m_ActiveSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal void MoveToScene(SceneData s)
        {
            m_Scene.roots.Remove(this);
            m_Scene = s;
            s.roots.Add(this);
        }

        public void SetActive(bool value)
        {
            if (value == m_ActiveSelf) return;
            bool was = activeInHierarchy;
            if (!value && was) Engine.Deactivate(this);
            m_ActiveSelf = value;
            if (value && activeInHierarchy) Engine.Activate(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in rc.Types)
                    if (req != null && GetComponent(req) == null) AddComponent(req);
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = this;
            // The name is copied once, so a later rename of the object leaves the component's name
            // unchanged. In Unity a component's name always is its object's.
            c.name = name;
            m_Components.Add(c);
            Engine.s_All.Add(c);
            if (SceneManager.s_Building == null && activeInHierarchy) Engine.Wake(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type t) => m_Components.FirstOrDefault(c => t.IsInstanceOfType(c) && !c.m_Destroyed);
        public T[] GetComponents<T>() => m_Components.Where(c => c is T && !c.m_Destroyed).Cast<T>().ToArray();
        public T GetComponentInChildren<T>(bool includeInactive = false) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<T>();
            Collect(this, list, includeInactive);
            return list.ToArray();
        }
        static void Collect<T>(GameObject go, List<T> list, bool inactive)
        {
            if (!inactive && !go.activeInHierarchy) return;
            list.AddRange(go.GetComponents<T>());
            foreach (var child in go.transform.m_Children) Collect(child.gameObject, list, inactive);
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        public void SendMessage(string methodName, object value = null)
        {
            // If no behaviour has the method, the call is skipped silently, whereas Unity's
            // default SendMessage logs an error when there is no receiver.
            foreach (var c in m_Components.OfType<MonoBehaviour>().ToList())
                Engine.Send(c, methodName, value == null ? null : new[] { value });
        }

        /// <summary>
        /// A tag nobody uses just gives null here, whereas Unity throws for a tag not defined in
        /// the tag manager.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) =>
            Engine.LiveObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;
        public GameObject gameObject => m_GameObject;
        public Transform transform => m_GameObject.transform;
        public string tag { get => m_GameObject.tag; set => m_GameObject.tag = value; }
        public T GetComponent<T>() => m_GameObject.GetComponent<T>();
        public T[] GetComponents<T>() => m_GameObject.GetComponents<T>();
        public T GetComponentInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_GameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => m_GameObject.GetComponentInParent<T>();
        public void SendMessage(string methodName, object value = null) => m_GameObject.SendMessage(methodName, value);
        internal bool m_Awoken, m_Started, m_EnabledCalled;
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;
        public bool enabled
        {
            get => m_Enabled;
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (!m_Awoken || !gameObject.activeInHierarchy) return;
                if (value) Engine.Enable(this); else Engine.Disable(this);
            }
        }
        public bool isActiveAndEnabled => m_Enabled && m_GameObject.activeInHierarchy;
    }

    public class Coroutine
    {
        internal readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal MonoBehaviour m_Owner;
        internal object m_Wait;
        internal bool m_Done;
    }

    public class YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public void Reset() { }
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float m_Until;
        public WaitForSecondsRealtime(float time) { m_Until = Time.realtimeSinceStartup + time; }
        public override bool keepWaiting => Time.realtimeSinceStartup < m_Until;
    }
    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_Predicate;
        public WaitUntil(Func<bool> predicate) { m_Predicate = predicate; }
        public override bool keepWaiting => !m_Predicate();
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)Engine.FindMethod(GetType(), methodName).Invoke(this, null));
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // This starts even on an inactive object, where Unity logs an error and starts
            // nothing.
            var co = new Coroutine { m_Owner = this };
            co.m_Stack.Push(routine);
            m_Coroutines.Add(co);
            Engine.Step(co);
            return co;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) { routine.m_Done = true; m_Coroutines.Remove(routine); } }
        public void StopCoroutine(IEnumerator routine) => StopCoroutine(m_Coroutines.FirstOrDefault(c => c.m_Stack.Contains(routine)));
        public void StopAllCoroutines() { foreach (var c in m_Coroutines.ToList()) StopCoroutine(c); }
        public static void print(object message) => Debug.Log(message);
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime stays at the host's fixed step instead of the measured frame time.
        /// </summary>
        public static float deltaTime { get; internal set; } = 1f / 60f;
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }
        public static int renderedFrameCount { get; internal set; }
    }

    /// <summary>The frame loop and object bookkeeping of the stand-in; the host calls Frame().</summary>
    public static class Engine
    {
        internal static readonly List<Component> s_All = new List<Component>();
        internal static readonly List<Object> s_DestroyQueue = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo FindMethod(Type t, string name)
        {
            if (s_Methods.TryGetValue((t, name), out var m)) return m;
            for (var k = t; k != null && m == null; k = k.BaseType)
                m = k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name);
            return s_Methods[(t, name)] = m;
        }

        internal static void Send(object target, string message, object[] args = null)
        {
            var m = FindMethod(target.GetType(), message);
            if (m == null) return;
            var ps = m.GetParameters();
            object r;
            // As the engine does, an exception in a script is logged and the frame goes on.
            try { r = m.Invoke(target, ps.Length == 0 ? null : args ?? new object[ps.Length]); }
            catch (TargetInvocationException ex) { Debug.LogError(ex.InnerException); return; }
            if (r is IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
        }

        internal static IEnumerable<GameObject> LiveObjects() =>
            s_All.Where(c => c is Transform && !c.m_Destroyed && c.gameObject.transform.root.gameObject.m_Scene.loaded).Select(c => c.gameObject);

        internal static IEnumerable<Component> Find(Type t) =>
            s_All.Where(c => t.IsInstanceOfType(c) && !c.m_Destroyed && c.gameObject.activeInHierarchy && c.gameObject.transform.root.gameObject.m_Scene.loaded).ToList();

        static bool Enabled(Component c) => c is not Behaviour b || b.enabled;

        internal static void Wake(Component c)
        {
            if (c.m_Awoken || c.m_Destroyed) return;
            c.m_Awoken = true;
            Send(c, "Awake");
            if (Enabled(c) && c.gameObject.activeInHierarchy) Enable(c);
        }
        internal static void Enable(Component c) { c.m_EnabledCalled = true; Send(c, "OnEnable"); }
        internal static void Disable(Component c) { if (!c.m_EnabledCalled) return; c.m_EnabledCalled = false; Send(c, "OnDisable"); }

        static IEnumerable<Component> Hierarchy(GameObject go) =>
            go.m_Components.ToList().Concat(go.transform.m_Children.ToList().SelectMany(ch => Hierarchy(ch.gameObject)));

        internal static void Activate(GameObject go)
        {
            foreach (var c in Hierarchy(go).ToList())
                if (c.gameObject.activeInHierarchy)
                {
                    if (!c.m_Awoken) Wake(c);
                    else if (Enabled(c) && !c.m_EnabledCalled) Enable(c);
                }
        }
        internal static void Deactivate(GameObject go)
        {
            foreach (var c in Hierarchy(go).ToList())
            {
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                if (c.m_Awoken && c.gameObject.activeInHierarchy) Disable(c);
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var child in go.transform.m_Children.ToList()) DestroyNow(child.gameObject);
                foreach (var c in go.m_Components.ToList()) DestroyNow(c);
                go.m_Destroyed = true;
                go.transform.parent?.m_Children.Remove(go.transform);
                go.m_Scene.roots.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) mb.StopAllCoroutines();
                if (c.m_Awoken && c.gameObject.activeInHierarchy) Disable(c);
                if (c.m_Awoken) Send(c, "OnDestroy");
                c.m_Destroyed = true;
                s_All.RemoveAll(x => ReferenceEquals(x, c));
                if (c is not Transform) c.gameObject.m_Components.RemoveAll(x => ReferenceEquals(x, c));
            }
            else obj.m_Destroyed = true;
        }

        /// <summary>Resumes a coroutine when its wait is over; runs it up to its next yield.</summary>
        internal static void Step(Coroutine co)
        {
            while (!co.m_Done && co.m_Stack.Count > 0)
            {
                var e = co.m_Stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogError(ex); co.m_Stack.Clear(); break; }
                if (!more)
                {
                    co.m_Stack.Pop();
                    continue;
                }
                var y = e.Current;
                if (y is IEnumerator nested && y is not CustomYieldInstruction) { co.m_Stack.Push(nested); continue; }
                co.m_Wait = y is WaitForSeconds w ? Time.time + w.m_Seconds : y;
                return;
            }
            co.m_Done = true;
            co.m_Owner.m_Coroutines.Remove(co);
        }

        static bool Waiting(Coroutine co) => co.m_Wait switch
        {
            float until => Time.time < until,
            CustomYieldInstruction c => c.keepWaiting,
            Coroutine other => !other.m_Done,
            AsyncOperation op => !op.isDone,
            _ => false,
        };

        static List<Behaviour> Running() =>
            s_All.OfType<Behaviour>().Where(b => !b.m_Destroyed && b.isActiveAndEnabled && b.m_Awoken).ToList();

        /// <summary>The host's fixed frame step (seconds), 1/60 by default.</summary>
        public static float step { get => Time.deltaTime; set => Time.deltaTime = value; }

        /// <summary>Runs one frame as the engine's player loop does.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            // Real time advances by the same fixed step, so WaitForSecondsRealtime follows frame
            // count rather than the wall clock.
            Time.realtimeSinceStartup += Time.deltaTime;
            InputSystem.InputSystem.FrameBegin();
            SceneManager.UpdateOperations();
            Physics.Step();
            foreach (var b in Running()) if (!b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled) { b.m_Started = true; Send(b, "Start"); }
            foreach (var b in Running()) if (b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled) Send(b, "Update");
            foreach (var co in s_All.OfType<MonoBehaviour>().ToList().SelectMany(b => b.m_Coroutines.ToList()))
                if (!co.m_Done && !Waiting(co)) Step(co);
            foreach (var b in Running()) if (b.m_Started && !b.m_Destroyed && b.isActiveAndEnabled) Send(b, "LateUpdate");
            UIElements.Panel.Tick();
            while (s_DestroyQueue.Count > 0)
            {
                var list = s_DestroyQueue.ToList();
                s_DestroyQueue.Clear();
                foreach (var o in list) DestroyNow(o);
            }
            SceneManager.EndOfFrame();
            Time.renderedFrameCount++;
        }
    }
}
