namespace Framework
{
    /// <summary>
    /// Where a resource is read from: the app's own bundles or a url.
    /// </summary>
    public enum ResStorageType
    {
        Local,
        Remote,
    }
}
