/*
 * Binds Framework.ByteBuffer to Lua so scripts can build a buffer, append typed values and read
 * typed values back. Register maps each Lua name to one static callback. Each callback checks the
 * argument count and that argument 1 is a ByteBuffer. It then converts the remaining Lua values to
 * the C# parameter type, calls the matching instance method, and returns how many results it
 * pushed onto the Lua stack. Any C# exception thrown along the way is turned into a Lua error by
 * toluaL_exception instead of crossing the native boundary.
 */
using System;
using LuaInterface;

public class Framework_ByteBufferWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.ByteBuffer), typeof(System.Object), null);
		L.RegFunction("Close", Close);
		L.RegFunction("WriteByte", WriteByte);
		L.RegFunction("WriteInt", WriteInt);
		L.RegFunction("WriteUInt", WriteUInt);
		L.RegFunction("WriteShort", WriteShort);
		// The Lua name is WriteUShot, matching the C# method as it stands, so scripts must call
		// WriteUShot here while the read side is ReadUShort.
		L.RegFunction("WriteUShot", WriteUShot);
		L.RegFunction("WriteLong", WriteLong);
		L.RegFunction("WriteBoolean", WriteBoolean);
		L.RegFunction("WriteFloat", WriteFloat);
		L.RegFunction("WriteDouble", WriteDouble);
		L.RegFunction("WriteString", WriteString);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("WriteBytesWithoutLength", WriteBytesWithoutLength);
		L.RegFunction("ReadByte", ReadByte);
		L.RegFunction("ReadInt", ReadInt);
		L.RegFunction("ReadUInt", ReadUInt);
		L.RegFunction("ReadShort", ReadShort);
		L.RegFunction("ReadUShort", ReadUShort);
		L.RegFunction("ReadLong", ReadLong);
		L.RegFunction("ReadFloat", ReadFloat);
		L.RegFunction("ReadDouble", ReadDouble);
		L.RegFunction("ReadBoolean", ReadBoolean);
		L.RegFunction("ReadString", ReadString);
		L.RegFunction("ReadCommand", ReadCommand);
		L.RegFunction("ReadBytes", ReadBytes);
		L.RegFunction("ToBytes", ToBytes);
		L.RegFunction("Flush", Flush);
		L.RegFunction("ReadEndBytes", ReadEndBytes);
		// New is the Lua constructor: ByteBuffer.New() or ByteBuffer.New(bytes), with the overload
		// picked by argument count in _CreateFramework_ByteBuffer.
		L.RegFunction("New", _CreateFramework_ByteBuffer);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_ByteBuffer(IntPtr L)
	{
		try
		{
			// The overload is chosen from the number of values on the Lua stack. A count of 0
			// builds an empty buffer and 1 wraps the given byte data. Any other count reaches the
			// throw below; for example, New(a, b) gives a count of 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.ByteBuffer obj = new Framework.ByteBuffer();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				// CheckByteBuffer converts argument 1 into a byte array and raises a Lua error if
				// it cannot.
				byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
				Framework.ByteBuffer obj = new Framework.ByteBuffer(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ByteBuffer.New");
			}
		}
		catch(Exception e)
		{
			// Any exception from the constructor or the conversion is rethrown as a Lua error, so
			// the script sees a normal error instead of a crash.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			// Exactly one argument, the buffer itself, is required; calling buffer:Close() with a
			// colon supplies it.
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			obj.Close();
			// Returning 0 tells Lua that this call produced no results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteByte(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Lua numbers arrive as doubles, so the cast drops any fractional part; 65.9 is
			// written as the byte 65.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteByte(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Same truncating conversion as WriteByte: a Lua value of -3.8 becomes the int -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteUInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// The double is cast to uint before writing, so a value such as 7.5 is written as 7.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUInt(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteShort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// The double is cast to short; fractions are dropped the same way as for the other
			// integer writers.
			short arg0 = (short)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteShort(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteUShot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// The cast to ushort truncates the same way; 300.2 is written as 300.
			ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUShot(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteLong(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Uses tolua's 64-bit integer check instead of luaL_checknumber because a double
			// cannot hold every long exactly; values above 2^53 would lose low bits.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.WriteLong(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBoolean(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// The second argument must be a Lua boolean; no number-to-bool conversion is done
			// here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.WriteBoolean(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Narrowing the double to float rounds to single precision, so 0.1 is stored as
			// roughly 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.WriteFloat(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteDouble(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// No narrowing is needed, since Lua numbers are already doubles.
			double arg0 = LuaDLL.luaL_checknumber(L, 2);
			obj.WriteDouble(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// CheckString raises a Lua error if argument 2 cannot be read as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.WriteString(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// The Lua byte data is converted to a C# array before it is handed to the buffer.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.WriteBytes(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteBytesWithoutLength(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Takes the same conversion as WriteBytes; the two differ only in which buffer method
			// receives the array.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.WriteBytesWithoutLength(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadByte(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			byte o = obj.ReadByte();
			// lua_pushnumber stores the value as a Lua double. Every byte, short, ushort, int and
			// uint value fits exactly, so these reads lose nothing.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			int o = obj.ReadInt();
			// Returning 1 tells Lua that exactly one result was left on the stack.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadUInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			uint o = obj.ReadUInt();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadShort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			short o = obj.ReadShort();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadUShort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			ushort o = obj.ReadUShort();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadLong(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			long o = obj.ReadLong();
			// The value is pushed as a tolua int64 rather than a double, so all 64 bits reach Lua
			// unchanged; compare WriteLong.
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			float o = obj.ReadFloat();
			// The float widens to double exactly, so Lua sees the stored single-precision value as
			// it is.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadDouble(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			double o = obj.ReadDouble();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadBoolean(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			bool o = obj.ReadBoolean();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadString(IntPtr L)
	{
		try
		{
			// As with New, the overload is picked by stack size: ReadString() takes no length,
			// while ReadString(n) passes n through after dropping any fraction.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
				string o = obj.ReadString();
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string o = obj.ReadString(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Any other argument count is rejected with a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.ByteBuffer.ReadString");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadCommand(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// The string returned by ReadCommand is pushed to Lua as a plain string.
			string o = obj.ReadCommand();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadBytes(IntPtr L)
	{
		try
		{
			// Same count-based dispatch as ReadString: one argument calls ReadBytes(), two call
			// ReadBytes(n) with n truncated to an int.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
				byte[] o = obj.ReadBytes();
				// ToLua.Push chooses the Lua representation for the byte array.
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				byte[] o = obj.ReadBytes(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.ByteBuffer.ReadBytes");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			byte[] o = obj.ToBytes();
			// The array from ToBytes is pushed back to Lua the same way as ReadBytes results.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Flush(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Flush returns nothing to Lua; its effect stays inside the buffer object.
			obj.Flush();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadEndBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ByteBuffer obj = (Framework.ByteBuffer)ToLua.CheckObject<Framework.ByteBuffer>(L, 1);
			// Takes a single argument, the buffer, and pushes whatever array ReadEndBytes returns.
			byte[] o = obj.ReadEndBytes();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
