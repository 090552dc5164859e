/*
 * Downloads a remote resource with UnityWebRequest in a coroutine while a per-frame tick watches
 * for a stalled connection. The download handler is picked from the resource type, and the
 * finished result goes to the matching OnSuccess overload. The request's own timeout is switched
 * off. Instead, if no byte has arrived after TimeOutSecond seconds, the load is cancelled and
 * failed; a download that has started may run as long as it needs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Networking;
using System;

namespace Framework {
	public class RemoteResLoader : ResLoader {
		private const int    TimeOutSecond = 6;
		private float        _loadTime;
		private UnityWebRequest _request;
		private Coroutine    _coroutine;

		public RemoteResLoader(YResource resource) : base(resource) {

		}

		protected override void OnStart() {
			LoadRemote();
		}

		protected override void OnCancel() {
			MonoSingleton<Scheduler>.instance.RemoveLateFrameListener(OnTick);

			if (_coroutine != null) {
				MonoSingleton<Scheduler>.instance.StopCoroutine(_coroutine);
				_coroutine = null;
				_request.Dispose();
				_request = null;
			}
		}

		private void LoadRemote() {
			_loadTime = 0;
			MonoSingleton<Scheduler>.instance.AddLateFrameListener(1, OnTick);
			_coroutine = MonoSingleton<Scheduler>.instance.StartCoroutine(SendWebRequest());
		}

		private IEnumerator SendWebRequest() {
			_request = new UnityWebRequest(resource.url);
			// Zero disables UnityWebRequest's own timeout, leaving OnTick as the only limit.
			_request.timeout = 0;
			_request.downloadHandler = CreateDownloadHandler(resource);

			yield return _request.SendWebRequest();

			// The stall watch stops as soon as the request finishes, whether it succeeded or not.
			MonoSingleton<Scheduler>.instance.RemoveLateFrameListener(OnTick);
			_coroutine = null;

			if (String.IsNullOrEmpty(_request.error)) {
				switch (resource.resType) {
					case ResType.AssetBundle:
						OnSuccess((_request.downloadHandler as DownloadHandlerAssetBundle).assetBundle);
						break;
					case ResType.Bytes:
						OnSuccess(_request.downloadHandler.data);
						break;
					case ResType.Text:
						OnSuccess(_request.downloadHandler.text);
						break;
					case ResType.Texture:
						OnSuccess((_request.downloadHandler as DownloadHandlerTexture).texture);
						break;
					case ResType.AudioClip:
						OnSuccess((_request.downloadHandler as DownloadHandlerAudioClip).audioClip);
						break;
				}

				_request.Dispose();
				_request = null;
			} else {
				// The error text is copied out before the request is disposed.
				string error = _request.error;

				_request.Dispose();
				_request = null;

				OnFail(error);
			}
		}

		private void OnTick(float deltaTime) {
			_loadTime += deltaTime;
			// Example: after frames totalling 6.02 s the check fires; at exactly 6.0 s it does
			// not.
			if (_loadTime > TimeOutSecond) {
				OnTimeOut();
			}
		}

		private void OnTimeOut() {
			// No data at all means the connection stalled. Once bytes are flowing, the watch is
			// dropped and the download continues with no limit.
			if (_request.downloadedBytes == 0) {
				Cancel();
				OnFail("网络异常");
			} else {
				MonoSingleton<Scheduler>.instance.RemoveLateFrameListener(OnTick);
			}
		}

		private DownloadHandler CreateDownloadHandler(YResource resource) {
			switch (resource.resType) {
				case ResType.AssetBundle:
					// A CRC of 0 skips the bundle CRC check.
					return new DownloadHandlerAssetBundle(resource.url, 0);
				case ResType.Texture:
					return new DownloadHandlerTexture();
				case ResType.AudioClip:
					// Every audio clip is decoded as MPEG, whatever its extension.
					return new DownloadHandlerAudioClip(resource.url, AudioType.MPEG);
				default:
					return new DownloadHandlerBuffer();
			}
		}
	} //class RemoteResLoader
} //namespace Framework
