/*
 * Loads a local asset bundle after loading every bundle it depends on, as listed by ResManager's
 * dependency data. OnStart requests each dependency; _semaphore counts the ones still outstanding,
 * and the main bundle is loaded once it reaches zero, from file or through a Scheduler coroutine,
 * as resource.loadType selects. A failed dependency cancels the loader and reports that
 * dependency's error. OnCancel withdraws the dependency callbacks and stops any running coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Framework;

namespace Framework
{
    public class LocalAssetBunldeLoader : ResLoader
    {
        private List<string> _listDepend;
        /// <summary>
        /// Outstanding dependency count: with three dependencies it starts at 3, and the third
        /// success brings it to 0 and starts the main load.
        /// </summary>
        private int _semaphore;
        private Coroutine _coroutine;

        public LocalAssetBunldeLoader(YResource resource) : base(resource)
        {
            
        }

        protected override void OnStart()
        {
            LoadDepends();
        }

        protected override void OnCancel()
        {
            if (_semaphore > 0)
            {
                // Cancels every listed dependency, including ones that have already finished
                // loading.
                int count = this._listDepend == null ? 0 : _listDepend.Count;
                for (var i = 0; i < count; i++)
                {
                    var depend = _listDepend[i];
                    Singleton<ResManager>.instance.Cancel(depend, OnDependLoaded);
                }
            }
            if (_coroutine != null)
            {
                MonoSingleton<Scheduler>.instance.StopCoroutine(_coroutine);
                _coroutine = null;
            }
        }

        private void LoadDepends()
        {
            _listDepend = Singleton<ResManager>.instance.resDependData.GetDepends(resource.url);
            int count = _listDepend == null ? 0 : _listDepend.Count;
            // A bundle with no dependencies goes straight to the main load.
            if (count == 0)
            {
                OnAllDependLoaded();
                return;
            }
            _semaphore = count;
            for (var i = 0; i < count; i++)
            {
                var depend = _listDepend[i];
                Singleton<ResManager>.instance.Load(depend, ResStorageType.Local, OnDependLoaded, resource.loadType);
            }
        }

        private void OnDependLoaded(YResource depend)
        {
            if (string.IsNullOrEmpty(depend.error))
            {
                // Each loaded dependency is recorded on the resource before the count goes down.
                resource.AddDepend(depend);
                _semaphore--;
                if (_semaphore <= 0)
                {
                    OnAllDependLoaded();
                }
            }
            else
            {
                // One failed dependency fails the whole bundle, with that dependency's error.
                Cancel();
                OnFail(depend.error);
            }
        }
        
        private void OnAllDependLoaded()
        {
            if (resource.loadType == ResLoadType.Asynchronize)
            {
                _coroutine = MonoSingleton<Scheduler>.instance.StartCoroutine(LoadMain());
            }
            else
            {
                // Synchronous path: the bundle is read from file and passed to OnSuccess in the
                // same call.
                OnSuccess(AssetBundle.LoadFromFile(FileUtil.GetBundleFilePath(resource.url)));
            }
        }

        private IEnumerator LoadMain()
        {
            var request = AssetBundle.LoadFromFileAsync(FileUtil.GetBundleFilePath(resource.url));
            yield return request;
            // Cleared before OnSuccess so a later OnCancel does not try to stop a coroutine that
            // has already finished.
            _coroutine = null;
            OnSuccess(request.assetBundle);
        }
    }
}
