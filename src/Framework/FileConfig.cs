/*
 * Builds the paths of the writable local folders from Application.persistentDataPath. Each
 * property is recomputed on every read, so a change to the base path shows up at once.
 */
using UnityEngine;

namespace Framework
{
    /// <summary>
    /// 本地可写目录的路径；应用自带的文件在Application.streamingAssetsPath下
    /// </summary>
    public static class FileConfig
    {
        public static string LocalSharePath
        {
            get { return Application.persistentDataPath; }
        }

        /// <summary>
        /// 下载的资源
        /// </summary>
        public static string LocalShareResPath
        {
            // Appends with a forward slash on every platform: with LocalSharePath P this gives
            // P/Res.
            get { return LocalSharePath + "/Res"; }
        }

        /// <summary>
        /// 下载的扩展包程序
        /// </summary>
        public static string LocalShareAddonProgramPath
        {
            // With LocalSharePath P this gives P/Program.
            get { return LocalSharePath + "/Program"; }
        }
    }
}
