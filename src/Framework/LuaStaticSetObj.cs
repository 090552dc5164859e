/*
 * Static helpers that overwrite one or more components of a Transform's world position, local
 * position or local scale. Each partial setter reads the current vector, changes only the named
 * components and writes the whole vector back. The whole-vector setters start from zero and fill
 * every component. The scale helpers touch localScale only and never consult or change any
 * renderer flip state, so negative values are stored in the scale as they are.
 */
using UnityEngine;

namespace Framework
{
    public static class LuaStaticSetObj
    {
        /// <summary>
        /// Every component comes from the arguments, so nothing of the old position survives; the
        /// value is a world position, which Unity turns into a local one relative to the parent.
        /// </summary>
        public static void pos_set(Transform transform, float x, float y, float z)
        {
            Vector3 pos = Vector3.zero;
            pos.x = x; pos.y = y; pos.z = z;
            transform.position = pos;
        }
        public static void pos_set_xy(Transform transform, float x, float y)
        {
            // Vector3 is a struct returned by value, so changing a component needs a copy that is
            // written back; the untouched world components keep their current values.
            var position = transform.position;
            position.x = x; position.y = y;
            transform.position = position;
        }
        public static void pos_set_x(Transform transform, float x)
        {
            var position = transform.position;
            position.x = x;
            transform.position = position;
        }
        public static void pos_set_y(Transform transform, float y)
        {
            var position = transform.position;
            position.y = y;
            transform.position = position;
        }
        public static void pos_set_z(Transform transform, float z)
        {
            var position = transform.position;
            position.z = z;
            transform.position = position;
        }
        public static void pos_set_local(Transform transform, float x, float y, float z)
        {
            // Same as pos_set but in the parent's space, so a parented object moves with its
            // parent afterwards.
            Vector3 pos = Vector3.zero;
            pos.x = x; pos.y = y; pos.z = z;
            transform.localPosition = pos;
        }
        public static void pos_set_xy_local(Transform transform, float x, float y)
        {
            // Reads localPosition rather than position, so the kept z is the local one, not the
            // world one.
            var position = transform.localPosition;
            position.x = x; position.y = y;
            transform.localPosition = position;
        }
        public static void pos_set_x_local(Transform transform, float x)
        {
            var position = transform.localPosition;
            position.x = x;
            transform.localPosition = position;
        }
        public static void pos_set_y_local(Transform transform, float y)
        {
            var position = transform.localPosition;
            position.y = y;
            transform.localPosition = position;
        }
        public static void pos_set_z_local(Transform transform, float z)
        {
            var position = transform.localPosition;
            position.z = z;
            transform.localPosition = position;
        }
        public static void scale_set(Transform transform, float x, float y, float z)
        {
            // Negative components stay in localScale and mirror the object; nothing is turned into
            // a renderer flip.
            var s = Vector3.zero;
            s.x = x; s.y = y; s.z = z;
            transform.localScale = s;
        }
        public static void scale_set_xy(Transform transform, float x, float y)
        {
            var scale = transform.localScale;
            scale.x = x; scale.y = y;
            transform.localScale = scale;
        }
        public static void scale_set_x(Transform transform, float x)
        {
            var scale = transform.localScale;
            scale.x = x;
            transform.localScale = scale;
        }
        public static void scale_set_y(Transform transform, float y)
        {
            var scale = transform.localScale;
            scale.y = y;
            transform.localScale = scale;
        }
        public static void scale_set_z(Transform transform, float z)
        {
            var scale = transform.localScale;
            scale.z = z;
            transform.localScale = scale;
        }
        public static void scale_mul(Transform transform, float rate)
        {
            // All three axes are scaled, z included: (2, 1, 1) at rate 0.5 becomes (1, 0.5, 0.5);
            // a rate of 0 leaves a zero scale that later multiplications can't recover.
            transform.localScale = transform.localScale * rate;
        }
        public static void scale_mul_xy(Transform transform, float rate)
        {
            // Only x and y are multiplied, so depth scale is kept, e.g. (2, 4, 3) at rate 0.5
            // becomes (1, 2, 3).
            var scale = transform.localScale;
            scale.x *= rate; scale.y *= rate;
            transform.localScale = scale;
        }
        public static void scale_mul_x(Transform transform, float rate)
        {
            var scale = transform.localScale;
            scale.x *= rate;
            transform.localScale = scale;
        }
        public static void scale_mul_y(Transform transform, float rate)
        {
            var scale = transform.localScale;
            scale.y *= rate;
            transform.localScale = scale;
        }
        public static void scale_mul_z(Transform transform, float rate)
        {
            var scale = transform.localScale;
            scale.z *= rate;
            transform.localScale = scale;
        }
        public static void scale_reverse_x(Transform transform)
        {
            var scale = transform.localScale;
            // Negating twice gives back the first value; a zero component stays zero.
            scale.x *= -1;
            transform.localScale = scale;
        }
        public static void scale_reverse_y(Transform transform)
        {
            var scale = transform.localScale;
            scale.y *= -1;
            transform.localScale = scale;
        }
        public static void scale_reverse_z(Transform transform)
        {
            var scale = transform.localScale;
            scale.z *= -1;
            transform.localScale = scale;
        }
    }
}
