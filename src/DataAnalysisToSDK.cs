/*
 * A single shared instance holds the event names as changeable fields and forwards events to
 * AnalyticsSDK: TrackEvent for tracked events and PostLog for log-server records. Callers pass
 * either ready JSON or a string dictionary, which is serialised to a JSON object first.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

/// <summary>
/// Game events (install, resource download, login, payment...) sent to the analytics SDK. The
/// DataType_* fields are the event names; Lua may rename them.
/// </summary>
public class DataAnalysisToSDK
{
    /// <summary>
    /// Created once when the class is first used; callers reach the name fields through this
    /// instance.
    /// </summary>
    public static readonly DataAnalysisToSDK Instantce = new DataAnalysisToSDK();

    /// <summary>
    /// Each default is the same text as the field's name after "DataType_", so a field left
    /// unchanged sends, for example, "InstallApp" as the event type.
    /// </summary>
    public string DataType_InstallApp = "InstallApp";
    public string DataType_ExtractDataStart = "ExtractDataStart";
    public string DataType_ExtractDataFinish = "ExtractDataFinish";
    public string DataType_GetGameVersionData = "GetGameVersionData";
    public string DataType_StartDownResource = "StartDownResource";
    public string DataType_FirstByteDown = "FirstByteDown";
    public string DataType_DownPercent = "DownPercent";
    public string DataType_DownResourceHalf = "DownResourceHalf";
    public string DataType_FinishDownResource = "FinishDownResource";
    public string DataType_ExtractUPKStart = "ExtractUPKStart";
    public string DataType_ExtractUPKHalf = "ExtractUPKHalf";
    public string DataType_ExtractUPKFinish = "ExtractUPKFinish";
    public string DataType_PreloadFinish = "PreloadFinish";
    public string DataType_OpenStartGameScreen = "OpenStartGameScreen";
    public string DataType_SDKLoginSuccess = "SDKLoginSuccess";
    public string DataType_ClickGoToGameBtn = "ClickGoToGameBtn";
    public string DataType_CreateCharacter = "CreateCharacter";
    public string DataType_SuccessJoinGameWorld = "SuccessJoinGameWorld";
    public string DataType_StartTutorial = "StartTutorial";
    public string DataType_LevelAchieved = "LevelAchieved";
    public string DataType_VIPAchieved = "VIPAchieved";
    public string DataType_FinishTutorial = "FinishTutorial";
    public string DataType_OpenPayment = "OpenPayment";
    public string DataType_PaymentSuccess = "PaymentSuccess";
    public string DataType_PaymentFail = "PaymentFail";
    public string DataType_RoleInfoData = "RoleInfoData";

    public void SendGameDataToSDK(string type, string json)
    {
        AnalyticsSDK.TrackEvent(type, json);
    }

    public void SendGameDataToSDK(string type, Dictionary<string, string> data)
    {
        // A null dictionary is sent as "{}"; otherwise Newtonsoft writes the Dictionary<string,
        // string> as a flat JSON object such as {"key":"value"}.
        SendGameDataToSDK(type, JsonConvert.SerializeObject(data ?? new Dictionary<string, string>()));
    }

    public void PostDatatToLogServer(string type, string json)
    {
        AnalyticsSDK.PostLog(type, json);
    }
}
