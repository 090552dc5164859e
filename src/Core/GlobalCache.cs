/*
 * Holds one shared Vector3 that callers overwrite as scratch space.
 */
namespace Core
{
    /// <summary>
    /// 共用的临时值，避免重复创建
    /// </summary>
    public static class GlobalCache
    {
        public static UnityEngine.Vector3 Vector3;
    }
}
