/*
 * Passes a tint color down a hierarchy: each observer gives it to an AdjustTintColor on its own
 * renderer and to the observers on its children.
 */
using UnityEngine;

namespace Framework
{
    public class AdjustTintColorObserver : BehaviourBinder_TransformChangedObserver<AdjustTintColorObserver, Renderer, AdjustTintColor>
    {
        private Color _tintColor = Color.white;
        public void SetTintColor(float r, float g, float b, float a)
        {
            _tintColor.r = r;
            _tintColor.g = g;
            _tintColor.b = b;
            _tintColor.a = a;
            // Reset is true so that existing behaviours and child observers also get the new
            // color, and not only newly added ones.
            EnableBehaviour(enabled, true);
        }
        #region
        protected override void SetupObserver(AdjustTintColorObserver observer)
        {
            observer.SetTintColor(_tintColor.r, _tintColor.g, _tintColor.b, _tintColor.a);
        }

        protected override void SetupBehaviour(AdjustTintColor behaviour)
        {
            behaviour.SetTintColor(_tintColor);
        }
        #endregion
    }
}
