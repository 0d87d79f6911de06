// Stand-in for the Unity engine: MonoBehaviour with Awake/Start/Update/FixedUpdate and coroutines.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Coroutine
    {
        internal readonly Stack<IEnumerator> routines = new Stack<IEnumerator>();
        internal float waitUntil;
        internal Coroutine waitFor;
        internal bool done;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        internal void ResetLife()
        {
            awoken = false;
            started = false;
            coroutines = new List<Coroutine>();
        }

        /// <summary>Runs the routine up to its first yield now, then one step a frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine();
            coroutine.routines.Push(routine);
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo method = Engine.FindMethod(GetType(), methodName);
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            return StartCoroutine((IEnumerator)Engine.Invoke(method, this, args));
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine coroutine in coroutines)
            {
                coroutine.done = true;
            }
            coroutines.Clear();
        }

        internal void StepCoroutines()
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                // A coroutine of an inactive object pauses here and resumes once it is active
                // again; Unity stops it for good.
                if (!coroutine.done && gameObject.activeInHierarchy)
                {
                    Step(coroutine);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        private void Step(Coroutine coroutine)
        {
            if (Time.time < coroutine.waitUntil || (coroutine.waitFor != null && !coroutine.waitFor.done))
            {
                return;
            }
            coroutine.waitFor = null;
            while (coroutine.routines.Count > 0)
            {
                IEnumerator routine = coroutine.routines.Peek();
                if (!routine.MoveNext())
                {
                    coroutine.routines.Pop();
                    continue;
                }
                object current = routine.Current;
                if (current is WaitForSeconds)
                {
                    coroutine.waitUntil = Time.time + ((WaitForSeconds)current).seconds;
                }
                else if (current is Coroutine)
                {
                    coroutine.waitFor = (Coroutine)current;
                }
                else if (current is IEnumerator)
                {
                    coroutine.routines.Push((IEnumerator)current);
                    continue;
                }
                // Any other yield, such as WaitForFixedUpdate or a WWW, just waits one frame here,
                // unlike Unity.
                return;
            }
            coroutine.done = true;
        }
    }
}
