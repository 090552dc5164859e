/*
 * Picks the latest version at startup, writes it to the start context and Core.Config, then
 * completes. It fetches a remote version file and records any app URL it carries. When offline or
 * when the fetch fails, the app version from the context stands in. CheckVersion acts once the
 * single pending load has reported back.
 */
using UnityEngine;
using System;
using Framework;
using ResUpdate;
using Version = Framework.Version;

namespace ResUpdate
{
    public class CheckVersionCommand :Command
    {
        private SplashLoadingView _loadingView;
        private string _urlVersion;
        private Version _latestVersion;
        private Version _localVersion;
        private Version _appVersion;
        /// <summary>
        /// Counts outstanding loads; StartCommand sets it to 1, and CheckVersion proceeds only when
        /// it drops to zero or below.
        /// </summary>
        private int _semaphore = 0;

        protected override void StartCommand()
        {
            Start.StartContext context = (Start.StartContext)_context;
            _localVersion = context.localVersion;
            _appVersion = context.appVersion;
            _semaphore = 1;
            _loadingView = context.loadingView;
            LoadLatestVersion();
        }

        private void LoadLatestVersion()
        {
            // With no network the fetch is skipped and the callback gets null, which leads to the
            // app-version fallback in CheckVersion.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                OnLatestVersionLoaded(null);
                return;
            }
            // Appending the current tick count makes each request URL distinct, so a cached copy
            // of the version file is not reused.
            _urlVersion = Core.Config.Urls["appVersionFile"] + "?" + System.DateTime.Now.Ticks;
            ResManager.instance.Load(_urlVersion, ResStorageType.Remote, OnLatestVersionLoaded);
        }

        private void OnLatestVersionLoaded(YResource resource)
        {
            _urlVersion = null;
            // A null resource, or one with an error, leaves _latestVersion null.
            if (resource != null && resource.error == null)
            {
                _latestVersion = new Version();
                _latestVersion.Decode(resource.GetText());
                if (!String.IsNullOrEmpty(_latestVersion.appUrl))
                {
                    Core.Config.SetAppUrl(_latestVersion.appUrl);
                }
            }
            CheckVersion();
        }

        private void CheckVersion()
        {
            _semaphore--;
            if (_semaphore <= 0)
            {
                // Fallback: the app version becomes the latest, and its app URL, if present, is
                // written to the config.
                if (_latestVersion == null)
                {
                    _latestVersion = _appVersion;

                    if (!String.IsNullOrEmpty(_appVersion.appUrl))
                    {
                        Core.Config.SetAppUrl(_appVersion.appUrl);
                    }
                }

                // If CompareVersion returns true for the latest and app version strings, the app
                // version replaces the latest; either branch ends in UpdateConfig.
                if (Version.CompareVersion(_latestVersion.version, _appVersion.version))
                {
                    _latestVersion = _appVersion;
                    UpdateConfig();
                    return;
                }
                UpdateConfig();
            }
        }
            
        private void UpdateConfig()
        {
            ((Start.StartContext)_context).latestVersion = _latestVersion;
            Core.Config.LatestVersion = _latestVersion.version;
            OnVersionProgressCompleted();
        }
            
        private void OnVersionProgressCompleted()
        {
            OnCompleted(Status.Success);
        }

        private void ShowForceDownloadNewVersionTips()
        {
            ResUpdateConfirmView view = new ResUpdateConfirmView();
            view.Show("资源更新", "全新版本已经发布，请更新后再体验内容。点击确认按钮，进行下一步。",
                "确定", JumpToDownloadApp);
        }

        private void ShowSelectDownloadNewVersionTips()
        {
            ResUpdateSelectView view = new ResUpdateSelectView();
            view.Show("资源更新", "全新版本已经发布，请更新后再体验内容。点击确认按钮，进行下一步。",
                "确定", "取消", JumpToDownloadApp,ContinousWithAppVersion);
        }

        private void JumpToDownloadApp()
        {
            // Opens whatever app URL Core.Config holds, which may have been set from a version's
            // appUrl above.
            Application.OpenURL(Core.Config.GetAppUrl());
        }

        private void ContinousWithAppVersion()
        {
            _latestVersion = _appVersion;
            UpdateConfig();
        }
    }
}
