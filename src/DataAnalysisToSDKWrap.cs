/*
 * Binds the C# class DataAnalysisToSDK into a Lua state through ToLua, so Lua scripts can create
 * it, reach its shared Instantce, call its two send methods, and read or assign its DataType_
 * string members. Register must run against the LuaState first: it opens a class table, attaches
 * each Lua name to one of the static callbacks below, and then closes the table. Each callback
 * gets only the raw Lua state pointer, so it reads its arguments from the stack by position, calls
 * the C# member, pushes any result, and returns how many values it pushed. Each callback wraps its
 * work in try/catch and turns a .NET exception into a Lua error through toluaL_exception, so
 * failures show up in the calling script instead of unwinding through native code.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

/// <summary>
/// Holds no state of its own; all members are static callbacks, and the objects they touch come
/// from the Lua stack, from a new instance built in New, or from DataAnalysisToSDK.Instantce.
/// </summary>
public class DataAnalysisToSDKWrap
{
	/// <summary>
	/// Calls between BeginClass and EndClass attach to the class table that BeginClass opened, so
	/// BeginClass must come first and EndClass last. System.Object is given as the base type for
	/// the Lua class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DataAnalysisToSDK), typeof(System.Object));
		// Both send methods are called from Lua with colon syntax, which puts the instance in
		// stack slot 1 ahead of the real arguments.
		L.RegFunction("SendGameDataToSDK", SendGameDataToSDK);
		L.RegFunction("PostDatatToLogServer", PostDatatToLogServer);
		// "New" is the Lua-side constructor, so scripts write DataAnalysisToSDK.New() to build an
		// instance.
		L.RegFunction("New", _CreateDataAnalysisToSDK);
		// Hooks the __tostring metamethod, so Lua's tostring on a wrapped instance goes through
		// ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each of the 26 DataType_ names gets a getter and a setter, so Lua can both read and
		// overwrite these strings on an instance; all getters share one body shape and all setters
		// share another.
		L.RegVar("DataType_InstallApp", get_DataType_InstallApp, set_DataType_InstallApp);
		L.RegVar("DataType_ExtractDataStart", get_DataType_ExtractDataStart, set_DataType_ExtractDataStart);
		L.RegVar("DataType_ExtractDataFinish", get_DataType_ExtractDataFinish, set_DataType_ExtractDataFinish);
		L.RegVar("DataType_GetGameVersionData", get_DataType_GetGameVersionData, set_DataType_GetGameVersionData);
		L.RegVar("DataType_StartDownResource", get_DataType_StartDownResource, set_DataType_StartDownResource);
		L.RegVar("DataType_FirstByteDown", get_DataType_FirstByteDown, set_DataType_FirstByteDown);
		L.RegVar("DataType_DownPercent", get_DataType_DownPercent, set_DataType_DownPercent);
		L.RegVar("DataType_DownResourceHalf", get_DataType_DownResourceHalf, set_DataType_DownResourceHalf);
		L.RegVar("DataType_FinishDownResource", get_DataType_FinishDownResource, set_DataType_FinishDownResource);
		L.RegVar("DataType_ExtractUPKStart", get_DataType_ExtractUPKStart, set_DataType_ExtractUPKStart);
		L.RegVar("DataType_ExtractUPKHalf", get_DataType_ExtractUPKHalf, set_DataType_ExtractUPKHalf);
		L.RegVar("DataType_ExtractUPKFinish", get_DataType_ExtractUPKFinish, set_DataType_ExtractUPKFinish);
		L.RegVar("DataType_PreloadFinish", get_DataType_PreloadFinish, set_DataType_PreloadFinish);
		L.RegVar("DataType_OpenStartGameScreen", get_DataType_OpenStartGameScreen, set_DataType_OpenStartGameScreen);
		L.RegVar("DataType_SDKLoginSuccess", get_DataType_SDKLoginSuccess, set_DataType_SDKLoginSuccess);
		L.RegVar("DataType_ClickGoToGameBtn", get_DataType_ClickGoToGameBtn, set_DataType_ClickGoToGameBtn);
		L.RegVar("DataType_CreateCharacter", get_DataType_CreateCharacter, set_DataType_CreateCharacter);
		L.RegVar("DataType_SuccessJoinGameWorld", get_DataType_SuccessJoinGameWorld, set_DataType_SuccessJoinGameWorld);
		L.RegVar("DataType_StartTutorial", get_DataType_StartTutorial, set_DataType_StartTutorial);
		L.RegVar("DataType_LevelAchieved", get_DataType_LevelAchieved, set_DataType_LevelAchieved);
		L.RegVar("DataType_VIPAchieved", get_DataType_VIPAchieved, set_DataType_VIPAchieved);
		L.RegVar("DataType_FinishTutorial", get_DataType_FinishTutorial, set_DataType_FinishTutorial);
		L.RegVar("DataType_OpenPayment", get_DataType_OpenPayment, set_DataType_OpenPayment);
		L.RegVar("DataType_PaymentSuccess", get_DataType_PaymentSuccess, set_DataType_PaymentSuccess);
		L.RegVar("DataType_PaymentFail", get_DataType_PaymentFail, set_DataType_PaymentFail);
		L.RegVar("DataType_RoleInfoData", get_DataType_RoleInfoData, set_DataType_RoleInfoData);
		// Passing null as the setter registers no setter, so Lua can read Instantce but cannot
		// assign it through this binding; the getter needs no instance on the stack because it
		// reads a static member.
		L.RegVar("Instantce", get_Instantce, null);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as one that native Lua code calls back into, which
	/// ahead-of-time compiled runtimes such as IL2CPP need for static callbacks handed over as
	/// function pointers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateDataAnalysisToSDK(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values on the stack, which for a called function is
			// the number of arguments Lua passed.
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form exists: DataAnalysisToSDK.New() gives a count of 0 and
			// builds a fresh instance.
			if (count == 0)
			{
				DataAnalysisToSDK obj = new DataAnalysisToSDK();
				// PushObject wraps the instance as Lua userdata on the stack, and returning 1
				// tells Lua that one result was left there.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument at all, for example DataAnalysisToSDK.New("x") with a count of 1,
				// lands here and reaches the script as an error with this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DataAnalysisToSDK.New");
			}
		}
		catch (Exception e)
		{
			// Exceptions from the constructor or from PushObject become a Lua error here instead
			// of escaping into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Picks one of three forms by argument count and, when there are three arguments, by the type
	/// of the third.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SendGameDataToSDK(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two values means obj:SendGameDataToSDK(name) with no payload. Slot 1 must hold a
			// DataAnalysisToSDK and slot 2 a string, or the Check calls fail.
			if (count == 2)
			{
				DataAnalysisToSDK obj = (DataAnalysisToSDK)ToLua.CheckObject<DataAnalysisToSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// A missing payload is passed on as the literal "{}", so in this form the C#
				// method gets that text rather than null.
				obj.SendGameDataToSDK(arg0, "{}");
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				// The string test on slot 3 runs before the dictionary test, so a Lua string
				// payload takes this branch; obj:SendGameDataToSDK("evt", "{\"a\":1}") gives a
				// count of 3 and ends here.
				DataAnalysisToSDK obj = (DataAnalysisToSDK)ToLua.CheckObject<DataAnalysisToSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ToString is enough here instead of CheckString, because the branch condition has
				// already confirmed the type of slot 3.
				string arg1 = ToLua.ToString(L, 3);
				obj.SendGameDataToSDK(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Dictionary<string, string>>(L, 3))
			{
				// Reached only when slot 3 fails the string test but holds a wrapped
				// Dictionary<string, string>; it goes to the dictionary overload of the C# method.
				DataAnalysisToSDK obj = (DataAnalysisToSDK)ToLua.CheckObject<DataAnalysisToSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ToObject returns the wrapped object as object, and the cast is what makes the
				// compiler pick the dictionary overload on the next line.
				Dictionary<string, string> arg1 = (Dictionary<string, string>)ToLua.ToObject(L, 3);
				obj.SendGameDataToSDK(arg0, arg1);
				return 0;
			}
			else
			{
				// Other counts, such as one or four arguments, and a third argument that passes
				// neither type test, fall through to this error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: DataAnalysisToSDK.SendGameDataToSDK");
			}
		}
		catch (Exception e)
		{
			// Exceptions thrown inside the C# SendGameDataToSDK also end up here and reach the
			// script as a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same two-form shape as SendGameDataToSDK but without the dictionary form: two arguments send
	/// "{}" as the payload, and three send the given string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PostDatatToLogServer(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// For DataAnalysisToSDK.Instantce:PostDatatToLogServer("evt") the count is 2, with the
			// instance in slot 1 and "evt" in slot 2.
			if (count == 2)
			{
				DataAnalysisToSDK obj = (DataAnalysisToSDK)ToLua.CheckObject<DataAnalysisToSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.PostDatatToLogServer(arg0, "{}");
				return 0;
			}
			else if (count == 3)
			{
				// Unlike SendGameDataToSDK, three arguments are accepted without a type test
				// first; the CheckString on slot 3 is what rejects a payload that is not accepted
				// as a string.
				DataAnalysisToSDK obj = (DataAnalysisToSDK)ToLua.CheckObject<DataAnalysisToSDK>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.PostDatatToLogServer(arg0, arg1);
				return 0;
			}
			else
			{
				// A count of 1, as from obj:PostDatatToLogServer(), or of four or more ends here.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: DataAnalysisToSDK.PostDatatToLogServer");
			}
		}
		catch (Exception e)
		{
			// Converts exceptions from the argument checks or from the call itself into a Lua
			// error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Serves the Lua read obj.DataType_InstallApp: it takes the instance from slot 1, reads the
	/// member and pushes it as a Lua string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_InstallApp(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever came from slot 1 to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// When slot 1 yields null, the cast still succeeds and the member read below throws
			// NullReferenceException, which the catch reports with the message that names this
			// field.
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_InstallApp;
			LuaDLL.lua_pushstring(L, ret);
			// Returning 1 hands the pushed string back as the single result of the field read.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_InstallApp on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_ExtractDataStart; any change to the read-and-push pattern has to be
	/// repeated in all 26 getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_ExtractDataStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_ExtractDataStart;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractDataStart on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_ExtractDataFinish; if slot 1 holds some other wrapped type, the cast
	/// throws InvalidCastException, which the same catch reports.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_ExtractDataFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_ExtractDataFinish;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractDataFinish on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_GetGameVersionData; nothing is cached, so each Lua read fetches the
	/// current C# value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_GetGameVersionData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_GetGameVersionData;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_GetGameVersionData on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_StartDownResource; the field name in the catch message matches the
	/// registered Lua name, so the error points at the field the script used.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_StartDownResource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_StartDownResource;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_StartDownResource on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_FirstByteDown, with the same read, push and return-1 steps.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_FirstByteDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_FirstByteDown;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_FirstByteDown on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_DownPercent; the member is read as a C# string like every DataType_
	/// member, so Lua receives a string and not a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_DownPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_DownPercent;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_DownPercent on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_DownResourceHalf; the value comes from whichever instance Lua indexed,
	/// not from Instantce unless that is the object indexed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_DownResourceHalf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_DownResourceHalf;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_DownResourceHalf on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_FinishDownResource, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_FinishDownResource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_FinishDownResource;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_FinishDownResource on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_ExtractUPKStart; slot 1 is the indexed instance and no other stack slot
	/// is read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_ExtractUPKStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_ExtractUPKStart;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractUPKStart on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_ExtractUPKHalf, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_ExtractUPKHalf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_ExtractUPKHalf;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractUPKHalf on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_ExtractUPKFinish; exactly one value is pushed and reported.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_ExtractUPKFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_ExtractUPKFinish;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractUPKFinish on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_PreloadFinish, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_PreloadFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_PreloadFinish;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_PreloadFinish on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_OpenStartGameScreen, reading from the instance in slot 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_OpenStartGameScreen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_OpenStartGameScreen;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_OpenStartGameScreen on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_SDKLoginSuccess, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_SDKLoginSuccess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_SDKLoginSuccess;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_SDKLoginSuccess on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_ClickGoToGameBtn, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_ClickGoToGameBtn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_ClickGoToGameBtn;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ClickGoToGameBtn on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_CreateCharacter, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_CreateCharacter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_CreateCharacter;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_CreateCharacter on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_SuccessJoinGameWorld, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_SuccessJoinGameWorld(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_SuccessJoinGameWorld;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_SuccessJoinGameWorld on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_StartTutorial, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_StartTutorial(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_StartTutorial;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_StartTutorial on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_LevelAchieved, which pushes the member's current string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_LevelAchieved(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_LevelAchieved;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_LevelAchieved on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_VIPAchieved, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_VIPAchieved(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_VIPAchieved;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_VIPAchieved on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_FinishTutorial, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_FinishTutorial(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_FinishTutorial;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_FinishTutorial on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_OpenPayment, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_OpenPayment(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_OpenPayment;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_OpenPayment on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_PaymentSuccess, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_PaymentSuccess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_PaymentSuccess;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_PaymentSuccess on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_PaymentFail, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_PaymentFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_PaymentFail;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_PaymentFail on a nil value");
		}
	}

	/// <summary>
	/// Getter for DataType_RoleInfoData, the last of the 26 instance getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DataType_RoleInfoData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string ret = obj.DataType_RoleInfoData;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_RoleInfoData on a nil value");
		}
	}

	/// <summary>
	/// Pushes whatever the static DataAnalysisToSDK.Instantce holds; no stack slot is read, so
	/// DataAnalysisToSDK.Instantce works without an instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Instantce(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, DataAnalysisToSDK.Instantce);
			return 1;
		}
		catch(Exception e)
		{
			// With no receiver involved, the plain form of toluaL_exception is used, without an
			// object or nil-index message.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Serves the Lua assignment obj.DataType_InstallApp = v, with the instance in slot 1 and the
	/// new value in slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_InstallApp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			// The value is converted before the assignment, so when CheckString rejects slot 2 the
			// field keeps its previous string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_InstallApp = arg0;
			// Returns 0 because an assignment gives no values back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_InstallApp on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_ExtractDataStart; as with the getters, any change here has to be
	/// repeated in all 26 setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_ExtractDataStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_ExtractDataStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractDataStart on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_ExtractDataFinish; a nil receiver in slot 1 makes the assignment throw,
	/// and the catch names this field in the error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_ExtractDataFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_ExtractDataFinish = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractDataFinish on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_GetGameVersionData; the new string replaces the old one on that instance
	/// only.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_GetGameVersionData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_GetGameVersionData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_GetGameVersionData on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_StartDownResource, converting slot 2 and then assigning.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_StartDownResource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_StartDownResource = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_StartDownResource on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_FirstByteDown, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_FirstByteDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_FirstByteDown = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_FirstByteDown on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_DownPercent; it takes a value accepted by CheckString, not a number
	/// type.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_DownPercent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_DownPercent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_DownPercent on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_DownResourceHalf, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_DownResourceHalf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_DownResourceHalf = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_DownResourceHalf on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_FinishDownResource, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_FinishDownResource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_FinishDownResource = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_FinishDownResource on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_ExtractUPKStart, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_ExtractUPKStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_ExtractUPKStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractUPKStart on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_ExtractUPKHalf, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_ExtractUPKHalf(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_ExtractUPKHalf = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractUPKHalf on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_ExtractUPKFinish, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_ExtractUPKFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_ExtractUPKFinish = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ExtractUPKFinish on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_PreloadFinish, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_PreloadFinish(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_PreloadFinish = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_PreloadFinish on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_OpenStartGameScreen, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_OpenStartGameScreen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_OpenStartGameScreen = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_OpenStartGameScreen on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_SDKLoginSuccess, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_SDKLoginSuccess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_SDKLoginSuccess = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_SDKLoginSuccess on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_ClickGoToGameBtn, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_ClickGoToGameBtn(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_ClickGoToGameBtn = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_ClickGoToGameBtn on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_CreateCharacter, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_CreateCharacter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_CreateCharacter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_CreateCharacter on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_SuccessJoinGameWorld, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_SuccessJoinGameWorld(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_SuccessJoinGameWorld = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_SuccessJoinGameWorld on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_StartTutorial, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_StartTutorial(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_StartTutorial = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_StartTutorial on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_LevelAchieved, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_LevelAchieved(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_LevelAchieved = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_LevelAchieved on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_VIPAchieved, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_VIPAchieved(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_VIPAchieved = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_VIPAchieved on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_FinishTutorial, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_FinishTutorial(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_FinishTutorial = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_FinishTutorial on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_OpenPayment, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_OpenPayment(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_OpenPayment = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_OpenPayment on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_PaymentSuccess, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_PaymentSuccess(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_PaymentSuccess = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_PaymentSuccess on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_PaymentFail, following the same pattern.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_PaymentFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_PaymentFail = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_PaymentFail on a nil value");
		}
	}

	/// <summary>
	/// Setter for DataType_RoleInfoData, the last of the 26 setters; Register pairs it with
	/// get_DataType_RoleInfoData.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_DataType_RoleInfoData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			DataAnalysisToSDK obj = (DataAnalysisToSDK)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.DataType_RoleInfoData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index DataType_RoleInfoData on a nil value");
		}
	}
}
