// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour and Transform, with activation as Unity does it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal int id = ++lastId;
        internal bool destroyed;
        string ownName;

        public virtual string name { get => ownName; set => ownName = value; }

        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        // Clones a GameObject, or a component's GameObject, with its components and children, into the running scene.
        public static Object Instantiate(Object original)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = source.Clone();
            copy.sceneRoot = true;
            Engine.roots.Add(copy);
            if (copy.activeInHierarchy)
            {
                Engine.Activate(new[] { copy });
            }
            return original is Component c ? copy.components[source.components.IndexOf(c)] : copy;
        }

        // Removes a component from its object (the one use here: a finished tween).
        public static void Destroy(Object o)
        {
            Component c = (Component)o;
            (c as MonoBehaviour)?.Halt();
            c.gameObject.components.Remove(c);
            c.destroyed = true;
        }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.id = ++lastId;
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>
        /// False on a new GameObject, so a parentless object and all its children are not
        /// activeInHierarchy, and added scripts do not run until something sets this flag. In
        /// Unity, a new GameObject is in the active scene at once.
        /// </summary>
        internal bool sceneRoot;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
        }

        public Transform transform { get; }
        public bool activeSelf => active;

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transform.parent;
                return active && !destroyed && (parent == null ? sceneRoot : parent.gameObject.activeInHierarchy);
            }
        }

        internal bool InScene => transform.parent == null ? sceneRoot : transform.parent.gameObject.InScene;

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = value;
            Engine.ActivityChanged(this, was);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour b && activeInHierarchy)
            {
                Engine.Activate(b);
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SendMessage(string methodName) => SendMessage(methodName, null);

        // Calls the method on every script of this object that has it, private or not; with no receiver, nothing happens.
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                b.Call(methodName, value);
            }
        }

        internal GameObject Clone()
        {
            // The copy keeps the original's name, whereas Unity appends "(Clone)".
            GameObject copy = new GameObject(name) { active = active };
            copy.transform.CopyPose(transform);
            foreach (Component c in components.Skip(1))
            {
                // MemberwiseClone copies each field as it stands. Arrays and lists stay shared
                // with the original, and references to objects in the original's hierarchy still
                // point there. Unity's Instantiate copies serialized arrays and points such
                // references at the copies.
                Component cc = (Component)c.ShallowCopy();
                cc.gameObject = copy;
                (cc as MonoBehaviour)?.Fresh();
                copy.components.Add(cc);
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Clone().transform.parent = copy.transform;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Collider collider => GetComponent<Collider>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // Depth first, this object first; inactive objects are skipped.
        public T[] GetComponentsInChildren<T>() => gameObject.activeInHierarchy ? Engine.Below<T>(gameObject).ToArray() : new T[0];
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on != value)
                {
                    on = value;
                    (this as MonoBehaviour)?.EnabledChanged();
                }
            }
        }

        public bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        Vector3 angles;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        // Parents here are never rotated, so a position is the parent's position plus the local one times the parent's scale.
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + Scale(parentTransform.lossyScale, localPosition, 1);
            set => localPosition = parentTransform == null ? value : Scale(parentTransform.lossyScale, value - parentTransform.position, -1);
        }

        public Vector3 lossyScale => parentTransform == null ? localScale : Scale(parentTransform.lossyScale, localScale, 1);

        public Vector3 eulerAngles
        {
            get
            {
                Vector3 sum = parentTransform == null ? angles : parentTransform.eulerAngles + angles;
                return new Vector3(Degrees(sum.x), Degrees(sum.y), Degrees(sum.z));
            }
            set => angles = parentTransform == null ? value : value - parentTransform.eulerAngles;
        }

        // Setting a new parent puts the object last among its new siblings; no parent makes it a root of the scene it is in.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                if (value == parentTransform)
                {
                    return;
                }
                bool was = gameObject.activeInHierarchy;
                bool inScene = gameObject.InScene;
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                Engine.roots.Remove(gameObject);
                // localPosition is kept, so the world position follows the new parent. Unity's
                // parent property keeps the world position instead.
                parentTransform = value;
                gameObject.sceneRoot = value == null && inScene;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else if (inScene)
                {
                    Engine.roots.Add(gameObject);
                }
                Engine.ActivityChanged(gameObject, was);
            }
        }

        // About the z axis only, as a 2D game turns things.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            // Only the sign of axis.z is read, so an x or y axis turns about +z, where Unity would
            // turn about that axis.
            float turn = angle * (axis.z < 0 ? -1 : 1);
            float rad = turn * System.MathF.PI / 180f;
            Vector3 d = position - point;
            position = point + new Vector3(d.x * System.MathF.Cos(rad) - d.y * System.MathF.Sin(rad), d.x * System.MathF.Sin(rad) + d.y * System.MathF.Cos(rad), d.z);
            angles.z += turn;
        }

        internal void CopyPose(Transform other)
        {
            localPosition = other.localPosition;
            localScale = other.localScale;
            angles = other.angles;
        }

        static float Degrees(float a) => (a % 360 + 360) % 360;

        static Vector3 Scale(Vector3 s, Vector3 v, int power) => new Vector3(Times(v.x, s.x, power), Times(v.y, s.y, power), Times(v.z, s.z, power));

        static float Times(float v, float s, int power) => power > 0 ? v * s : s == 0 ? 0 : v / s;
    }
}
