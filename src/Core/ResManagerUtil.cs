/*
 * Replaces the three asset bundle tables on the ResManager singleton in one call; its Lua wrapper
 * exposes this call.
 */
using Framework;

namespace Core
{
    public static class ResManagerUtil
    {
        public static void ResetAssetBundleSetting(ResPathData resPathData, ResDependData resDependData, AddonPackData addonPackData)
        {
            ResManager.instance.resPathData = resPathData;
            ResManager.instance.resDependData = resDependData;
            ResManager.instance.addonPackData = addonPackData;
        }
    }
}
