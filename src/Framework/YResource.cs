/*
 * Represents one loadable resource and keeps a static registry with at most one instance per URL.
 * The resource type is derived from the URL's extension. The result arrives through SetAsset,
 * SetBytes, SetText or SetError, each of which marks the resource done and fires completeEvent.
 * Dependencies added to it are retained, and released again when it is disposed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Framework {
	public class YResource : Countable, IDisposable {
		private static LinkedList<YResource> listResource = new LinkedList<YResource>();

		/// <summary>
		/// Matching is by URL only, so the storage and load types of the first Get stick. A later
		/// Get for the same URL with other types returns the existing instance unchanged.
		/// </summary>
		public static YResource Get(string url, ResStorageType storageType, ResLoadType loadType) {
			for (LinkedListNode<YResource> n = listResource.First; n != null; n = n.Next) {
				if (n.Value.url == url) {
					return n.Value;
				}
			}

			YResource resource = new YResource(url, storageType, loadType);
			listResource.AddLast(resource);
			return resource;
		}

		public static YResource Find(string url) {
			for (LinkedListNode<YResource> n = listResource.First; n != null; n = n.Next) {
				if (n.Value.url == url) {
					return n.Value;
				}
			}

			return null;
		}

		/// <summary>
		/// Disposes every resource regardless of its retain count, then starts a fresh list.
		/// </summary>
		public static void ClearAll() {
			for (LinkedListNode<YResource> n = listResource.First; n != null; n = n.Next) {
				n.Value.Dispose();
			}
			listResource = new LinkedList<YResource>();
		}

		private LinkedList<YResource> _listDepend;
		private UnityEngine.Object _asset;
		private byte[] _bytes;
		private string _text;

		public string           url         { get; private set; }
		public ResType          resType     { get; private set; }
		public ResStorageType   storageType { get; private set; }
		public ResLoadType      loadType    { get; private set; }

		public bool             isDone      { get; private set; }
		public string           error       { get; private set; }

		public EventActionT1<YResource> completeEvent = new EventActionT1<YResource>();

		public YResource(string url, ResStorageType storageType, ResLoadType loadType) {
			this.url = url;
			this.storageType = storageType;
			this.loadType = loadType;
			resType = ResTypeUtil.GetFileResType(url);

			isDone = false;
			_listDepend = new LinkedList<YResource>();
		}

		public void Dispose() {
			for (LinkedListNode<YResource> n = _listDepend.First; n != null; n = n.Next) {
				n.Value.Release();
			}
			_listDepend = null;

			if (_asset != null) {
				if (_asset is AssetBundle) {
					(_asset as AssetBundle).Unload(true);
				}
				_asset = null;
			}
		}

		public void AddDepend(YResource resource) {
			resource.Retain();
			_listDepend.AddLast(resource);
		}

		public void SetAsset(UnityEngine.Object asset) {
			_asset = asset;
			OnCompleted();
		}

		public void SetBytes(byte[] bytes) {
			_bytes = bytes;
			OnCompleted();
		}

		public void SetText(string text) {
			_text = text;
			OnCompleted();
		}

		public void SetError(string error) {
			this.error = error;
			OnCompleted();
		}

		public UnityEngine.Object GetAsset() {
			return _asset;
		}

		public byte[] GetBytes() {
			return _bytes;
		}

		public string GetText() {
			return _text;
		}

		public T GetAsset<T>() where T : UnityEngine.Object {
			// Throws InvalidCastException when the stored asset is not a T.
			return (T)_asset;
		}

		/// <summary>
		/// Only the done flag and the error are cleared, so the next load can run again on the same
		/// instance.
		/// </summary>
		public void ResetWhenError() {
			isDone = false;
			error = null;
		}

		private void OnCompleted() {
			isDone = true;
			completeEvent.InvokeAndCleanup(this);
		}
	} //YResource
} //namespace Framework
