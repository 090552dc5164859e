// Stand-in for the engine's UnityEngine.GameObject: a named node holding a Transform and components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a hierarchy through Transforms, with the Transform always first among the components;
    /// after any change to activity, Refresh walks the subtree so each behaviour's Awake, OnEnable
    /// and OnDisable follow whether its object is live, which an asset object never is.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool asset;
        internal bool dying;

        /// <summary>
        /// An asset (a prefab loaded from a bundle) is outside the scene: its behaviours get no
        /// messages; copies made by Instantiate do.
        /// </summary>
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            this.asset = asset;
            AddRaw(typeof(Transform));
        }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components)
            {
                AddComponent(t);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf { get; internal set; } = true;

        public bool activeInHierarchy
        {
            get
            {
                Transform p = transform.parent_;
                return activeSelf && !dying && (p == null || p.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                activeSelf = value;
                Refresh();
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = AddRaw(type);
            (c as Behaviour)?.Refresh(Live);
            return c;
        }

        /// <summary>
        /// Adds without messages; a Transform kind takes the place of the Transform.
        /// </summary>
        internal Component AddRaw(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            // As Unity does when a RectTransform is added, a Transform kind replaces the first
            // component in place, taking over position, scale, parent and children.
            if (c is Transform t && components.Count > 0)
            {
                Transform old = transform;
                t.localPosition = old.localPosition;
                t.localScale = old.localScale;
                t.parent_ = old.parent_;
                t.children.AddRange(old.children);
                old.children.ForEach(child => child.parent_ = t);
                if (t.parent_ != null)
                {
                    t.parent_.children[t.parent_.children.IndexOf(old)] = t;
                }
                components[0] = t;
                return t;
            }
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>()
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var list = new List<GameObject>();
            Collect(list);
            var found = new List<T>();
            foreach (GameObject g in list)
            {
                if (includeInactive || g.activeInHierarchy)
                {
                    found.AddRange(g.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        internal bool Live
        {
            get { return !asset && activeInHierarchy; }
        }

        internal void Collect(List<GameObject> list)
        {
            list.Add(this);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(list);
            }
        }

        /// <summary>
        /// Brings the behaviours of this hierarchy in line with its activity: Awake, OnEnable and
        /// OnDisable as due.
        /// </summary>
        internal void Refresh()
        {
            bool live = Live;
            foreach (Component c in components.ToArray())
            {
                (c as Behaviour)?.Refresh(live);
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Refresh();
            }
        }

        internal void Broadcast(string message, params object[] args)
        {
            if (Live)
            {
                foreach (Component c in components.ToArray())
                {
                    (c as Behaviour)?.Send(message, args);
                }
            }
        }
    }
}
