/*
 * Declares an empty class whose only constructor is the default one; its Lua wrapper calls it.
 */
namespace DragonBones
{
    public class DragonBoneEventDispatcher
    {
    }
}
