/*
 * Declares an empty class that gets the Singleton base's instance handling.
 */
namespace Framework
{
    public class AppEventDispatcher : Singleton<AppEventDispatcher>
    {
    }
}
