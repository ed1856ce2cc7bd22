namespace PCGame
{
    /// <summary>
    /// A PC login/payment channel. WinSDK hands Lua's platform calls to the channel of PCApp; the
    /// string results are WinSDK.OkResult / WinSDK.ResultJson answers.
    /// </summary>
    public abstract class PCChannelSDKBase
    {
        public abstract void Init();
        public abstract string AutoLogin();
        public abstract string GetOpenId();
        public abstract string GetSDKToken();
        public abstract string GetPFKey();
        public abstract string GetPf();
        public abstract string GetSdkParam(string key);
        public abstract string Pay(string payData);
        public abstract void OnApplicationQuit(bool shouldNotifyHall);
    }
}
