/*
 * Tints a renderer through a MaterialPropertyBlock, which leaves the shared material unchanged.
 * Awake reads the material's own _Color. OnEnable applies the chosen tint and OnDisable puts the
 * original color back, so toggling the component toggles the tint.
 */
using UnityEngine;

namespace Framework
{
    public class AdjustTintColor : MonoBehaviour
    {
        public Color _tintColor = Color.white;
        private static readonly string TintColorName = "_Color";
        private Color _srcTintColor;

        private Renderer _renderer;
        private MaterialPropertyBlock _materialPropertyBlock;

        /// <summary>
        /// The tint is always stored, but it is applied only while enabled and once Awake has found
        /// a renderer. Otherwise OnEnable applies it later.
        /// </summary>
        public void SetTintColor(Color tintColor)
        {
            _tintColor = tintColor;
            if (enabled && _renderer != null)
            {
                _materialPropertyBlock.SetColor(TintColorName, _tintColor);
                _renderer.SetPropertyBlock(_materialPropertyBlock);
            }
        }
        #region
        private void Awake()
        {
            _materialPropertyBlock = new MaterialPropertyBlock();

            _renderer = GetComponent<Renderer>();
            _srcTintColor = _renderer.sharedMaterial.GetColor(TintColorName);
        }
        private void OnDestroy()
        {
            _materialPropertyBlock.Clear();
        }
        private void OnEnable()
        {
            _materialPropertyBlock.SetColor(TintColorName, _tintColor);
            _renderer.SetPropertyBlock(_materialPropertyBlock);
        }
        private void OnDisable()
        {
            // This writes the source color instead of clearing the block, so a disabled component
            // shows the material's own color.
            _materialPropertyBlock.SetColor(TintColorName, _srcTintColor);
            _renderer.SetPropertyBlock(_materialPropertyBlock);

        }
        #endregion
    }
}
