/*
 * Runtime helpers for tinting, moving, scaling and depth-sorting scene objects. RenderUtil tints
 * an object by adding or re-enabling an AdjustTintColorObserver on it and untints it by disabling
 * that component. TransformUtil's scale methods treat a flip on a DragonBones armature, or else on
 * a SpriteRenderer, as a negative x or y scale: GetScale folds the flip flags into the sign and
 * SetScale splits the sign back into flags plus an absolute localScale. The partial scale setters,
 * multipliers and reversers all go through this GetScale/SetScale pair, so flips survive changes
 * to other axes. ReorderPositionZByY gives an object's children evenly spaced local z values
 * ordered by their local y.
 */
using UnityEngine;
using DragonBones;
using Core;
using UnityEngine.UI;

namespace Framework
{
#pragma warning disable 0162
    public class RenderUtil
    {
        public static void AdjustRendererColor(Transform transform, float r, float g, float b, float a)
        {
            // Forwards to the GameObject overload, so both overloads share one observer per
            // object.
            AdjustRendererColor(transform.gameObject, r, g, b, a);
        }

        public static void AdjustRendererColor(GameObject gameObject, float r, float g, float b, float a)
        {
            // Added on first use and reused, enabled again, after that, so repeated calls never
            // stack observers on one object.
            var observer = gameObject.GetComponent<AdjustTintColorObserver>();
            if (observer == null)
            {
                observer = gameObject.AddComponent<AdjustTintColorObserver>();
            }
            // Unadjust only disables the observer, so a reused one must be enabled again or the
            // new tint would have no effect.
            observer.enabled = true;
            observer.SetTintColor(r, g, b, a);
        }

        public static void UnadjustRendererColor(Transform transform)
        {
            UnadjustRendererColor(transform.gameObject);
        }

        public static void UnadjustRendererColor(GameObject gameObject)
        {
            // The observer is disabled but kept; with none on the object this does nothing, and
            // the next AdjustRendererColor call reuses it.
            var observer = gameObject.GetComponent<AdjustTintColorObserver>();
            if (observer != null)
            {
                observer.enabled = false;
            }
        }
    }

    public class TransformUtil
    {

        //Position
        public static void SetPosition(Transform transform, float x, float y, float z)
        {
            // Vector3 is a struct, so pos is a local copy, and all three components are
            // overwritten before use.
            Vector3 pos = GlobalCache.Vector3;
            pos.x = x; pos.y = y; pos.z = z;
            transform.position = pos;
        }

        public static void SetPositionXY(Transform transform, float x, float y)
        {
            // Read-modify-write keeps the untouched world components, e.g. SetPositionXY keeps the
            // current world z.
            var position = transform.position;
            position.x = x; position.y = y;
            transform.position = position;
        }

        public static void SetPositionX(Transform transform, float x)
        {
            var position = transform.position;
            position.x = x;
            transform.position = position;
        }

        public static void SetPositionY(Transform transform, float y)
        {
            var position = transform.position;
            position.y = y;
            transform.position = position;
        }

        public static void SetPositionZ(Transform transform, float z)
        {
            var position = transform.position;
            position.z = z;
            transform.position = position;
        }

        public static void SetLocalPosition(Transform transform, float x, float y, float z)
        {
            Vector3 pos = GlobalCache.Vector3;
            pos.x = x; pos.y = y; pos.z = z;
            transform.localPosition = pos;
        }

        public static void SetLocalPositionXY(Transform transform, float x, float y)
        {
            // Works on localPosition, so the kept components are the local ones.
            var position = transform.localPosition;
            position.x = x; position.y = y;
            transform.localPosition = position;
        }

        public static void SetLocalPositionX(Transform transform, float x)
        {
            var position = transform.localPosition;
            position.x = x;
            transform.localPosition = position;
        }

        public static void SetLocalPositionY(Transform transform, float y)
        {
            var position = transform.localPosition;
            position.y = y;
            transform.localPosition = position;
        }

        public static void SetLocalPositionZ(Transform transform, float z)
        {
            var position = transform.localPosition;
            position.z = z;
            transform.localPosition = position;
        }

        //Scale
        public static Vector3 GetScale(Transform transform)
        {
            // Builds a signed scale: flip flags become negative components, e.g. localScale (2, 1,
            // 1) with flipX set returns (-2, 1, 1).
            var s = transform.localScale;
            var dragonbones = transform.GetComponent<UnityArmatureComponent>();
            // An armature component takes priority; its flags are read and any SpriteRenderer on
            // the same object is ignored.
            if (dragonbones != null)
            {
                if (dragonbones.armature.flipX)
                {
                    s.x = -s.x;
                }

                if (dragonbones.armature.flipY)
                {
                    s.y = -s.y;
                }
            }
            else
            {
                // Consulted only when there is no armature component; with neither, the raw
                // localScale is returned.
                SpriteRenderer spriteRenderer = transform.GetComponent<SpriteRenderer>();

                if (spriteRenderer != null)
                {
                    if (spriteRenderer.flipX)
                    {
                        s.x = -s.x;
                    }

                    if (spriteRenderer.flipY)
                    {
                        s.y = -s.y;
                    }
                }
            }

            // z is never negated here, since neither component gives a z flip.
            return s;
        }

