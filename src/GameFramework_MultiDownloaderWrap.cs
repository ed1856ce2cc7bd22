/*
 * Binds GameFramework.MultiDownloader to Lua. Every bound function is static and reads its
 * arguments from slot 1, so scripts call them with dot syntax on the class table. Download
 * converts a Lua function into an Action<int, string> and returns an int. GetDownloader,
 * AddDownloadProgress, Cancel, Pause and Resume each take an int as their first argument. Init and
 * Download choose an overload by argument count, and any exception becomes a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the parallel downloader to Lua; completions and progress reach the script's functions
/// from the game loop once Init has run.
/// </summary>
public class GameFramework_MultiDownloaderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GameFramework.MultiDownloader), typeof(System.Object));
		L.RegFunction("Init", Init);
		L.RegFunction("Download", Download);
		L.RegFunction("GetDownloader", GetDownloader);
		L.RegFunction("AddDownloadProgress", AddDownloadProgress);
		L.RegFunction("Cancel", Cancel);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Resume", Resume);
		L.RegFunction("New", _CreateGameFramework_MultiDownloader);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_MultiDownloader(IntPtr L)
	{
		try
		{
			// Only an empty argument list builds an object; any argument raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.MultiDownloader obj = new GameFramework.MultiDownloader();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.MultiDownloader.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Init takes either no arguments or one number. The number is narrowed from Lua's
			// double to float, and any other count falls through to the throw below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.MultiDownloader.Init();
				return 0;
			}
			else if (count == 1)
			{
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
				GameFramework.MultiDownloader.Init(arg0);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.MultiDownloader.Init");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Download(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// CheckDelegate turns the Lua function in slot 3 into the Action<int, string> the
				// C# side invokes.
				System.Action<int, string> arg2 = (System.Action<int, string>)ToLua.CheckDelegate<System.Action<int, string>>(L, 3);
				int o = GameFramework.MultiDownloader.Download(arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Action<int, string> arg2 = (System.Action<int, string>)ToLua.CheckDelegate<System.Action<int, string>>(L, 3);
				// The four-argument form also needs a DownloadConfiguration object in slot 4,
				// which CheckObject verifies.
				Downloader.DownloadConfiguration arg3 = (Downloader.DownloadConfiguration)ToLua.CheckObject<Downloader.DownloadConfiguration>(L, 4);
				int o = GameFramework.MultiDownloader.Download(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Any other count, such as two arguments or five, raises a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.MultiDownloader.Download");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDownloader(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The number is truncated to int, so 5.9 becomes 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			Downloader.DownloadService o = GameFramework.MultiDownloader.GetDownloader(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddDownloadProgress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// The progress callback is converted to an Action taking an int, two longs and a
			// double.
			System.Action<int, long, long, double> arg1 = (System.Action<int, long, long, double>)ToLua.CheckDelegate<System.Action<int, long, long, double>>(L, 2);
			// The boolean from AddDownloadProgress is handed straight back to Lua.
			bool o = GameFramework.MultiDownloader.AddDownloadProgress(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Cancel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Cancel, Pause and Resume each take one number, truncated to int, and return a
			// boolean.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool o = GameFramework.MultiDownloader.Cancel(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool o = GameFramework.MultiDownloader.Pause(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Resume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			bool o = GameFramework.MultiDownloader.Resume(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
