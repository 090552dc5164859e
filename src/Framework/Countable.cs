/*
 * Tracks a reference count. Nothing bounds it, so a Release without a matching Retain makes it
 * negative.
 */
namespace Framework
{
    /// <summary>
    /// 引用计数
    /// </summary>
    public class Countable
    {
        public int refCount { get; private set; }

        public void Retain()
        {
            refCount++;
        }

        public void Release()
        {
            refCount--;
        }
    }
}
