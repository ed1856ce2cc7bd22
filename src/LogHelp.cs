/*
 * BaseLog supplies default device data: a "wifi" network state, a fixed device JSON string, the
 * channel id read back from LogHelp, and empty copy and unzip operations. LogHelp is a hidden
 * singleton created by Init, and its Awake creates the BaseLog and subscribes to Unity log
 * messages. InitDeviceInfo parses the device JSON into public fields, derives a lowercase MD5 log
 * signature and finds the local IPv4 address, while several methods just forward to the BaseLog.
 * Errors and exceptions are also kept in a newest-first history, handled as in
 * ApplicationEventHandler but without writing a file.
 */
using Core.Utilities;
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using UnityEngine;

public class BaseLog
{
    public virtual string GetNetWorkState()
    {
        return "wifi";
    }

    public virtual string GetDeviceInfo()
    {
        // A constant JSON object holding the keys that InitDeviceInfo reads: group_id,
        // device_model, mac_addr, udid, os_name and os_ver.
        return "{\"group_id\":2,\"device_model\":\"samsung#GT-I9308#ARMv7 Processor rev 0 (v7l)#4#200000#\",\"mac_addr\":\"02:00:00:00:00:01\",\"udid\":\"000000000000001\",\"os_name\":\"android\",\"os_ver\":\"4.3\"}";
    }

    public virtual int GetChannelId()
    {
        // Reads the LogHelp singleton, so it needs LogHelp.Init to have run first; before that,
        // instance is null.
        return LogHelp.instance.channel_id;
    }

    public virtual void SetSceneBrightness(int br)
    {
    }

    public virtual void StartCopy(string oldPath, string newPath)
    {
    }
    
    public virtual void StartUnzip(string oldPath, string newPath)
    {
    }

    public virtual string GetCopyStatus()
    {
        return "";
    }

    public virtual int GetCopyNum()
    {
        return 0;
    }
}

// LogHelp is a logging tool for communicate server...
public class LogHelp : MonoBehaviour
{
    private static LogHelp _instance;
    public static LogHelp instance
    {
        get
        {
            return _instance;
        }
    }
    [HideInInspector]   
	public string device_model = "";
	[HideInInspector]
	public string os_ver = "";
    [HideInInspector]
    public string mac_addr = "";
	[HideInInspector]
	public string udid = "";
	[HideInInspector]
	public string app_ver = "";
    [HideInInspector]
    public string network = "";
	[HideInInspector]
	public string os_name = "";
	[HideInInspector]
	public int group_id = 2;    // 2:android 3: iOS
	[HideInInspector]
	public string app_channel = "";
    [HideInInspector]
    public string platform_tag = "";
    [HideInInspector]
    public string logSign = "";
    [HideInInspector]
    public string ip = "";
	[HideInInspector]
	public string content;

	public int channel_id = 99999;

	private BaseLog logIns;

    public void SetChannelID(int cid)
    {
        channel_id = cid;
    }

    public static void Init()
    {
        // The implicit Unity bool check is true when the singleton is null or its object has been
        // destroyed.
        if (instance == false)
        {
            GameObject go = new GameObject("LogHelp") { hideFlags = HideFlags.HideAndDontSave };
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<LogHelp>();
        }
    }

    /// <summary>
	/// Awake...
	/// </summary>
	void Awake (){
		// os_name stays "windows" until InitDeviceInfo overwrites it from the device JSON.
		logIns = new BaseLog();
		// set as default...
		os_name = "windows";
        Application.logMessageReceived += _OnLogError;
	}
	
	// Use this for initialization
	void Start (){
    }

    /// <summary>
    /// Inits the device info.
    /// </summary>
    public void InitDeviceInfo () {
		Logger.Log("LogHelp:InitDeviceInfo() channel_id:"+ logIns.GetChannelId().ToString());
		// With BaseLog this reads channel_id back from this same object, so the value stays as it
		// was.
		SetChannelID(logIns.GetChannelId());
		content = logIns.GetDeviceInfo ();

		if (!string.IsNullOrEmpty (content)) {
			// Every key except mac_addr is read without a null check; mac_addr keeps its previous
			// value when the key is missing.
			Common.Json.JsonData json = Common.Json.JsonData.ToJsonObject (content);
			udid = json["udid"].ToString ();
			device_model = json["device_model"].ToString ();
			os_ver = json["os_ver"].ToString ();
			group_id = int.Parse(json["group_id"].ToString ());
			os_name = json["os_name"].ToString ();
            // The signature is the lowercase MD5 of udid followed by GameConfig.clientSecret, so
            // it changes whenever udid changes.
            logSign = EncryptUtil.md5(udid + GameConfig.clientSecret).ToLower();
            if (json["mac_addr"] != null)
			{
				mac_addr = json["mac_addr"].ToString();
			}
			ip = GetIP (0);
 		}
	}

