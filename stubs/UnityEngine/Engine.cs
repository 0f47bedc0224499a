// Stand-in for the Unity player itself: the running scene and its frame loop, driven by the host (the example or a test).
// One frame: Start where due, 2D triggers, mouse messages, Update, due invokes and coroutines, each frame 1/60 s of game time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();
        static GameObject pressed;

        // A new, empty player in the game's folder (the working folder now): no scene, no prefabs, time at 0, no input.
        public static void Reset()
        {
            Application.dataPath = Path.Combine(Directory.GetCurrentDirectory(), "Assets");
            roots.Clear();
            touching.Clear();
            pressed = null;
            Resources.prefabs.Clear();
            Time.frameCount = 0;
            Input.Reset();
        }

        // Loads the scene: its roots join the running scene, then Awake and OnEnable run as in Unity.
        public static void Load(params GameObject[] sceneRoots)
        {
            foreach (GameObject go in sceneRoots)
            {
                go.sceneRoot = true;
                roots.Add(go);
            }
            Activate(sceneRoots);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            Time.frameCount++;
            Input.NextFrame();
            foreach (MonoBehaviour b in InScene<MonoBehaviour>().Where(b => !b.started))
            {
                if (b.isActiveAndEnabled)
                {
                    b.started = true;
                    b.Call("Start", null);
                }
            }
            Triggers();
            Mouse();
            foreach (MonoBehaviour b in InScene<MonoBehaviour>())
            {
                if (b.started && b.isActiveAndEnabled)
                {
                    b.Call("Update", null);
                }
            }
            foreach (MonoBehaviour b in InScene<MonoBehaviour>())
            {
                b.RunInvokes();
            }
            foreach (MonoBehaviour b in InScene<MonoBehaviour>())
            {
                b.RunCoroutines();
            }
        }

        // Each newly overlapping pair of enabled circles on active objects: OnTriggerEnter2D(other) on both sides.
        static void Triggers()
        {
            List<CircleCollider2D> circles = Colliders();
            HashSet<(CircleCollider2D, CircleCollider2D)> now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
            List<(CircleCollider2D, CircleCollider2D)> fresh = new List<(CircleCollider2D, CircleCollider2D)>();
            for (int i = 0; i < circles.Count; i++)
            {
                for (int j = i + 1; j < circles.Count; j++)
                {
                    CircleCollider2D a = circles[i], b = circles[j];
                    (CircleCollider2D, CircleCollider2D) pair = a.id < b.id ? (a, b) : (b, a);
                    float reach = a.WorldRadius + b.WorldRadius;
                    Vector3 d = a.transform.position - b.transform.position;
                    // Any two overlapping enabled circles count here, with no Rigidbody2D or
                    // trigger flag needed, unlike Unity; there is no OnTriggerStay2D or
                    // OnTriggerExit2D.
                    if (d.x * d.x + d.y * d.y < reach * reach && now.Add(pair) && !touching.Contains(pair))
                    {
                        fresh.Add(pair);
                    }
                }
            }
            touching = now;
            foreach ((CircleCollider2D a, CircleCollider2D b) in fresh)
            {
                if (a.isActiveAndEnabled && b.isActiveAndEnabled)
                {
                    a.gameObject.SendMessage("OnTriggerEnter2D", b);
                    b.gameObject.SendMessage("OnTriggerEnter2D", a);
                }
            }
        }

        // OnMouseDown to the collider under the mouse when the button goes down, OnMouseUp to that same object when it goes up.
        static void Mouse()
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 p = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // The first enabled circle in scene order that holds the point takes the press,
                // not the one nearest the camera as in Unity; only button 0 counts.
                pressed = Colliders().FirstOrDefault(c => c.Contains(p))?.gameObject;
                pressed?.SendMessage("OnMouseDown");
            }
            else if (Input.GetMouseButtonUp(0) && pressed != null)
            {
                GameObject go = pressed;
                pressed = null;
                if (go.activeInHierarchy)
                {
                    go.SendMessage("OnMouseUp");
                }
            }
        }

        static List<CircleCollider2D> Colliders() => InScene<CircleCollider2D>().FindAll(c => c.enabled);

        // The components T of every active object in the running scene, root by root, depth first.
        internal static List<T> InScene<T>() => roots.ToArray().Where(r => r.activeInHierarchy).SelectMany(r => Below<T>(r)).ToList();

        // The components T of go and of its descendants whose own flags are all on, whatever go's own flag is; depth first.
        internal static List<T> Below<T>(GameObject go, List<T> found = null)
        {
            found ??= new List<T>();
            found.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Below(child.gameObject, found);
                }
            }
            return found;
        }

        internal static void ActivityChanged(GameObject go, bool was)
        {
            bool now = go.activeInHierarchy;
            if (!was && now)
            {
                Activate(new[] { go });
            }
            else if (was && !now)
            {
                foreach (MonoBehaviour b in Below<MonoBehaviour>(go))
                {
                    if (b.awake && b.enabled)
                    {
                        b.Call("OnDisable", null);
                    }
                    b.Halt();
                }
            }
        }

        internal static void Activate(MonoBehaviour b)
        {
            b.awake = true;
            b.Call("Awake", null);
            if (b.isActiveAndEnabled)
            {
                b.Call("OnEnable", null);
            }
        }

        // Awake on every script not yet awake in the newly active hierarchies, then OnEnable on each enabled one.
        internal static void Activate(GameObject[] gos)
        {
            List<MonoBehaviour> scripts = gos.Where(go => go.activeInHierarchy).SelectMany(go => Below<MonoBehaviour>(go)).ToList();
            foreach (MonoBehaviour b in scripts.Where(b => !b.awake))
            {
                b.awake = true;
                b.Call("Awake", null);
            }
            foreach (MonoBehaviour b in scripts)
            {
                if (b.isActiveAndEnabled)
                {
                    b.Call("OnEnable", null);
                }
            }
        }
    }
}
