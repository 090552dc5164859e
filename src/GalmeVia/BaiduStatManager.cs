/*
 * Declares a Singleton-derived class that has no members of its own.
 */
using Framework;

namespace GalmeVia
{
    public class BaiduStatManager : Singleton<BaiduStatManager>
    {
    }
}
