// Stand-in of the Unity engine's player loop: what the host (the example) calls to hand over its
// scenes, feed input and run frames. Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The fixed time step by which each Rigidbody2D moves in a frame.</summary>
        public const float FixedDeltaTime = 0.02f;

        /// <summary>Every object not yet destroyed, in the order it was made.</summary>
        public static readonly List<GameObject> Live = new List<GameObject>();

        static readonly List<(MonoBehaviour owner, IEnumerator steps)> routines = new List<(MonoBehaviour, IEnumerator)>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static bool building;

        /// <summary>Destroys every object and forgets all state, for a fresh start.</summary>
        public static void Reset()
        {
            foreach (var g in Live.ToList()) Kill(g);
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            Input.Clear();
            SceneManager.Clear();
        }

        /// <summary>The build list: each scene's name and the method that makes its objects.</summary>
        public static void SetBuildList(params (string name, Action build)[] scenes) => SceneManager.buildList = scenes.ToList();

        public static void HoldKey(KeyCode key) { Input.held.Add(key); Input.down.Add(key); }

        public static void ReleaseKey(KeyCode key) => Input.held.Remove(key);

        public static void PressButton(string name) => Input.buttons.Add(name);

        public static void SetAxis(string name, float value) => Input.axes[name] = value;

        /// <summary>Runs Start on each enabled behaviour of an active object that has not started yet.</summary>
        public static void RunStarts()
        {
            foreach (var b in Behaviours().ToList())
            {
                if (b.started || !Runs(b)) continue;
                b.started = true;
                Send(b, "Start");
            }
        }

        /// <summary>
        /// One frame: physics and triggers, Update, coroutines, then destroys and a pending scene load;
        /// the frame's key and button presses are cleared at its end.
        /// </summary>
        public static void Frame()
        {
            RunStarts();
            foreach (var body in Active<Rigidbody2D>())
            {
                var p = body.transform.position;
                body.transform.position = new Vector3(p.x + body.velocity.x * FixedDeltaTime, p.y + body.velocity.y * FixedDeltaTime, p.z);
            }
            Triggers();
            RunStarts();
            foreach (var b in Behaviours().ToList())
                if (b.started && Runs(b)) Send(b, "Update");
            foreach (var routine in routines.ToList())
                if (routines.Contains(routine) && !routine.steps.MoveNext()) routines.Remove(routine);
            Sweep();
            SceneManager.Finish();
            Sweep();
            Input.down.Clear();
            Input.buttons.Clear();
        }

        static void Triggers()
        {
            var colliders = Active<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now.Where(pair => !touching.Contains(pair)))
            {
                SendAll(a.gameObject, "OnTriggerEnter2D", b);
                SendAll(b.gameObject, "OnTriggerEnter2D", a);
            }
            foreach (var (a, b) in touching.Where(pair => !now.Contains(pair)))
            {
                if (!a.destroyed) SendAll(a.gameObject, "OnTriggerExit2D", b);
                if (!b.destroyed) SendAll(b.gameObject, "OnTriggerExit2D", a);
            }
            touching = now;
        }

        static List<T> Active<T>() => Live.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToList();

        static IEnumerable<Behaviour> Behaviours() => Live.ToList().SelectMany(g => g.components).OfType<Behaviour>();

        static bool Runs(Behaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

        static bool Under(GameObject g, GameObject root)
        {
            for (var t = g.transform; t != null; t = t.parent)
                if (ReferenceEquals(t.gameObject, root)) return true;
            return false;
        }

        /// <summary>
        /// Brings the behaviours of root and its children up to date: Awake once an object is first
        /// active, then OnEnable or OnDisable as each one starts or stops running. A scene being built
        /// gets them only once it is whole.
        /// </summary>
        internal static void Refresh(GameObject root)
        {
            if (building) return;
            foreach (var g in Live.Where(g => Under(g, root)).ToList())
                foreach (var b in g.components.OfType<Behaviour>().ToList())
                {
                    if (g.activeInHierarchy && !b.awoken)
                    {
                        b.awoken = true;
                        Send(b, "Awake");
                    }
                    bool live = g.activeInHierarchy && b.enabled;
                    if (live == b.live) continue;
                    b.live = live;
                    Send(b, live ? "OnEnable" : "OnDisable");
                }
        }

        internal static void Send(Behaviour b, string message, params object[] args)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(b, method.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        static void SendAll(GameObject g, string message, object arg)
        {
            foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, message, arg);
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps.MoveNext()) routines.Add((owner, steps));
        }

        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => ReferenceEquals(r.owner, owner));

        internal static void Destroy(Object obj)
        {
            if (obj is GameObject g) doomed.Add(g);
        }

        /// <summary>Destroys the objects marked this frame, with their children and coroutines.</summary>
        static void Sweep()
        {
            foreach (var g in Live.Where(g => doomed.Any(d => Under(g, d))).ToList()) Kill(g);
            doomed.Clear();
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, before a scene loads.</summary>
        internal static void Unload()
        {
            foreach (var g in Live.Where(g => !Live.Any(k => k.kept && Under(g, k))).ToList()) Kill(g);
        }

        static void Kill(GameObject g)
        {
            g.destroyed = true;
            foreach (var c in g.components) c.destroyed = true;
            Live.Remove(g);
            routines.RemoveAll(r => r.owner.destroyed);
        }

        /// <summary>Builds a scene; its objects wake once all of them are made.</summary>
        internal static void Build(Action build)
        {
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (var g in Live.ToList()) Refresh(g);
        }
    }
}
