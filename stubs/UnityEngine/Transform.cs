// Stand-in for the engine's UnityEngine.Transform (parent, children, position and scale; no rotation) and RectTransform.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform parent_;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parent_; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            // An index out of range throws the list's ArgumentOutOfRangeException; Unity throws
            // its own out-of-bounds exception.
            return children[index];
        }

        public Vector3 position
        {
            get { return parent_ == null ? localPosition : parent_.ToWorld(localPosition); }
            set
            {
                if (parent_ == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 o = parent_.position, s = parent_.lossyScale;
                localPosition = new Vector3((value.x - o.x) / s.x, (value.y - o.y) / s.y, (value.z - o.z) / s.z);
            }
        }

        private Vector3 lossyScale
        {
            get
            {
                Vector3 s = localScale, p = parent_ == null ? Vector3.one : parent_.lossyScale;
                return new Vector3(s.x * p.x, s.y * p.y, s.z * p.z);
            }
        }

        private Vector3 ToWorld(Vector3 local)
        {
            Vector3 o = position, s = lossyScale;
            return new Vector3(o.x + local.x * s.x, o.y + local.y * s.y, o.z + local.z * s.z);
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        /// <summary>
        /// The old and the new parent get OnTransformChildrenChanged; behaviours below follow the
        /// activity of the new place.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Transform old = parent_;
            if (old == parent)
            {
                return;
            }
            Vector3 pos = position, scale = lossyScale;
            old?.children.Remove(this);
            parent_ = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                Vector3 p = parent == null ? Vector3.one : parent.lossyScale;
                localScale = new Vector3(scale.x / p.x, scale.y / p.y, scale.z / p.z);
            }
            // Only the parents are told; Unity also sends OnTransformParentChanged to the moved
            // transform and its children, which never happens here.
            old?.gameObject.Broadcast("OnTransformChildrenChanged");
            parent?.gameObject.Broadcast("OnTransformChildrenChanged");
            gameObject.Refresh();
        }

        /// <summary>
        /// Finds a descendant by a path of names such as "Dialog/Button/Text".
        /// </summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null)
                {
                    return null;
                }
            }
            return t;
        }
    }

    /// <summary>
    /// Anchors and offsets are stored values; there is no layout.
    /// </summary>
    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
    }
}
