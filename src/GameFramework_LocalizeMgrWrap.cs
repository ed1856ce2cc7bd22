/*
 * Registers LocalizeMgr's static API on one Lua class. This binding wraps each callback in an
 * explicit LuaCSFunction delegate and passes a third null argument to BeginClass. Each function
 * checks its exact argument count, converts strings, a delegate or a byte buffer from the stack,
 * calls the static member and pushes its string, bool or dictionary result. Read-only properties
 * are registered with a null setter. As in every callback, C# exceptions are turned into Lua
 * errors.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua binding for GameFramework.LocalizeMgr: all static. The language (CurLocalize, whose setter
/// saves the choice and calls the change-language callback), the label table and its lookups, the
/// language-folder path helpers, the line-feed tag helpers and the json readers.
/// </summary>
public class GameFramework_LocalizeMgrWrap
{
	/// <summary>
	/// Nothing here is callable from Lua until this has run for the given state.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The class is opened with System.Object as its base and a null third argument. Every
		// registration up to EndClass belongs to it.
		L.BeginClass(typeof(GameFramework.LocalizeMgr), typeof(System.Object), null);
		L.RegFunction("SetChangeLanguageCallback", new LuaCSFunction(SetChangeLanguageCallback));
		L.RegFunction("Init", new LuaCSFunction(Init));
		L.RegFunction("InitCurrLocalize", new LuaCSFunction(InitCurrLocalize));
		L.RegFunction("InitLabelLocalization", new LuaCSFunction(InitLabelLocalization));
		L.RegFunction("IsContainKey", new LuaCSFunction(IsContainKey));
		L.RegFunction("GetTranslation", new LuaCSFunction(GetTranslation));
		L.RegFunction("SetTranslation", new LuaCSFunction(SetTranslation));
		L.RegFunction("TransToCurLocalizePath", new LuaCSFunction(TransToCurLocalizePath));
		L.RegFunction("GetLocalizePath", new LuaCSFunction(GetLocalizePath));
		L.RegFunction("HasAsset", new LuaCSFunction(HasAsset));
		L.RegFunction("GetSpriteAtlasPath", new LuaCSFunction(GetSpriteAtlasPath));
		L.RegFunction("ReplaceLF", new LuaCSFunction(ReplaceLF));
		L.RegFunction("RestoreLF", new LuaCSFunction(RestoreLF));
		L.RegFunction("RestoreLF2", new LuaCSFunction(RestoreLF2));
		L.RegFunction("ReadJson", new LuaCSFunction(ReadJson));
		L.RegFunction("ReadJsonByFile", new LuaCSFunction(ReadJsonByFile));
		L.RegFunction("ReadJsonByByte", new LuaCSFunction(ReadJsonByByte));
		L.RegFunction("New", new LuaCSFunction(_CreateGameFramework_LocalizeMgr));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// These registrations pass null as the setter, so the two folder patterns, CN_Lang, CN_End
		// and CurLabelLocalization cannot be assigned from Lua.
		L.RegVar("EditorLanguageFolderPattern", new LuaCSFunction(get_EditorLanguageFolderPattern), null);
		L.RegVar("BundleLanguageFolderPattern", new LuaCSFunction(get_BundleLanguageFolderPattern), null);
		L.RegVar("CN_Lang", new LuaCSFunction(get_CN_Lang), null);
		L.RegVar("CN_End", new LuaCSFunction(get_CN_End), null);
		// Localization_Bundle, languageList, the font-size offset, IsTranslation and CurLocalize
		// have setters and can be assigned from Lua.
		L.RegVar("Localization_Bundle", new LuaCSFunction(get_Localization_Bundle), new LuaCSFunction(set_Localization_Bundle));
		L.RegVar("languageList", new LuaCSFunction(get_languageList), new LuaCSFunction(set_languageList));
		L.RegVar("Label_FontSize_offset", new LuaCSFunction(get_Label_FontSize_offset), new LuaCSFunction(set_Label_FontSize_offset));
		L.RegVar("IsTranslation", new LuaCSFunction(get_IsTranslation), new LuaCSFunction(set_IsTranslation));
		L.RegVar("CurLocalize", new LuaCSFunction(get_CurLocalize), new LuaCSFunction(set_CurLocalize));
		L.RegVar("CurLabelLocalization", new LuaCSFunction(get_CurLabelLocalization), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGameFramework_LocalizeMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The constructor accepts no arguments; any other count raises a Lua error.
			if (count == 0)
			{
				GameFramework.LocalizeMgr obj = new GameFramework.LocalizeMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GameFramework.LocalizeMgr.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetChangeLanguageCallback(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckDelegate turns the Lua function in slot 1 into an Action<string> before it is
			// handed to LocalizeMgr. A value that is not a function raises a Lua error.
			System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 1);
			GameFramework.LocalizeMgr.SetChangeLanguageCallback(arg0);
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
			// The initialisation calls take no arguments, and CheckArgsCount rejects any passed.
			ToLua.CheckArgsCount(L, 0);
			GameFramework.LocalizeMgr.Init();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitCurrLocalize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.LocalizeMgr.InitCurrLocalize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitLabelLocalization(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GameFramework.LocalizeMgr.InitLabelLocalization();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsContainKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The key lookup pushes a plain Lua boolean.
			bool o = GameFramework.LocalizeMgr.IsContainKey(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTranslation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The translation comes back as a Lua string.
			string o = GameFramework.LocalizeMgr.GetTranslation(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetTranslation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// Both the key and the value must be strings. CheckString raises a Lua error for other
			// types.
			GameFramework.LocalizeMgr.SetTranslation(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TransToCurLocalizePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The path helpers each take one string. They push a string, except HasAsset, which
			// pushes a boolean.
			string o = GameFramework.LocalizeMgr.TransToCurLocalizePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalizePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameFramework.LocalizeMgr.GetLocalizePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = GameFramework.LocalizeMgr.HasAsset(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSpriteAtlasPath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameFramework.LocalizeMgr.GetSpriteAtlasPath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReplaceLF(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The line-feed helpers are string-to-string, so a script can pass the result of one
			// into another.
			string o = GameFramework.LocalizeMgr.ReplaceLF(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RestoreLF(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameFramework.LocalizeMgr.RestoreLF(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RestoreLF2(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = GameFramework.LocalizeMgr.RestoreLF2(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadJson(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The nested Dictionary<string, Dictionary<string, string>> is pushed as a single
			// object, not converted into Lua tables.
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> o = GameFramework.LocalizeMgr.ReadJson(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadJsonByFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> o = GameFramework.LocalizeMgr.ReadJsonByFile(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ReadJsonByByte(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ReadJsonByByte is the only reader that takes bytes instead of a string.
			// CheckByteBuffer reads the Lua argument in slot 1 as a byte array.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> o = GameFramework.LocalizeMgr.ReadJsonByByte(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_EditorLanguageFolderPattern(IntPtr L)
	{
		try
		{
			// The folder patterns are pushed as strings and, having no setter, stay fixed from the
			// Lua side.
			LuaDLL.lua_pushstring(L, GameFramework.LocalizeMgr.EditorLanguageFolderPattern);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BundleLanguageFolderPattern(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.LocalizeMgr.BundleLanguageFolderPattern);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CN_Lang(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.LocalizeMgr.CN_Lang);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CN_End(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.LocalizeMgr.CN_End);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Localization_Bundle(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, GameFramework.LocalizeMgr.Localization_Bundle);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_languageList(IntPtr L)
	{
		try
		{
			// languageList is pushed as a List<string> object and is read in Lua through its C#
			// members.
			ToLua.PushObject(L, GameFramework.LocalizeMgr.languageList);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Label_FontSize_offset(IntPtr L)
	{
		try
		{
			// The font-size offset is an int and is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, GameFramework.LocalizeMgr.Label_FontSize_offset);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsTranslation(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, GameFramework.LocalizeMgr.IsTranslation);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurLocalize(IntPtr L)
	{
		try
		{
			// CurLocalize is pushed as a string.
			LuaDLL.lua_pushstring(L, GameFramework.LocalizeMgr.CurLocalize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurLabelLocalization(IntPtr L)
	{
		try
		{
			// CurLabelLocalization is pushed as an object through PushObject and has no setter.
			ToLua.PushObject(L, GameFramework.LocalizeMgr.CurLabelLocalization);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Localization_Bundle(IntPtr L)
	{
		try
		{
			// Like all setters here, the new value comes from slot 2.
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.LocalizeMgr.Localization_Bundle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_languageList(IntPtr L)
	{
		try
		{
			// The non-generic CheckObject is given the List<string> type. Any other value in slot
			// 2 raises a Lua error.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			GameFramework.LocalizeMgr.languageList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Label_FontSize_offset(IntPtr L)
	{
		try
		{
			// The offset is truncated to an int, so 1.7 is stored as 1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			GameFramework.LocalizeMgr.Label_FontSize_offset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsTranslation(IntPtr L)
	{
		try
		{
			// IsTranslation accepts only a real boolean.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			GameFramework.LocalizeMgr.IsTranslation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CurLocalize(IntPtr L)
	{
		try
		{
			// A Lua assignment to CurLocalize goes through the same member assignment as C# code
			// would, with whatever that assignment does in LocalizeMgr.
			string arg0 = ToLua.CheckString(L, 2);
			GameFramework.LocalizeMgr.CurLocalize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
