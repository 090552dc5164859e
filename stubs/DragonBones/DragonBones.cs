// Stand-in for the DragonBones runtime: the types the project names, data assets, parsed data and the armature component.
using UnityEngine;

namespace DragonBones
{
    /// <summary>
    /// A DragonBones data asset; its name is the name of the data set it holds.
    /// </summary>
    public class UnityDragonBonesData : Object
    {
    }

    /// <summary>
    /// A parsed data set.
    /// </summary>
    public class DragonBonesData
    {
        public string name;
    }

    public delegate void ListenerDelegate<T>(string type, T eventObject);

    public abstract class BaseObject
    {
    }

    public class Armature : BaseObject
    {
        public bool flipX;
        public bool flipY;
    }

    public class Animation : BaseObject
    {
    }

    public class AnimationState : BaseObject
    {
    }

    public class EventObject : BaseObject
    {
    }

    public abstract class BaseFactory
    {
    }

    public class UnityEventDispatcher<T> : MonoBehaviour
    {
    }

    public class UnityArmatureComponent : UnityEventDispatcher<EventObject>
    {
        public UnityDragonBonesData unityData;
        public Armature armature = new Armature();
    }
}
