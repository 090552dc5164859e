/*
 * Removes local copies of addons that ship inside the app. It loads two files in parallel: the
 * local-share addon package list and the built-in addon detail data. For each built-in addon, it
 * drops that addon's entry from the local list and deletes its resource directories from local
 * share storage. The updated list is then saved back before the command completes.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using Framework;

namespace ResUpdate
{
    public class RemoveUnuseAddonPackageData : Command
    {
        private const string LocalAddonPackagesDataPath = "Res/addon/addonPackageData.bytes";
        private const string AddonDetailDataPath = "Res/addonDetailData.bytes";
        /// <summary>
        /// Two pending loads; CheckComplete does the removal only when both have reported.
        /// </summary>
        private int _semaphore  =0;
        private string _urlBuildInAddonDetailData;
        private string _urlLocalAddonPackageData;
        private BuildInAddonData _buildInAddonData;
        private AddonPackData _localAddonPackData;

        protected override void StartCommand()
        {
            _semaphore = 2;
            _urlLocalAddonPackageData = FileUtil.GetLocalShareFileUrl(LocalAddonPackagesDataPath);
            _urlBuildInAddonDetailData = FileUtil.GetAppFileUrl(AddonDetailDataPath);
            ResManager.instance.Load(_urlLocalAddonPackageData, ResStorageType.Remote, OnLocalAddonPackageLoaded);
            ResManager.instance.Load(_urlBuildInAddonDetailData, ResStorageType.Remote, OnBuildInAddonDetailDataLoaded);
        }

        private void OnLocalAddonPackageLoaded(YResource resource)
        {
            _urlLocalAddonPackageData = null;
            // The local list may be missing or fail to load; _localAddonPackData then stays null,
            // and removal from it and saving it are skipped.
            if (string.IsNullOrEmpty(resource.error))
            {
                _localAddonPackData = new AddonPackData();
                _localAddonPackData.Decode(resource.GetBytes());
            }
            CheckComplete();
        }
        
        private void OnBuildInAddonDetailDataLoaded(YResource resource)
        {
            _urlBuildInAddonDetailData = null;
            _buildInAddonData = new BuildInAddonData();
            _buildInAddonData.Decode(resource.GetBytes());
            CheckComplete();
        }

        private void CheckComplete()
        {
            _semaphore--;
            if (_semaphore <= 0)
            {
                // Each entry's Key identifies an addon pack, and its Value lists resource paths
                // relative to the local share folders.
                foreach (var addon in _buildInAddonData.GetAllListResPath())
                {
                    if (_localAddonPackData != null)
                    {
                        _localAddonPackData.RemovePack(addon.Key);
                    }
                    List<string> listResPath = addon.Value;
                    for (int i = 0, l = listResPath.Count; i < l; i++)
                    {
                        string resPath = listResPath[i];
                        // Each path is deleted in both the addon program folder and the resource
                        // folder.
                        FileUtil.DeleteDirectory(FileConfig.LocalShareAddonProgramPath + "/" + resPath);
                        FileUtil.DeleteDirectory(FileConfig.LocalShareResPath + "/" + resPath);
                    }
                }
                
                if (_localAddonPackData != null)
                {
                    // Writes to the same relative path the list was loaded from, under
                    // LocalSharePath.
                    FileUtil.SaveFile(Path.Combine(FileConfig.LocalSharePath, LocalAddonPackagesDataPath), _localAddonPackData.Encode());
                }
                OnCompleted(Status.Success);
            }
        }
    }
}
