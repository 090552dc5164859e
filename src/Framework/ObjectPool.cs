/*
 * Recycles objects through Retain and Release. ObjectPool reuses freed items before it creates new
 * ones and tracks how many are out, and it calls each item's own Retain or Release as the item
 * leaves or returns.
 */
using System.Collections.Generic;

namespace Framework
{
    /// <summary>
    /// 可回收对象
    /// </summary>
    public interface IPoolable
    {
        void Retain(params object[] args);

        void Release();
    }

    /// <summary>
    /// 对象池，最多同时取出capacity个对象，回收的对象再次取出时复用
    /// </summary>
    public class ObjectPool<T> where T : IPoolable, new()
    {
        private readonly int _capacity;
        private readonly Stack<T> _freeItems = new Stack<T>();
        /// <summary>
        /// Counts the items handed out and not yet released.
        /// </summary>
        private int _usedCount;

        public ObjectPool(int capacity)
        {
            _capacity = capacity;
        }

        /// <summary>
        /// Retain itself never checks the capacity, so callers check this first when they need the
        /// limit. With capacity 2, two retains make this true, and one release makes it false
        /// again.
        /// </summary>
        public bool IsUpToMax()
        {
            return _usedCount >= _capacity;
        }

        public T Retain(params object[] args)
        {
            // The most recently released item is reused first; a new item is created only when the
            // stack is empty.
            T item = _freeItems.Count > 0 ? _freeItems.Pop() : new T();
            _usedCount++;
            // The arguments go to the item after it leaves the pool, so a reused item is set up
            // again each time.
            item.Retain(args);
            return item;
        }

        public void Release(T item)
        {
            item.Release();
            _usedCount--;
            // An item released twice is pushed twice and can then be handed out to two callers.
            _freeItems.Push(item);
        }
    }
}
