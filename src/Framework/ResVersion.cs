/*
 * Holds one resource package version: url, checksum, size and whether updating is forced.
 */
namespace Framework
{
    /// <summary>
    /// 资源包的版本信息
    /// </summary>
    public class ResVersion
    {
        public string version;
        public string url;
        public string md5;
        public long size;
        public bool forceUpdate;
    }
}
