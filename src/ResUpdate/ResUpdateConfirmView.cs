/*
 * Shows a one-button confirmation dialog from a prefab that loads asynchronously. Show stores the
 * texts and the callback and starts the load. OnLoadCompleted instantiates the prefab on the stage
 * UI layer and fills in its texts, and clicking the button runs the callback and then Close. Close
 * either tears down the shown dialog or cancels a load that is still pending.
 */
namespace ResUpdate
{
    using Framework;
    using UnityEngine;
    using UnityEngine.UI;

    public class ResUpdateConfirmView
    {
        private static readonly string Url = "Assets/GalmeVia/Res/Module/CommonView/System/ConfirmView.prefab";

        private string _content;
        private string _confirmName;
        private string _title;

        private System.Action _onConfirm;

        private GameObject _gameObject;
        private Transform _transform;
        private UILayer _layer;

        private Text _txtContent;
        private Text _txtConfirm;
        private Text _txtTitle;

        private YResource _resource;

        public void Show(string title, string content, string confirmName, System.Action onConfirm)
        {
            // A null title becomes empty, while a null or empty confirmName leaves the prefab's
            // own button text in place.
            _title = title == null ? string.Empty : title;
            _content = content;
            _confirmName = confirmName;
            _onConfirm = onConfirm;
            ResManager.instance.Load(Url, ResStorageType.Local, OnLoadCompleted);
        }

        public void Close()
        {
            if (_gameObject != null)
            {
                // Releases the retain taken in OnLoadCompleted before the instance is destroyed.
                _resource.Release();
                _resource = null;
                _layer.RemoveChild(_transform);
                MonoBehaviour.Destroy(_gameObject);
                _gameObject = null;
            }
            else
            {
                // Before the prefab arrives there is no instance to destroy, so the pending load
                // registered with OnLoadCompleted is cancelled instead.
                ResManager.instance.Cancel(Url, OnLoadCompleted);
            }
        }

        private void OnLoadCompleted(YResource resource)
        {
            this._resource = resource;
            // Retained for as long as the dialog exists; Close pairs this with Release.
            this._resource.Retain();
            _gameObject = MonoBehaviour.Instantiate(resource.GetAsset<GameObject>());
            _transform = _gameObject.transform;
            _layer = MonoSingleton<UILayerManager>.instance.GetLayer(UILayerType.Stage);
            _layer.AddChild(_transform, false);

            // These child paths must exist in the prefab, because Find returns null for a missing
            // path and GetComponent then throws.
            _txtContent = _transform.Find("Dialog/Text").GetComponent<Text>();
            _txtConfirm = _transform.Find("Dialog/Button/Text").GetComponent<Text>();
            _txtTitle = _transform.Find("Dialog/Txt_Title").GetComponent<Text>();
            _txtContent.text = _content;
            _txtTitle.text = _title;
            if (!string.IsNullOrEmpty(_confirmName)) _txtConfirm.text = _confirmName;
            
            ClickTrigger.Get(_transform.Find("Dialog/Button")).AddClickListener(OnConfirmClick);
        }

        private void OnConfirmClick(object[] args)
        {
            if (_onConfirm != null)
                _onConfirm();
            // The callback runs before Close, so it still sees the dialog in place.
            Close();
        }
    }
}
