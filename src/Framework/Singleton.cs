/*
 * Generic lazy singleton: the first read of instance builds a T with its parameterless
 * constructor, and Dispose clears the stored instance so the next read builds a new one.
 */
namespace Framework
{
    /// <summary>
    /// 单例基类，第一次使用时创建
    /// </summary>
    public class Singleton<T> where T : Singleton<T>, new()
    {
        private static T _instance;

        public static T instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                }
                return _instance;
            }
        }

        public virtual void Dispose()
        {
            _instance = null;
        }
    }
}
