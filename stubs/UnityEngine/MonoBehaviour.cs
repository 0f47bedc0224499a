// Stand-in for Unity's MonoBehaviour: messages found by name (private or not), coroutines and Invoke, run by Engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal IEnumerator routine;
        internal string name;
        internal bool done;
        internal object wait;
        internal int frame;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal bool awake, started;
        List<Coroutine> routines = new List<Coroutine>();
        List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            Coroutine c = Begin((IEnumerator)Call(methodName, value));
            if (c != null)
            {
                c.name = methodName;
            }
            return c;
        }

        public Coroutine StartCoroutine(IEnumerator routine) => Begin(routine);

        // Only what was started by this name, as in Unity.
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in routines.FindAll(c => c.name == methodName))
            {
                c.done = true;
                routines.Remove(c);
            }
        }

        public void StopAllCoroutines()
        {
            routines.ForEach(c => c.done = true);
            routines.Clear();
        }

        public void Invoke(string methodName, float time) => invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));

        Coroutine Begin(IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            Coroutine c = new Coroutine { routine = routine };
            routines.Add(c);
            Step(c);
            return c;
        }

        // Runs the coroutine up to its next yield; an exception is printed and ends only this coroutine.
        void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                more = false;
            }
            if (c.done)
            {
                return;
            }
            if (!more)
            {
                c.done = true;
                routines.Remove(c);
                return;
            }
            c.wait = c.routine.Current;
            c.frame = Time.frameCount;
        }

        bool Due(Coroutine c)
        {
            switch (c.wait)
            {
                case WaitForSeconds w:
                    return Time.time >= c.frame * Time.deltaTime + w.seconds - 1e-5f;
                case Coroutine inner:
                    return inner.done;
                // Any other yielded value waits exactly one frame here. In Unity, WaitUntil or a
                // CustomYieldInstruction waits until its condition is met.
                default:
                    return Time.frameCount > c.frame;
            }
        }

        internal void RunInvokes()
        {
            foreach (KeyValuePair<string, float> invoke in invokes.ToArray())
            {
                if (Time.time >= invoke.Value - 1e-5f && gameObject.activeInHierarchy && invokes.Remove(invoke))
                {
                    Call(invoke.Key, null);
                }
            }
        }

        internal void RunCoroutines()
        {
            foreach (Coroutine c in routines.ToArray())
            {
                if (!c.done && gameObject.activeInHierarchy && Due(c))
                {
                    Step(c);
                }
            }
        }

        // What Unity does when the object is deactivated: its coroutines and invokes end.
        internal void Halt()
        {
            StopAllCoroutines();
            invokes.Clear();
        }

        internal void Fresh()
        {
            awake = started = false;
            routines = new List<Coroutine>();
            invokes = new List<KeyValuePair<string, float>>();
        }

        internal void EnabledChanged()
        {
            if (awake && gameObject.activeInHierarchy)
            {
                Call(enabled ? "OnEnable" : "OnDisable", null);
            }
        }

        // Calls a method of this script by name with no argument or with the one given; an exception is printed, as Unity logs it.
        internal object Call(string methodName, object value)
        {
            MethodInfo m = Find(GetType(), methodName);
            if (m == null)
            {
                return null;
            }
            ParameterInfo[] ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) };
            try
            {
                return m.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return null;
            }
        }

        static object Convert(object value, Type type) =>
            value is IConvertible && !type.IsInstanceOfType(value) ? System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture) : value;

        static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found))
            {
                return found;
            }
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
                    m => m.Name == name && m.GetParameters().Length <= 1);
            }
            return methods[(type, name)] = found;
        }
    }
}
