// Stand-in for Unity's engine (UnityEngine.Events): UnityEvent and UnityAction. Plain, not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        // The component that made this event; a copy made by Instantiate gets a fresh event, as runtime
        // listeners are not copied in Unity.
        internal object m_Owner;
        private protected readonly List<Delegate> m_Calls = new List<Delegate>();

        private protected void Add(Delegate call) { if (call != null) m_Calls.Add(call); }
        private protected void Remove(Delegate call) { int i = m_Calls.LastIndexOf(call); if (i >= 0) m_Calls.RemoveAt(i); }
        public void RemoveAllListeners() => m_Calls.Clear();
        public int GetPersistentEventCount() => 0;

        internal static T Own<T>(ref T ev, object owner) where T : UnityEventBase, new()
        {
            if (ev == null || !ReferenceEquals(ev.m_Owner, owner)) ev = new T { m_Owner = owner };
            return ev;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => Add(call);
        public void RemoveListener(UnityAction call) => Remove(call);
        public void Invoke() { foreach (UnityAction a in m_Calls.ToArray()) a(); }
    }

    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => Add(call);
        public void RemoveListener(UnityAction<T0> call) => Remove(call);
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> a in m_Calls.ToArray()) a(arg0); }
    }
}
