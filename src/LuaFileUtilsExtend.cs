/*
 * Replaces the Lua file loader so that scripts come either from local search paths or from loaded
 * asset bundles, depending on GameConfig.instance.useLocalAssets. AddLuaFolder registers each
 * script folder in the chosen mode and records it, and ReadFile later reads from that same source.
 * Dispose releases every recorded bundle before the base teardown.
 */
using LuaInterface;
using System.Collections.Generic;

namespace GameFramework;

public class LuaFileUtilsExtend : LuaFileUtils
{
    public static void Init()
    {
        // An existing loader is kept, so Init has no effect once another instance is installed.
        if (LuaFileUtils.Instance == null)
        {
            LuaFileUtils.Instance = new LuaFileUtilsExtend();
        }
    }
    private List<string> folderPaths = new List<string>();
    /// <summary>
    /// 增加Lua脚本目录
    /// </summary>
    /// <param name="luaFolder"></param>
    public void AddLuaFolder(string luaFolder, string md5)
    {
        // Recorded in both modes, so Dispose releases every added folder.
        folderPaths.Add(luaFolder);

        if (GameConfig.instance.useLocalAssets)
        {
            AddSearchPath(luaFolder, false);
            return;
        }
        UnityEngine.Debug.Log(" add lua file:" + luaFolder);
        BundleInfo bundleData = BundleManager.LoadBundle(luaFolder);
        string name = System.IO.Path.GetFileNameWithoutExtension(luaFolder);
        // Registered under the folder's file name without its extension, e.g. "lua/common.unity3d"
        // becomes "common".
        LuaFileUtils.Instance.AddSearchBundle(name, bundleData.GetBundle());

        bundleData.GetBundle().LoadAllAssets();
        UnityEngine.Debug.Log(" lua bundle loaded:" + luaFolder);
    }

    public override void Dispose()
    {
        // Each folder is released with a count of 1, once for each AddLuaFolder call that recorded
        // it.
        for (int i = 0; i < folderPaths.Count; ++ i)
        {
            BundleManager.ReleaseBundle(folderPaths[i], 1);
        }
        folderPaths.Clear();
        base.Dispose();
    }
    /// <summary>
    /// 读取数据
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public override byte[] ReadFile(string fileName)
    {
        if (GameConfig.instance.useLocalAssets)
        {
            return ReadFromFile(fileName);
        }
        return ReadFromBundle(fileName);
    }

    private byte[] ReadFromBundle(string fileName)
    {
        // Lookup uses only the lowercase base name, so "Game/Main.lua" becomes "main" and its
        // folder and extension are ignored; the first bundle holding that name wins.
        fileName = System.IO.Path.GetFileNameWithoutExtension(fileName).ToLower();
        foreach(var item in zipMap.Values)
        {
            var file = item.LoadAsset<UnityEngine.TextAsset>(fileName);
            if(file != null)
            {
                var bytes = file.bytes;
                // The asset is unloaded once its bytes are taken; a name found in no bundle
                // returns null.
                UnityEngine.Resources.UnloadAsset(file);
                return bytes;
            }
        }
        return null;
    }

    private byte[] ReadFromFile(string fileName)
    {
        string path = FindFile(fileName);
        // FindFile resolves the name against the search paths; when it finds no file, null is
        // returned instead of reading.
        return path != null ? System.IO.File.ReadAllBytes(path) : null;
    }
}
