/*
 * Binds VoiceInterface to Lua through ToLua. Register declares the class with Tick as its base and
 * maps each Lua name to a static function here. Each function reads arguments from the Lua stack
 * starting at index 1, with the instance first for instance methods. It checks their count and
 * types, calls the matching VoiceInterface member, pushes any result and returns how many values
 * it pushed. Exceptions are turned into Lua errors by toluaL_exception. The RegVar getters and
 * setters work the same way for four fields.
 */
using System;
using Common.Utils;
using gcloud_voice;
using LuaInterface;

public class VoiceInterfaceWrap
{
	/// <summary>
	/// Every RegFunction and RegVar must sit between BeginClass and EndClass to land on the
	/// VoiceInterface table; __tostring uses ToLua's shared formatter.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VoiceInterface), typeof(Tick));
		L.RegFunction("GetIns", GetIns);
		L.RegFunction("Update", Update);
		L.RegFunction("Init", Init);
		L.RegFunction("SetLuaCallback", SetLuaCallback);
		L.RegFunction("Login", Login);
		L.RegFunction("Logout", Logout);
		L.RegFunction("RecordStart", RecordStart);
		L.RegFunction("RecordStop", RecordStop);
		L.RegFunction("UnloadVoice", UnloadVoice);
		L.RegFunction("SpeechToText", SpeechToText);
		L.RegFunction("SpeechTranslate", SpeechTranslate);
		L.RegFunction("SpeechFileTranslate", SpeechFileTranslate);
		L.RegFunction("TextTranslate", TextTranslate);
		L.RegFunction("StopPlayVoice", StopPlayVoice);
		L.RegFunction("PlayVoice", PlayVoice);
		L.RegFunction("DownloadRecordedFile", DownloadRecordedFile);
		L.RegFunction("PlayVoiceFile", PlayVoiceFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("isAdd", get_isAdd, set_isAdd);
		L.RegVar("s_strLog", get_s_strLog, set_s_strLog);
		L.RegVar("userId", get_userId, set_userId);
		L.RegVar("VoiceEngine", get_VoiceEngine, set_VoiceEngine);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback lets the method be handed to native Lua as a callback under AOT builds;
	/// every binding here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetIns(IntPtr L)
	{
		try
		{
			// Takes no arguments, so Lua must call GetIns with a dot; a colon call passes an extra
			// value and fails this count check.
			ToLua.CheckArgsCount(L, 0);
			VoiceInterface _v = VoiceInterface.GetIns();
			ToLua.PushObject(L, _v);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			// The Lua number is narrowed to float for the time step.
			float dt = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Update(dt);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		try
		{
			// Instance plus three strings; any other count raises an error before Init runs.
			ToLua.CheckArgsCount(L, 4);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string arg = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			string arg3 = ToLua.CheckString(L, 4);
			int o = obj.Init(arg, arg2, arg3);
			// Init's integer result is the one value returned to Lua.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetLuaCallback(IntPtr L)
	{
		try
		{
			// Needs the instance and exactly seven Lua functions in the order SetLuaCallback takes
			// them; a nil or non-function in any slot fails its check.
			ToLua.CheckArgsCount(L, 8);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			LuaFunction arg = ToLua.CheckLuaFunction(L, 2);
			LuaFunction arg2 = ToLua.CheckLuaFunction(L, 3);
			LuaFunction arg3 = ToLua.CheckLuaFunction(L, 4);
			LuaFunction arg4 = ToLua.CheckLuaFunction(L, 5);
			LuaFunction arg5 = ToLua.CheckLuaFunction(L, 6);
			LuaFunction arg6 = ToLua.CheckLuaFunction(L, 7);
			LuaFunction arg7 = ToLua.CheckLuaFunction(L, 8);
			obj.SetLuaCallback(arg, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Login(IntPtr L)
	{
		try
		{
			// Overloaded by stack size. With 2 values the two trailing arguments default to 2 and
			// 60000, with 3 only the second default stays, and with 4 both come from Lua; for
			// example obj:Login("a", 5) calls Login("a", 5, 60000).
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
				string userId = ToLua.CheckString(L, 2);
				int o2 = obj.Login(userId, 2, 60000);
				LuaDLL.lua_pushinteger(L, o2);
				return 1;
			}
			if (num == 3)
			{
				VoiceInterface obj2 = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
				string userId2 = ToLua.CheckString(L, 2);
				// The int cast truncates toward zero, so 5.9 from Lua becomes 5.
				int timeout = (int)LuaDLL.luaL_checknumber(L, 3);
				int o3 = obj2.Login(userId2, timeout, 60000);
				LuaDLL.lua_pushinteger(L, o3);
				return 1;
			}
			if (num == 4)
			{
				VoiceInterface obj3 = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
				string userId3 = ToLua.CheckString(L, 2);
				int timeout2 = (int)LuaDLL.luaL_checknumber(L, 3);
				int timeout3 = (int)LuaDLL.luaL_checknumber(L, 4);
				int o4 = obj3.Login(userId3, timeout2, timeout3);
				LuaDLL.lua_pushinteger(L, o4);
				return 1;
			}
			// Any other count, such as the instance alone, ends in a Lua error that names the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: VoiceInterface.Login");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Logout(IntPtr L)
	{
		try
		{
			// Logout is static and takes nothing, so a colon call from Lua fails the count check.
			ToLua.CheckArgsCount(L, 0);
			VoiceInterface.Logout();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecordStart(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			// The returned string is pushed as a Lua string.
			string o = obj.RecordStart();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecordStop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string[] o = obj.RecordStop();
			// The cast to Array selects ToLua's array overload of Push for the returned string
			// array.
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadVoice(IntPtr L)
	{
		try
		{
			// Instance and a file id string; nothing is returned to Lua.
			ToLua.CheckArgsCount(L, 2);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string fileID = ToLua.CheckString(L, 2);
			obj.UnloadVoice(fileID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SpeechToText(IntPtr L)
	{
		try
		{
			// Same shape as UnloadVoice: instance plus file id, with no result pushed.
			ToLua.CheckArgsCount(L, 2);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string fileID = ToLua.CheckString(L, 2);
			obj.SpeechToText(fileID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SpeechTranslate(IntPtr L)
	{
		try
		{
			// The serial and language code arrive as Lua numbers and are truncated to int before
			// the call.
			ToLua.CheckArgsCount(L, 4);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string fileID = ToLua.CheckString(L, 2);
			int serial = (int)LuaDLL.luaL_checknumber(L, 3);
			int langcode = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SpeechTranslate(fileID, serial, langcode);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SpeechFileTranslate(IntPtr L)
	{
		try
		{
			// Same argument layout as SpeechTranslate: instance, file id, serial, language code.
			ToLua.CheckArgsCount(L, 4);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string fileID = ToLua.CheckString(L, 2);
			int serial = (int)LuaDLL.luaL_checknumber(L, 3);
			int langcode = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.SpeechFileTranslate(fileID, serial, langcode);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int TextTranslate(IntPtr L)
	{
		try
		{
			// Like SpeechTranslate, but the second argument is text rather than a file id.
			ToLua.CheckArgsCount(L, 4);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string text = ToLua.CheckString(L, 2);
			int serial = (int)LuaDLL.luaL_checknumber(L, 3);
			int langcode = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.TextTranslate(text, serial, langcode);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StopPlayVoice(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			// The boolean result is pushed back as a Lua boolean.
			bool o = obj.StopPlayVoice();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayVoice(IntPtr L)
	{
		try
		{
			// Instance and a file id; PlayVoice's boolean result is returned to Lua.
			ToLua.CheckArgsCount(L, 2);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string fileID = ToLua.CheckString(L, 2);
			bool o = obj.PlayVoice(fileID);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DownloadRecordedFile(IntPtr L)
	{
		try
		{
			// Instance and a file id, with no result pushed.
			ToLua.CheckArgsCount(L, 2);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string fileID = ToLua.CheckString(L, 2);
			obj.DownloadRecordedFile(fileID);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayVoiceFile(IntPtr L)
	{
		try
		{
			// Takes a file path rather than a file id, and returns a boolean like PlayVoice.
			ToLua.CheckArgsCount(L, 2);
			VoiceInterface obj = (VoiceInterface)ToLua.CheckObject<VoiceInterface>(L, 1);
			string filePath = ToLua.CheckString(L, 2);
			bool o = obj.PlayVoiceFile(filePath);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isAdd(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever self resolved to, including
		// null, to toluaL_exception with the nil-index message.
		object obj = null;
		try
		{
			// ToObject is used instead of CheckObject, so a nil self turns into a null reference
			// that fails on the field access and reaches the catch.
			obj = ToLua.ToObject(L, 1);
			bool isAdd = ((VoiceInterface)obj).isAdd;
			LuaDLL.lua_pushboolean(L, isAdd);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_s_strLog(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Same pattern as get_isAdd: resolve self, read the field, push it as a string.
			string s_strLog = ((VoiceInterface)obj).s_strLog;
			LuaDLL.lua_pushstring(L, s_strLog);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index s_strLog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_userId(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A self that is not a VoiceInterface fails this cast and also ends in the catch.
			string userId = ((VoiceInterface)obj).userId;
			LuaDLL.lua_pushstring(L, userId);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index userId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VoiceEngine(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			GCloudVoiceEngine voiceEngine = ((VoiceInterface)obj).VoiceEngine;
			// The engine is pushed as a userdata object, not converted to a Lua value.
			ToLua.PushObject(L, voiceEngine);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index VoiceEngine on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isAdd(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VoiceInterface obj2 = (VoiceInterface)obj;
			// The new value must be a Lua boolean; other types raise an error.
			bool isAdd = LuaDLL.luaL_checkboolean(L, 2);
			obj2.isAdd = isAdd;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index isAdd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_s_strLog(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VoiceInterface obj2 = (VoiceInterface)obj;
			// A non-string value fails CheckString, and the field keeps its old value.
			string s_strLog = ToLua.CheckString(L, 2);
			obj2.s_strLog = s_strLog;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index s_strLog on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_userId(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VoiceInterface obj2 = (VoiceInterface)obj;
			// Self is cast before the value is checked, so a bad self is reported ahead of a bad
			// value.
			string userId = ToLua.CheckString(L, 2);
			obj2.userId = userId;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index userId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_VoiceEngine(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			VoiceInterface obj2 = (VoiceInterface)obj;
			// The new engine must be a GCloudVoiceEngine object; CheckObject rejects any other
			// type.
			GCloudVoiceEngine voiceEngine = (GCloudVoiceEngine)ToLua.CheckObject<GCloudVoiceEngine>(L, 2);
			obj2.VoiceEngine = voiceEngine;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index VoiceEngine on a nil value");
		}
	}
}
