/// <summary>
/// Binds TipUI to Lua with System.Object as its base. It exposes a constructor that takes no
/// arguments, a ShowTip entry point dispatched by argument count, and CloseTip. ShowTip and
/// CloseTip call static TipUI members, so Lua calls them as TipUI.ShowTip(...) with no receiver in
/// slot 1.
/// </summary>
public class TipUIWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(TipUI), typeof(System.Object));
		L.RegFunction("ShowTip", ShowTip);
		L.RegFunction("CloseTip", CloseTip);
		L.RegFunction("New", _CreateTipUI);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateTipUI(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count; the constructor accepts only zero, and any
			// argument raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				TipUI obj = new TipUI();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TipUI.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowTip(System.IntPtr L)
	{
		try
		{
			// Picks the TipUI.ShowTip overload by argument count: a string, then up to two Lua
			// functions, then up to two more strings; for example, four arguments map to (string,
			// Action, Action, string). A count of 0 or more than 5 raises the error below.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				TipUI.ShowTip(arg0);
				return 0;
			}
			else if (count == 2)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// CheckDelegate turns the Lua function in slot 2 into a System.Action and raises
				// an error for a value it cannot convert.
				System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				TipUI.ShowTip(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
				TipUI.ShowTip(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 4)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
				string arg3 = LuaInterface.ToLua.CheckString(L, 4);
				TipUI.ShowTip(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 2);
				System.Action arg2 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
				string arg3 = LuaInterface.ToLua.CheckString(L, 4);
				string arg4 = LuaInterface.ToLua.CheckString(L, 5);
				TipUI.ShowTip(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: TipUI.ShowTip");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int CloseTip(System.IntPtr L)
	{
		try
		{
			// No arguments are allowed, so calling TipUI:CloseTip() with colon syntax passes a
			// receiver and raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			TipUI.CloseTip();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
