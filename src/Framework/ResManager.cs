/*
 * Front door for loading resources by URL, with overloads for C# delegates and Lua callbacks. A
 * Load call gets the shared YResource for the URL and answers at once if it already loaded without
 * error. Otherwise it queues the callback on the resource and starts the resource's loader, unless
 * that loader is already running. Cancel removes a callback and stops the loader only when no
 * other callback is still waiting. A loader is released from the registry once it completes or is
 * cancelled here.
 */
using UnityEngine;
using System;

namespace Framework {
	public class ResManager : Singleton<ResManager> {
		public ResPathData resPathData { get; set; }
		public ResDependData resDependData { get; set; }
		public AddonPackData addonPackData { get; set; }

		public override void Dispose() {
			resPathData = null;
			resDependData = null;
			addonPackData = null;
			base.Dispose();
		}

		public ResLoader Load(string url, ResStorageType storageType, Action<YResource> completeCallback) {
			return Load(url, storageType, completeCallback, ResLoadType.Asynchronize);
		}

		public ResLoader Load(string url, ResStorageType storageType, Action<YResource> completeCallback, ResLoadType loadType) {
			YResource resource = YResource.Get(url, storageType, loadType);
			// In the immediate case the return value is null, so callers must not assume a loader.
			// A finished resource with an error is reset and loaded again.
			if (resource.isDone) {
				if (String.IsNullOrEmpty(resource.error)) {
					completeCallback(resource);
					return null;
				}
				resource.ResetWhenError();
			}
			resource.completeEvent.AddListener(completeCallback);
			return LoadResource(resource);
		}

		public ResLoader Load(string url, ResStorageType storageType, LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject) {
			return Load(url, storageType, callback, callObject, ResLoadType.Asynchronize);
		}

		public ResLoader Load(string url, ResStorageType storageType, LuaInterface.LuaFunction callback,
			LuaInterface.LuaTable callObject, ResLoadType loadType) {
			YResource resource = YResource.Get(url, storageType, loadType);
			if (resource.isDone) {
				if (String.IsNullOrEmpty(resource.error)) {
					LuaListener listener = new LuaListener(callback, callObject);
					listener.Invoke(resource);
					return null;
				}
				resource.ResetWhenError();
			}
			resource.completeEvent.AddListener(callback, callObject);
			return LoadResource(resource);
		}

		public void Cancel(string url, Action<YResource> completeCallback) {
			YResource resource = YResource.Find(url);
			// A resource that is already done has no load left to cancel.
			if (resource != null && !resource.isDone) {
				resource.completeEvent.RemoveListener(completeCallback);
				CancelLoadResource(resource);
			}
		}

		public void Cancel(string url, LuaInterface.LuaFunction callback, LuaInterface.LuaTable callObject) {
			YResource resource = YResource.Find(url);
			if (resource != null && !resource.isDone) {
				resource.completeEvent.RemoveListener(callback, callObject);
				CancelLoadResource(resource);
			}
		}

		private ResLoader LoadResource(YResource resource) {
			ResLoader loader = ResLoader.Get(resource);
			// A second request for a resource that is still loading only adds its callback; the
			// running loader serves both.
			if (!loader.isLoading) {
				loader.completeEvent.AddListener(OnLoaderCompleted);
				loader.Start();
			}

			return loader;
		}

		private void CancelLoadResource(YResource resource) {
			// If another caller is still waiting, the load keeps running.
			if (!resource.completeEvent.HasListener()) {
				ResLoader loader = ResLoader.Find(resource);
				if (loader != null) {
					loader.Cancel();
					// Cancel itself doesn't raise completeEvent, so the loader is released here
					// directly.
					OnLoaderCompleted(loader);
				}
			}
		}

		private void OnLoaderCompleted(ResLoader loader) {
			loader.completeEvent.RemoveListener(OnLoaderCompleted);
			ResLoader.Release(loader);
		}
	} //class ResManager
} //namespace Framework
