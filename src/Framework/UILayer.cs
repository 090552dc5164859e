/*
 * A layer node that reparents UI transforms under itself, or detaches them to the scene root.
 */
using UnityEngine;

namespace Framework
{
    public class UILayer : MonoBehaviour
    {
        public void AddChild(Transform child, bool worldPositionStays)
        {
            child.SetParent(transform, worldPositionStays);
        }

        /// <summary>
        /// Detaches whatever transform is passed, whether or not it sits under this layer.
        /// </summary>
        public void RemoveChild(Transform child)
        {
            child.SetParent(null);
        }
    }
}
