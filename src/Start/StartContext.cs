/*
 * Holds the versions and the splash view that the start commands share.
 */
using Framework;
using ResUpdate;

namespace Start
{
    /// <summary>
    /// 启动命令共用的数据
    /// </summary>
    public class StartContext
    {
        public Version localVersion;
        public Version appVersion;
        public Version latestVersion;
        public SplashLoadingView loadingView;
    }
}
