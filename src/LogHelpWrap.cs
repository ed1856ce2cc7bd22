/*
 * Registers LogHelp in Lua as a MonoBehaviour-derived class. It exposes a set of string and
 * integer fields, each with a getter and a setter, plus methods for device info, version and
 * activation requests, copying and unzipping, MD5, platform messages and the captured error log.
 * Init is the only static method registered, and the object itself is reached through the
 * read-only instance. Instance callbacks read the object at index 1, convert the remaining
 * arguments, call the member, push any result and return the count of values pushed. Field
 * accessors pass the object and a field-specific message to the exception helper.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for LogHelp: the device and channel fields the script reports, their setup, the
/// copy/unzip hooks, MD5 and the captured error log, plus a read-only instance.
/// </summary>
public class LogHelpWrap
{
	public static void Register(LuaState L)
	{
		// The class table is linked to MonoBehaviour's, so members not registered here are looked
		// up there.
		L.BeginClass(typeof(LogHelp), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetChannelID", new LuaCSFunction(SetChannelID));
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("InitDeviceInfo", new LuaCSFunction(InitDeviceInfo));
		L.RegFunction("GetIP", new LuaCSFunction(GetIP));
		L.RegFunction("SetPlatformTag", new LuaCSFunction(SetPlatformTag));
		L.RegFunction("GetCrtV", new LuaCSFunction(GetCrtV));
		L.RegFunction("SetAppVer", new LuaCSFunction(SetAppVer));
		L.RegFunction("GetNetworkState", new LuaCSFunction(GetNetworkState));
		L.RegFunction("GetDeviceInfo", new LuaCSFunction(GetDeviceInfo));
		L.RegFunction("SetSceneBrightness", new LuaCSFunction(SetSceneBrightness));
		L.RegFunction("StartCopy", new LuaCSFunction(StartCopy));
		L.RegFunction("StartUnzip", new LuaCSFunction(StartUnzip));
		L.RegFunction("GetCopyStatus", new LuaCSFunction(GetCopyStatus));
		L.RegFunction("GetCopyNum", new LuaCSFunction(GetCopyNum));
		L.RegFunction("UpdateVersionHttpRequest", new LuaCSFunction(UpdateVersionHttpRequest));
		L.RegFunction("LoadVersionHttpRequest", new LuaCSFunction(LoadVersionHttpRequest));
		L.RegFunction("ActiveGameHttpRequest", new LuaCSFunction(ActiveGameHttpRequest));
		L.RegFunction("Md5Sum", new LuaCSFunction(Md5Sum));
		L.RegFunction("SendMessageToPlatform", new LuaCSFunction(SendMessageToPlatform));
		L.RegFunction("GetLogError", new LuaCSFunction(GetLogError));
		L.RegFunction("ClearLogError", new LuaCSFunction(ClearLogError));
		// __eq gives Lua's == Unity's equality for two LogHelp values, and __tostring backs
		// tostring().
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Every field from here to strBuilder has a getter and a setter, so Lua can both read and
		// overwrite it on the instance.
		L.RegVar("device_model", new LuaCSFunction(get_device_model), new LuaCSFunction(set_device_model));
		L.RegVar("os_ver", new LuaCSFunction(get_os_ver), new LuaCSFunction(set_os_ver));
		L.RegVar("mac_addr", new LuaCSFunction(get_mac_addr), new LuaCSFunction(set_mac_addr));
		L.RegVar("udid", new LuaCSFunction(get_udid), new LuaCSFunction(set_udid));
		L.RegVar("app_ver", new LuaCSFunction(get_app_ver), new LuaCSFunction(set_app_ver));
		L.RegVar("network", new LuaCSFunction(get_network), new LuaCSFunction(set_network));
		L.RegVar("os_name", new LuaCSFunction(get_os_name), new LuaCSFunction(set_os_name));
		L.RegVar("group_id", new LuaCSFunction(get_group_id), new LuaCSFunction(set_group_id));
		L.RegVar("app_channel", new LuaCSFunction(get_app_channel), new LuaCSFunction(set_app_channel));
		L.RegVar("platform_tag", new LuaCSFunction(get_platform_tag), new LuaCSFunction(set_platform_tag));
		L.RegVar("logSign", new LuaCSFunction(get_logSign), new LuaCSFunction(set_logSign));
		L.RegVar("ip", new LuaCSFunction(get_ip), new LuaCSFunction(set_ip));
		L.RegVar("content", new LuaCSFunction(get_content), new LuaCSFunction(set_content));
		L.RegVar("channel_id", new LuaCSFunction(get_channel_id), new LuaCSFunction(set_channel_id));
		// strBuilder crosses as a StringBuilder object rather than as text.
		L.RegVar("strBuilder", new LuaCSFunction(get_strBuilder), new LuaCSFunction(set_strBuilder));
		// instance has a null setter, so scripts can only read it.
		L.RegVar("instance", new LuaCSFunction(get_instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChannelID(IntPtr L)
	{
		try
		{
			// Two slots hold self and the channel number. The number is truncated to int, so 12.9
			// becomes 12.
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetChannelID(arg0);
			return 0;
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
			// Init is static and the count check demands zero arguments, so calling it with a
			// colon would pass a self and fail.
			ToLua.CheckArgsCount(L, 0);
			LogHelp.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitDeviceInfo(IntPtr L)
	{
		try
		{
			// Only self is expected, because InitDeviceInfo takes no arguments.
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			obj.InitDeviceInfo();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetIP(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// GetIP takes one integer after self, and its string result is pushed back.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string o = obj.GetIP(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPlatformTag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// The platform tag must be a string, and it is passed on as it is.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetPlatformTag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCrtV(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// GetCrtV takes nothing but self and returns a string.
			string o = obj.GetCrtV();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAppVer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// SetAppVer takes one string after self.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetAppVer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNetworkState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// The network state comes back as a string, not as a number or enum.
			string o = obj.GetNetworkState();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDeviceInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// GetDeviceInfo returns one string, which is pushed as the single result.
			string o = obj.GetDeviceInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSceneBrightness(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// Brightness is passed on as an int, so a fractional Lua value loses its fraction
			// before SetSceneBrightness sees it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetSceneBrightness(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartCopy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// StartCopy and StartUnzip both take two strings after self, in the order they appear
			// in the Lua call.
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.StartCopy(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StartUnzip(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.StartUnzip(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCopyStatus(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// The copy status is read back as a string. GetCopyNum below returns its count as an
			// integer instead.
			string o = obj.GetCopyStatus();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCopyNum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// The count is pushed with lua_pushinteger, so Lua receives an integer rather than a
			// float.
			int o = obj.GetCopyNum();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateVersionHttpRequest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// tolua_checkint64 reads the first argument as a 64-bit integer, which keeps values
			// above 2^53 that a Lua double cannot hold exactly. The next two arguments are
			// narrowed to int.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateVersionHttpRequest(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadVersionHttpRequest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// LoadVersionHttpRequest and ActiveGameHttpRequest take nothing but self, and neither
			// returns a value to Lua.
			obj.LoadVersionHttpRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ActiveGameHttpRequest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			obj.ActiveGameHttpRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Md5Sum(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Md5Sum receives one string after self, and its string result is pushed back.
			string o = obj.Md5Sum(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendMessageToPlatform(IntPtr L)
	{
		try
		{
			// The overload is picked by stack count including self. Two slots pass just the int,
			// three add one string, four add two, and any other count raises a Lua error naming
			// the method.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.SendMessageToPlatform(arg0);
				return 0;
			}
			else if (count == 3)
			{
				LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.SendMessageToPlatform(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.SendMessageToPlatform(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: LogHelp.SendMessageToPlatform");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLogError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// GetLogError returns one string for Lua to read, and ClearLogError below is the
			// matching reset.
			string o = obj.GetLogError();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearLogError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// ClearLogError takes only self and returns nothing.
			obj.ClearLogError();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. A value that is not a UnityEngine.Object fails the cast
			// and reaches the catch as a Lua error.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object o2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's == overload treats a destroyed object as equal to nil.
			bool o = obj == o2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_device_model(IntPtr L)
	{
		// o is declared outside the try so the catch can hand whatever was at index 1 to the
		// exception helper.
		object o = null;

		try
		{
			// Getters read the instance at index 1 without checking it. If it is nil, o is null,
			// the field read throws, and the catch reports it with this field's message.
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.device_model;
			// String fields go back through lua_pushstring.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index device_model on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_os_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.os_ver;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_ver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mac_addr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.mac_addr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mac_addr on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_udid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.udid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index udid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_app_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.app_ver;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_ver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_network(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.network;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index network on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_os_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// os_name follows the same path as the other string getters.
			string ret = obj.os_name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_group_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// group_id is an int, so it goes back through lua_pushinteger rather than as a string.
			int ret = obj.group_id;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index group_id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_app_channel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.app_channel;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_channel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_platform_tag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.platform_tag;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platform_tag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_logSign(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.logSign;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logSign on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.ip;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ip on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_content(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.content;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_channel_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// channel_id is also an int and is pushed as a Lua integer.
			int ret = obj.channel_id;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index channel_id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_strBuilder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			System.Text.StringBuilder ret = obj.strBuilder;
			// PushSealed is used because StringBuilder is a sealed type, so its Lua class follows
			// from the static type.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strBuilder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// No self is read, because the static instance is pushed directly.
			ToLua.Push(L, LogHelp.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_device_model(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// Setters take the instance at index 1 and the new value at index 2. CheckString
			// raises a Lua error for a value it cannot read as a string, before the field is
			// touched.
			string arg0 = ToLua.CheckString(L, 2);
			obj.device_model = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index device_model on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_os_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.os_ver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_ver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mac_addr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.mac_addr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mac_addr on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_udid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.udid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index udid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_app_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// app_ver can also be set through SetAppVer. This setter writes the field directly.
			string arg0 = ToLua.CheckString(L, 2);
			obj.app_ver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_ver on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_network(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.network = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index network on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_os_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.os_name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_group_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// Integer fields take a Lua number truncated toward zero, so assigning 3.5 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.group_id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index group_id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_app_channel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.app_channel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_channel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_platform_tag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// platform_tag can also be set through SetPlatformTag. This setter writes the field
			// directly.
			string arg0 = ToLua.CheckString(L, 2);
			obj.platform_tag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platform_tag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_logSign(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.logSign = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logSign on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ip(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ip = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ip on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_content(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.content = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_channel_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// channel_id follows the same path as group_id. SetChannelID is the method form of
			// this assignment.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.channel_id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index channel_id on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_strBuilder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// The new value must be a StringBuilder object. CheckObject with that type raises a
			// Lua error for a value of another type.
			System.Text.StringBuilder arg0 = (System.Text.StringBuilder)ToLua.CheckObject(L, 2, typeof(System.Text.StringBuilder));
			obj.strBuilder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strBuilder on a nil value");
		}
	}
}
