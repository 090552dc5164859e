/*
 * Raises a container each frame by the height of the visible on-screen keyboard, measured from the
 * local y it had when it was assigned, and puts it back at that y once the keyboard hides.
 */
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 软键盘弹出时把容器抬高到键盘之上
    /// </summary>
    public class TouchKeyboardAdjuster : MonoBehaviour
    {
        private Transform _container;
        private float _originY;

        /// <summary>
        /// Reuses the component on the object or adds one; on an active object AddComponent runs
        /// Awake at once, which targets the object itself, so the container set next replaces that
        /// target.
        /// </summary>
        public static TouchKeyboardAdjuster Get(Transform transform, Transform container)
        {
            TouchKeyboardAdjuster adjuster = transform.GetComponent<TouchKeyboardAdjuster>();
            if (adjuster == null)
            {
                adjuster = transform.gameObject.AddComponent<TouchKeyboardAdjuster>();
            }
            adjuster.SetTransfContainer(container);
            return adjuster;
        }

        public void SetTransfContainer(Transform container)
        {
            _container = container;
            // The base height is captured only here, and Update writes y every frame, so any other
            // move of the container's y after this is overwritten.
            _originY = container.localPosition.y;
        }

        public void Awake()
        {
            SetTransfContainer(transform);
        }

        public void Update()
        {
            Vector3 position = _container.localPosition;
            position.y = _originY + GetKeyboardHeight();
            _container.localPosition = position;
        }

        public float GetKeyboardHeight()
        {
            // TouchScreenKeyboard.area.height is added to local y as is, with no unit conversion.
            return TouchScreenKeyboard.visible ? TouchScreenKeyboard.area.height : 0;
        }
    }
}
