/// <summary>
/// Exposes SymbolLabel components to a tolua Lua state. Register declares the class and binds to
/// the static callbacks below: two methods, an equality metamethod, tostring, and seven read/write
/// properties. Each callback reads its arguments from the Lua stack, calls or touches the
/// component, pushes any result and returns how many values it pushed. Getters and setters take the
/// component from slot 1 through ToObject and a plain cast. A nil or wrong-typed receiver therefore
/// shows up as an exception, which goes to toluaL_exception with that property's message instead of
/// being checked up front.
/// </summary>
public class SymbolLabelWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Names MonoBehaviour as the base type; every registration up to EndClass goes into this
		// class's table, so EndClass must come last.
		L.BeginClass(typeof(SymbolLabel), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Clear", Clear);
		L.RegFunction("UpdateLabel", UpdateLabel);
		// "__eq" is the Lua metamethod behind ==, so comparing two wrapped components in Lua runs
		// op_Equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter: reading x.label in Lua runs get_label, and
		// assigning x.label runs set_label.
		L.RegVar("label", get_label, set_label);
		L.RegVar("atlas", get_atlas, set_atlas);
		L.RegVar("symbolSize", get_symbolSize, set_symbolSize);
		L.RegVar("offsetX", get_offsetX, set_offsetX);
		L.RegVar("offsetY", get_offsetY, set_offsetY);
		L.RegVar("symbolParent", get_symbolParent, set_symbolParent);
		L.RegVar("symbolPlace", get_symbolPlace, set_symbolPlace);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method directly, which ahead-of-time compiled
	/// platforms such as IL2CPP need.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		try
		{
			// Exactly one argument, the component itself, as passed by obj:Clear(); any other
			// count raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymbolLabel obj = (SymbolLabel)LuaInterface.ToLua.CheckObject<SymbolLabel>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (System.Exception e)
		{
			// Turns any managed exception into a Lua error, so it does not unwind through native
			// Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateLabel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			SymbolLabel obj = (SymbolLabel)LuaInterface.ToLua.CheckObject<SymbolLabel>(L, 1);
			// UpdateLabel's boolean result is pushed and the 1 returned tells Lua one value is on
			// the stack.
			bool o = obj.UpdateLabel();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object fails the
			// cast and lands in the catch; nil becomes null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses Unity's overloaded == on UnityEngine.Object, so a destroyed component compares
			// equal to nil here.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_label(System.IntPtr L)
	{
		// Declared outside the try so the catch can hand the receiver to the exception handler; it
		// stays null if slot 1 is nil.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Both the cast and the field read can throw, one for a receiver that is not a
			// SymbolLabel and the other for nil, and both are reported with the message below.
			UILabel ret = ((SymbolLabel)o).label;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index label on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_atlas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			NGUIAtlas ret = ((SymbolLabel)o).atlas;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_symbolSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((SymbolLabel)o).symbolSize;
			// symbolSize is an int, so it is pushed as a Lua integer rather than a float number.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index symbolSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offsetX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((SymbolLabel)o).offsetX;
			// The float is widened to a Lua number, so Lua sees the same value with no rounding.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_offsetY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((SymbolLabel)o).offsetY;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_symbolParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((SymbolLabel)o).symbolParent;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index symbolParent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_symbolPlace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((SymbolLabel)o).symbolPlace;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index symbolPlace on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_label(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			// Unlike the receiver, the new value is type-checked, so passing anything other than a
			// UILabel raises an error before the field changes.
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckObject<UILabel>(L, 2);
			obj.label = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index label on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_atlas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			NGUIAtlas arg0 = (NGUIAtlas)LuaInterface.ToLua.CheckObject<NGUIAtlas>(L, 2);
			obj.atlas = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index atlas on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_symbolSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			// luaL_checknumber returns a double and the cast truncates toward zero, so 3.7 stores
			// 3 and -2.5 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.symbolSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index symbolSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offsetX(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			// The Lua number is narrowed to float, so values needing more precision than a float
			// holds are rounded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.offsetX = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetX on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_offsetY(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.offsetY = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetY on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_symbolParent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			// Only a Transform is accepted here; any other value raises an error and leaves
			// symbolParent unchanged.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.symbolParent = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index symbolParent on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_symbolPlace(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			SymbolLabel obj = (SymbolLabel)o;
			// CheckString requires a string in slot 2; any other value raises an error and
			// symbolPlace keeps its old value.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.symbolPlace = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index symbolPlace on a nil value");
		}
	}
}