    /// <summary>
    /// Scans the Wi-Fi and Ethernet interfaces that are up and keeps overwriting output, so the
    /// last matching address found wins. Returns "" when none match or when Addfam is neither 0 nor
    /// 1, and null when IPv6 is requested on a system without IPv6 support.
    /// </summary>
    public string GetIP(int Addfam)
    {
        //Addfam = 0 表示获取IPV4,Addfam = 1 表示获取IPV6
        if (Addfam == 1 && !Socket.OSSupportsIPv6)
        {
            return null;
        }

        string output = "";

        foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
        {
            NetworkInterfaceType wirelessType = NetworkInterfaceType.Wireless80211;   
            NetworkInterfaceType ethernetType = NetworkInterfaceType.Ethernet;

            if ((item.NetworkInterfaceType == wirelessType || item.NetworkInterfaceType == ethernetType) && item.OperationalStatus == OperationalStatus.Up)
            {
           
                foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                {
                    //IPv4
                    if (Addfam == 0)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            output = ip.Address.ToString();
                        }
                    }
                    //IPv6
                    else if (Addfam == 1)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetworkV6)
                        {
                            output = ip.Address.ToString();
                        }
                    }
                }
            }
        }
        return output;
    }

    /// <summary>
    /// 设置游戏平台标识，用于区分不同的渠道号
    /// </summary>
    /// <param name="platformTag">Platform tag.</param>
    public void SetPlatformTag(string platformTag)
    {
        platform_tag = platformTag;
    }

	public string GetCrtV(){
		// Returns the current text of the system clipboard.
		return GUIUtility.systemCopyBuffer;
	}

	public  void SetAppVer(string ver)
	{
		// In the editor app_ver is always left empty, whatever is passed in.
		if(Application.isEditor)
		{
			app_ver = "";
			return;
		}

		app_ver = ver;
	}

	public string GetNetworkState(){
		return logIns.GetNetWorkState ();
	}
	
	public string GetDeviceInfo(){
		return content;
	}
	
	public void SetSceneBrightness(int br){
		logIns.SetSceneBrightness (br);
	}

	public void StartCopy(string src, string to){
		logIns.StartCopy (src, to);
	}

	public void StartUnzip(string src, string to){
		logIns.StartUnzip (src, to);
	}

	public string GetCopyStatus(){
		return logIns.GetCopyStatus ();
	}
	public virtual int GetCopyNum(){
		return logIns.GetCopyNum ();
	}
    #region HttpRequest

    public void UpdateVersionHttpRequest(long reachUpdateTimeStamp, int updateStatus, int useTime)
    {
    }

    public void LoadVersionHttpRequest()
    {
    }

    public void ActiveGameHttpRequest()
    {
    }
    #endregion

    /// <summary>
    /// Returns 32 lowercase hex characters, two per hash byte with the leading zero kept, e.g. byte
    /// 10 becomes "0a".
    /// </summary>
    public string Md5Sum(string input)
    {
        // Use input string to calculate MD5 hash
        System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
        byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(input);
        byte[] hashBytes = md5.ComputeHash(inputBytes);

        // Convert the byte array to hexadecimal string
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < hashBytes.Length; i++)
        {
            sb.Append(hashBytes[i].ToString("x2"));
        }
        return sb.ToString();
    }

    public void SendMessageToPlatform(int eventId, string cid = "0", string uid = "0")
    {
    }

    public StringBuilder strBuilder = new StringBuilder();
    StringBuilder tempStrBuilder = new StringBuilder();
    string lastError = null;
    int errorNum = 0;
    /// <summary>
    /// Keeps only Error and Exception entries and drops an error identical to the one just before
    /// it. Each new error goes to the front. On the ninth, the history restarts holding only the
    /// previous error's text, with no newline, behind the new one.
    /// </summary>
    void _OnLogError(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Error || type == LogType.Exception)
        {
            if (stackTrace.Equals(""))
            {
                int index = condition.IndexOf("stack traceback:");
                if (index != -1)
                {
                    // Skips the 16-character marker plus one more character.
                    stackTrace = condition.Substring(index + 17);
                }
            }

            // repeat occur
            if ((condition + stackTrace).Equals(lastError))
            {
                return;
            }

            tempStrBuilder.Append(condition);
            tempStrBuilder.Append(stackTrace);
            tempStrBuilder.Append("\n");
            string info = tempStrBuilder.ToString();
            tempStrBuilder.Clear();

            ++errorNum;
            if (errorNum > 8)
            {
                // reset
                errorNum = 0;
                strBuilder.Clear();
                strBuilder = new StringBuilder();
                strBuilder.Append(lastError);
            }

            strBuilder.Insert(0, info);

            lastError = condition + stackTrace;
        }
    }

    public string GetLogError()
    {
        return strBuilder.ToString();
    }

    public void ClearLogError()
    {
        // Empties the history but leaves errorNum and lastError, so a repeat of the last error is
        // still suppressed and the ninth-error restart keeps counting from before the clear.
        strBuilder.Length = 0;
    }
}
