/// <summary>
/// Lets Lua scripts drive a UIScrollViewEx component through the LuaInterface binding layer.
/// Register opens a class entry whose base is MonoBehaviour, binds each Lua-visible name to a
/// static callback, and then closes the entry. Each callback reads its arguments from the Lua
/// stack, with index 1 as the target instance, and calls the matching UIScrollViewEx member. It
/// returns how many values it pushed back, and any C# exception is turned into a Lua error by
/// toluaL_exception. The two delegate factories at the end let Lua wrap its own functions into the
/// delegate types that the overloads of SetData expect.
/// </summary>
public class UIScrollViewExWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket every registration below, so each RegFunction and RegVar
		// call must stay between them to be attached to this class.
		L.BeginClass(typeof(UIScrollViewEx), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetIMaxNums", new LuaInterface.LuaCSFunction(SetIMaxNums));
		L.RegFunction("SetICurrentNums", new LuaInterface.LuaCSFunction(SetICurrentNums));
		L.RegFunction("SetICurrentItemIdx", new LuaInterface.LuaCSFunction(SetICurrentItemIdx));
		L.RegFunction("SetData", new LuaInterface.LuaCSFunction(SetData));
		L.RegFunction("ResetPostion", new LuaInterface.LuaCSFunction(ResetPostion));
		L.RegFunction("ResetNumAndPosition", new LuaInterface.LuaCSFunction(ResetNumAndPosition));
		L.RegFunction("UpdateItem", new LuaInterface.LuaCSFunction(UpdateItem));
		L.RegFunction("GotoIndex", new LuaInterface.LuaCSFunction(GotoIndex));
		L.RegFunction("ChangeSize", new LuaInterface.LuaCSFunction(ChangeSize));
		L.RegFunction("ClearItems", new LuaInterface.LuaCSFunction(ClearItems));
		// Lua's equality metamethod for instances is routed to op_Equality, so == in Lua compares
		// the Unity objects instead of only the userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter and a setter, so Lua reads and assignments of this field go
		// through the get_ and set_ callbacks below.
		L.RegVar("_gridSize", new LuaInterface.LuaCSFunction(get__gridSize), new LuaInterface.LuaCSFunction(set__gridSize));
		L.RegVar("_itemSize", new LuaInterface.LuaCSFunction(get__itemSize), new LuaInterface.LuaCSFunction(set__itemSize));
		L.RegVar("_spaceSize", new LuaInterface.LuaCSFunction(get__spaceSize), new LuaInterface.LuaCSFunction(set__spaceSize));
		L.RegVar("_fAutoVelocity", new LuaInterface.LuaCSFunction(get__fAutoVelocity), new LuaInterface.LuaCSFunction(set__fAutoVelocity));
		L.RegVar("_bMoveBeyondBound", new LuaInterface.LuaCSFunction(get__bMoveBeyondBound), new LuaInterface.LuaCSFunction(set__bMoveBeyondBound));
		L.RegVar("_scrollViewItem", new LuaInterface.LuaCSFunction(get__scrollViewItem), new LuaInterface.LuaCSFunction(set__scrollViewItem));
		L.RegVar("maxDataIndex", new LuaInterface.LuaCSFunction(get_maxDataIndex), new LuaInterface.LuaCSFunction(set_maxDataIndex));
		L.RegVar("delta_x", new LuaInterface.LuaCSFunction(get_delta_x), new LuaInterface.LuaCSFunction(set_delta_x));
		L.RegVar("delta_y", new LuaInterface.LuaCSFunction(get_delta_y), new LuaInterface.LuaCSFunction(set_delta_y));
		// The delegate type names are registered as callable functions, so Lua builds a delegate
		// with ScrollViewDataChangeUpdate(fn[, self]) before passing it to SetData.
		L.RegFunction("ScrollViewDataChangeUpdate", new LuaInterface.LuaCSFunction(UIScrollViewEx_ScrollViewDataChangeUpdate));
		L.RegFunction("ScrollViewItemCreateDelForLua", new LuaInterface.LuaCSFunction(UIScrollViewEx_ScrollViewItemCreateDelForLua));
		L.EndClass();
	}

	/// <summary>
	/// Takes the instance plus one number. It returns 0 because nothing is pushed back to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetIMaxNums(System.IntPtr L)
	{
		try
		{
			// The count includes the instance at index 1, so exactly one real argument must follow
			// it or the call fails.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			// luaL_checknumber yields a double, and the cast truncates toward zero, so 3.7 becomes
			// 3 and -2.5 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetIMaxNums(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			// Any exception from the lookup or from SetIMaxNums itself is reported to Lua as an
			// error instead of unwinding through native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetICurrentNums(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			// The number is truncated to an int in the same way as in SetIMaxNums, for example
			// 10.9 becomes 10.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetICurrentNums(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetICurrentItemIdx(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			// A fractional index from Lua is cut to its integer part before SetICurrentItemIdx
			// sees it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetICurrentItemIdx(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetData(System.IntPtr L)
	{
		try
		{
			// The overload is chosen only by how many values are on the stack, the instance
			// included, and not by their types.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// With five values the four-argument SetData runs: a GameObject, two ints, and the
			// data-change delegate.
			if (count == 5)
			{
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				// Argument 5 has to resolve to a ScrollViewDataChangeUpdate delegate. A Lua
				// function can be wrapped into one first with the factory registered as
				// ScrollViewDataChangeUpdate.
				UIScrollViewEx.ScrollViewDataChangeUpdate arg3 = (UIScrollViewEx.ScrollViewDataChangeUpdate)LuaInterface.ToLua.CheckDelegate<UIScrollViewEx.ScrollViewDataChangeUpdate>(L, 5);
				obj.SetData(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				UIScrollViewEx.ScrollViewDataChangeUpdate arg3 = (UIScrollViewEx.ScrollViewDataChangeUpdate)LuaInterface.ToLua.CheckDelegate<UIScrollViewEx.ScrollViewDataChangeUpdate>(L, 5);
				UIScrollViewEx.ScrollViewItemCreateDelForLua arg4 = (UIScrollViewEx.ScrollViewItemCreateDelForLua)LuaInterface.ToLua.CheckDelegate<UIScrollViewEx.ScrollViewItemCreateDelForLua>(L, 6);
				obj.SetData(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any other count, for example four values, raises a Lua error naming the method
				// rather than guessing an overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIScrollViewEx.SetData");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetPostion(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// One value means only the instance was passed, so the parameterless ResetPostion
			// runs.
			if (count == 1)
			{
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				obj.ResetPostion();
				return 0;
			}
			else if (count == 2)
			{
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.ResetPostion(arg0);
				return 0;
			}
			else if (count == 3)
			{
				// With three values the third must be a real Lua boolean. luaL_checkboolean
				// rejects other types rather than testing them for truthiness.
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.ResetPostion(arg0, arg1);
				return 0;
			}
			else
			{
				// Counts outside 1 to 3 raise an error naming the method.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIScrollViewEx.ResetPostion");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ResetNumAndPosition(System.IntPtr L)
	{
		try
		{
			// The instance plus exactly two numbers are required, and both are truncated to int in
			// stack order.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.ResetNumAndPosition(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateItem(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Without a number UpdateItem() runs. With one number, as the count == 2 branch shows,
			// the int overload runs.
			if (count == 1)
			{
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				obj.UpdateItem();
				return 0;
			}
			else if (count == 2)
			{
				UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				obj.UpdateItem(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UIScrollViewEx.UpdateItem");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GotoIndex(System.IntPtr L)
	{
		try
		{
			// The index is truncated toward zero before GotoIndex runs, so 4.9 goes to index 4.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.GotoIndex(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeSize(System.IntPtr L)
	{
		try
		{
			// Exactly a Vector4 and a Vector2 must follow the instance.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			// No check call guards these two arguments here, so their conversion is left entirely
			// to ToVector4 and ToVector2.
			UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 2);
			UnityEngine.Vector2 arg1 = LuaInterface.ToLua.ToVector2(L, 3);
			obj.ChangeSize(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearItems(System.IntPtr L)
	{
		try
		{
			// Only the instance may be passed, and ClearItems takes no arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)LuaInterface.ToLua.CheckObject<UIScrollViewEx>(L, 1);
			obj.ClearItems();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Serves as the __eq metamethod and pushes one boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a UnityEngine.Object fails the
			// cast here and is reported through the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, under which a destroyed object
			// compares equal to null.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__gridSize(System.IntPtr L)
	{
		// The variable is declared outside the try so the catch can pass it, possibly still null,
		// to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If index 1 is nil the cast yields null, and the field read throws, which produces
			// the "attempt to index" error below.
			UnityEngine.Vector2 ret = ((UIScrollViewEx)o)._gridSize;
			// Vector2 is a struct, so Lua receives the current value. Changing it in Lua does not
			// write back, and only set__gridSize does.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _gridSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__itemSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Follows the same read-and-push pattern as get__gridSize. The Vector2 handed to Lua
			// is a value copy.
			UnityEngine.Vector2 ret = ((UIScrollViewEx)o)._itemSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _itemSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__spaceSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A value copy of _spaceSize is pushed. Assign it back through the setter to change
			// the component.
			UnityEngine.Vector2 ret = ((UIScrollViewEx)o)._spaceSize;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _spaceSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__fAutoVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((UIScrollViewEx)o)._fAutoVelocity;
			// The float is widened to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _fAutoVelocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__bMoveBeyondBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((UIScrollViewEx)o)._bMoveBeyondBound;
			// Returns a native Lua boolean, so Lua tests it directly.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _bMoveBeyondBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__scrollViewItem(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((UIScrollViewEx)o)._scrollViewItem;
			// PushSealed is used for the GameObject type. The caller receives whatever reference
			// _scrollViewItem currently holds.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _scrollViewItem on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxDataIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((UIScrollViewEx)o).maxDataIndex;
			// Integer fields are pushed with lua_pushinteger rather than as floating numbers.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxDataIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delta_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// delta_x is an int on the component and reaches Lua as an integer.
			int ret = ((UIScrollViewEx)o).delta_x;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delta_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Reads delta_y from the instance, and a nil instance leads to the nil-index error.
			int ret = ((UIScrollViewEx)o).delta_y;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__gridSize(System.IntPtr L)
	{
		// Every setter keeps the target in this outer variable so the catch can tell a nil
		// instance apart from a bad value.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// Index 2 is converted straight to a Vector2 with no separate type check call, and the
			// whole struct replaces the field.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj._gridSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _gridSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__itemSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// The assignment replaces the whole _itemSize struct. No single component can be set
			// from Lua.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj._itemSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _itemSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__spaceSize(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// The new Vector2 is stored directly, and nothing here recomputes layout after the
			// assignment.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj._spaceSize = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _spaceSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__fAutoVelocity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// The Lua number is narrowed from double to float before being stored.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._fAutoVelocity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _fAutoVelocity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__bMoveBeyondBound(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// Only a real boolean is accepted, so assigning 0 or 1 from Lua raises an error.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj._bMoveBeyondBound = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _bMoveBeyondBound on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set__scrollViewItem(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// The new value is checked against the GameObject type before it replaces
			// _scrollViewItem.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj._scrollViewItem = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _scrollViewItem on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_maxDataIndex(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// A fractional value is truncated, so setting 7.8 stores 7.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.maxDataIndex = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxDataIndex on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_delta_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// The same double-to-int truncation applies, for example -1.5 stores -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delta_x = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_delta_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIScrollViewEx obj = (UIScrollViewEx)o;
			// delta_y is written as a truncated int in the same way as delta_x.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.delta_y = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index delta_y on a nil value");
		}
	}

	/// <summary>
	/// Builds a ScrollViewDataChangeUpdate delegate from a Lua function so Lua can pass it where
	/// SetData expects one.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollViewEx_ScrollViewDataChangeUpdate(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// The function is checked at index 1 before branching, so a missing or non-function
			// first argument fails in every branch.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// One value wraps the function alone. With two or more values the second must be a
			// table bound as self, and anything past index 2 is ignored.
			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<UIScrollViewEx.ScrollViewDataChangeUpdate>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<UIScrollViewEx.ScrollViewDataChangeUpdate>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			// Both branches push exactly one delegate, so the count is fixed at 1.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Produces the ScrollViewItemCreateDelForLua delegate that the six-argument SetData overload
	/// consumes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UIScrollViewEx_ScrollViewItemCreateDelForLua(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			// Calling it with only a function creates an unbound delegate. Calling it with a table
			// as the second argument binds that table as self for method-style Lua functions.
			if (count == 1)
			{
				System.Delegate obj = LuaInterface.DelegateTraits<UIScrollViewEx.ScrollViewItemCreateDelForLua>.Create(func);
				LuaInterface.ToLua.Push(L, obj);
			}
			else
			{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = LuaInterface.DelegateTraits<UIScrollViewEx.ScrollViewItemCreateDelForLua>.Create(func, self);
				LuaInterface.ToLua.Push(L, obj);
			}

			// Exactly one delegate is left on the stack for the caller.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
