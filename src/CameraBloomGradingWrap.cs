/// <summary>
/// Exposes the CameraBloomGrading component to Lua through ToLua. Register declares the Lua class
/// with MonoBehaviour as its base and binds Lua equality, a string conversion and one getter/setter
/// pair for each exposed member. Every callback reads its target from Lua stack slot 1; setters
/// also read the new value from slot 2 and convert it to the member's C# type. Getters push one
/// result and return 1, and setters return 0. Each callback wraps its whole body in try/catch and
/// hands any exception, such as a nil or wrongly typed target, to toluaL_exception.
/// </summary>
public class CameraBloomGradingWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass opens the class that the following registrations attach to, and EndClass
		// closes it, so every RegFunction and RegVar call must stay between the two.
		L.BeginClass(typeof(CameraBloomGrading), typeof(UnityEngine.MonoBehaviour));
		// Binding the __eq metamethod makes Lua's == between two wrapped objects run op_Equality
		// rather than comparing the raw userdata values.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with its getter and setter. Names keep the exact C#
		// spelling, leading underscores included, so Lua code writes obj._Intensity.
		L.RegVar("material", get_material, set_material);
		L.RegVar("_Intensity", get__Intensity, set__Intensity);
		L.RegVar("_Threshold", get__Threshold, set__Threshold);
		L.RegVar("_SoftKnee", get__SoftKnee, set__SoftKnee);
		L.RegVar("_BlurOffset", get__BlurOffset, set__BlurOffset);
		// Iterations is the only int member. Its getter pushes a Lua integer, and its setter
		// truncates whatever number Lua passes.
		L.RegVar("Iterations", get_Iterations, set_Iterations);
		L.RegVar("_Desaturated", get__Desaturated, set__Desaturated);
		// The three flags registered from here on, together with EnableGrading and
		// EnableUnderwater further down, are bools and use the boolean push and check calls.
		L.RegVar("UseHDRBuffers", get_UseHDRBuffers, set_UseHDRBuffers);
		L.RegVar("DownsampleStartFromQuarter", get_DownsampleStartFromQuarter, set_DownsampleStartFromQuarter);
		L.RegVar("EnableGrading", get_EnableGrading, set_EnableGrading);
		L.RegVar("_Saturation", get__Saturation, set__Saturation);
		L.RegVar("_Brightness", get__Brightness, set__Brightness);
		L.RegVar("_Contrast", get__Contrast, set__Contrast);
		L.RegVar("_VignetteIntensity", get__VignetteIntensity, set__VignetteIntensity);
		L.RegVar("_VignetteSmoothness", get__VignetteSmoothness, set__VignetteSmoothness);
		L.RegVar("_VignetteRoundness", get__VignetteRoundness, set__VignetteRoundness);
		// The two Color members are moved by value through ToLua.Push and ToLua.ToColor, not
		// through a number.
		L.RegVar("_VignetteColor", get__VignetteColor, set__VignetteColor);
		L.RegVar("EnableUnderwater", get_EnableUnderwater, set_EnableUnderwater);
		L.RegVar("_UnderwaterStrength", get__UnderwaterStrength, set__UnderwaterStrength);
		L.RegVar("_UnderwaterSpeed", get__UnderwaterSpeed, set__UnderwaterSpeed);
		L.RegVar("_UnderwaterFrequency", get__UnderwaterFrequency, set__UnderwaterFrequency);
		L.RegVar("_UnderwaterTintStrength", get__UnderwaterTintStrength, set__UnderwaterTintStrength);
		L.RegVar("_UnderwaterTintColor", get__UnderwaterTintColor, set__UnderwaterTintColor);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Exactly two operands are required; any other argument count is rejected before
			// either value is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object. A non-Unity operand throws
			// InvalidCastException and ends up in the catch, while nil simply becomes null.
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so two references to the same object give true,
			// and a destroyed object compares equal to null.
			bool o = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returns 1 because exactly one boolean result was pushed onto the stack.
			return 1;
		}
		catch (System.Exception e)
		{
			// This catch uses the two-argument form because there is no single target object to
			// report alongside the exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_material(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can pass on whatever slot 1 held,
		// including null.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 is nil, o is null: the cast succeeds, and the member access throws
			// NullReferenceException. If slot 1 holds some other type, the cast throws
			// InvalidCastException. Both cases reach the catch.
			UnityEngine.Material ret = ((CameraBloomGrading)o).material;
			// Material is a reference type, so Lua receives the component's current Material
			// object rather than a copy of it.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// The message names the member and describes the nil-target case. It is passed
			// together with o.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__Intensity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraBloomGrading)o)._Intensity;
			// lua_pushnumber widens the float to a double. A stored 0.1f therefore reads back in
			// Lua as about 0.100000001, not exactly 0.1, which matters for equality tests in
			// scripts.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Intensity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__Threshold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same pattern as get__Intensity: read slot 1, cast, push one number, and route any
			// failure to the catch with this member's message.
			float ret = ((CameraBloomGrading)o)._Threshold;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Threshold on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__SoftKnee(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same float-getter pattern; the value is widened to a Lua number with no clamping or
			// conversion.
			float ret = ((CameraBloomGrading)o)._SoftKnee;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _SoftKnee on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__BlurOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same float-getter pattern; nothing in this wrapper constrains the range of the
			// returned value.
			float ret = ((CameraBloomGrading)o)._BlurOffset;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _BlurOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Iterations(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((CameraBloomGrading)o).Iterations;
			// lua_pushinteger is used because the member is an int, so Lua sees a whole number
			// such as 4 rather than 4.0.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Iterations on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__Desaturated(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same float-getter pattern, reading the _Desaturated member.
			float ret = ((CameraBloomGrading)o)._Desaturated;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Desaturated on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_UseHDRBuffers(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((CameraBloomGrading)o).UseHDRBuffers;
			// bool members are pushed as Lua booleans, so scripts test them as true/false, not as
			// 0/1.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UseHDRBuffers on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DownsampleStartFromQuarter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same boolean-getter pattern as get_UseHDRBuffers.
			bool ret = ((CameraBloomGrading)o).DownsampleStartFromQuarter;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DownsampleStartFromQuarter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableGrading(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same boolean-getter pattern; the flag is read as it stands at the moment of the
			// call.
			bool ret = ((CameraBloomGrading)o).EnableGrading;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableGrading on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__Saturation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The grading members from here on follow the float-getter pattern used for
			// _Intensity.
			float ret = ((CameraBloomGrading)o)._Saturation;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Saturation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__Brightness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraBloomGrading)o)._Brightness;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Brightness on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__Contrast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same float-getter pattern. A nil target fails at this member access, not at the
			// cast.
			float ret = ((CameraBloomGrading)o)._Contrast;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Contrast on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__VignetteIntensity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The vignette floats use the same float-getter pattern.
			float ret = ((CameraBloomGrading)o)._VignetteIntensity;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteIntensity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__VignetteSmoothness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraBloomGrading)o)._VignetteSmoothness;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteSmoothness on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__VignetteRoundness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraBloomGrading)o)._VignetteRoundness;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteRoundness on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__VignetteColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Color is a struct, so ret is a copy. Changing the copy in Lua does not change the
			// component until the value is written back through set__VignetteColor.
			UnityEngine.Color ret = ((CameraBloomGrading)o)._VignetteColor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_EnableUnderwater(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same boolean-getter pattern as the other flags.
			bool ret = ((CameraBloomGrading)o).EnableUnderwater;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableUnderwater on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__UnderwaterStrength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The underwater floats use the same float-getter pattern.
			float ret = ((CameraBloomGrading)o)._UnderwaterStrength;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterStrength on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__UnderwaterSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((CameraBloomGrading)o)._UnderwaterSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__UnderwaterFrequency(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same float-getter pattern, reading _UnderwaterFrequency.
			float ret = ((CameraBloomGrading)o)._UnderwaterFrequency;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterFrequency on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__UnderwaterTintStrength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same float-getter pattern, reading _UnderwaterTintStrength.
			float ret = ((CameraBloomGrading)o)._UnderwaterTintStrength;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterTintStrength on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__UnderwaterTintColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Color ret = ((CameraBloomGrading)o)._UnderwaterTintColor;
			// Same value-copy rule as get__VignetteColor: Lua receives a snapshot of the tint
			// color, not a live link to it.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterTintColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_material(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The cast comes before slot 2 is checked, so a wrongly typed target fails first. A
			// nil target only fails at the assignment, after slot 2 has already been checked.
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// CheckObject validates slot 2 against the Material type before the value is assigned.
			UnityEngine.Material arg0 = (UnityEngine.Material)LuaInterface.ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.material = arg0;
			// Setters push nothing, so they return 0 results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__Intensity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// luaL_checknumber rejects a non-number in slot 2. The double is then narrowed to
			// float: 0.1 becomes the nearest float, and a value like 1e40 becomes positive
			// infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._Intensity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Intensity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__Threshold(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern as set__Intensity; no clamping is done before the store.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._Threshold = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Threshold on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__SoftKnee(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern; any float, negative values included, is stored as given.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._SoftKnee = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _SoftKnee on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__BlurOffset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _BlurOffset.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._BlurOffset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _BlurOffset on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Iterations(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// The int cast truncates toward zero, so 3.9 stores 3 and -2.7 stores -2. No range
			// check is done here.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Iterations = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Iterations on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__Desaturated(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _Desaturated.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._Desaturated = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Desaturated on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_UseHDRBuffers(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// luaL_checkboolean expects a boolean in slot 2 and converts it to a C# bool.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.UseHDRBuffers = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index UseHDRBuffers on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DownsampleStartFromQuarter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same boolean-setter pattern as set_UseHDRBuffers.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.DownsampleStartFromQuarter = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DownsampleStartFromQuarter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableGrading(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same boolean-setter pattern, writing EnableGrading.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableGrading = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableGrading on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__Saturation(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern as set__Intensity, including the narrowing from double to
			// float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._Saturation = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Saturation on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__Brightness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _Brightness.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._Brightness = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Brightness on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__Contrast(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _Contrast.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._Contrast = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _Contrast on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__VignetteIntensity(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _VignetteIntensity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._VignetteIntensity = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteIntensity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__VignetteSmoothness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _VignetteSmoothness.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._VignetteSmoothness = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteSmoothness on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__VignetteRoundness(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _VignetteRoundness.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._VignetteRoundness = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteRoundness on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__VignetteColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// ToColor converts the Lua value in slot 2 into a Color struct. The component keeps
			// its own copy, so later edits to the Lua value need another set call.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj._VignetteColor = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _VignetteColor on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_EnableUnderwater(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same boolean-setter pattern, writing EnableUnderwater.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.EnableUnderwater = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index EnableUnderwater on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__UnderwaterStrength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _UnderwaterStrength.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._UnderwaterStrength = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterStrength on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__UnderwaterSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _UnderwaterSpeed.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._UnderwaterSpeed = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__UnderwaterFrequency(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _UnderwaterFrequency.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._UnderwaterFrequency = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterFrequency on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__UnderwaterTintStrength(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same float-setter pattern, storing into _UnderwaterTintStrength.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj._UnderwaterTintStrength = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterTintStrength on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__UnderwaterTintColor(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			CameraBloomGrading obj = (CameraBloomGrading)o;
			// Same color conversion as set__VignetteColor; the component receives a copy of the
			// converted value.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj._UnderwaterTintColor = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// As in every callback here, the catch reports the failure through toluaL_exception
			// with the target and this member's message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _UnderwaterTintColor on a nil value");
		}
	}
}
