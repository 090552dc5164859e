// Stand-in for the DragonBones runtime's Unity types: data assets, parsed data and the armature component.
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

    public class Armature
    {
        public bool flipX;
        public bool flipY;
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        public UnityDragonBonesData unityData;
        public Armature armature = new Armature();
    }
}
