// Stand-in for the Unity engine's player loop: the host calls Engine.RunFrame() once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Game time, in seconds, that one frame moves on.</summary>
        public const float FrameStep = 0.02f;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        private static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>Drops every object of the scene, as loading an empty scene would.</summary>
        public static void Clear()
        {
            // Objects passed to DontDestroyOnLoad are dropped too, unlike Unity, which keeps them.
            foreach (GameObject root in roots.ToArray())
            {
                root.DestroyTree();
            }
            roots.Clear();
        }

        /// <summary>Start, FixedUpdate, Update, coroutines and animations of every active object.</summary>
        public static void RunFrame()
        {
            Time.frameCount++;
            Time.time += FrameStep;
            // realtimeSinceStartup moves one step a frame here, not with the wall clock as in
            // Unity.
            Time.realtimeSinceStartup += FrameStep;
            Time.deltaTime = FrameStep;
            foreach (MonoBehaviour mb in Live<MonoBehaviour>().Where(b => !b.started && b.awoken))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            foreach (MonoBehaviour mb in Live<MonoBehaviour>().Where(b => b.started))
            {
                // FixedUpdate runs once a frame here, not zero or more times as in Unity;
                // LateUpdate, OnEnable and OnDisable never run.
                Call(mb, "FixedUpdate");
            }
            foreach (MonoBehaviour mb in Live<MonoBehaviour>().Where(b => b.started))
            {
                Call(mb, "Update");
            }
            // Coroutines of a disabled behaviour pause here; Unity keeps running them.
            foreach (MonoBehaviour mb in Live<MonoBehaviour>())
            {
                mb.StepCoroutines();
            }
            foreach (Animation animation in Live<Animation>())
            {
                animation.Tick(FrameStep);
            }
            Input.EndFrame();
        }

        private static List<T> Live<T>() where T : Behaviour
        {
            return roots.ToArray().SelectMany(r => r.transform.Tree())
                .Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>())
                .Where(b => b.enabled).ToList();
        }

        /// <summary>Wakes the behaviours that have become active under the changed object.</summary>
        internal static void Changed(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (Transform t in go.transform.Tree())
            {
                foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!mb.awoken && t.gameObject.activeInHierarchy)
                    {
                        mb.awoken = true;
                        Call(mb, "Awake");
                    }
                }
            }
        }

        private static void Call(MonoBehaviour mb, string name)
        {
            if (mb.gameObject.activeInHierarchy)
            {
                MethodInfo method = FindMethod(mb.GetType(), name);
                if (method != null)
                {
                    // Unity logs an exception from these messages and goes on; here it propagates
                    // to the caller.
                    Invoke(method, mb, null);
                }
            }
        }

        /// <summary>Calls a message method and lets its own exception through unwrapped.</summary>
        internal static object Invoke(MethodInfo method, object target, object[] args)
        {
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo found;
            if (!methods.TryGetValue(key, out found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
                }
                methods[key] = found;
            }
            return found;
        }
    }
}
