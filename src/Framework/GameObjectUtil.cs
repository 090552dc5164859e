using System;
using UnityEngine;

namespace Framework
{
    public static class GameObjectUtil
    {
        /// <summary>
        /// Adds the component only when the object has none of that type.
        /// </summary>
        public static Component AddComponent(GameObject gameObject, Type type)
        {
            Component component = gameObject.GetComponent(type);
            if (component == null)
            {
                component = gameObject.AddComponent(type);
            }
            return component;
        }
    }
}
