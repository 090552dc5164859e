/*
 * Loads three data files from the app file location at the same time: asset paths, dependencies
 * and addon packages. Each callback decodes its bytes into its own field. The callbacks may arrive
 * in any order, so a shared counter holds back ResetAssetBundleSetting until all three have
 * arrived. That call receives the decoded data, and then the command completes.
 */
using UnityEngine;
using Framework;

namespace ResUpdate
{
    public class InitResManagerCommand :Command
    {
        private int _semaphore;
        private string _urlAssetData;
        private string _urlDependenciesData;
        private string _urlAddonPackageData;
        private ResPathData _resPathData;
        private ResDependData _dependData;
        private AddonPackData _addonPackData;
        
        protected override void StartCommand()
        {
            // One count per load started below; each callback decrements it through CheckComplete.
            _semaphore = 3;
            _urlAssetData = FileUtil.GetAppFileUrl("Res/assetPathData.bytes");
            _urlDependenciesData = FileUtil.GetAppFileUrl("Res/dependenciesData.bytes");
            _urlAddonPackageData = FileUtil.GetAppFileUrl("Res/addonPackageData.bytes");
            ResManager.instance.Load(_urlAssetData, ResStorageType.Remote, OnAssetDataLoaded);
            ResManager.instance.Load(_urlDependenciesData, ResStorageType.Remote, OnDependenciesDataLoaded);
            ResManager.instance.Load(_urlAddonPackageData, ResStorageType.Remote, OnAddonPackageDataLoaded);
        }
        
        private void OnAssetDataLoaded(YResource resource)
        {
            _resPathData = new ResPathData();
            _resPathData.Decode(resource.GetBytes());
            CheckComplete();
        }

        private void OnDependenciesDataLoaded(YResource resource)
        {
            _dependData = new ResDependData();
            _dependData.Decode(resource.GetBytes());
            CheckComplete ();
        }
        
        private void OnAddonPackageDataLoaded(YResource resource)
        {
            _addonPackData = new AddonPackData();
            _addonPackData.Decode(resource.GetBytes());
            CheckComplete ();
        }
        
        /// <summary>
        /// Only the last callback to arrive passes the counter check, so all three fields are set
        /// by then.
        /// </summary>
        private void CheckComplete()
        {
            _semaphore--;
            if (_semaphore <= 0)
            {
                Core.ResManagerUtil.ResetAssetBundleSetting(_resPathData, _dependData, _addonPackData);
                OnCompleted(Status.Success);
            }
        }
    }
}
