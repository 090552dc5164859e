using System.IO;
using UnityEngine;

namespace Framework
{
    public static class FileUtil
    {
        /// <summary>
        /// A downloaded bundle takes the place of the one shipped with the app.
        /// </summary>
        public static string GetBundleFilePath(string bundleName)
        {
            string path = FileConfig.LocalShareResPath + "/" + bundleName;
            if (File.Exists(path))
            {
                return path;
            }
            return Application.streamingAssetsPath + "/Res/" + bundleName;
        }

        /// <summary>
        /// The local copy of a file when there is one, else the app's own.
        /// </summary>
        public static string GetFileUrl(string path)
        {
            if (File.Exists(FileConfig.LocalSharePath + "/" + path))
            {
                return GetLocalShareFileUrl(path);
            }
            return GetAppFileUrl(path);
        }

        public static string GetAppFileUrl(string path)
        {
            return "file://" + Application.streamingAssetsPath + "/" + path;
        }

        public static string GetLocalShareFileUrl(string path)
        {
            return "file://" + FileConfig.LocalSharePath + "/" + path;
        }

        public static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        public static void SaveFile(string path, byte[] bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
        }
    }
}
