/*
 * Method attribute that carries one public string field, Name.
 */
using System;

namespace LuaInterface
{
    [AttributeUsage(AttributeTargets.Method)]
	public sealed class LuaRenameAttribute : Attribute
	{
		public string Name;	
	}
}
