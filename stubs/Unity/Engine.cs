// Not Unity API: the frame driver that plays the Unity player loop for the stand-in. It keeps the
// scene's root objects, calls the scripts' lifecycle methods by name (private ones too, as Unity does),
// runs timers, destroys at the end of the frame, and drains a main-thread SynchronizationContext so
// that an awaited reply comes back on the main thread. A script's exception is logged and the loop goes on.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<GameObject> destroyQueue = new List<GameObject>();
        static List<KeyValuePair<float, Action>> timers = new List<KeyValuePair<float, Action>>();
        static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static MainThreadContext context;

        /// <summary>
        /// Starts an empty scene on the calling thread, which becomes the main thread.
        /// </summary>
        public static void Init()
        {
            foreach (GameObject root in roots.ToArray())
            {
                Refresh(root, true);
            }
            roots.Clear();
            destroyQueue.Clear();
            timers.Clear();
            Time.time = 0;
            context = new MainThreadContext();
            SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>
        /// One frame: replies that came back, Start, Update, timers, then the destroys of this frame.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            context.Drain();
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in AllObjects())
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour && component.enabledState)
                    {
                        behaviours.Add((MonoBehaviour)component);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.enabledState)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.enabledState)
                {
                    Call(behaviour, "Update");
                }
            }
            List<KeyValuePair<float, Action>> due = timers.FindAll(timer => timer.Key <= Time.time);
            timers.RemoveAll(timer => timer.Key <= Time.time);
            foreach (KeyValuePair<float, Action> timer in due)
            {
                Run(timer.Value);
            }
            foreach (GameObject go in destroyQueue.ToArray())
            {
                Refresh(go, true);
                go.transform.SetParent(null);
                roots.Remove(go);
            }
            destroyQueue.Clear();
        }

        internal static void Delay(float seconds, Action action)
        {
            timers.Add(new KeyValuePair<float, Action>(Time.time + seconds, action));
        }

        internal static List<GameObject> AllObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
            {
                AddTree(root, all);
            }
            return all;
        }

        static void AddTree(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.children.ToArray())
            {
                AddTree(child.gameObject, all);
            }
        }

        /// <summary>
        /// Brings each behaviour under go in line with its object's state: Awake and OnEnable when it
        /// became active in the hierarchy, OnDisable when it stopped being so, OnDestroy when destroyed.
        /// </summary>
        internal static void Refresh(GameObject go, bool destroying)
        {
            bool active = !destroying && go.activeInHierarchy;
            foreach (Component component in go.components.ToArray())
            {
                if (!(component is MonoBehaviour))
                {
                    continue;
                }
                if (active && !component.enabledState)
                {
                    if (!component.awoken)
                    {
                        component.awoken = true;
                        Call(component, "Awake");
                    }
                    component.enabledState = true;
                    Call(component, "OnEnable");
                }
                else if (!active && component.enabledState)
                {
                    component.enabledState = false;
                    Call(component, "OnDisable");
                }
                if (destroying && component.awoken)
                {
                    component.awoken = false;
                    Call(component, "OnDestroy");
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Refresh(child.gameObject, destroying);
            }
        }

        static void Call(Component component, string name)
        {
            Type type = component.GetType();
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (!methods.TryGetValue(key, out method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                methods[key] = method;
            }
            if (method != null)
            {
                // A Start or other method that returns IEnumerator only builds its iterator here,
                // so its body never runs; Unity runs such a Start as a coroutine.
                Run(() => method.Invoke(component, null));
            }
        }

        internal static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        class MainThreadContext : SynchronizationContext
        {
            ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> queue = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback callback, object state)
            {
                queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(callback, state));
            }

            public override void Send(SendOrPostCallback callback, object state)
            {
                // Send returns as soon as the callback is queued and runs nothing itself; Unity's
                // context runs it at once on the main thread and makes a call from another thread
                // wait for it.
                Post(callback, state);
            }

            public void Drain()
            {
                KeyValuePair<SendOrPostCallback, object> item;
                // A callback posted while draining is dequeued in this same loop and runs this
                // frame; Unity's context runs only the work queued before it starts and leaves
                // later posts to the next frame.
                while (queue.TryDequeue(out item))
                {
                    Run(() => item.Key(item.Value));
                }
            }
        }
    }
}
