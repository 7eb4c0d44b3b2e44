// Stand-in for UnityEngine's MonoBehaviour, Coroutine, YieldInstruction and WaitForSeconds (the engine is not available here): message methods found by name through reflection, coroutines and invokes run by EngineHost.runFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // A running coroutine: a stack of enumerators (nested ones run inside their caller) and what it waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal double resumeAt;
        internal int steppedFrame = -1;
        internal bool done;

        internal Coroutine(IEnumerator routine) { stack.Push(routine); }

        internal bool ready()
        {
            if (wait is WaitForSeconds) return EngineHost.reached(Time.scaledTime, resumeAt);
            if (wait is Coroutine c) return c.done;
            if (wait is AsyncOperation op) return op.isDone;
            return true;
        }

        internal void step()
        {
            steppedFrame = EngineHost.frame;
            try
            {
                while (stack.Count > 0)
                {
                    IEnumerator top = stack.Peek();
                    if (!top.MoveNext()) { stack.Pop(); continue; }
                    wait = top.Current;
                    if (wait is IEnumerator inner) { stack.Push(inner); continue; }
                    if (wait is WaitForSeconds w) resumeAt = Time.scaledTime + w.seconds;
                    return;
                }
            }
            catch (Exception e) { EngineHost.report(e); }
            done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal class PendingInvoke { public string method; public double due; public float repeat; }

        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        internal bool awoken, isLive, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();
        internal List<PendingInvoke> invokes = new List<PendingInvoke>();

        // Awake once the object is active; OnEnable/OnDisable whenever "enabled and active" changes.
        internal void refresh()
        {
            if (!awoken && !destroyed && gameObject.activeInHierarchy)
            {
                awoken = true;
                send("Awake");
            }
            bool on = awoken && !destroyed && enabled && gameObject.activeInHierarchy;
            if (on == isLive) return;
            isLive = on;
            send(on ? "OnEnable" : "OnDisable");
        }

        static MethodInfo find(Type type, string name, bool withArg)
        {
            var key = (type, name, withArg);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= (withArg ? 1 : 0)) { found = m; break; }
            methods[key] = found;
            return found;
        }

        // Calls the named method if the script has one; exceptions are reported, a returned IEnumerator runs as a coroutine.
        internal bool send(string name, object value = null, bool withArg = false)
        {
            MethodInfo m = find(GetType(), name, withArg);
            if (m == null) return false;
            try
            {
                object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
                object result = m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
                // Any message method that returns an IEnumerator is started as a coroutine here,
                // Update and LateUpdate included; Unity runs coroutine forms only of Start and
                // event messages, and logs an error for an Update written as one.
                if (result is IEnumerator routine) StartCoroutine(routine);
            }
            catch (Exception e) { EngineHost.report(e); }
            return true;
        }

        // Runs the routine to its first yield now; the frame resumes it later. Not started on an inactive object.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(routine);
            coroutines.Add(co);
            co.step();
            if (co.done) coroutines.Remove(co);
            return co;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine co in coroutines) co.done = true;
            coroutines.Clear();
        }

        internal void resumeCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
                if (!co.done && co.steppedFrame != EngineHost.frame && co.ready()) co.step();
            coroutines.RemoveAll(co => co.done);
        }

        // Invokes go on while the object is inactive or the script disabled; they end with the object or CancelInvoke.
        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            invokes.Add(new PendingInvoke { method = methodName, due = Time.scaledTime + time, repeat = repeatRate });
        }

        public void CancelInvoke() { invokes.Clear(); }

        internal void fireInvokes()
        {
            foreach (PendingInvoke p in invokes.ToArray())
            {
                if (destroyed || !invokes.Contains(p) || !EngineHost.reached(Time.scaledTime, p.due)) continue;
                if (p.repeat > 0f) p.due += p.repeat;
                else invokes.Remove(p);
                if (!send(p.method)) Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + p.method + " couldn't be called.");
            }
        }
    }
}
