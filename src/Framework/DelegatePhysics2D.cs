/*
 * Declares delegate types for callbacks that take a Collider2D or a Collision2D.
 */
using UnityEngine;

namespace Framework
{
    public delegate void DelegateCollider2D(Collider2D collider);

    public delegate void DelegateCollision2D(Collision2D collision);
}