        public static float GetScaleX(Transform transform)
        {
            return TransformUtil.GetScale(transform).x;
        }

        public static float GetScaleY(Transform transform)
        {
            return TransformUtil.GetScale(transform).y;
        }

        public static void SetScale(Transform transform, float x, float y, float z)
        {
            Vector3 s = Vector3.zero;
            s.x = x; s.y = y; s.z = z;
            // The sign of x and y is moved into the flip flags and localScale keeps the magnitude:
            // with an armature, (-2, 1, 1) sets flipX, clears flipY and stores (2, 1, 1).
            var dragonbones = transform.GetComponent<UnityArmatureComponent>();
            if (dragonbones != null)
            {
                // A flag is set only for a strictly negative value, so 0 or a positive value
                // clears an earlier flip.
                dragonbones.armature.flipX = s.x < 0;
                s.x = Mathf.Abs(s.x);

                dragonbones.armature.flipY = s.y < 0;
                s.y = Mathf.Abs(s.y);
            }
            else
            {
                // Same split for a SpriteRenderer, used only when no armature component is
                // present.
                SpriteRenderer spriteRenderer = transform.GetComponent<SpriteRenderer>();
                if (spriteRenderer != null)
                {
                    spriteRenderer.flipX = s.x < 0;
                    s.x = Mathf.Abs(s.x);

                    spriteRenderer.flipY = s.y < 0;
                    s.y = Mathf.Abs(s.y);
                }
            }

            

            // With neither component, negative x and y go into localScale unchanged and mirror the
            // object that way.
            transform.localScale = s;
        }

        public static void SetScaleXY(Transform transform, float x, float y)
        {
            // Raw localScale is enough here because x and y are replaced and z is never affected
            // by flips.
            var scale = transform.localScale;
            scale.x = x; scale.y = y;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void SetScaleX(Transform transform, float x)
        {
            // GetScale is used so the other axes keep their sign: with flipY set and localScale
            // (1, 3, 1) this reads (1, -3, 1), so setting x to 2 keeps flipY set.
            var scale = TransformUtil.GetScale(transform);
            scale.x = x;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void SetScaleY(Transform transform, float y)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.y = y;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void SetScaleZ(Transform transform, float z)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.z = z;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void MulScale(Transform transform, float rate)
        {
            // A negative rate flips both x and y, e.g. (2, 1, 1) at rate -1 stores (2, 1, -1) with
            // both flips set.
            var s = TransformUtil.GetScale(transform) * rate;
            TransformUtil.SetScale(transform, s.x, s.y, s.z);
        }

        public static void MulScaleXY(Transform transform, float rate)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.x *= rate; scale.y *= rate;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void MulScaleX(Transform transform, float rate)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.x *= rate;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void MulScaleY(Transform transform, float rate)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.y *= rate;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void MulScaleZ(Transform transform, float rate)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.z *= rate;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }
        public static void ReverseScaleX(Transform transform)
        {
            // Toggles the flip on flip-aware objects: flipX clear with localScale (2, 1, 1) gives
            // -2, so flipX is set and localScale stays (2, 1, 1).
            var scale = TransformUtil.GetScale(transform);
            scale.x *= -1;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void ReverseScaleY(Transform transform)
        {
            var scale = TransformUtil.GetScale(transform);
            scale.y *= -1;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void ReverseScaleZ(Transform transform)
        {
            var scale = TransformUtil.GetScale(transform);
            // z has no flip flag, so this negates localScale.z itself.
            scale.z *= -1;
            TransformUtil.SetScale(transform, scale.x, scale.y, scale.z);
        }

        public static void ReorderPositionZByY(Transform transform, float minZ, float maxZ)
        {
            int count = transform.childCount;
            // The children go into an array so they can be reordered without touching their
            // sibling order in the hierarchy.
            Transform[] list = new Transform[count];
            for (int i = 0; i < count; i++)
            {
                list[i] = transform.GetChild(i);
            }
            // Sorts by descending local y: whenever a later child is strictly higher, it is
            // swapped into slot i and becomes the value compared against, so slot i ends with the
            // highest remaining child; children with equal y are not swapped.
            for (int i = 0; i < count; i++)
            {
                var child = list[i];
                for (int j = i; j < count; j++)
                {
                    var child2 = list[j];
                    if (child2.localPosition.y > child.localPosition.y)
                    {
                        list[i] = child2;
                        list[j] = child;
                        child = child2;
                    }
                }
            }

            // With no children the loops don't run and step is never used.
            float step = (maxZ - minZ) / count;
            for (int i = 0; i < count; i++)
            {
                var child = list[i];
                var position = child.localPosition;
                // The highest child gets minZ and the lowest gets minZ + step * (count - 1), so
                // maxZ itself is never reached: 4 children with minZ 0 and maxZ 8 get z of 0, 2,
                // 4, 6. Only z is written; x and y are kept.
                position.z = minZ + step * i;
                child.localPosition = position;
            }
        }
    }
#pragma warning restore 0162
}
