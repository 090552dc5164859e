/*
 * Selects whether a resource load runs synchronously or asynchronously.
 */
namespace Framework
{
    public enum ResLoadType
    {
        Synchronize,
        Asynchronize,
    }
}
