/*
 * Loads one local asset out of its AssetBundle. It looks up the bundle name for the asset's path,
 * asks ResManager to load that bundle, then pulls the asset from it either at once or in a
 * coroutine, depending on the resource's load type. Prefabs and DragonBones data assets get an
 * extra step: every DragonBones data they reference is handed to the factory, and success is
 * reported only after all of those callbacks return. The bundle name, coroutine and pending asset
 * fields record which step is in flight, so OnCancel can undo exactly that step.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DragonBones;

namespace Framework {
	public class LocalCommonResLoader : ResLoader {
		/// <summary>
		/// Non-null only while the bundle request is pending; OnCancel uses it to withdraw that
		/// request.
		/// </summary>
		private string                                  _bundleName;
		private YResource                               _resourceBundle;
		private Coroutine                               _coroutine;
		private UnityEngine.Object                      _tempAsset;
		private LinkedList<UnityDragonBonesData>        _listDragonBonesData;
		/// <summary>
		/// Count of DragonBones data loads still outstanding for the pending asset.
		/// </summary>
		private int                                     _semaphore;

		public LocalCommonResLoader(YResource resource) : base(resource) {
		}

		protected override void OnStart() {
			LoadBundle();
		}

		protected override void OnCancel() {
			if (!String.IsNullOrEmpty(_bundleName)) {
				Singleton<ResManager>.instance.Cancel(_bundleName, OnBundleLoaded);
				_bundleName = null;
			}

			if (_coroutine != null) {
				MonoSingleton<Scheduler>.instance.StopCoroutine(_coroutine);
				_coroutine = null;
			}
			_tempAsset = null;
		}

		private void LoadBundle() {
			_bundleName = Singleton<ResManager>.instance.resPathData.GetBundleName(resource.url);
			if (String.IsNullOrEmpty(_bundleName)) {
				OnFail("can not find bundle name, url: " + resource.url);
				return;
			}

			Singleton<ResManager>.instance.Load(_bundleName, ResStorageType.Local, OnBundleLoaded, resource.loadType);
		}

		private void OnBundleLoaded(YResource bundle) {
			// Cleared first so a later cancel doesn't try to withdraw a bundle request that has
			// already finished.
			_bundleName = null;

			if (String.IsNullOrEmpty(bundle.error)) {
				_resourceBundle = bundle;
				// The asset resource retains the bundle, keeping it loaded for as long as this
				// asset lives.
				resource.AddDepend(bundle);
				LoadRes();
			} else {
				// Cancel before failing so isLoading is false and nothing from this load keeps
				// running.
				Cancel();
				OnFail(bundle.error);
			}
		}

		private void LoadRes() {
			if (resource.loadType == ResLoadType.Asynchronize) {
				_coroutine = MonoSingleton<Scheduler>.instance.StartCoroutine(LoadResAsync());
			} else {
				AssetBundle assetBundle = _resourceBundle.GetAsset<AssetBundle>();
				UnityEngine.Object asset = assetBundle.LoadAsset(resource.url);
				OnAssetLoaded(asset);
			}
		}

		private IEnumerator LoadResAsync() {
			AssetBundle assetBundle = _resourceBundle.GetAsset<AssetBundle>();
			AssetBundleRequest request = assetBundle.LoadAssetAsync(resource.url);
			yield return request;
			_coroutine = null;

			UnityEngine.Object asset = request.asset;
			OnAssetLoaded(asset);
		}

		private void OnAssetLoaded(UnityEngine.Object asset) {
			if (resource.resType == ResType.Prefab) {
				_listDragonBonesData = new LinkedList<UnityDragonBonesData>();
				GameObject go = asset as GameObject;
				// Inactive children are included. Several armatures may share one data asset, so
				// duplicates are skipped; for example, three armatures using two data assets give
				// a list of two.
				UnityArmatureComponent[] aryCom = go.GetComponentsInChildren<UnityArmatureComponent>(true);
				for (int i = 0, imax = aryCom.Length; i < imax; ++i) {
					UnityArmatureComponent com = aryCom[i];

					if (com.unityData != null && !_listDragonBonesData.Contains(com.unityData)) {
						_listDragonBonesData.AddLast(com.unityData);
					}
				}

				// Held back until every DragonBones data has loaded.
				_tempAsset = asset;
				PreloadUnityDragonBonesData();
			} else if (asset.GetType() == typeof(UnityDragonBonesData)) {
				_listDragonBonesData = new LinkedList<UnityDragonBonesData>();
				_listDragonBonesData.AddLast((UnityDragonBonesData)asset);

				_tempAsset = asset;
				PreloadUnityDragonBonesData();
			} else {
				OnSuccess(asset);
			}
		}

		private void PreloadUnityDragonBonesData() {
			// With an empty list, such as a prefab without armatures, success is reported straight
			// away.
			_semaphore = _listDragonBonesData.Count;
			if (_semaphore > 0) {
				for (LinkedListNode<UnityDragonBonesData> n = _listDragonBonesData.First; n != null; n = n.Next) {
					UnityDragonBonesData dragonBonesData = n.Value;
					YBUnityFactory.factory.LoadDataAsync(dragonBonesData, OnUnityDragonBonesDataLoaded);
				}
			} else {
				OnSuccess(_tempAsset);
			}
		}

		private void OnUnityDragonBonesDataLoaded(DragonBonesData dragonBonesData) {
			// Callbacks that arrive after a cancel are ignored.
			if (isLoading) {
				--_semaphore;

				if (_semaphore <= 0) {
					_listDragonBonesData.Clear();
					OnSuccess(_tempAsset);
				}
			}
		}
	} //class LocalCommonResLoader
} //namespace Framework
