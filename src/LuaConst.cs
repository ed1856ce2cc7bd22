/*
 * Holds static path strings and two switches for the Lua runtime, all filled once by the static
 * constructor the first time the class is used.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public static class LuaConst
{
	public static string luaDir;

	public static string toluaDir;

	public static string osDir;

	public static string luaResDir;

	public static string zbsDir;

	public static bool openLuaSocket;

	public static bool openLuaDebugger;

	static LuaConst()
	{
		luaDir = Application.dataPath + "/Res/Lua";
		toluaDir = Application.dataPath + "/Res/Lua/";
		osDir = "Win";
		// Built from osDir, so osDir has to be assigned on the line above before this join runs.
		luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);
		zbsDir = "D:/ZeroBraneStudio/lualibs/mobdebug";
		openLuaSocket = false;
		openLuaDebugger = false;
	}
}
