using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 组件单例基类，第一次使用时如果没有实例，就挂在一个新的GameObject上
    /// </summary>
    public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
    {
        private static T _instance;

        public static T instance
        {
            get
            {
                // Only when none was ever set: a destroyed instance stays and compares == null.
                if (ReferenceEquals(_instance, null))
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    Object.DontDestroyOnLoad(go);
                    // Awake sets the instance.
                    go.AddComponent<T>();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public virtual void Awake()
        {
            _instance = (T)this;
        }

        /// <summary>
        /// Leaves the field, so the destroyed instance is not built again.
        /// </summary>
        public virtual void OnDestroy()
        {
        }
    }
}
