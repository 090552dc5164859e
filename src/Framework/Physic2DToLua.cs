/*
 * Forwards Unity's 2D trigger and collision messages for this GameObject to public delegates, so
 * handlers can be attached at runtime. Each message is passed on only when its delegate is set;
 * otherwise it is ignored. Unity sends these messages only when the object's colliders and
 * rigidbody setup make it take part in 2D physics.
 */
using UnityEngine;

namespace Framework
{
    public class Physic2DToLua: MonoBehaviour
    {
        public DelegateCollider2D onTriggerEnter2D;
        /// <summary>
        /// Stay handlers run on every physics step while the contact lasts, so they run far more
        /// often than Enter and Exit handlers.
        /// </summary>
        public DelegateCollider2D onTriggerStay2D;
        public DelegateCollider2D onTriggerExit2D;
        public DelegateCollision2D onCollisionEnter2D;
        public DelegateCollision2D onCollisionStay2D;
        public DelegateCollision2D onCollisionExit2D;

        /// <summary>
        /// Unity finds these message methods by name, so they stay private and still get called.
        /// </summary>
        void OnTriggerEnter2D(Collider2D c)
        {
            if (onTriggerEnter2D != null)
            {
                onTriggerEnter2D(c);
            }
        }
        
        void OnTriggerStay2D(Collider2D c)
        {
            if (onTriggerStay2D != null)
            {
                onTriggerStay2D(c);
            }
        }
        
        void OnTriggerExit2D(Collider2D c)
        {
            if (onTriggerExit2D != null)
            {
                onTriggerExit2D(c);
            }
        }
        
        void OnCollisionEnter2D(Collision2D c)
        {
            if (onCollisionEnter2D != null)
            {
                onCollisionEnter2D(c);
            }
        }
        
        void OnCollisionStay2D(Collision2D c)
        {
            if (onCollisionStay2D != null)
            {
                onCollisionStay2D(c);
            }
        }
        
        void OnCollisionExit2D(Collision2D c)
        {
            if (onCollisionExit2D != null)
            {
                onCollisionExit2D(c);
            }
        }
    }
}
