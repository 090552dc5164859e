/*
 * Defines the UI layer order and, at Awake, builds one child GameObject with a UILayer per enum
 * value, named after it. The array index equals the enum's integer value, and later siblings draw
 * over earlier ones in Unity UI, so Top sits above Bottom.
 */
using System;
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// UI层，数值越大越靠上
    /// </summary>
    public enum UILayerType
    {
        Bottom,
        Scene,
        Main,
        Window,
        Popup,
        Tips,
        Stage,
        Top,
    }

    /// <summary>
    /// 管理UI层：每一层是自己下面的一个子节点
    /// </summary>
    public class UILayerManager : MonoSingleton<UILayerManager>
    {
        private UILayer[] _layers;

        public override void Awake()
        {
            base.Awake();
            string[] names = Enum.GetNames(typeof(UILayerType));
            _layers = new UILayer[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // The RectTransform makes each layer a UI node; SetParent with false keeps local
                // values instead of world position.
                GameObject go = new GameObject(names[i], typeof(RectTransform));
                go.transform.SetParent(transform, false);
                _layers[i] = go.AddComponent<UILayer>();
            }
        }

        public UILayer GetLayer(UILayerType type)
        {
            return _layers[(int)type];
        }

        public UILayer GetLayer(int layer)
        {
            // Valid indexes run 0 to 7; any other throws IndexOutOfRangeException.
            return _layers[layer];
        }
    }
}
