/*
 * Exposes the GameConfig component to Lua through ToLua. Register builds a Lua class table for
 * GameConfig and binds each callback below to a Lua name, either as a callable function or as a
 * getter and setter pair. Every callback has the same shape: read arguments from the Lua stack,
 * call or access the C# member, push any result, and return how many values it pushed. Instance
 * accessors take the GameConfig object from stack slot 1, and setters take the new value from slot
 * 2. Each callback catches exceptions and passes them to toluaL_exception, which turns them into
 * Lua errors.
 */
using System;
using LuaInterface;

public class GameConfigWrap
{
	/// <summary>
	/// Must run while the Lua state is set up, before any script touches GameConfig. Every string
	/// passed to RegFunction or RegVar is the name Lua code uses, so renaming one breaks scripts
	/// that use the old name even if the C# member is unchanged.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class to that type's binding. Members
		// not registered here can then still be resolved through the MonoBehaviour bindings.
		// Everything up to EndClass is attached to this class table.
		L.BeginClass(typeof(GameConfig), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("SetAllLogStatus", SetAllLogStatus);
		L.RegFunction("SetLuaLog", SetLuaLog);
		L.RegFunction("SetCSharpLog", SetCSharpLog);
		L.RegFunction("SetLogLevel", SetLogLevel);
		L.RegFunction("SetGraphicsActiveTier", SetGraphicsActiveTier);
		L.RegFunction("GetFuncStr", GetFuncStr);
		// __eq lets Lua's == operator compare two wrapped objects with the C# equality defined in
		// op_Equality, instead of Lua's default identity test on userdata.
		L.RegFunction("__eq", op_Equality);
		// Uses the library's shared ToString bridge, so tostring(obj) in Lua shows the C# ToString
		// result.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// clientSecret is a static member of GameConfig. Its getter and setter never read an
		// instance from slot 1, so Lua sees the same value whichever object it goes through.
		L.RegVar("clientSecret", get_clientSecret, set_clientSecret);
		L.RegVar("useLocalAssets", get_useLocalAssets, set_useLocalAssets);
		L.RegVar("uasAppSplit", get_uasAppSplit, set_uasAppSplit);
		L.RegVar("useChangeSize", get_useChangeSize, set_useChangeSize);
		L.RegVar("useChangeName", get_useChangeName, set_useChangeName);
		L.RegVar("useXXtea", get_useXXtea, set_useXXtea);
		L.RegVar("xxTeaKeyStr", get_xxTeaKeyStr, set_xxTeaKeyStr);
		L.RegVar("uiSize", get_uiSize, set_uiSize);
		L.RegVar("frameRate", get_frameRate, set_frameRate);
		L.RegVar("versionUrl", get_versionUrl, set_versionUrl);
		L.RegVar("versionUrl_backup", get_versionUrl_backup, set_versionUrl_backup);
		L.RegVar("remoteBundleUrl", get_remoteBundleUrl, set_remoteBundleUrl);
		L.RegVar("remoteBundleUrl_backup", get_remoteBundleUrl_backup, set_remoteBundleUrl_backup);
		L.RegVar("isNewApp", get_isNewApp, set_isNewApp);
		L.RegVar("bundleVersion", get_bundleVersion, set_bundleVersion);
		L.RegVar("version", get_version, set_version);
		L.RegVar("cameraLensRotation", get_cameraLensRotation, set_cameraLensRotation);
		L.RegVar("cameraAngle", get_cameraAngle, set_cameraAngle);
		L.RegVar("cameraOffsetY", get_cameraOffsetY, set_cameraOffsetY);
		L.RegVar("cameraDistance", get_cameraDistance, set_cameraDistance);
		L.RegVar("logLevel", get_logLevel, set_logLevel);
		L.RegVar("useLog", get_useLog, set_useLog);
		L.RegVar("isExamine", get_isExamine, set_isExamine);
		L.RegVar("platformTag", get_platformTag, set_platformTag);
		L.RegVar("openid", get_openid, set_openid);
		L.RegVar("areaId", get_areaId, set_areaId);
		L.RegVar("isPC", get_isPC, set_isPC);
		// These four entries pass null as the setter, so this wrapper gives Lua no way to assign
		// csVersion, instance, appVer or StreamingBundleVersion.
		L.RegVar("csVersion", get_csVersion, null);
		L.RegVar("instance", get_instance, null);
		L.RegVar("appVer", get_appVer, null);
		L.RegVar("StreamingBundleVersion", get_StreamingBundleVersion, null);
		// Closes the class opened by BeginClass. Registrations made after this line would no
		// longer be attached to GameConfig.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks this static method as a callback the native Lua runtime calls through a
	/// function pointer. Ahead-of-time compiled builds need it to create that entry point.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllLogStatus(IntPtr L)
	{
		try
		{
			// SetAllLogStatus is static, so Lua calls it as GameConfig.SetAllLogStatus(true) with
			// exactly one argument. Any other count raises a Lua error before GameConfig is
			// touched.
			ToLua.CheckArgsCount(L, 1);
			// The flag is read from slot 1 because there is no instance argument. A value that is
			// not a boolean raises a Lua error here.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			GameConfig.SetAllLogStatus(arg0);
			// The return value tells Lua how many results were pushed. Zero means the Lua call
			// returns nothing.
			return 0;
		}
		catch(Exception e)
		{
			// The exception becomes a Lua error, so the calling script sees a normal Lua failure
			// instead of the C# exception escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLuaLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			// Like SetAllLogStatus, this takes one boolean at slot 1 and calls the static member,
			// so no GameConfig instance is needed.
			GameConfig.SetLuaLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCSharpLog(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 1);
			// Same static pattern as SetLuaLog: one boolean at slot 1 and no instance.
			GameConfig.SetCSharpLog(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLogLevel(IntPtr L)
	{
		try
		{
			// SetLogLevel is an instance method, so a call written config:SetLogLevel(2) arrives
			// with config in slot 1 and 2 in slot 2. The count of two includes the object itself.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject checks that slot 1 holds a GameConfig and raises a Lua error otherwise.
			// That rejects a dot call such as config.SetLogLevel(2), where the number would land
			// in slot 1.
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// Lua numbers arrive as double, and the cast truncates toward zero: 2.9 becomes 2 and
			// -1.5 becomes -1. Doubles outside the int range have no defined result under C#
			// conversion rules.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLogLevel(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGraphicsActiveTier(IntPtr L)
	{
		try
		{
			// Two arguments, because the instance in slot 1 counts as one.
			ToLua.CheckArgsCount(L, 2);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// Truncates the same way as in SetLogLevel, so a tier of 1.7 reaches
			// SetGraphicsActiveTier as 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetGraphicsActiveTier(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFuncStr(IntPtr L)
	{
		try
		{
			// The single argument is the instance itself, as in config:GetFuncStr().
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			string o = obj.GetFuncStr();
			// The string goes to Lua as a Lua string, and the single pushed value is reported by
			// the return below.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Lua calls __eq with the two operands of == in slots 1 and 2.
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used here rather than CheckObject, so a nil operand becomes a C# null
			// instead of raising an error. If an operand is not a UnityEngine.Object, the cast
			// throws and the catch below turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses the == operator declared for UnityEngine.Object, which counts a destroyed
			// object as equal to null. A nil operand compared with a destroyed component therefore
			// yields true.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clientSecret(IntPtr L)
	{
		try
		{
			// This is a static field read, so the stack is not consulted and any object in slot 1
			// is ignored.
			LuaDLL.lua_pushstring(L, GameConfig.clientSecret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useLocalAssets(IntPtr L)
	{
		// o is declared outside the try so that the catch can still see what, if anything, was
		// read from slot 1 when it builds the error.
		object o = null;

		try
		{
			// ToObject does not check the type. A nil in slot 1 gives null, and the field access
			// below then throws, which the catch reports. A userdata of another type fails at the
			// cast instead.
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.useLocalAssets;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// The extra arguments let toluaL_exception tell apart a missing instance, reported
			// with this nil-index message, from other failures involving a live object.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalAssets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uasAppSplit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.uasAppSplit;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uasAppSplit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useChangeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.useChangeSize;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useChangeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.useChangeName;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useXXtea(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Only reads the flag that this wrapper exposes. Whatever the flag controls happens in
			// GameConfig code.
			bool ret = obj.useXXtea;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useXXtea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xxTeaKeyStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.xxTeaKeyStr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xxTeaKeyStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			var ret = obj.uiSize;
			// uiSize is a Vector2, so the generic Push overload turns it into the library's
			// Lua-side vector representation instead of userdata.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			int ret = obj.frameRate;
			// frameRate is an int and is pushed as a Lua integer, so Lua code sees 60 and not 60.0
			// in Lua versions that tell the two apart.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frameRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_versionUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.versionUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index versionUrl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_versionUrl_backup(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.versionUrl_backup;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index versionUrl_backup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_remoteBundleUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.remoteBundleUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index remoteBundleUrl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_remoteBundleUrl_backup(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.remoteBundleUrl_backup;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index remoteBundleUrl_backup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isNewApp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.isNewApp;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNewApp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bundleVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.bundleVersion;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bundleVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_version(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.version;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index version on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraLensRotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float ret = obj.cameraLensRotation;
			// The float is widened to double for Lua. The widening is exact, but a stored value
			// such as 0.1f comes out as a double slightly different from 0.1.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraLensRotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float ret = obj.cameraAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraOffsetY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float ret = obj.cameraOffsetY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraOffsetY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float ret = obj.cameraDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			var ret = obj.logLevel;
			// logLevel is an enum, pushed through the library's generic Push. set_logLevel reads
			// it back with CheckObject against the same enum type, so the value Lua gets from here
			// can be assigned back unchanged.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useLog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.useLog;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isExamine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.isExamine;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isExamine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platformTag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			var ret = obj.platformTag;
			// platformTag is an enum pushed as a library value. set_platformTag expects the same
			// PlatformDataEnum representation in slot 2.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformTag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.openid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index openid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_areaId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string ret = obj.areaId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index areaId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPC(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool ret = obj.isPC;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPC on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_csVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			int ret = obj.csVersion;
			// csVersion has a getter only; it is registered with a null setter, so this value
			// flows one way, from C# to Lua.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index csVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// Reads the static instance, so GameConfig.instance works in Lua without an object
			// argument. If the static holds null, Lua receives nil.
			ToLua.Push(L, GameConfig.instance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_appVer(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			uint ret = obj.appVer;
			// appVer is a uint pushed as a Lua number (double). Every uint is exactly
			// representable in a double, so even 4294967295 reaches Lua unchanged.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index appVer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StreamingBundleVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			uint ret = obj.StreamingBundleVersion;
			// Same uint-to-number conversion as appVer, with no loss for any uint value.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StreamingBundleVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clientSecret(IntPtr L)
	{
		try
		{
			// For this static variable the assigned value sits in slot 2, because slot 1 holds the
			// table or object being indexed. A non-string value raises a Lua error through
			// CheckString.
			GameConfig.clientSecret = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useLocalAssets(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The new value is at slot 2 and the target object at slot 1, matching a Lua
			// assignment such as config.useLocalAssets = true. A value that is not a boolean
			// raises a Lua error.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useLocalAssets = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalAssets on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uasAppSplit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.uasAppSplit = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uasAppSplit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useChangeSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useChangeSize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useChangeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useChangeName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useXXtea(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useXXtea = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useXXtea on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xxTeaKeyStr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// CheckString raises an error if slot 2 holds no string, so Lua can only assign
			// strings through this setter.
			string arg0 = ToLua.CheckString(L, 2);
			obj.xxTeaKeyStr = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xxTeaKeyStr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// ToVector2 reads the library's Lua vector form from slot 2. Unlike the other setters,
			// no Check call is made on the value before it is stored.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.uiSize = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiSize on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frameRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Truncates toward zero like the other int conversions, so assigning 59.9 stores 59.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.frameRate = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frameRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_versionUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The URL string is stored as given; this wrapper applies no format check beyond
			// requiring a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.versionUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index versionUrl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_versionUrl_backup(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.versionUrl_backup = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index versionUrl_backup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_remoteBundleUrl(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.remoteBundleUrl = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index remoteBundleUrl on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_remoteBundleUrl_backup(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.remoteBundleUrl_backup = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index remoteBundleUrl_backup on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isNewApp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isNewApp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNewApp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bundleVersion(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Stores the string as passed, with no parsing or comparison here.
			string arg0 = ToLua.CheckString(L, 2);
			obj.bundleVersion = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bundleVersion on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_version(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.version = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index version on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraLensRotation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Narrows the Lua double to float, which can round the value: 0.1 is stored as the
			// nearest float, not the exact double.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraLensRotation = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraLensRotation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraAngle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraAngle on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraOffsetY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraOffsetY = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraOffsetY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cameraDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_logLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// CheckObject with the enum type only accepts a value of Logger.LogLevel, such as one
			// read through get_logLevel. Anything else raises a Lua error instead of being
			// converted.
			Logger.LogLevel arg0 = (Logger.LogLevel)ToLua.CheckObject(L, 2, typeof(Logger.LogLevel));
			obj.logLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useLog(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useLog = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isExamine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isExamine = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isExamine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_platformTag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Same typed check as set_logLevel, using PlatformDataEnum, so only that enum's Lua
			// values can be assigned.
			PlatformDataEnum arg0 = (PlatformDataEnum)ToLua.CheckObject(L, 2, typeof(PlatformDataEnum));
			obj.platformTag = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformTag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.openid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index openid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_areaId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Stores the string at slot 2 on the instance taken from slot 1. A nil instance
			// produces the nil-index error from the catch below.
			string arg0 = ToLua.CheckString(L, 2);
			obj.areaId = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index areaId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPC(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The last setter follows the same boolean pattern as set_useLocalAssets: the object
			// comes from slot 1 and a strict boolean from slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isPC = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPC on a nil value");
		}
	}
}
