/*
 * Keeps a BindBehaviour on this object in step with the observer and adds the observer to every
 * direct child, enabling or disabling them all together. EnableBehaviour runs on enable, on
 * disable and when children change. Child observers run the same logic when they become enabled,
 * so the binding spreads through the whole subtree. Subclasses hand their state on through
 * SetupObserver and SetupBehaviour.
 */
using UnityEngine;

namespace Framework
{
    public class BehaviourBinder_TransformChangedObserver<Observer, LimitComponent, BindBehaviour> : MonoBehaviour where Observer : MonoBehaviour where LimitComponent : Component where BindBehaviour : MonoBehaviour
    {
        public void OnTransformChildrenChanged()
        {
            EnableBehaviour(enabled, false);
        }
        public void OnEnable()
        {
            EnableBehaviour(enabled, false);
        }
        public void OnDisable()
        {
            EnableBehaviour(enabled, false);
        }
        protected virtual void SetupObserver(Observer observer)
        {
        }
        protected virtual void SetupBehaviour(BindBehaviour behaviour)
        {
        }
        /// <summary>
        /// The enable argument mirrors this component's enabled flag, which is false inside
        /// OnDisable, so everything bound is switched off then. The reset argument re-runs setup on
        /// components that already existed, while new ones are set up once when they are added.
        /// </summary>
        protected void EnableBehaviour(bool enable, bool reset)
        {
            // Only objects that carry LimitComponent get the behaviour, for example a Renderer in
            // the tint case. The loop over children runs either way.
            if (transform.GetComponent<LimitComponent>() != null)
            {
                BindBehaviour tempBehaviour = transform.GetComponent<BindBehaviour>();
                bool isNewBehaviour = false;
                if (tempBehaviour == null)
                {
                    tempBehaviour = transform.gameObject.AddComponent<BindBehaviour>();
                    SetupBehaviour(tempBehaviour);
                    isNewBehaviour = true;
                }
                if (reset && !isNewBehaviour)
                {
                    SetupBehaviour(tempBehaviour);
                }
                if (tempBehaviour.enabled != enable)
                {
                    tempBehaviour.enabled = enable;
                }
            }
            for (int i = transform.childCount - 1; i >= 0; --i)
            {
                Transform childTransform = transform.GetChild(i);
                Observer tempObserver = childTransform.GetComponent<Observer>();
                bool isNewObserver = false;
                if (tempObserver == null)
                {
                    tempObserver = childTransform.gameObject.AddComponent<Observer>();
                    SetupObserver(tempObserver);
                    isNewObserver = true;
                }
                if (reset && !isNewObserver)
                {
                    SetupObserver(tempObserver);
                }
                if (tempObserver.enabled != enable)
                {
                    tempObserver.enabled = enable;
                }
            }
        }
    }
}
