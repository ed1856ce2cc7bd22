/*
 * Every query and payment call is passed straight to PCApp.Channel, so PCApp alone decides which
 * channel answers. The Login and Pay event methods push their JSON through ReflechInvoke, and only
 * when its Instance exists; an event raised before that is lost.
 */
using GameFramework;
using Newtonsoft.Json;

namespace PCGame
{
    /// <summary>
    /// Windows platform entry. Lua calls it through ReflechInvoke.CallPlatformMethod("PCGame.WinSDK",
    /// method, json) and gets a JSON answer: {"code":n} or {"code":1,"data":"..."}. Results that come
    /// later (login, payment) go to Lua through ReflechInvoke's event callback as {"event":...}.
    /// </summary>
    public static class WinSDK
    {
        public static string AutoLogin()
        {
            return PCApp.Channel.AutoLogin();
        }

        public static string GetOpenId()
        {
            return PCApp.Channel.GetOpenId();
        }

        public static string GetSDKToken()
        {
            return PCApp.Channel.GetSDKToken();
        }

        public static string GetPFKey()
        {
            return PCApp.Channel.GetPFKey();
        }

        public static string GetPf()
        {
            return PCApp.Channel.GetPf();
        }

        public static string GetSdkParam(string key)
        {
            return PCApp.Channel.GetSdkParam(key);
        }

        public static string Pay(string payData)
        {
            return PCApp.Channel.Pay(payData);
        }

        public static void OnApplicationQuit(bool shouldNotifyHall)
        {
            PCApp.Channel.OnApplicationQuit(shouldNotifyHall);
        }

        public static void LoginSuccess()
        {
            SendEvent("{\"event\":\"LoginSuccess\"}");
        }

        public static void LoginFail(string msg)
        {
            // JsonConvert.ToString quotes and escapes msg, so quotes or newlines still give valid
            // JSON; null becomes empty, giving {"event":"LoginFail","msg":""}.
            SendEvent("{\"event\":\"LoginFail\",\"msg\":" + JsonConvert.ToString(msg ?? "") + "}");
        }

        public static void PayFail()
        {
            SendEvent("{\"event\":\"PayFail\"}");
        }

        /// <summary>
        /// The code is written as a bare number: OkResult(0) gives {"code":0}.
        /// </summary>
        public static string OkResult(int code)
        {
            return "{\"code\":" + code + "}";
        }

        /// <summary>
        /// data always goes out as a JSON string, even if it holds JSON itself: ResultJson("a")
        /// gives {"code":1,"data":"a"}.
        /// </summary>
        public static string ResultJson(string data)
        {
            return "{\"code\":1,\"data\":" + JsonConvert.ToString(data ?? "") + "}";
        }

        static void SendEvent(string message)
        {
            if (ReflechInvoke.Instance)
            {
                ReflechInvoke.Instance.EventCallback(message);
            }
        }
    }
}
