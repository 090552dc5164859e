/*
 * Shows a two-button dialog from a prefab. Show stores the texts and callbacks, then starts an
 * asynchronous load. OnLoadCompleted instantiates the prefab, retains its resource, attaches it to
 * the Stage layer, fills in the texts and wires both buttons. Each button runs its callback first
 * and then closes the dialog.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Framework;

namespace ResUpdate
{
    public class ResUpdateSelectView
    {
        private static readonly string Url = "Assets/GalmeVia/Res/View/System/SelectView.prefab";
        private string _content;
        private string _confirmName;
        private string _cancelName;
        private string _title;
        private Action _onConfirm;
	    /// <summary>
	    /// Either callback may be null; the click handlers check before invoking.
	    /// </summary>
	    private Action _onCancel;
        private GameObject _gameObject;
        private Transform _transform;
        private UILayer _layer;
        private Text _txtContent;
        private Text _txtConfirm;
        private Text _txtCancel;
        private Text _txtTitle;
        private YResource _resource;

        public void Show(string title, string content, string confirmName, string cancelName, Action onConfirm,Action onCancel)
        {

            // A null title becomes empty, but content is stored as given.
            _title = title == null ? string.Empty : title;
            _content = content;
            _confirmName = confirmName;
            _cancelName = cancelName;
            _onConfirm = onConfirm;
            _onCancel = onCancel;
            ResManager.instance.Load(Url, ResStorageType.Local, OnLoadCompleted);
        }

        /// <summary>
        /// Close covers both states. If the prefab is already instantiated, it releases the
        /// retained resource, detaches the transform and destroys the object. Otherwise it cancels
        /// the pending load registered with OnLoadCompleted.
        /// </summary>
        public void Close()
        {
            if (_gameObject != null)
            {
                // Balances the Retain in OnLoadCompleted.
                _resource.Release();
                _resource = null;
                _layer.RemoveChild(_transform);
                UnityEngine.Object.Destroy(_gameObject);
                _gameObject = null;
                return;
            }
            ResManager.instance.Cancel(Url, OnLoadCompleted);
        }

        private void OnLoadCompleted( YResource resource)
        {
            _resource = resource;
            // Retained so the asset stays held while the dialog is shown; Close releases it.
            _resource.Retain();
            _gameObject = UnityEngine.Object.Instantiate(resource.GetAsset<GameObject>());
            _transform = _gameObject.transform;
            
            // The dialog goes on the Stage layer; the child paths below must match the prefab's
            // hierarchy, or Find returns null.
            _layer = MonoSingleton<UILayerManager>.instance.GetLayer(UILayerType.Stage);
            _layer.AddChild(_transform, false);
            _txtContent = _transform.Find("Dialog/Text").GetComponent<Text>();
            _txtConfirm = _transform.Find("Dialog/Btn_Confirm/Text").GetComponent<Text>();
            _txtCancel = _transform.Find("Dialog/Btn_Cancel/Text").GetComponent<Text>();
            _txtTitle = _transform.Find("Dialog/Txt_Title").GetComponent<Text>();
            _txtContent.text = _content;
            _txtTitle.text = _title;
            // An empty or null button name leaves the prefab's own label text in place.
            if (!string.IsNullOrEmpty(_confirmName))
            {
                _txtConfirm.text = _confirmName;
            }
            if (!string.IsNullOrEmpty(_cancelName))
            {
                _txtCancel.text = _cancelName;
            }
            ClickTrigger.Get(_transform.Find("Dialog/Btn_Confirm")).AddClickListener(OnConfirmClick);
            ClickTrigger.Get(_transform.Find("Dialog/Btn_Cancel")).AddClickListener(OnCancelClick);
        }

        /// <summary>
        /// The confirm callback runs before Close, while the dialog still exists.
        /// </summary>
        private void OnConfirmClick(object[] args)
        {
            if (_onConfirm != null)
            {
                _onConfirm();
            }
            Close();
        }
        
        private void OnCancelClick(object[] args)
        {
            if (_onCancel != null)
            {
                _onCancel();
            }
            Close();
        }
    }
}
