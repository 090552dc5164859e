/*
 * Listens for pointer clicks on the object it is attached to and passes each click to the
 * listeners that were added. Get finds or adds the component, AddClickListener chains a listener,
 * and the event system calls OnPointerClick.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Framework
{
    /// <summary>
    /// 点击监听，挂在被点击的对象上
    /// </summary>
    public class ClickTrigger : MonoBehaviour, IPointerClickHandler
    {
        private Action<object[]> _onClick;

        public static ClickTrigger Get(Transform transform)
        {
            // Reuses an existing trigger, so repeated Get calls on one transform never stack
            // components or split listeners.
            ClickTrigger trigger = transform.GetComponent<ClickTrigger>();
            if (trigger == null)
            {
                trigger = transform.gameObject.AddComponent<ClickTrigger>();
            }
            return trigger;
        }

        public void AddClickListener(Action<object[]> listener)
        {
            // Delegates combine, so adding the same listener twice makes it run twice on each
            // click.
            _onClick += listener;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (_onClick != null)
            {
                // Each listener receives a one-element array that holds the pointer event data.
                _onClick(new object[] { eventData });
            }
        }
    }
}
