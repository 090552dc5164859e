/*
 * Adds a component chosen by a runtime Type to a GameObject and returns that component.
 */
using System;
using UnityEngine;

namespace Framework
{
    public static class GameObjectUtil
    {
        public static Component AddComponent(GameObject gameObject, Type type)
        {
            return gameObject.AddComponent(type);
        }
    }
}
