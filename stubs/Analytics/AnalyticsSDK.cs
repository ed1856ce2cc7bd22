// Stand-in for the analytics SDK and the log server that DataAnalysisToSDK reports to (neither is
// available): it keeps every event it receives, in order, and logs it. Nothing leaves the machine.
using System.Collections.Generic;
using UnityEngine;

public static class AnalyticsSDK
{
    public static readonly List<KeyValuePair<string, string>> Events = new List<KeyValuePair<string, string>>();
    public static readonly List<KeyValuePair<string, string>> LogServerPosts = new List<KeyValuePair<string, string>>();

    public static void TrackEvent(string type, string json)
    {
        Events.Add(new KeyValuePair<string, string>(type, json));
        Debug.Log("[AnalyticsSDK] " + type + " " + json);
    }

    public static void PostLog(string type, string json)
    {
        LogServerPosts.Add(new KeyValuePair<string, string>(type, json));
        Debug.Log("[AnalyticsSDK] log server " + type + " " + json);
    }
}
