/*
 * Holds the launch settings as public fields on a MonoBehaviour whose Awake publishes it as the
 * static instance. The static log switches turn the Lua Debugger output and Unity's logger on or
 * off together. The instance methods let Lua set the log level and the graphics tier and read the
 * feature string.
 */
using UnityEngine;

/// <summary>
/// Launch settings on the "Setting" object of the launch scene. The public fields are filled from
/// the scene data (Assets/Setting.json through JsonUtility.FromJsonOverwrite); Lua reads and
/// changes them through GameConfig.instance.
/// </summary>
public class GameConfig : MonoBehaviour
{
    public static GameConfig instance;
    public static string clientSecret = "";

    public bool useLocalAssets = false;     //是否直接读取Assets/Res下的资源
    public string version = "1.0.0";        //第二段是缓存版本号
    public uint appVer = 1;
    public uint StreamingBundleVersion = 1; //包内bundle版本
    public int csVersion = 1;
    public bool isNewApp = false;
    public string bundleVersion = "";
    public string versionUrl = "";
    public string versionUrl_backup = "";
    public string remoteBundleUrl = "";
    public string remoteBundleUrl_backup = "";

    public bool uasAppSplit = false;
    public bool useChangeSize = false;
    public bool useChangeName = false;
    public bool useXXtea = false;
    public string xxTeaKeyStr = "";

    public Vector2 uiSize = new Vector2(1280, 720);
    public int frameRate = 30;
    public float cameraLensRotation = 0f;
    public float cameraAngle = 35f;
    public float cameraOffsetY = 0f;
    public float cameraDistance = 14f;

    public Logger.LogLevel logLevel = Logger.LogLevel.DEBUG;
    public bool useLog = true;
    public bool isExamine = false;
    public PlatformDataEnum platformTag = PlatformDataEnum.PC;
    public string openid = "";
    public string areaId = "";
    public bool isPC = true;
    public string funcStr = "";             //功能开关串, GetFuncStr返回

    void Awake()
    {
        // If several copies exist, the last Awake wins; until one runs, instance is null.
        instance = this;
    }

    public static void SetAllLogStatus(bool flag)
    {
        SetLuaLog(flag);
        SetCSharpLog(flag);
    }

    public static void SetLuaLog(bool flag)
    {
        LuaInterface.Debugger.useLog = flag;
    }

    public static void SetCSharpLog(bool flag)
    {
        Debug.unityLogger.logEnabled = flag;
        // SetCSharpLog is static and may run before Awake, so the field is updated only when an
        // instance exists; Unity's logger is switched either way.
        if (instance != null)
        {
            instance.useLog = flag;
        }
    }

    public void SetLogLevel(int level)
    {
        Logger.SetLogLevel(level);
        // Reads Logger.level back instead of casting the argument, so the field holds whatever
        // level Logger kept for that number.
        logLevel = Logger.level;
    }

    public void SetGraphicsActiveTier(int tier)
    {
        // The int is cast straight to GraphicsTier, whose values are 0 to 2 (Tier1 to Tier3).
        Graphics.activeTier = (UnityEngine.Rendering.GraphicsTier)tier;
    }

    public string GetFuncStr()
    {
        return funcStr;
    }
}
