/*
 * Method attribute; its constructor takes a Type and stores nothing.
 */
using System;

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
		public MonoPInvokeCallbackAttribute(Type type)
        {

        }
    }
}
