/*
 * Binds GameFramework.DownLoadFile's static download, decompress and thread-control methods to
 * Lua. Calls that start a job return a bool or int straight to the script. Sizes, status, error
 * text, the current archive path and the timeout sit in static fields that Lua reads and writes
 * through getter and setter pairs. Several entry points are overloaded by argument count; the
 * wrapper reads lua_gettop and calls the C# overload with that many parameters. Every callback
 * converts exceptions into Lua errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the single-file download and archive extraction facade to Lua; scripts start a job and
/// poll the static status fields.
/// </summary>
public class GameFramework_DownLoadFileWrap
{
	/// <summary>
	/// Registers the functions and the static fields on a single Lua class. Lua can only reach
	/// DownLoadFile through the names added here.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The class gets System.Object as its base. All names up to EndClass belong to it.
		L.BeginClass(typeof(GameFramework.DownLoadFile), typeof(System.Object));
		L.RegFunction("DownLoadEx", DownLoadEx);
		L.RegFunction("DownLoad", DownLoad);
		L.RegFunction("StopDownThreader", StopDownThreader);
		L.RegFunction("StartDownThreader", StartDownThreader);
		L.RegFunction("Stop", Stop);
		L.RegFunction("Pause", Pause);
		L.RegFunction("CurDownUrl", CurDownUrl);
		L.RegFunction("CurSavePath", CurSavePath);
		L.RegFunction("StartDecompress", StartDecompress);
		L.RegFunction("StartDecompressEx", StartDecompressEx);
		L.RegFunction("StopDecompressThreader", StopDecompressThreader);
		L.RegFunction("StartDecompressThreader", StartDecompressThreader);
		L.RegFunction("StopDecompress", StopDecompress);
		L.RegFunction("GetLocalAssetPath", GetLocalAssetPath);
		// UnityWebRequestDownload is the only entry point here that takes a Lua function as a
		// callback.
		L.RegFunction("UnityWebRequestDownload", UnityWebRequestDownload);
		L.RegFunction("New", _CreateGameFramework_DownLoadFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each progress or error field gets both a getter and a setter, so scripts can also reset
		// these values themselves.
		L.RegVar("totalSize", get_totalSize, set_totalSize);
		L.RegVar("curDownSize", get_curDownSize, set_curDownSize);
		L.RegVar("downStatus", get_downStatus, set_downStatus);
		L.RegVar("downError", get_downError, set_downError);
		L.RegVar("decompressSize", get_decompressSize, set_decompressSize);
		L.RegVar("compressFileSize", get_compressFileSize, set_compressFileSize);
		L.RegVar("curCompressFilePath", get_curCompressFilePath, set_curCompressFilePath);
		L.RegVar("decompressError", get_decompressError, set_decompressError);
		// Time_Out is registered like the status fields and can be changed from Lua at run time.
		L.RegVar("Time_Out", get_Time_Out, set_Time_Out);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_DownLoadFile(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor takes no arguments; any argument makes New fail with a Lua error.
			if (count == 0)
			{
				GameFramework.DownLoadFile obj = new GameFramework.DownLoadFile();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.DownLoadFile.New");
			}
		}
		catch (Exception e)
		{
			// Any exception becomes a Lua error rather than escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownLoadEx(IntPtr L)
	{
		try
		{
			// DownLoadEx and DownLoad both require exactly three arguments: two strings and a
			// number.
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The third argument is truncated to an int, so 2.8 arrives as 2.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Only the bool that DownLoadEx returns is given back to the script. Progress and
			// errors are read later from the static fields registered above.
			bool o = GameFramework.DownLoadFile.DownLoadEx(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int DownLoad(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			bool o = GameFramework.DownLoadFile.DownLoad(arg0, arg1, arg2);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopDownThreader(IntPtr L)
	{
		try
		{
			// The thread start and stop calls take no arguments, and passing any raises a Lua
			// error.
			ToLua.CheckArgsCount(L, 0);
			GameFramework.DownLoadFile.StopDownThreader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDownThreader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.DownLoadFile.StartDownThreader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.DownLoadFile.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Pause takes one boolean, and the wrapper passes it through unchanged.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			GameFramework.DownLoadFile.Pause(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CurDownUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// CurDownUrl and CurSavePath are methods, not fields, so scripts call them with
			// parentheses to read the current values.
			string o = GameFramework.DownLoadFile.CurDownUrl();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CurSavePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string o = GameFramework.DownLoadFile.CurSavePath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDecompress(IntPtr L)
	{
		try
		{
			// StartDecompress has four C# overloads, and the argument count picks one: 2 passes
			// two strings, 3 adds an int, 4 adds a second int, and 5 adds a bool.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The int result is pushed with lua_pushinteger, so the script receives a whole
				// number.
				int o = GameFramework.DownLoadFile.StartDecompress(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// Numeric arguments are truncated to int, so 10.6 becomes 10.
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int o = GameFramework.DownLoadFile.StartDecompress(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int o = GameFramework.DownLoadFile.StartDecompress(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				// The fifth argument must be a real boolean. A number or nil in slot 5 is rejected
				// with a Lua error.
				bool arg4 = LuaDLL.luaL_checkboolean(L, 5);
				int o = GameFramework.DownLoadFile.StartDecompress(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Calls with fewer than two or more than five arguments match no overload and end here
			// as a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.DownLoadFile.StartDecompress");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDecompressEx(IntPtr L)
	{
		try
		{
			// StartDecompressEx mirrors StartDecompress: the same argument counts from 2 to 5, the
			// same argument types in each, and an int result.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int o = GameFramework.DownLoadFile.StartDecompressEx(arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int o = GameFramework.DownLoadFile.StartDecompressEx(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int o = GameFramework.DownLoadFile.StartDecompressEx(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int arg3 = (int)LuaDLL.luaL_checknumber(L, 4);
				bool arg4 = LuaDLL.luaL_checkboolean(L, 5);
				int o = GameFramework.DownLoadFile.StartDecompressEx(arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// As with StartDecompress, any count outside 2 to 5 is rejected.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.DownLoadFile.StartDecompressEx");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopDecompressThreader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.DownLoadFile.StopDecompressThreader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartDecompressThreader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Starting the decompress thread takes no arguments, like the download thread calls.
			GameFramework.DownLoadFile.StartDecompressThreader();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopDecompress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// StopDecompress takes no arguments and returns nothing to Lua.
			GameFramework.DownLoadFile.StopDecompress();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalAssetPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The local asset path comes back as a plain Lua string.
			string o = GameFramework.DownLoadFile.GetLocalAssetPath();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UnityWebRequestDownload(IntPtr L)
	{
		try
		{
			// Two overloads: three arguments pass two strings and an Action<bool, string>, and
			// four add a bool.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// CheckDelegate turns the Lua function in slot 3 into an Action<bool, string>. A
				// non-function value raises a Lua error.
				System.Action<bool, string> arg2 = (System.Action<bool, string>)ToLua.CheckDelegate<System.Action<bool, string>>(L, 3);
				bool o = GameFramework.DownLoadFile.UnityWebRequestDownload(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Action<bool, string> arg2 = (System.Action<bool, string>)ToLua.CheckDelegate<System.Action<bool, string>>(L, 3);
				// The fourth argument is only read when it was passed, and it must be a boolean.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				bool o = GameFramework.DownLoadFile.UnityWebRequestDownload(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Calls with any count other than three or four end here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.DownLoadFile.UnityWebRequestDownload");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_totalSize(IntPtr L)
	{
		try
		{
			// The int fields are pushed as Lua integers. Scripts can compare curDownSize with
			// totalSize to show download progress.
			LuaDLL.lua_pushinteger(L, GameFramework.DownLoadFile.totalSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curDownSize(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameFramework.DownLoadFile.curDownSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_downStatus(IntPtr L)
	{
		try
		{
			// downStatus is pushed as a plain integer.
			LuaDLL.lua_pushinteger(L, GameFramework.DownLoadFile.downStatus);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_downError(IntPtr L)
	{
		try
		{
			// Error text is pushed as a string.
			LuaDLL.lua_pushstring(L, GameFramework.DownLoadFile.downError);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_decompressSize(IntPtr L)
	{
		try
		{
			// decompressSize and compressFileSize are pushed as ints, like the download sizes.
			LuaDLL.lua_pushinteger(L, GameFramework.DownLoadFile.decompressSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_compressFileSize(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, GameFramework.DownLoadFile.compressFileSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curCompressFilePath(IntPtr L)
	{
		try
		{
			// The current archive path is pushed as a string.
			LuaDLL.lua_pushstring(L, GameFramework.DownLoadFile.curCompressFilePath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_decompressError(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.DownLoadFile.decompressError);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Time_Out(IntPtr L)
	{
		try
		{
			// The timeout is pushed as an int.
			LuaDLL.lua_pushinteger(L, GameFramework.DownLoadFile.Time_Out);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_totalSize(IntPtr L)
	{
		try
		{
			// As in every setter here, the new value comes from slot 2. Numbers are truncated to
			// int, so 1024.5 is stored as 1024.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.DownLoadFile.totalSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_curDownSize(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.DownLoadFile.curDownSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_downStatus(IntPtr L)
	{
		try
		{
			// Writing downStatus from Lua overwrites the shared static field that the status
			// getter returns.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.DownLoadFile.downStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_downError(IntPtr L)
	{
		try
		{
			// The error strings must be Lua strings. CheckString raises a Lua error for other
			// values.
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.DownLoadFile.downError = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_decompressSize(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.DownLoadFile.decompressSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_compressFileSize(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.DownLoadFile.compressFileSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_curCompressFilePath(IntPtr L)
	{
		try
		{
			// The archive path setter replaces the stored string.
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.DownLoadFile.curCompressFilePath = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_decompressError(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.DownLoadFile.decompressError = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Time_Out(IntPtr L)
	{
		try
		{
			// Time_Out is stored as an int. A fractional number from Lua loses its fraction: 4.9
			// becomes 4.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.DownLoadFile.Time_Out = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
