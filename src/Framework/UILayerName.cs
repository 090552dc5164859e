/*
 * An empty class with no members.
 */
namespace Framework
{
    public class UILayerName
    {
    }
}
