// Stand-in for Unity's engine: UnityEngine.Engine is not Unity's; it is the host's handle on the frame loop, input and reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>();
        internal static readonly List<KeyValuePair<Object, double>> s_PendingDestroys = new List<KeyValuePair<Object, double>>();
        internal static readonly HashSet<GameObject> s_DontDestroy = new HashSet<GameObject>();
        static readonly HashSet<Object> s_Destroying = new HashSet<Object>();
        static readonly List<Action> s_Resets = new List<Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static int s_CreatingAsset;
        internal static bool s_InFixed;

        // Build settings: scene names by build index.
        public static List<string> BuildScenes { get; set; } = new List<string>();

        // Exceptions thrown by the scripts' messages, coroutines and invokes (Unity logs them and goes on).
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static event Action Quitting;
        internal static void RegisterReset(Action reset) => s_Resets.Add(reset);

        // The frame

        public static void Frames(int count, float seconds = 0.02f)
        {
            for (int i = 0; i < count; i++) Frame(seconds);
        }

        public static void Frame(float seconds = 0.02f)
        {
            Time.Advance(seconds);
            Input.BeginFrame();
            RunStarts();
            float fdt = Time.fixedDeltaTime;
            while (fdt > 0f && Time.s_FixedTime + fdt <= Time.s_Time + Time.Tolerance)
            {
                Time.s_FixedTime += fdt;
                s_InFixed = true;
                try
                {
                    Broadcast("FixedUpdate");
                    Physics.Step(fdt);
                    ResumeWaiting(Coroutine.Wait.Fixed);
                }
                finally { s_InFixed = false; }
            }
            Broadcast("Update");
            ResumeCoroutines();
            RunInvokes();
            Broadcast("LateUpdate");
            ResumeWaiting(Coroutine.Wait.EndOfFrame);
            RunDestroys();
            SceneManager.EndOfFrame();
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 100; pass++)
            {
                bool any = false;
                foreach (GameObject go in s_Objects.ToArray())
                    foreach (Component c in go.m_Components.ToArray())
                    {
                        if (!c.m_OnEnabled || c.m_Started || c.m_Destroyed) continue;
                        c.m_Started = true;
                        any = true;
                        if (Call(c, "Start") is IEnumerator e && c is MonoBehaviour mb && go.activeInHierarchy) StartCoroutine(mb, e);
                    }
                if (!any) break;
            }
        }

        /// <summary>
        /// Calls the method on every started, enabled component that declares it, whatever its
        /// type, while Unity sends Update, FixedUpdate and LateUpdate only to MonoBehaviours.
        /// </summary>
        static void Broadcast(string message)
        {
            foreach (GameObject go in s_Objects.ToArray())
                foreach (Component c in go.m_Components.ToArray())
                    if (c.m_Started && c.m_OnEnabled && !c.m_Destroyed) Call(c, message);
        }

        static void RunDestroys()
        {
            for (int pass = 0; pass < 10 && s_PendingDestroys.Count > 0; pass++)
            {
                var due = s_PendingDestroys.FindAll(p => p.Value <= Time.s_Time + Time.Tolerance);
                if (due.Count == 0) break;
                s_PendingDestroys.RemoveAll(p => p.Value <= Time.s_Time + Time.Tolerance);
                foreach (var p in due) DestroyNow(p.Key);
            }
        }

        // Reset, quit

        public static void Reset()
        {
            foreach (Transform t in Roots()) DestroyNow(t.m_GameObject);
            s_Objects.Clear();
            s_PendingDestroys.Clear();
            s_DontDestroy.Clear();
            s_Destroying.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_InFixed = false;
            Time.Reset();
            Input.Reset();
            SceneManager.Reset();
            Resources.s_Cache.Clear();
            foreach (Action reset in s_Resets.ToArray()) reset();
            Exceptions.Clear();
        }

        internal static void OnQuit()
        {
            foreach (GameObject go in s_Objects.ToArray())
                foreach (Component c in go.m_Components.ToArray())
                    if (c.m_Awoken && !c.m_Destroyed) Call(c, "OnApplicationQuit");
            Quitting?.Invoke();
        }

        // Device input the host sets

        public static void PressKey(KeyCode key) => Input.s_Pulse.Add(key);

        public static void SetKey(KeyCode key, bool held)
        {
            if (held) Input.s_Want.Add(key); else Input.s_Want.Remove(key);
        }

        public static void SetMouse(Vector3 position, bool left = false, bool right = false, bool middle = false)
        {
            Input.s_MousePosition = position;
            SetKey(KeyCode.Mouse0, left);
            SetKey(KeyCode.Mouse1, right);
            SetKey(KeyCode.Mouse2, middle);
        }

        public static void SetTouches(params Touch[] touches) => Input.s_NewTouches = touches ?? new Touch[0];

        // Object lifecycle

        internal static bool IsAsset(Object o) =>
            o is GameObject go ? go.m_IsAsset : o is Component c && c.m_GameObject != null && c.m_GameObject.m_IsAsset;

        internal static void Activate(Component c)
        {
            GameObject go = c.m_GameObject;
            if (c.m_Destroyed || go == null || go.m_IsAsset || !go.activeInHierarchy) return;
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Call(c, "Awake");
            }
            if (!c.m_OnEnabled && c.EnabledFlag && !c.m_Destroyed && go.activeInHierarchy)
            {
                c.m_OnEnabled = true;
                Call(c, "OnEnable");
            }
        }

        static void Deactivate(Component c)
        {
            if (!c.m_OnEnabled) return;
            c.m_OnEnabled = false;
            Call(c, "OnDisable");
        }

        internal static void UpdateEnabled(Component c)
        {
            if (c.EnabledFlag) Activate(c); else Deactivate(c);
        }

        internal static void PropagateActive(GameObject root, bool active)
        {
            if (root.m_IsAsset) return;
            foreach (GameObject go in Tree(root, false))
            {
                foreach (Component c in go.m_Components.ToArray())
                    if (active) Activate(c); else Deactivate(c);
                if (!active) StopAll(go);
            }
        }

        static void StopAll(GameObject go)
        {
            s_Coroutines.RemoveAll(co => { bool mine = ReferenceEquals(co.m_Owner.m_GameObject, go); if (mine) co.m_Done = true; return mine; });
        }

        internal static void DestroyNow(Object o)
        {
            if (!Object.Alive(o) || !s_Destroying.Add(o)) return;
            try
            {
                if (o is GameObject go)
                {
                    var tree = Tree(go, false);
                    foreach (GameObject g in tree) foreach (Component c in g.m_Components.ToArray()) Deactivate(c);
                    foreach (GameObject g in tree)
                        foreach (Component c in g.m_Components.ToArray())
                            if (c.m_Awoken && !c.m_Destroyed) Call(c, "OnDestroy");
                    foreach (GameObject g in tree)
                    {
                        StopAll(g);
                        s_Invokes.RemoveAll(i => ReferenceEquals(i.owner.m_GameObject, g));
                        foreach (Component c in g.m_Components) c.m_Destroyed = true;
                        g.m_Destroyed = true;
                        s_Objects.Remove(g);
                        s_DontDestroy.Remove(g);
                    }
                    go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
                    go.m_Transform.m_Parent = null;
                }
                else if (o is Transform)
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                else if (o is Component c)
                {
                    Deactivate(c);
                    if (c.m_Awoken) Call(c, "OnDestroy");
                    c.m_Destroyed = true;
                    c.m_GameObject?.m_Components.Remove(c);
                    s_Coroutines.RemoveAll(co => { bool mine = ReferenceEquals(co.m_Owner, c); if (mine) co.m_Done = true; return mine; });
                    s_Invokes.RemoveAll(i => ReferenceEquals(i.owner, c));
                }
                else o.m_Destroyed = true;
            }
            finally { s_Destroying.Remove(o); }
        }

        // Hierarchy walks

        internal static List<GameObject> Tree(GameObject root, bool selfOnly)
        {
            var list = new List<GameObject>();
            void Walk(Transform t)
            {
                list.Add(t.m_GameObject);
                if (!selfOnly) foreach (Transform c in t.m_Children.ToArray()) Walk(c);
            }
            Walk(root.m_Transform);
            return list;
        }

        internal static List<Transform> Roots() =>
            s_Objects.FindAll(go => go.m_Transform.m_Parent == null).ConvertAll(go => go.m_Transform);

        // Messages, found by name as Unity does (private too)

        internal static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            var key = (type, name, argCount);
            if (s_Methods.TryGetValue(key, out var found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (argCount < 0 ? n <= 1 : n == argCount) { found = m; break; }
                }
            return s_Methods[key] = found;
        }

        internal static object Call(Component c, string message)
        {
            MethodInfo m = FindMethod(c.GetType(), message, 0);
            return m == null ? null : Invoke(c, m, null);
        }

        internal static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
            catch (Exception e) { Report(e); }
            return null;
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void SendMessage(IEnumerable<GameObject> targets, string method, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (GameObject go in new List<GameObject>(targets))
            {
                if (!go.activeInHierarchy || go.m_IsAsset) continue;
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (c.m_Destroyed) continue;
                    MethodInfo m = FindMethod(c.GetType(), method, value == null ? 0 : 1) ?? FindMethod(c.GetType(), method, -1);
                    if (m == null) continue;
                    received = true;
                    ParameterInfo[] ps = m.GetParameters();
                    object[] args = null;
                    if (ps.Length == 1)
                        args = new[] { value ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
                    if (Invoke(c, m, args) is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        internal static void SendLevelLoaded(int level)
        {
            foreach (GameObject go in s_Objects.ToArray())
                foreach (Component c in go.m_Components.ToArray())
                {
                    MethodInfo m = c.m_OnEnabled ? FindMethod(c.GetType(), "OnLevelWasLoaded", 1) : null;
                    if (m != null && m.GetParameters()[0].ParameterType == typeof(int)) Invoke(c, m, new object[] { level });
                }
        }
    }
}
