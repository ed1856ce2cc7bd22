/// <summary>
/// Exposes the static members of GameFramework.BundleManager to Lua scripts through the ToLua
/// binding layer. Register builds one Lua class table for BundleManager, maps each Lua-visible name
/// to a static callback here, and gives each variable a getter and setter pair; it must run against
/// a LuaState before Lua code can reach these names. Every callback follows the same path: check or
/// read the argument count, pull typed arguments off the Lua stack by position, call the matching
/// BundleManager member, push any result, and return how many values it pushed. Overloads are
/// chosen only by argument count, and any managed exception is turned into a Lua error instead of
/// crossing back into native code.
/// </summary>
public class GameFramework_BundleManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call attaches to the class opened by BeginClass, so they must
	/// stay between BeginClass and EndClass; System.Object is declared as the base type.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(GameFramework.BundleManager), typeof(System.Object));
		// Each function here forwards to a static member and counts stack slots, so Lua should
		// call these with a dot rather than a colon: a colon call inserts the table as an extra
		// first argument and shifts the count into a different overload or the error branch.
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("GetBundleInfo", new LuaInterface.LuaCSFunction(GetBundleInfo));
		L.RegFunction("LoadBundleAsync", new LuaInterface.LuaCSFunction(LoadBundleAsync));
		L.RegFunction("DownLoadBundle", new LuaInterface.LuaCSFunction(DownLoadBundle));
		L.RegFunction("UnloadBundle", new LuaInterface.LuaCSFunction(UnloadBundle));
		L.RegFunction("LoadBundle", new LuaInterface.LuaCSFunction(LoadBundle));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("RetainBundle", new LuaInterface.LuaCSFunction(RetainBundle));
		L.RegFunction("ReleaseBundle", new LuaInterface.LuaCSFunction(ReleaseBundle));
		L.RegFunction("UnLoadBundleData", new LuaInterface.LuaCSFunction(UnLoadBundleData));
		L.RegFunction("IsGetReady", new LuaInterface.LuaCSFunction(IsGetReady));
		L.RegFunction("IsLoading", new LuaInterface.LuaCSFunction(IsLoading));
		L.RegFunction("AddLoadProgressEvent", new LuaInterface.LuaCSFunction(AddLoadProgressEvent));
		L.RegFunction("RemoveLoadProgressEvent", new LuaInterface.LuaCSFunction(RemoveLoadProgressEvent));
		L.RegFunction("UnloadUnusedBundle", new LuaInterface.LuaCSFunction(UnloadUnusedBundle));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("SetBundleLoadMax", new LuaInterface.LuaCSFunction(SetBundleLoadMax));
		L.RegFunction("DumpBundleReference", new LuaInterface.LuaCSFunction(DumpBundleReference));
		// New is the only entry that builds an instance; the other functions need no instance
		// because they forward to static members.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateGameFramework_BundleManager));
		// __tostring routes Lua's tostring() on a pushed BundleManager object through ToLua's
		// generic ToString bridge.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// These six RegVar entries pair a getter with a setter, so Lua can both read and assign
		// these static values as plain fields.
		L.RegVar("BundleVersion", new LuaInterface.LuaCSFunction(get_BundleVersion), new LuaInterface.LuaCSFunction(set_BundleVersion));
		L.RegVar("Test_New_BundleInfo_Update", new LuaInterface.LuaCSFunction(get_Test_New_BundleInfo_Update), new LuaInterface.LuaCSFunction(set_Test_New_BundleInfo_Update));
		L.RegVar("ReqBundleType", new LuaInterface.LuaCSFunction(get_ReqBundleType), new LuaInterface.LuaCSFunction(set_ReqBundleType));
		L.RegVar("CacheTime", new LuaInterface.LuaCSFunction(get_CacheTime), new LuaInterface.LuaCSFunction(set_CacheTime));
		L.RegVar("DownLoadingBundle", new LuaInterface.LuaCSFunction(get_DownLoadingBundle), new LuaInterface.LuaCSFunction(set_DownLoadingBundle));
		L.RegVar("Time_Out", new LuaInterface.LuaCSFunction(get_Time_Out), new LuaInterface.LuaCSFunction(set_Time_Out));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds hand this static method to the native Lua runtime as
	/// a callback; every callback in this class carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGameFramework_BundleManager(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed to this call; only zero is accepted,
			// so New(x) raises a Lua error instead of ignoring x.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GameFramework.BundleManager obj = new GameFramework.BundleManager();
				// The new object is pushed for Lua, and returning 1 tells Lua that exactly one
				// result is on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.BundleManager.New");
			}
		}
		catch (System.Exception e)
		{
			// Converting the exception into a Lua error keeps it from unwinding through native Lua
			// frames; every callback ends with this same handler.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error when any argument is passed, instead of silently
			// dropping it.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			GameFramework.BundleManager.Init();
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetBundleInfo(System.IntPtr L)
	{
		try
		{
			// Dispatch on argument count: one string picks the single-parameter overload, a string
			// plus a boolean picks the two-parameter one, and any other count, including zero,
			// falls to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				GameFramework.BundleInfo o = GameFramework.BundleManager.GetBundleInfo(arg0);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// Slot 2 is read through a checking call, so a value of the wrong type there
				// becomes a Lua error instead of reaching GetBundleInfo.
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
				GameFramework.BundleInfo o = GameFramework.BundleManager.GetBundleInfo(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.BundleManager.GetBundleInfo");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadBundleAsync(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: the bundle name and a Lua function.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// CheckDelegate wraps the Lua function in slot 2 as an Action<BundleInfo>, which
			// BundleManager receives and can call later with a BundleInfo.
			System.Action<GameFramework.BundleInfo> arg1 = (System.Action<GameFramework.BundleInfo>)LuaInterface.ToLua.CheckDelegate<System.Action<GameFramework.BundleInfo>>(L, 2);
			GameFramework.BundleManager.LoadBundleAsync(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DownLoadBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The boolean result is pushed back so Lua gets true or false as its single return
			// value.
			bool o = GameFramework.BundleManager.DownLoadBundle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnloadBundle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments pick the overload taking a name and a callback; three add a trailing
			// boolean; any other count raises a Lua error.
			if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Action<GameFramework.BundleInfo> arg1 = (System.Action<GameFramework.BundleInfo>)LuaInterface.ToLua.CheckDelegate<System.Action<GameFramework.BundleInfo>>(L, 2);
				GameFramework.BundleManager.UnloadBundle(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Action<GameFramework.BundleInfo> arg1 = (System.Action<GameFramework.BundleInfo>)LuaInterface.ToLua.CheckDelegate<System.Action<GameFramework.BundleInfo>>(L, 2);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				GameFramework.BundleManager.UnloadBundle(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.BundleManager.UnloadBundle");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LoadBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Unlike LoadBundleAsync, this overload hands the BundleInfo back directly as the
			// single Lua result, with no callback involved.
			GameFramework.BundleInfo o = GameFramework.BundleManager.LoadBundle(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Lua numbers are doubles and are narrowed to float here, so an elapsed time such as
			// 1/60 keeps only about seven significant digits.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			GameFramework.BundleManager.Update(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RetainBundle(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One argument retains by name alone; two also pass an integer from slot 2, which the
			// int cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				GameFramework.BundleManager.RetainBundle(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				GameFramework.BundleManager.RetainBundle(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.BundleManager.RetainBundle");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReleaseBundle(System.IntPtr L)
	{
		try
		{
			// Counts one to three map to the three ReleaseBundle overloads, each adding one
			// parameter in order: name, then an integer, then a boolean; zero or more than three
			// arguments raise a Lua error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				GameFramework.BundleManager.ReleaseBundle(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// The integer is truncated by the cast just as in RetainBundle, so 3.6 passes 3.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				GameFramework.BundleManager.ReleaseBundle(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				GameFramework.BundleManager.ReleaseBundle(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: GameFramework.BundleManager.ReleaseBundle");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnLoadBundleData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			GameFramework.BundleManager.UnLoadBundleData(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsGetReady(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// IsGetReady and IsLoading below share one shape: a single name in, a single boolean
			// out.
			bool o = GameFramework.BundleManager.IsGetReady(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsLoading(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = GameFramework.BundleManager.IsLoading(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AddLoadProgressEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The Lua callback is wrapped as an Action<float>, so each time BundleManager invokes
			// it the Lua function receives one number.
			System.Action<float> arg1 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
			GameFramework.BundleManager.AddLoadProgressEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveLoadProgressEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// Removal takes the same two arguments as AddLoadProgressEvent: a bundle name and a
			// Lua function wrapped as an Action<float>.
			System.Action<float> arg1 = (System.Action<float>)LuaInterface.ToLua.CheckDelegate<System.Action<float>>(L, 2);
			GameFramework.BundleManager.RemoveLoadProgressEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UnloadUnusedBundle(System.IntPtr L)
	{
		try
		{
			// No arguments are accepted; the call acts on BundleManager's own state only.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			GameFramework.BundleManager.UnloadUnusedBundle();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Clear(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Slot 1 is read into a string[] before the call, so Lua passes a collection of names
			// rather than separate arguments.
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			GameFramework.BundleManager.Clear(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBundleLoadMax(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The limit arrives as a Lua number and is truncated to int, so 4.8 sets 4; no range
			// check is made here, so zero or negative values reach BundleManager unchanged.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			GameFramework.BundleManager.SetBundleLoadMax(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DumpBundleReference(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			// The integer argument is truncated the same way, and the returned string is pushed as
			// the single Lua result.
			string o = GameFramework.BundleManager.DumpBundleReference(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters take no checked arguments and always push exactly one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BundleVersion(System.IntPtr L)
	{
		try
		{
			// BundleVersion is a uint pushed as a Lua number; every uint value fits exactly in the
			// double that backs a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, GameFramework.BundleManager.BundleVersion);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Test_New_BundleInfo_Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, GameFramework.BundleManager.Test_New_BundleInfo_Update);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReqBundleType(System.IntPtr L)
	{
		try
		{
			// ReqBundleType, CacheTime and Time_Out are ints, so they are pushed with
			// lua_pushinteger rather than lua_pushnumber.
			LuaInterface.LuaDLL.lua_pushinteger(L, GameFramework.BundleManager.ReqBundleType);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CacheTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, GameFramework.BundleManager.CacheTime);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DownLoadingBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, GameFramework.BundleManager.DownLoadingBundle);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Time_Out(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushinteger(L, GameFramework.BundleManager.Time_Out);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setters read the new value from slot 2 and leave slot 1 unread.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BundleVersion(System.IntPtr L)
	{
		try
		{
			// The double is cast to uint, so a Lua value of 3.7 stores 3.
			GameFramework.BundleManager.BundleVersion = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Test_New_BundleInfo_Update(System.IntPtr L)
	{
		try
		{
			// The new flag is read through a checking call, so assigning a non-boolean value
			// raises a Lua error instead of changing the field.
			GameFramework.BundleManager.Test_New_BundleInfo_Update = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReqBundleType(System.IntPtr L)
	{
		try
		{
			// The value is truncated to int like the other integer setters, so 10.9 stores 10.
			GameFramework.BundleManager.ReqBundleType = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CacheTime(System.IntPtr L)
	{
		try
		{
			// CacheTime and Time_Out below are stored after the same int truncation, with no range
			// check here.
			GameFramework.BundleManager.CacheTime = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DownLoadingBundle(System.IntPtr L)
	{
		try
		{
			// CheckString reads the new name from slot 2 before it is stored in the static field.
			GameFramework.BundleManager.DownLoadingBundle = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Time_Out(System.IntPtr L)
	{
		try
		{
			GameFramework.BundleManager.Time_Out = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
