/*
 * Binds the static members of GameFramework.BundleCfg into one Lua class. Each callback reads its
 * arguments from the Lua stack and checks their count and type, then forwards them to the matching
 * static member. It pushes any result and returns how many values it pushed, which is the count
 * Lua receives. All the state lives in BundleCfg's static members, so a map, version or flag
 * written from Lua is what later getters and checks from C# or Lua see. Exceptions thrown on the
 * C# side are caught in every callback and raised as Lua errors, so they do not unwind through
 * native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Exposes the bundle version tables to Lua; the update flow of the script reads the remote version
/// list and sets per-bundle load types through it.
/// </summary>
public class GameFramework_BundleCfgWrap
{
	/// <summary>
	/// Adds every name scripts can use to the given state. Until this has run against a LuaState,
	/// Lua code in that state cannot reach any of these functions or variables.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Opens the class entry with System.Object as its base. Every RegFunction and RegVar call
		// that follows attaches to this class until EndClass closes it, so new registrations must
		// stay between the two calls.
		L.BeginClass(typeof(GameFramework.BundleCfg), typeof(System.Object));
		L.RegFunction("Init", Init);
		L.RegFunction("InitStreamingFile", InitStreamingFile);
		L.RegFunction("InitRemoteBundleVersion", InitRemoteBundleVersion);
		L.RegFunction("HasBundle", HasBundle);
		L.RegFunction("SetBundleLoadType", SetBundleLoadType);
		L.RegFunction("GetBundleLoadType", GetBundleLoadType);
		L.RegFunction("SetBundleVersion", SetBundleVersion);
		L.RegFunction("SetStreamingBundle", SetStreamingBundle);
		L.RegFunction("GetBundleVersion", GetBundleVersion);
		L.RegFunction("GetBundleSize", GetBundleSize);
		L.RegFunction("GetStreamingBundleVersion", GetStreamingBundleVersion);
		L.RegFunction("GetCacheBundleVersion", GetCacheBundleVersion);
		L.RegFunction("ToHash", ToHash);
		L.RegFunction("SaveCacheBunldeVersion", SaveCacheBunldeVersion);
		L.RegFunction("GetBundleCachePath", GetBundleCachePath);
		L.RegFunction("IsStreamingBunldeValid", IsStreamingBunldeValid);
		L.RegFunction("IsCacheBunldeValid", IsCacheBunldeValid);
		// Lua's constructor name maps to the zero-argument creator below. The methods registered
		// above are static, so scripts can call them on the class without creating an instance.
		L.RegFunction("New", _CreateGameFramework_BundleCfg);
		// Lets Lua's tostring work on a pushed BundleCfg instance through the shared ToLua helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter callback, so a script reads and assigns the
		// static member with plain field syntax.
		L.RegVar("BundleLoadType", get_BundleLoadType, set_BundleLoadType);
		L.RegVar("BundleCacheName", get_BundleCacheName, set_BundleCacheName);
		L.RegVar("Null_Hash", get_Null_Hash, set_Null_Hash);
		L.RegVar("_BundleVersionMap", get__BundleVersionMap, set__BundleVersionMap);
		L.RegVar("_BundleSizeMap", get__BundleSizeMap, set__BundleSizeMap);
		L.RegVar("_StreamingBundleMap", get__StreamingBundleMap, set__StreamingBundleMap);
		L.RegVar("StreamingBunldeVersion", get_StreamingBunldeVersion, set_StreamingBunldeVersion);
		L.RegVar("_IsStreamingFileInit", get__IsStreamingFileInit, set__IsStreamingFileInit);
		// The setter is null, so StreamingFilePath can be read from Lua but not assigned.
		L.RegVar("StreamingFilePath", get_StreamingFilePath, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback; ahead-of-time compiled builds need it
	/// to call a managed method through a function pointer.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_BundleCfg(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance. Any argument, even nil, reaches
			// the throw branch.
			if (count == 0)
			{
				GameFramework.BundleCfg obj = new GameFramework.BundleCfg();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.BundleCfg.New");
			}
		}
		catch (Exception e)
		{
			// Converts the exception into a Lua error carrying its message, so the script sees a
			// normal error it can catch with pcall.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Raises a Lua error when the call does not pass exactly one argument, before anything
			// is read from the stack.
			ToLua.CheckArgsCount(L, 1);
			// Lua numbers arrive as doubles, and the cast to uint drops any fraction: a script
			// passing 12.9 reaches Init as 12.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
			GameFramework.BundleCfg.Init(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitStreamingFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			GameFramework.BundleCfg.InitStreamingFile(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitRemoteBundleVersion(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: a number first and a string second.
			ToLua.CheckArgsCount(L, 2);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The bool result is pushed as a Lua boolean, and returning 1 tells Lua one value was
			// left on the stack.
			bool o = GameFramework.BundleCfg.InitRemoteBundleVersion(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameFramework.BundleCfg.HasBundle(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBundleLoadType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The enum arrives as a boxed object. CheckObject raises a Lua error when slot 2 is
			// not a Bundle_Load_Type, and the cast then unboxes it.
			Bundle_Load_Type arg1 = (Bundle_Load_Type)ToLua.CheckObject(L, 2, typeof(Bundle_Load_Type));
			GameFramework.BundleCfg.SetBundleLoadType(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleLoadType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			Bundle_Load_Type o = GameFramework.BundleCfg.GetBundleLoadType(arg0);
			// ToLua.Push has an overload for the enum type, so the script gets back a value it can
			// pass straight to SetBundleLoadType.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBundleVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.BundleCfg.SetBundleVersion(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStreamingBundle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// luaL_checkboolean requires a real boolean in slot 2, and other values are rejected
			// with a Lua error.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			GameFramework.BundleCfg.SetStreamingBundle(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			uint o = GameFramework.BundleCfg.GetBundleVersion(arg0);
			// A uint always fits exactly in a Lua double, so versions come back without rounding.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleSize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			long o = GameFramework.BundleCfg.GetBundleSize(arg0);
			// The long size goes through the int64 push instead of lua_pushnumber, as used for the
			// uint versions.
			LuaDLL.tolua_pushint64(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStreamingBundleVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			uint o = GameFramework.BundleCfg.GetStreamingBundleVersion(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCacheBundleVersion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			uint o = GameFramework.BundleCfg.GetCacheBundleVersion(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ToHash(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 1);
			// ToHash turns a uint into a UnityEngine.Hash128. Hash128 is a struct, so it is pushed
			// with PushValue rather than PushObject.
			UnityEngine.Hash128 o = GameFramework.BundleCfg.ToHash(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SaveCacheBunldeVersion(IntPtr L)
	{
		try
		{
			// This method has two C# overloads, and the argument count picks one: one argument
			// calls the string-only form, two add a uint.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				GameFramework.BundleCfg.SaveCacheBunldeVersion(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// Same truncating cast as the other uint arguments: 7.5 reaches the two-argument
				// overload as 7.
				uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
				GameFramework.BundleCfg.SaveCacheBunldeVersion(arg0, arg1);
				return 0;
			}
			// Reached for zero arguments or three or more. Neither overload takes that many, so
			// the call fails as a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.BundleCfg.SaveCacheBunldeVersion");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBundleCachePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameFramework.BundleCfg.GetBundleCachePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsStreamingBunldeValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Both validity checks take only the bundle name string and push back the bool that
			// BundleCfg returns.
			bool o = GameFramework.BundleCfg.IsStreamingBunldeValid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsCacheBunldeValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameFramework.BundleCfg.IsCacheBunldeValid(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BundleLoadType(IntPtr L)
	{
		try
		{
			// Getters take no arguments and do no count check. They push the current static value
			// and return 1.
			ToLua.Push(L, GameFramework.BundleCfg.BundleLoadType);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BundleCacheName(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.BundleCfg.BundleCacheName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Null_Hash(IntPtr L)
	{
		try
		{
			// Null_Hash is a Hash128 struct, so it is pushed as a value the same way ToHash
			// results are.
			ToLua.PushValue(L, GameFramework.BundleCfg.Null_Hash);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__BundleVersionMap(IntPtr L)
	{
		try
		{
			// The version, size and streaming maps go to Lua as objects through PushObject, not as
			// Lua tables.
			ToLua.PushObject(L, GameFramework.BundleCfg._BundleVersionMap);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__BundleSizeMap(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, GameFramework.BundleCfg._BundleSizeMap);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__StreamingBundleMap(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, GameFramework.BundleCfg._StreamingBundleMap);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StreamingBunldeVersion(IntPtr L)
	{
		try
		{
			// The static uint is pushed as a Lua number.
			LuaDLL.lua_pushnumber(L, GameFramework.BundleCfg.StreamingBunldeVersion);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__IsStreamingFileInit(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, GameFramework.BundleCfg._IsStreamingFileInit);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StreamingFilePath(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.BundleCfg.StreamingFilePath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BundleLoadType(IntPtr L)
	{
		try
		{
			// Setters read the new value from slot 2; slot 1 is not read.
			Bundle_Load_Type arg0 = (Bundle_Load_Type)ToLua.CheckObject(L, 2, typeof(Bundle_Load_Type));
			GameFramework.BundleCfg.BundleLoadType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BundleCacheName(IntPtr L)
	{
		try
		{
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.BundleCfg.BundleCacheName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Null_Hash(IntPtr L)
	{
		try
		{
			// The generic CheckObject raises a Lua error unless slot 2 holds a Hash128.
			UnityEngine.Hash128 arg0 = (UnityEngine.Hash128)ToLua.CheckObject<UnityEngine.Hash128>(L, 2);
			GameFramework.BundleCfg.Null_Hash = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__BundleVersionMap(IntPtr L)
	{
		try
		{
			System.Collections.Generic.Dictionary<string, uint> arg0 = (System.Collections.Generic.Dictionary<string, uint>)ToLua.CheckObject<System.Collections.Generic.Dictionary<string, uint>>(L, 2);
			// The assignment replaces the whole static map with the dictionary from Lua; it does
			// not merge entries into the old one.
			GameFramework.BundleCfg._BundleVersionMap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__BundleSizeMap(IntPtr L)
	{
		try
		{
			// Only a Dictionary<string, long> is accepted for the size map. CheckObject raises a
			// Lua error for any other value.
			System.Collections.Generic.Dictionary<string, long> arg0 = (System.Collections.Generic.Dictionary<string, long>)ToLua.CheckObject<System.Collections.Generic.Dictionary<string, long>>(L, 2);
			GameFramework.BundleCfg._BundleSizeMap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__StreamingBundleMap(IntPtr L)
	{
		try
		{
			System.Collections.Generic.Dictionary<string, bool> arg0 = (System.Collections.Generic.Dictionary<string, bool>)ToLua.CheckObject<System.Collections.Generic.Dictionary<string, bool>>(L, 2);
			GameFramework.BundleCfg._StreamingBundleMap = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_StreamingBunldeVersion(IntPtr L)
	{
		try
		{
			// Setting the streaming version from Lua truncates like the uint arguments: 3.99 is
			// stored as 3.
			uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.BundleCfg.StreamingBunldeVersion = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__IsStreamingFileInit(IntPtr L)
	{
		try
		{
			// The flag can only be set to a real boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			GameFramework.BundleCfg._IsStreamingFileInit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
