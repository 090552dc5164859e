/*
 * Declares an empty class with no members.
 */
namespace Framework
{
    public class DOTweenUtil
    {
    }
}
