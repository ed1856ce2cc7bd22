/*
 * Starts the game. Awake registers the singleton, reports an install event and keeps this object
 * and the "Setting" object across scene loads. Start keeps the screen awake, prepares cache paths
 * from the app version and runs StartGame, which initialises framework services in a fixed order,
 * then the Lua engine, then the Lua entry point. A restart goes through ReSart, which builds a
 * ReLaunch that Update steps and whose end callback runs StartGame(true). On quit, the Lua client
 * and TCP client are shut down.
 */
using UnityEngine;
using Core;

/// <summary>
/// 游戏入口
/// </summary>
public class GameLaunch : MonoBehaviour
{
    ReLaunch _reLaunch;
    public static GameLaunch Instance { get; protected set; }

    void Awake()
    {
        Instance = this;
        gameObject.name = "GameLaunch";

        DataAnalysisToSDK.Instantce.SendGameDataToSDK(DataAnalysisToSDK.Instantce.DataType_InstallApp, "{}");
        DontDestroyOnLoad(this);
        DontDestroyOnLoad(GameObject.Find("Setting"));
        gameObject.hideFlags = HideFlags.HideInHierarchy;
    }

    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AssetConst.InitPath(CheckNewApp());
        StartGame();

        PCGame.PCApp.Start();
    }

    /// <summary>
    /// When reStart is true, the extract-data analytics events are not sent; they go out only on
    /// the first launch.
    /// </summary>
    void StartGame(bool reStart = false)
    {
        if (!reStart)
            DataAnalysisToSDK.Instantce.SendGameDataToSDK(DataAnalysisToSDK.Instantce.DataType_ExtractDataStart, "{}"); 

        if (_reLaunch != null)
        {
            // Disposing here also stops Update from stepping the ReLaunch whose end callback
            // called this method.
            _reLaunch.Dispose();
            _reLaunch = null;
        }

        GameFramework.BundleCfg.Init(GameConfig.instance.StreamingBundleVersion);
        GameFramework.BundleCfg.SetStreamingBundle("Lua/Launch", true);
        GameFramework.GameLoop.Init();
        LogHelp.Init();     //打点信息收集 必须
        GameFramework.ReflechInvoke.Init();
        ApplicationEventHandler.Init();
        GameFramework.SceneCite.Init();
        GameFramework.AssetManager.CreateInstance(GameConfig.instance.useLocalAssets);
        GameFramework.LocalizeMgr.Init();
        // The Lua engine is set up after the asset and localisation managers; LaunchLua then casts
        // LuaClient.Instance to the client created here.
        InitLuaEngine();

        if (!reStart)
            DataAnalysisToSDK.Instantce.SendGameDataToSDK(DataAnalysisToSDK.Instantce.DataType_ExtractDataFinish, "{}");

        LaunchLua(reStart);
    }

    void InitLuaEngine()
    {
        GameFramework.LuaFileUtilsExtend.Init();
        AddLuaFolder("Lua/Launch");
        GameFramework.LuaClientExtend.CreateLuaClient();
    }

    void LaunchLua(bool reStart = false)
    {
        (LuaClient.Instance as GameFramework.LuaClientExtend).StartMain("Launch.lua", "GameStart");
    }

    public void AddLuaFolder(string folderPath, string md5 = null)
    {
        (LuaInterface.LuaFileUtils.Instance as GameFramework.LuaFileUtilsExtend).AddLuaFolder(folderPath, md5);
    }

    /// <summary>
    /// While a restart is in progress, further calls are ignored; beginCall runs on the next
    /// Update.
    /// </summary>
    public void ReSart(System.Action beginCall, string[] aliveAssetList)
    {
        if (_reLaunch == null)
        {
            System.Action endCall = () =>
            {
                StartGame(true);    
            };
            _reLaunch = new ReLaunch(beginCall, endCall, aliveAssetList);
        }
    }

    /// <summary>
    /// Returns the second dot-separated part of GameConfig's version, e.g. "1.23.4" gives 23. A
    /// stored value of -1 (first run) or any other mismatch marks the app as new, deletes the old
    /// version's cache folder, clears Unity's cache, stores the new number and ensures the new
    /// folder exists. A version with fewer than two parts or a non-numeric second part throws.
    /// </summary>
    int CheckNewApp()
    {
        int _appVer = Util.GetInt("_appVer", -1);
        string[] temp = GameConfig.instance.version.Split(".");
        int curVer = System.Convert.ToInt32(temp[1]);
        if (curVer != _appVer)
        {
            GameConfig.instance.isNewApp = true;
            // clear old ver cache...
            string oldVerURI = AssetConst.GetCacheURI(_appVer);
            bool b = FileTool.DeleteDirectory(oldVerURI, true);
            Debug.LogError("new app clear " + b);

            Caching.ClearCache();
            Util.SetInt("_appVer", curVer);  // update new ver

            string curVerURI = AssetConst.GetCacheURI(curVer);
            if (!FileTool.IsExistDirectory(curVerURI))
            {
                FileTool.CreateDirectory(curVerURI);
            }
        }
        return curVer;
    }

    void Update()
    {   
        if (_reLaunch != null)
        {
            _reLaunch.Update();
        }

        PCGame.PCApp.Update();
    }

    float _lastAndroidBackTime = 0;
    public void OnAndroidBackPressed()
    {
    }

    void OnApplicationQuit()
    {
        Debug.Log("OnApplicationQuit");
        PCGame.WinSDK.OnApplicationQuit(PCGame.PCApp.ShouldNotifyHallExit());
        GameFramework.LuaClientExtend.DisposeLuaClient();
        GameFramework.Net.TcpGameClientForLua.Close();
    }
}
