/*
 * Four marker attributes without members; only LuaByteBufferAttribute is sealed.
 */
using System;

namespace LuaInterface
{
    public class NoToLuaAttribute : Attribute
    {
    }

    public class UseDefinedAttribute : Attribute
    {
    }

    public class OverrideDefinedAttribute : Attribute
    {
    }

    public sealed class LuaByteBufferAttribute : Attribute
    {
    }
}
