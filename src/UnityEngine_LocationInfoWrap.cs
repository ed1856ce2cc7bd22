/*
 * Exposes UnityEngine.LocationInfo to Lua as a class with a constructor, string conversion and six
 * read-only properties. Register opens the class with BeginClass, adds each entry, then closes it
 * with EndClass. Every property is registered with a getter and a null setter, so Lua scripts can
 * read the values but not assign them. Each getter takes the value in stack slot 1, casts it to
 * LocationInfo, pushes one field as a Lua number, and returns 1 as its result count.
 */
using System;
using LuaInterface;

public class UnityEngine_LocationInfoWrap
{
	public static void Register(LuaState L)
	{
		// The null second argument registers the class without a base type.
		L.BeginClass(typeof(UnityEngine.LocationInfo), null);
		L.RegFunction("New", _CreateUnityEngine_LocationInfo);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("latitude", get_latitude, null);
		L.RegVar("longitude", get_longitude, null);
		L.RegVar("altitude", get_altitude, null);
		L.RegVar("horizontalAccuracy", get_horizontalAccuracy, null);
		L.RegVar("verticalAccuracy", get_verticalAccuracy, null);
		L.RegVar("timestamp", get_timestamp, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_LocationInfo(IntPtr L)
	{
		// Any arguments passed from Lua are ignored; the result is a default-constructed struct
		// pushed as one value.
		ToLua.PushValue(L, new UnityEngine.LocationInfo());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_latitude(IntPtr L)
	{
		// Declared outside the try so the catch block can still pass whatever was read from the
		// stack to the error report.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 holds nil or a different type, this cast throws, and the catch turns the
			// exception into a Lua error with the message shown.
			UnityEngine.LocationInfo obj = (UnityEngine.LocationInfo)o;
			float ret = obj.latitude;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The value from toluaL_exception is returned as this function's result count, so the
			// Lua side sees an error rather than a number.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index latitude on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_longitude(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.LocationInfo obj = (UnityEngine.LocationInfo)o;
			float ret = obj.longitude;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index longitude on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_altitude(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.LocationInfo obj = (UnityEngine.LocationInfo)o;
			float ret = obj.altitude;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index altitude on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horizontalAccuracy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.LocationInfo obj = (UnityEngine.LocationInfo)o;
			float ret = obj.horizontalAccuracy;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index horizontalAccuracy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_verticalAccuracy(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.LocationInfo obj = (UnityEngine.LocationInfo)o;
			float ret = obj.verticalAccuracy;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index verticalAccuracy on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timestamp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.LocationInfo obj = (UnityEngine.LocationInfo)o;
			// Unlike the other five properties, timestamp is read as a double and pushed without
			// being narrowed to float.
			double ret = obj.timestamp;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timestamp on a nil value");
		}
	}
}
