/*
 * Extends the Lua client with a hidden, persistent GameObject singleton, a cjson library, a custom
 * file loader and helpers that run and call Lua functions. CreateLuaClient must run before
 * StartMain or CallLuaFunction can reach a Lua state; when no instance exists, CallLuaFunction
 * silently does nothing. Destroy first tells Lua to dispose the game, then tears down the looper
 * and the base client.
 */
using UnityEngine;

namespace GameFramework;

/// <summary>
/// 游戏入口LuaClient扩展
/// </summary>
public class LuaClientExtend : LuaClient {

    public static void CreateLuaClient()
    {
        // Only one instance is created; a second call while one exists does nothing.
        if (null == Instance)
        {
            GameObject go = new GameObject("LuaClientExtend");
            DontDestroyOnLoad(go);

            // HideAndDontSave keeps the object out of the hierarchy and out of saved scenes, while
            // DontDestroyOnLoad keeps it across scene loads.
            go.hideFlags = HideFlags.HideAndDontSave;
            go.AddComponent<LuaClientExtend>();
        }
    }
    public static void DisposeLuaClient()
    {
        var instance = LuaClient.Instance;
        if (null != instance)
        {
            var ins = instance.gameObject;
            // The component is destroyed and Instance is cleared before the GameObject is
            // destroyed, which is why the GameObject reference is taken first.
            GameObject.DestroyImmediate(instance);
            LuaClient.Instance = null;
            if (null != ins)
            {
                GameObject.DestroyImmediate(ins);
            }
        }
    }
    protected override LuaInterface.LuaFileUtils InitLoader()
    {
        // The loader is whichever instance LuaFileUtils.Instance holds, such as one installed by
        // LuaFileUtilsExtend.Init.
        return LuaInterface.LuaFileUtils.Instance;
    }

    protected override void OpenLibs()
    {
        base.OpenLibs();
        OpenCJson();
    }

    protected override void OnLoadFinished()
    {
        luaState.Start();
        // The looper starts only after the state has started, once loading is finished.
        StartLooper();

        Debug.Log("OnLoadFinished");
    }    

    public void StartMain(string luaFile, string luaFun)
    {
        luaState.DoFile(luaFile);
        LuaInterface.LuaFunction main = luaState.GetFunction(luaFun, true);
        main.Call();
        main.Dispose();
    }

    public static void CallLuaFunction(string funcName, object p1 = null, object p2 = null, object p3 = null, object p4 = null, 
        object p5 = null, object p6 = null, object p7 = null, object p8 = null, object p9 = null)
    {
        if (null == LuaClient.Instance)
        {
            return; // 下线了
        }
        LuaInterface.LuaFunction func = LuaClient.GetMainState().GetFunction(funcName);
        // A missing function is skipped without error.
        if (null == func)
        {
            return;
        }
        func.Call(p1, p2, p3, p4, p5, p6, p7, p8, p9);
        // Each call fetches and disposes its own function reference.
        func.Dispose();
        func = null;
    }

    public override void Destroy()
    {
        // Runs while the Lua state still exists, before the looper and base teardown.
        LuaClientExtend.CallLuaFunction("DisposeGame");

        if (null != loop)
        {
            loop.Destroy();
            DestroyImmediate(loop);
            loop = null;
        }
        base.Destroy();
    }    
}
