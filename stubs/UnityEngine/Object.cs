// Stand-in for the engine's UnityEngine.Object: named objects that Destroy ends at the end of the frame.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            if (obj != null && !pendingDestroy.Contains(obj))
            {
                pendingDestroy.Add(obj);
            }
        }

        /// <summary>
        /// There are no scenes to leave, so every object already outlives a scene change.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// A GameObject or component copies the whole hierarchy with its components; their fields
        /// are copied shallowly, and references into the copied hierarchy point at the copies.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject root = original is Component c ? c.gameObject : original as GameObject;
            if (root == null)
            {
                // An object that is neither a GameObject nor a component is cloned shallowly here,
                // so its lists and other reference fields are shared with the original; Unity
                // rebuilds the copy from its serialized data.
                T copy = (T)original.MemberwiseClone();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = Clone(root, null, map);
            clone.name = root.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from)
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            clone.Refresh();
            return (T)map[original];
        }

        private static GameObject Clone(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            var to = new GameObject(from.name, false);
            to.activeSelf = from.activeSelf;
            map[from] = to;
            foreach (Component c in from.components)
            {
                map[c] = to.AddRaw(c.GetType());
            }
            Transform t = to.transform;
            t.localPosition = from.transform.localPosition;
            t.localScale = from.transform.localScale;
            t.parent_ = parent;
            if (parent != null)
            {
                parent.children.Add(t);
            }
            foreach (Transform child in from.transform.children)
            {
                Clone(child.gameObject, t, map);
            }
            return to;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Behaviour b)
            {
                ((Behaviour)to).enabled_ = b.enabled_;
            }
            for (System.Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
            {
                // Every instance field is copied, private and non-serialized ones included; Unity
                // copies only serialized fields, so in a Unity clone the others keep the values
                // their initializers give.
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(from);
                    if (v is Object o && map.TryGetValue(o, out Object copy))
                    {
                        v = copy;
                    }
                    f.SetValue(to, v);
                }
            }
        }

        /// <summary>
        /// Ends an object now: a GameObject with its children, their behaviours getting OnDisable
        /// and then OnDestroy.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                Transform parent = go.transform.parent_;
                go.dying = true;
                go.Refresh();
                var all = new List<GameObject>();
                go.Collect(all);
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.components.ToArray())
                    {
                        c.End();
                    }
                    g.destroyed = true;
                }
                if (parent != null)
                {
                    parent.children.Remove(go.transform);
                    go.transform.parent_ = null;
                    parent.gameObject.Broadcast("OnTransformChildrenChanged");
                }
            }
            else if (obj is Component c)
            {
                c.End();
                c.gameObject.components.Remove(c);
            }
            obj.destroyed = true;
        }
    }
}
