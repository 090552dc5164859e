/*
 * Base class for resource loaders, plus a static registry that keeps at most one loader per
 * resource. Get returns the registered loader or builds one through a factory chosen by the
 * resource's storage type; Release removes a loader and disposes it. A loader retains its resource
 * for its lifetime. It moves through Start, then either Cancel or one OnSuccess/OnFail, and raises
 * completeEvent when a result is set. Subclasses implement OnStart and OnCancel and report results
 * through the protected OnSuccess and OnFail methods.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Framework {
	public abstract class ResLoader : IDisposable {
		private static LinkedList<ResLoader> listResLoader = new LinkedList<ResLoader>();
		private static Dictionary<ResStorageType, Func<YResource, ResLoader>> MapType2constructor;

		/// <summary>
		/// Resources are matched by reference with a linear scan. A storage type with no factory in
		/// the map throws KeyNotFoundException.
		/// </summary>
		public static ResLoader Get(YResource resource) {
			for (LinkedListNode<ResLoader> n = listResLoader.First; n != null; n = n.Next) {
				if (n.Value.resource == resource) {
					return n.Value;
				}
			}

			ResLoader loader = MapType2constructor[resource.storageType](resource);
			listResLoader.AddLast(loader);
			return loader;
		}

		public static void Release(ResLoader resLoader) {
			listResLoader.Remove(resLoader);
			resLoader.Dispose();
		}

		public static ResLoader Find(YResource resource) {
			for (LinkedListNode<ResLoader> n = listResLoader.First; n != null; n = n.Next) {
				if (n.Value.resource == resource) {
					return n.Value;
				}
			}

			return null;
		}

		/// <summary>
		/// Active loaders are cancelled before being disposed, and the list is then replaced rather
		/// than cleared.
		/// </summary>
		public static void ClearAll() {
			for (LinkedListNode<ResLoader> n = listResLoader.First; n != null; n = n.Next) {
				ResLoader resLoader = n.Value;
				if (resLoader.isLoading) {
					resLoader.Cancel();
				}
				resLoader.Dispose();
			}
			listResLoader = new LinkedList<ResLoader>();
		}

		private static ResLoader CreateLocalLoader(YResource resource) {
			// Local AssetBundles get their own loader; every other local type goes to
			// LocalCommonResLoader, which extracts it from a bundle.
			if (resource.resType == ResType.AssetBundle) {
				return new LocalAssetBunldeLoader(resource);
			}
			
			return new LocalCommonResLoader(resource);
		}

		private static ResLoader CreateRemoteLoader(YResource resource) {
			return new RemoteResLoader(resource);
		}

		static ResLoader() {
			Dictionary<ResStorageType, Func<YResource, ResLoader>> map
				= new Dictionary<ResStorageType, Func<YResource, ResLoader>>();
			map.Add(ResStorageType.Local, CreateLocalLoader);
			map.Add(ResStorageType.Remote, CreateRemoteLoader);

			MapType2constructor = map;
		}

		public YResource resource { get; private set; }
		public bool isLoading     { get; private set; }
		public EventActionT1<ResLoader> completeEvent = new EventActionT1<ResLoader>();

		public ResLoader(YResource resource) {
			this.resource = resource;
			// Balanced by the Release in Dispose.
			this.resource.Retain();
			isLoading = false;
		}

		public virtual void Dispose() {
			resource.Release();
			// With the resource nulled, the OnSuccess and OnFail methods ignore any callback that
			// arrives after disposal.
			resource = null;
		}

		public void Start() {
			isLoading = true;
			OnStart();
		}

		public void Cancel() {
			isLoading = false;
			OnCancel();
		}

		public virtual void GetProgress(out int current, out int total) {
			throw new Exception("To implete this method");
		}

		/// <summary>
		/// The base versions throw, so each subclass must override OnStart and OnCancel, which
		/// Start and Cancel always call.
		/// </summary>
		protected virtual void OnStart() {
			throw new Exception("To implete this method");
		}

		protected virtual void OnCancel() {
			throw new Exception("To implete this method");
		}

		protected void OnSuccess(UnityEngine.Object asset) {
			if (resource != null) {
				// The resource's own listeners run inside SetAsset, before completeEvent below
				// lets ResManager release this loader.
				resource.SetAsset(asset);
				OnCompleted();
			}
		}

		protected void OnSuccess(byte[] bytes) {
			if (resource != null) {
				resource.SetBytes(bytes);
				OnCompleted();
			}
		}

		protected void OnSuccess(string text) {
			if (resource != null) {
				resource.SetText(text);
				OnCompleted();
			}
		}

		protected void OnFail(string error) {
			if (resource != null) {
				resource.SetError(error);
				OnCompleted();
			}
		}

		private void OnCompleted() {
			isLoading = false;
			if (completeEvent != null) {
				completeEvent.Invoke(this);
			}
		}
	} //class ResLoader
} //namespace Framework
