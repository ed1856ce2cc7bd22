/// <summary>
/// Exposes the UILabelHGradient component to Lua: Register names MonoBehaviour as the base type and
/// binds each Lua-visible name to a static callback in this class. Each callback reads its
/// arguments from the Lua stack, converts them with ToLua helpers, calls UILabelHGradient, pushes
/// any result and returns how many values it pushed. Apply, Refresh and Clear choose a C# overload
/// from the argument count and the types found on the stack. Every callback catches exceptions and
/// turns them into Lua errors through toluaL_exception. Register must run on a LuaState before Lua
/// code can reach the class.
/// </summary>
public class UILabelHGradientWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call below goes into this class until EndClass closes it,
		// so they must stay between the two calls.
		L.BeginClass(typeof(UILabelHGradient), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Apply", new LuaInterface.LuaCSFunction(Apply));
		L.RegFunction("Refresh", new LuaInterface.LuaCSFunction(Refresh));
		L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
		L.RegFunction("GetOrAdd", new LuaInterface.LuaCSFunction(GetOrAdd));
		L.RegFunction("Has", new LuaInterface.LuaCSFunction(Has));
		// Lua's New maps to _Create, which always raises an error, so Lua gets instances only from
		// GetOrAdd or the static three-argument Apply.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_Create));
		// Equality goes through UnityEngine.Object so Unity's overloaded == applies, under which a
		// destroyed component compares equal to null.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("enableGradient", new LuaInterface.LuaCSFunction(get_enableGradient), new LuaInterface.LuaCSFunction(set_enableGradient));
		L.RegVar("leftColor", new LuaInterface.LuaCSFunction(get_leftColor), new LuaInterface.LuaCSFunction(set_leftColor));
		L.RegVar("rightColor", new LuaInterface.LuaCSFunction(get_rightColor), new LuaInterface.LuaCSFunction(set_rightColor));
		// The setter is null, so label is read-only from Lua.
		L.RegVar("label", new LuaInterface.LuaCSFunction(get_label), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _Create(System.IntPtr L)
	{
		try
		{
			// luaL_throw raises the Lua error, and its value is returned to satisfy the callback's
			// int result.
			return LuaInterface.LuaDLL.luaL_throw(L, "UILabelHGradient does not have a constructor, use GetOrAdd / Apply");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object rather than UILabelHGradient, so a
			// comparison against any Unity object runs instead of failing the cast.
			UnityEngine.Object o1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			LuaInterface.LuaDLL.lua_pushboolean(L, o1 == o2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Apply(System.IntPtr L)
	{
		try
		{
			// The count includes the instance when Lua uses colon syntax, so obj:Apply() gives 1
			// and UILabelHGradient.Apply(lbl, c1, c2) gives 3.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Branch order matters: with three arguments the instance overload is tried first, and
			// only if position 1 is not a UILabelHGradient does the UILabel branch further down
			// get a chance.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UILabelHGradient>(L, 1))
			{
				UILabelHGradient obj = (UILabelHGradient)LuaInterface.ToLua.ToObject(L, 1);
				obj.Apply();
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UILabelHGradient, UnityEngine.Color, UnityEngine.Color>(L, 1))
			{
				UILabelHGradient obj = (UILabelHGradient)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 3);
				obj.Apply(arg0, arg1);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UILabel, UnityEngine.Color, UnityEngine.Color>(L, 1))
			{
				UILabel arg0 = (UILabel)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 3);
				// Unlike the instance overloads, the static Apply returns the component, which is
				// pushed so Lua can keep using it.
				UILabelHGradient o = UILabelHGradient.Apply(arg0, arg1, arg2);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other shape, such as two arguments or a wrong type at position 1, ends here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UILabelHGradient.Apply");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Refresh(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Both one-argument overloads share count 1, so only the type at position 1 decides
			// between the instance call and the static call on a UILabel.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UILabelHGradient>(L, 1))
			{
				UILabelHGradient obj = (UILabelHGradient)LuaInterface.ToLua.ToObject(L, 1);
				obj.Refresh();
				return 0;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UILabel>(L, 1))
			{
				UILabel arg0 = (UILabel)LuaInterface.ToLua.ToObject(L, 1);
				UILabelHGradient.Refresh(arg0);
				return 0;
			}
			else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<UILabel, UnityEngine.Color, UnityEngine.Color>(L, 1))
			{
				UILabel arg0 = (UILabel)LuaInterface.ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = LuaInterface.ToLua.ToColor(L, 2);
				UnityEngine.Color arg2 = LuaInterface.ToLua.ToColor(L, 3);
				UILabelHGradient.Refresh(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UILabelHGradient.Refresh");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// As in Refresh, the type at position 1 chooses between clearing through the component
			// and clearing through its UILabel.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UILabelHGradient>(L, 1))
			{
				UILabelHGradient obj = (UILabelHGradient)LuaInterface.ToLua.ToObject(L, 1);
				obj.Clear();
				return 0;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<UILabel>(L, 1))
			{
				UILabel arg0 = (UILabel)LuaInterface.ToLua.ToObject(L, 1);
				UILabelHGradient.Clear(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UILabelHGradient.Clear");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetOrAdd(System.IntPtr L)
	{
		try
		{
			// CheckObject rejects a wrong type at position 1 outright, while the CheckTypes tests
			// in the overloaded methods let the next branch try.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckObject<UILabel>(L, 1);
			UILabelHGradient o = UILabelHGradient.GetOrAdd(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Has(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UILabel arg0 = (UILabel)LuaInterface.ToLua.CheckObject<UILabel>(L, 1);
			// The result of Has goes back to Lua as a boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, UILabelHGradient.Has(arg0));
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_enableGradient(System.IntPtr L)
	{
		// o is declared outside the try so the catch can hand it to toluaL_exception with the
		// nil-index message; it stays null if reading position 1 failed.
		object o = null;

		try
		{
			// For property access, position 1 holds the object being indexed.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			LuaInterface.LuaDLL.lua_pushboolean(L, obj.enableGradient);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableGradient on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_enableGradient(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			// luaL_checkboolean takes the assigned value from position 2 and raises a Lua error if
			// it is not a boolean.
			obj.enableGradient = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enableGradient on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_leftColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			// The Color is pushed as a Lua value, so changing it in Lua does not change the
			// component until it is assigned back.
			LuaInterface.ToLua.Push(L, obj.leftColor);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index leftColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_leftColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			// The new color is read from position 2; the object being assigned to is at position
			// 1.
			obj.leftColor = LuaInterface.ToLua.ToColor(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index leftColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rightColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			LuaInterface.ToLua.Push(L, obj.rightColor);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rightColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rightColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			// The right color is set the same way as the left one.
			obj.rightColor = LuaInterface.ToLua.ToColor(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index rightColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_label(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UILabelHGradient obj = (UILabelHGradient)o;
			// The label is pushed as a Lua object, and the missing setter keeps Lua from replacing
			// it.
			LuaInterface.ToLua.Push(L, obj.label);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index label on a nil value");
		}
	}
}
