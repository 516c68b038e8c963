// Stand-in for Unity's engine (UnityEngine coroutines, yield instructions, Invoke): plain, not Unity. Resumed by Engine's frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait { NextFrame, Seconds, EndOfFrame, Fixed, Child, Async }

        internal MonoBehaviour m_Owner;
        internal IEnumerator m_Routine;
        internal string m_MethodName;
        internal bool m_Done;
        internal Wait m_Wait;
        internal int m_YieldFrame, m_YieldTick;
        internal double m_WakeTime;
        internal Coroutine m_Parent;
        internal AsyncOperation m_Op;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public static partial class Engine
    {
        internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> s_Invokes = new List<Invocation>();
        static int s_Tick;

        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double time;
            public float rate;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { m_Owner = owner, m_Routine = routine };
            s_Coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            s_Coroutines.RemoveAll(co =>
            {
                bool stop = ReferenceEquals(co.m_Owner, owner) && which(co);
                if (stop) co.m_Done = true;
                return stop;
            });
        }

        // Runs the coroutine to its next yield and records what it waits for.
        static void Step(Coroutine co)
        {
            if (co.m_Done) return;
            bool more;
            try { more = co.m_Routine.MoveNext(); }
            catch (Exception e) { Report(e); more = false; }
            if (co.m_Done) return;
            if (!more)
            {
                co.m_Done = true;
                s_Coroutines.Remove(co);
                Coroutine parent = co.m_Parent;
                if (parent != null && !parent.m_Done && parent.m_Wait == Coroutine.Wait.Child) Step(parent);
                return;
            }
            co.m_YieldFrame = Time.frameCount;
            co.m_YieldTick = s_Tick;
            co.m_Wait = Coroutine.Wait.NextFrame;
            switch (co.m_Routine.Current)
            {
                case WaitForSeconds w:
                    co.m_Wait = Coroutine.Wait.Seconds;
                    co.m_WakeTime = Time.timeAsDouble + w.m_Seconds;
                    break;
                case WaitForEndOfFrame _:
                    co.m_Wait = Coroutine.Wait.EndOfFrame;
                    break;
                case WaitForFixedUpdate _:
                    co.m_Wait = Coroutine.Wait.Fixed;
                    break;
                case Coroutine child:
                    WaitOn(co, child);
                    break;
                case IEnumerator nested:
                    WaitOn(co, StartCoroutine(co.m_Owner, nested));
                    break;
                case AsyncOperation op:
                    if (!op.isDone) { co.m_Wait = Coroutine.Wait.Async; co.m_Op = op; }
                    break;
            }
        }

        static void WaitOn(Coroutine co, Coroutine child)
        {
            if (child.m_Done) return;
            co.m_Wait = Coroutine.Wait.Child;
            child.m_Parent = co;
        }

        static void ResumeCoroutines()
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                bool ready = co.m_Wait switch
                {
                    Coroutine.Wait.NextFrame => Time.frameCount > co.m_YieldFrame,
                    Coroutine.Wait.Seconds => Time.frameCount > co.m_YieldFrame && Time.s_Time + Time.Tolerance >= co.m_WakeTime,
                    Coroutine.Wait.Async => co.m_Op.isDone,
                    _ => false,
                };
                if (ready) Step(co);
            }
        }

        // End of frame and fixed step: resumes those that were waiting before this point.
        static void ResumeWaiting(Coroutine.Wait kind)
        {
            int tick = ++s_Tick;
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Wait == kind && co.m_YieldTick < tick) Step(co);
        }

        static void RunInvokes()
        {
            foreach (Invocation inv in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(inv) || inv.time > Time.s_Time + Time.Tolerance) continue;
                if (!Object.Alive(inv.owner)) { s_Invokes.Remove(inv); continue; }
                if (inv.rate > 0f) inv.time += inv.rate; else s_Invokes.Remove(inv);
                MethodInfo m = FindMethod(inv.owner.GetType(), inv.method, 0);
                if (m == null) Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
                else if (Invoke(inv.owner, m, null) is IEnumerator e && inv.owner.gameObject.activeInHierarchy) StartCoroutine(inv.owner, e);
            }
        }
    }
}
