/*
 * Checks that game scripts and C# reach the platform services: the voice engine, the PC channel
 * SDK with its pay overlays, local notifications and analytics, error and level logging with
 * lifecycle callbacks, cache and data files with crypto, a server-fed word filter, and the
 * handling of hidden resources. Most tests write a Lua launch script, call Boot, then drive
 * frames, engine events or Lua functions, and assert on Logs or on the static recording
 * collections of the services. Until keeps running frames while sleeping, so work on other threads
 * can finish. Serve starts a loopback HTTP server whose handler supplies every response body, and
 * tests release it with using.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Common.Utils;
using Core.Utilities;
using GameFramework;
using LuaInterface;
using Notifications;
using PCGame;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlatformTests : GameTest
    {
        const string Launch = "Res/Lua/Launch/Launch.lua";

        /// <summary>Runs frames (real time passing too, for worker-thread requests) until done, at most ~5 s; returns the frames run.</summary>
        int Until(Func<bool> done)
        {
            // Stops at the first check where done is true, or after 500 rounds of one frame plus a
            // 10 ms sleep. It never fails on timeout; the assertion that follows each call reports
            // a missing result. The returned count tells callers how many frames the wait took.
            int n = 0;
            for (; n < 500 && !done(); n++) { Frames(1); Thread.Sleep(10); }
            return n;
        }

        static HttpListener Serve(Func<HttpListenerRequest, byte[]> answer, out string baseUrl)
        {
            // Binding port 0 lets the OS choose a free loopback port. The port is read and then
            // released for HttpListener, whose prefixes need a concrete port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener http = new HttpListener();
            baseUrl = "http://127.0.0.1:" + port + "/";
            http.Prefixes.Add(baseUrl);
            http.Start();
            // The accept loop runs on the thread pool. GetContextAsync throws once the listener is
            // stopped or disposed, and that ends the loop.
            Task.Run(async () =>
            {
                while (http.IsListening)
                {
                    HttpListenerContext c;
                    try { c = await http.GetContextAsync(); } catch (Exception) { return; }
                    // answer runs on a pool thread, so a caller that collects requests must lock,
                    // as the pay test does.
                    byte[] body = answer(c.Request);
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }
            });
            return http;
        }

        /// <summary>
        /// Produces lowercase hex MD5, the form the voice file ids and the log signature are
        /// compared against.
        /// </summary>
        static string Md5(byte[] b) => Convert.ToHexString(MD5.HashData(b)).ToLowerInvariant();

        // Lua drives the voice engine: GameStart logs in and records; UpdateBeat (every frame) polls
        // through Update(dt), stops the recording on its 15th call and uploads it; each callback
        // starts the next step.
        const string VoiceLua = @"
local v, rec, fid, played
local n = 0
function GameStart()
  v = VoiceInterface.GetIns()
  v:Init('app1', 'key1', 'udp://127.0.0.1:10001')
  v:SetLuaCallback(OnUpload, OnSpeechToText, OnPlayEnd, OnSpeechTranslate, OnTextTranslate, OnFileTranslate, OnDownload)
  print('login ' .. v:Login('player1'))
  rec = v:RecordStart()
  print('again ' .. tostring(v:RecordStart()))
end
function UpdateBeat(dt)
  if not v then return end
  n = n + 1
  v:Update(dt)
  if n == 15 then
    local r = v:RecordStop()
    print('stop|' .. tostring(r[0] == rec) .. '|' .. r[0] .. '|' .. r[1])
    v:UnloadVoice(r[0])
  end
end
function OnUpload(path, id) fid = id print('upload ' .. id) v:PlayVoice(id) end
function OnDownload(ok, path, id) print('download ' .. tostring(ok) .. ' ' .. id) end
function OnPlayEnd(ok)
  print('playEnd ' .. tostring(ok))
  if played then return end
  played = true
  v:SpeechToText(fid)
  v:SpeechTranslate(fid, 1, 2)
  v:SpeechFileTranslate(rec, 1, 3)
  v:TextTranslate('hello', 1, 2)
  v:PlayVoice(fid)
  print('stopPlay ' .. tostring(v:StopPlayVoice()))
end
function OnSpeechToText(ok, id, text) print('stt ' .. tostring(ok) .. ' ' .. text) end
function OnSpeechTranslate(ok, src, dst) print('st ' .. tostring(ok) .. ' ' .. src .. ' | ' .. dst) end
function OnFileTranslate(ok, path, src, dst) print('sft ' .. tostring(ok) .. ' ' .. tostring(path == rec) .. ' ' .. dst) end
function OnTextTranslate(ok, sl, src, tl, dst) print('tt ' .. tostring(ok) .. ' ' .. sl .. ' ' .. src .. ' ' .. tl .. ' ' .. dst) end
function Translate(text) v:TextTranslate(text, 1, 2) end
";

        [Fact]
        public void VoiceFromLuaRecordsUploadsPlaysAndTranslates()
        {
            WriteData(Launch, VoiceLua);
            Boot();
            // Twenty frames take the script past its 15th UpdateBeat, where recording stops, and
            // leave frames for the chain of callbacks that follows.
            Frames(20);

            Assert.Contains("login 0", Logs);
            Assert.Contains("again nil", Logs);   // a second start while recording is refused
            // The stop line has the form 'stop|match|path|seconds'. Split on '|', [1] says whether
            // RecordStop's id equals the id RecordStart returned, [2] is the file path and [3] is
            // the length.
            string[] stop = Logs.Single(l => l.StartsWith("stop|")).Split('|');
            Assert.Equal("true", stop[1]);
            Assert.Equal("0.5", stop[3]);   // 15 frames of 1/30 s
            // The recorded file holds a header line followed by the length in milliseconds, so 0.5
            // s is written as 500.
            Assert.Equal("#!VOICE\n500", File.ReadAllText(stop[2]));
            // A file id is 'fid-' followed by the MD5 of the file's contents, so the upload, the
            // download and the speech calls all share this id.
            string fid = "fid-" + Md5(File.ReadAllBytes(stop[2]));
            Assert.Contains("upload " + fid, Logs);
            Assert.Contains("download true " + fid, Logs);
            Assert.Contains("stt true [0] " + fid, Logs);
            // Each result echoes its input prefixed with the bracketed number passed from Lua. For
            // example, SpeechTranslate(fid, 1, 2) gives '[1] fid' as the source and '[2] fid' as
            // the target.
            Assert.Contains($"st true [1] {fid} | [2] {fid}", Logs);
            Assert.Contains("sft true true [3] " + Path.GetFileName(stop[2]), Logs);
            Assert.Contains("tt true 1 hello 2 [2] hello", Logs);
            Assert.Contains("stopPlay true", Logs);
            Assert.Equal(1, Count("playEnd true"));   // the stopped replay never ends
            Assert.Equal(0, Count("playEnd false"));

            // While paused, the queued translation produces no callback over three frames. One
            // frame after resuming, it arrives exactly once, which shows the callback was held
            // rather than dropped.
            EngineHost.Pause(true);
            LuaClientExtend.CallLuaFunction("Translate", "later");
            Frames(3);
            Assert.Equal(0, Count("tt true 1 later 2 [2] later"));
            EngineHost.Pause(false);
            Frames(1);
            Assert.Equal(1, Count("tt true 1 later 2 [2] later"));
        }

        // Lua reaches the platform as the game does: ReflechInvoke's event callback and
        // CallPlatformMethod("PCGame.WinSDK", ...); CallStaticMethod passes an argument list itself.
        const string PlatformLua = @"
local RI = GameFramework.ReflechInvoke
function GameStart() RI.Instance:SetEventCallback(function(m) print('event ' .. m) end) end
function Call(method, json) print('answer ' .. RI.Instance:CallPlatformMethod('PCGame.WinSDK', method, json)) end
function CallStatic(method, arg)
  local ok = RI.Instance:CallStaticMethod('PCGame.WinSDK', method, {arg})
  print('static ' .. tostring(ok) .. ' ' .. tostring(RI.Instance.ResultTemp))
end
";

        [Fact]
        public void PcPlatformLogsInPaysAndStartsTheLauncherOnQuit()
        {
            WriteData(Launch, PlatformLua);
            byte[] png = { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R', 0, 0, 0, 120, 0, 0, 0, 90, 8, 2, 0, 0, 0 };
            // Records the path and query of each request. The lock is needed because the server
            // thread adds entries while the test reads them.
            List<string> asked = new List<string>();
            using HttpListener http = Serve(r => { lock (asked) asked.Add(r.Url.PathAndQuery); return png; }, out string url);
            Boot();   // PCApp.Start: the channel read this process's command line (the Player run covers -token=)
            // ParseCommandLine is private, so reflection lets the test feed argument lists
            // straight to the channel singleton.
            MethodInfo parse = typeof(FlashChannelSDK).GetMethod("ParseCommandLine", BindingFlags.Instance | BindingFlags.NonPublic);
            void Args(params string[] a) => parse.Invoke(FlashChannelSDK.Instance, new object[] { a });
            // This list has only the executable name and no -token=, and in that state AutoLogin
            // below answers code 1 and raises LoginSuccess.
            Args("game.exe");

            // Calls the Lua Call function and returns the text after 'answer ' on the newest line
            // of that kind.
            string Call(string method, string json = null)
            {
                LuaClientExtend.CallLuaFunction("Call", method, json);
                return Logs.Last(l => l.StartsWith("answer ")).Substring("answer ".Length);
            }
            Assert.Equal("{\"code\":1}", Call("AutoLogin"));
            Assert.Contains("event {\"event\":\"LoginSuccess\"}", Logs);
            Assert.Equal("{\"code\":1,\"data\":\"fc\"}", Call("GetPf"));

            // The parsed values are checked below. The quotes around s9 are stripped, and the
            // parameter passed as --Source is asked for as 'source'.
            Args("game.exe", "-token=tk1", "--Source=\"s9\"", "-fcext=e1");
            try
            {
                Assert.True(PCApp.ShouldNotifyHallExit());
                Assert.Equal("{\"code\":1,\"data\":\"tk1\"}", Call("GetSDKToken"));
                Assert.Equal("{\"code\":1,\"data\":\"s9\"}", Call("GetSdkParam", "source"));
                Assert.Equal("{\"code\":1,\"data\":\"e1\"}", Call("GetSdkParam", "fcext"));
                // The arguments supply no open id and no pf key, so both come back as empty
                // strings inside a code 1 answer.
                Assert.Equal("{\"code\":1,\"data\":\"\"}", Call("GetOpenId"));
                Assert.Equal("{\"code\":1,\"data\":\"\"}", Call("GetPFKey"));

                Assert.Equal("{\"code\":1}", Call("AutoLogin"));   // game.flash.cn is not reachable here
                // The failed token login is reported later than AutoLogin's own answer, so Until
                // waits for its event line.
                Until(() => Logs.Exists(l => l.StartsWith("event {\"event\":\"LoginFail\"")));
                Assert.Contains("event {\"event\":\"LoginFail\",\"msg\":\"token登录失败\"}", Logs);

                LuaClientExtend.CallLuaFunction("CallStatic", "Pay", "");   // CallPlatformMethod drops an empty json
                // With no json, the static call itself succeeds and leaves code 0 in ResultTemp,
                // and a PayFail event follows.
                Assert.Contains("static true {\"code\":0}", Logs);
                Assert.Contains("event {\"event\":\"PayFail\"}", Logs);
                // A pay json carrying a url opens the overlay. The overlay blocks UI camera events
                // and asks the local server for the QR image, with type and size appended to the
                // given query.
                Assert.Equal("{\"code\":1}", Call("Pay", "{\"url\":\"" + url + "pay?x=2\",\"money\":\"30\",\"qq\":\"12345\"}"));
                Assert.True(UICamera.ignoreAllEvents);
                FlashPayOverlay overlay = UnityEngine.Object.FindObjectOfType<FlashPayOverlay>();
                FieldInfo tex = typeof(FlashPayOverlay).GetField("_tex", BindingFlags.Instance | BindingFlags.NonPublic);
                // _tex is private, so the test waits until the overlay has stored the downloaded
                // texture.
                Until(() => tex.GetValue(overlay) != null);
                Assert.Equal(120, ((Texture2D)tex.GetValue(overlay)).width);   // the QR image as downloaded
                // Exactly one request reached the server, with its query extended as shown.
                Assert.Equal(new[] { "/pay?x=2&type=1&size=400" }, asked);
                // Destroying the overlay gives input back to the UI camera one frame later.
                UnityEngine.Object.Destroy(overlay.gameObject);
                Frames(1);
                Assert.False(UICamera.ignoreAllEvents);

                // The second overlay also blocks input, and when it finds no browser to embed it
                // only logs the message checked below.
                YYPayOverlay.Show(url + "yy");
                Frames(1);
                Assert.True(UICamera.ignoreAllEvents);
                Assert.Contains("[YYPayOverlay] 未找到 Edge/Chrome，无法在游戏内打开充值内嵌页。", Logs);

                // An empty file named after the main executable is created before Quit. The launch
                // attempt then fails with DllNotFoundException, which is logged, and Quit still
                // returns.
                File.WriteAllText(Path.Combine(Root, FlashChannelSDK.MainExeName), "");
                EngineHost.Quit();
                Assert.Contains(Logs, l => l.StartsWith("[FlashChannelSDK] OpenFC failed: System.DllNotFoundException"));
            }
            finally
            {
                // Feeds an empty argument list, so later tests start with no parsed token or
                // parameters.
                Args();
            }
        }

        /// <summary>
        /// Notifications are sent with each count of optional arguments, so the defaults of the
        /// shorter overloads show up in the scheduled records, and ids 3 and 13 are cancelled
        /// afterwards. 5000000000 is outside the 32-bit range, so the delay has to be carried as a
        /// long. The doubled quotes are verbatim-string escapes, and Lua sees plain JSON.
        /// </summary>
        const string NotifyLua = @"
function GameStart()
  local N = Core.Utilities.LocalNotification
  local c = {r = 10, g = 20, b = 30, a = 255}
  N.SendNotification(1, 60, 't1', 'c1')
  N.SendNotification(2, 5000000000, 't2', 'c2', c)
  N.SendNotification(3, 70, 't3', 'c3', c, false)
  N.SendNotification(4, 80, 't4', 'c4', c, false, false)
  N.SendNotification(5, 90, 't5', 'c5', c, false, false, false)
  N.SendNotification(6, 100, 't6', 'c6', c, true, false, true, 'icon6')
  N.SendNotification(7, 110, 't7', 'c7', c, true, true, false, 'icon7', 0)
  N.SendRepeatingNotification(11, 10, 3600, 'r1', 'rc1')
  N.SendRepeatingNotification(12, 20, 3600, 'r2', 'rc2', c)
  N.SendRepeatingNotification(13, 30, 3600, 'r3', 'rc3', c, false)
  N.SendRepeatingNotification(14, 40, 3600, 'r4', 'rc4', c, false, false)
  N.SendRepeatingNotification(15, 50, 3600, 'r5', 'rc5', c, false, false, false)
  N.SendRepeatingNotification(16, 60, 7200, 'r6', 'rc6', c, true, false, true, 'icon16')
  N.CancelNotification(3)
  N.CancelNotification(13)
  local D = DataAnalysisToSDK.Instantce
  D:SendGameDataToSDK(D.DataType_SDKLoginSuccess, '{""uid"":""u1""}')
  D:SendGameDataToSDK('OnlyName')
  D:PostDatatToLogServer('login', '{""lv"":3}')
  print('notified')
end
function SendTable(dict) DataAnalysisToSDK.Instantce:SendGameDataToSDK('Table', dict) end
";

        [Fact]
        public void NotificationsAndAnalyticsFromLuaReachTheirServices()
        {
            // These recorders are static and outlive a single test, so they are emptied before
            // Boot.
            OSNotifications.Scheduled.Clear();
            OSNotifications.Cancelled.Clear();
            AnalyticsSDK.Events.Clear();
            AnalyticsSDK.LogServerPosts.Clear();
            WriteData(Launch, NotifyLua);
            Boot();

            Assert.Contains("notified", Logs);
            Color32 c = new Color32(10, 20, 30, 255);
            // Builds an expected record. Omitted flags default to true, the icon to 'app_icon' and
            // the repeat to 0 for one-shot sends, and the last field is always 'Inexact'.
            // Notification 7's trailing 0 from Lua has no field here.
            ScheduledNotification N(int id, long delay, long every, string t, string m, Color32 col, bool s = true, bool v = true, bool l = true, string icon = "app_icon")
                => new ScheduledNotification(id, delay, every, t, m, col, s, v, l, icon, "Inexact");
            // Ids 3 and 13 are absent, so a cancel removes the scheduled record. An omitted colour
            // is recorded as default(Color32).
            Assert.Equal(new[]
            {
                N(1, 60, 0, "t1", "c1", default), N(2, 5000000000, 0, "t2", "c2", c),
                N(4, 80, 0, "t4", "c4", c, false, false), N(5, 90, 0, "t5", "c5", c, false, false, false),
                N(6, 100, 0, "t6", "c6", c, true, false, true, "icon6"), N(7, 110, 0, "t7", "c7", c, true, true, false, "icon7"),
                N(11, 10, 3600, "r1", "rc1", default), N(12, 20, 3600, "r2", "rc2", c),
                N(14, 40, 3600, "r4", "rc4", c, false, false), N(15, 50, 3600, "r5", "rc5", c, false, false, false),
                N(16, 60, 7200, "r6", "rc6", c, true, false, true, "icon16"),
            }, OSNotifications.Scheduled);
            Assert.Equal(new[] { 3, 13 }, OSNotifications.Cancelled);

            LuaClientExtend.CallLuaFunction("SendTable", new Dictionary<string, string> { ["uid"] = "u1" });   // a Dictionary made in C#
            // The first three events come from boot. A name sent alone gets '{}', and the
            // Dictionary made in C# serialises to the same JSON that the string form produced.
            Assert.Equal(new[]
            {
                "InstallApp {}", "ExtractDataStart {}", "ExtractDataFinish {}",   // GameLaunch's boot events
                "SDKLoginSuccess {\"uid\":\"u1\"}", "OnlyName {}", "Table {\"uid\":\"u1\"}",
            }, AnalyticsSDK.Events.Select(e => e.Key + " " + e.Value));
            Assert.Equal("login {\"lv\":3}", AnalyticsSDK.LogServerPosts.Single().Key + " " + AnalyticsSDK.LogServerPosts.Single().Value);
        }

        [Fact]
        public void ErrorsAreCapturedAndLifecycleCallbacksAndLogLevelsHonoured()
        {
            Boot();
            // Logger's folder is fixed when the type is first used; a fresh process uses this run's.
            typeof(Logger).GetField("_logPath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, Path.Combine(Application.persistentDataPath, "log"));
            // A known secret makes logSign checkable below, and the finally block sets it back to
            // empty.
            GameConfig.clientSecret = "s3cret";
            try
            {
                ApplicationEventHandler h = ApplicationEventHandler.Instance;
                int quits = 0;
                List<bool> pauses = new List<bool>(), focus = new List<bool>();
                h.AddQuitCallback(() => quits++);
                h.AddPauseCallback(pauses.Add);
                h.AddFocusCallback(focus.Add);

                Debug.LogException(new InvalidOperationException("no trace"));   // never thrown: empty stack trace
                Debug.LogError("error A");
                Debug.LogError("error A");   // a repeat
                Debug.LogError("error B");   // same trace, other message

                // Each message must appear on exactly one line of the errorLog file, so the
                // repeated 'error A' is written only once.
                string errorLog = File.ReadAllText(AssetConst.localCacheURI + "errorLog");
                foreach (string e in new[] { "InvalidOperationException: no trace", "error A", "error B" })
                {
                    Assert.Single(errorLog.Split('\n'), l => l.Contains(e));
                    Assert.Contains(e, h.GetLogError());
                    Assert.Contains(e, LogHelp.instance.GetLogError());
                }
                Assert.StartsWith("error B", h.GetLogError());   // newest first
                // Both in-memory error lists also keep only one copy of the repeated message.
                Assert.Equal(1, Occurrences(h.GetLogError(), "error A"));
                Assert.Equal(1, Occurrences(LogHelp.instance.GetLogError(), "error A"));

                GameConfig.instance.SetLogLevel(3);   // ERROR
                // At ERROR, warnings are dropped and errors are kept. At INFO, warnings are kept
                // but Logger.Log output is still dropped.
                Logger.LogWarning("hidden warning");
                Logger.LogError("kept error");
                GameConfig.instance.SetLogLevel(4);   // INFO
                Logger.LogWarning("shown warning");
                Logger.Log("hidden debug");
                Frames(1);   // Logger writes its files from OnGUI
                string logDir = Path.Combine(Application.persistentDataPath, "log");
                Assert.Matches(@"^\d\d:\d\d:\d\d-\d{3} \n", File.ReadAllText(Path.Combine(logDir, "Error")));   // each entry starts with its time
                Assert.Contains("kept error", File.ReadAllText(Path.Combine(logDir, "Error")));
                string warnings = File.ReadAllText(Path.Combine(logDir, "Warning"));
                Assert.Contains("shown warning", warnings);
                Assert.DoesNotContain("hidden warning", warnings);
                Assert.DoesNotContain(Logs, l => l.EndsWith("hidden debug"));

                LogHelp.instance.InitDeviceInfo();
                Assert.Equal("000000000000001", LogHelp.instance.udid);
                Assert.Equal("android", LogHelp.instance.os_name);
                Assert.Equal("4.3", LogHelp.instance.os_ver);
                Assert.StartsWith("samsung#GT-I9308", LogHelp.instance.device_model);
                // logSign is the MD5 of the udid followed immediately by the client secret set
                // above.
                Assert.Equal(Md5(Encoding.UTF8.GetBytes("000000000000001s3cret")), LogHelp.instance.logSign);

                // Each engine event reaches its callback exactly once, with the state passed in.
                EngineHost.Pause(true);
                EngineHost.Focus(false);
                EngineHost.Quit();
                Assert.Equal(new[] { true }, pauses);
                Assert.Equal(new[] { false }, focus);
                Assert.Equal(1, quits);
            }
            finally
            {
                GameConfig.clientSecret = "";
                // Log level 5 is set here so that later tests do not inherit the INFO level set
                // above.
                Logger.SetLogLevel(5);
            }
        }

        /// <summary>
        /// Counts the non-overlapping literal matches; Escape stops regex characters in part from
        /// acting as a pattern.
        /// </summary>
        static int Occurrences(string text, string part) => System.Text.RegularExpressions.Regex.Matches(text, System.Text.RegularExpressions.Regex.Escape(part)).Count;

        /// <summary>
        /// Writes and reads plain and encrypted files in the cache and data folders, deletes two of
        /// them, then round-trips Base64, three MD5 forms and AES with a 32-character key. Reading
        /// a deleted file returns nil, which tostring prints as 'nil'.
        /// </summary>
        const string FilesLua = @"
local O, E = Core.Utilities.OSUtil, Core.Utilities.EncryptUtil
function GameStart()
  print('wc ' .. tostring(O.WriteCachFile('plain.txt', 'cache text')))
  print('rc ' .. O.ReadCachFile('plain.txt'))
  O.WriteDataFile('save.txt', '存档 data', true)
  print('rd ' .. O.ReadDataFile('save.txt', true))
  O.WriteCachFile('secret.txt', 'cached secret', true)
  print('rcs ' .. O.ReadCachFile('secret.txt', true))
  O.DelCachFile('plain.txt')
  O.WriteDataFile('gone.txt', 'x')
  O.DelDataFile('gone.txt')
  print('gone ' .. tostring(O.ReadCachFile('plain.txt')) .. ' ' .. tostring(O.ReadDataFile('gone.txt')))
  local b = E.Encode('hello 世界')
  print('b64 ' .. b .. ' ' .. E.Decode(b))
  print('md5 ' .. E.HashToMD5Hex('abc') .. ' ' .. E.md5('abc') .. ' ' .. E.Md5Sum('abc'))
  local key = '0123456789abcdef0123456789abcdef'
  local c = E.Encrypt('round trip', key)
  print('aes ' .. tostring(c ~= 'round trip') .. ' ' .. E.Decipher(c, key))
end
function FileMd5(path) print('fmd5 ' .. E.GetfileMD5(path)) end
";

        [Fact]
        public void LocalFilesAndCryptoFromLua()
        {
            WriteData(Launch, FilesLua);
            Boot();

            Assert.Contains("wc true", Logs);
            Assert.Contains("rc cache text", Logs);
            Assert.Contains("rd 存档 data", Logs);
            Assert.Contains("rcs cached secret", Logs);
            Assert.Contains("gone nil nil", Logs);
            string save = Path.Combine(Application.persistentDataPath, "save.txt");
            string stored = File.ReadAllText(save);
            Assert.DoesNotContain("data", stored);
            // The encrypted save is Base64 text. '存档 data' is 11 UTF-8 bytes (two 3-byte
            // characters plus five ASCII bytes), which pads to one 16-byte block.
            Assert.Equal(16, Convert.FromBase64String(stored).Length);   // one AES block
            Assert.DoesNotContain("secret", File.ReadAllText(Path.Combine(Application.temporaryCachePath, "secret.txt")));
            Assert.Contains("b64 " + Convert.ToBase64String(Encoding.UTF8.GetBytes("hello 世界")) + " hello 世界", Logs);
            // The first two MD5 forms are lowercase hex and the third is uppercase.
            Assert.Contains("md5 900150983cd24fb0d6963f7d28e17f72 900150983cd24fb0d6963f7d28e17f72 900150983CD24FB0D6963F7D28E17F72", Logs);
            Assert.Contains("aes true round trip", Logs);
            LuaClientExtend.CallLuaFunction("FileMd5", save);
            // GetfileMD5 hashes the bytes as stored, encrypted, so it matches the C# MD5 of the
            // same file.
            Assert.Contains("fmd5 " + Md5(File.ReadAllBytes(save)), Logs);
        }

        /// <summary>
        /// Counts Update calls, to show that a tick registered after the filter keeps running every
        /// frame while the filter loads.
        /// </summary>
        class CountingTick : Tick
        {
            public int calls;
            public override void Update(float delay) => calls++;
        }

        // Lua makes the filter and asks for the list; UpdateBeat (every frame) polls until it is in.
        const string ForbidLua = @"
local ready
function GameStart() end
function Forbid(url) forbid = ForbidString.New() forbid:ReqForbidConfig(url) end
function UpdateBeat()
  if forbid and not ready and forbid:IsForbidConfigInit() then ready = true print('forbid ready') end
end
function Check()
  print('isForbid ' .. tostring(forbid:IsForbid('a bad word')) .. ' ' .. tostring(forbid:IsForbid('fine words')))
  print('replace ' .. forbid:Replace('bad and shhhit or foo'))
end
";

        [Fact]
        public void ForbiddenWordsComeFromTheServerAndABadPatternIsReportedOnce()
        {
            WriteData(Launch, ForbidLua);
            using HttpListener http = Serve(r => Encoding.UTF8.GetBytes("1,bad\r\n2,foo[\r\n3,sh+it\nno comma\n"), out string url);
            Boot();
            LuaClientExtend.CallLuaFunction("Forbid", url + "forbid.txt");
            // The Lua global forbid is read back as the C# object so its tick registration can be
            // checked.
            ForbidString forbid = (ForbidString)LuaClient.GetMainState().GetTable("_G")["forbid"];
            Assert.True(TickManager.GetIns().IsRegister(forbid));
            CountingTick after = new CountingTick();
            TickManager.GetIns().Register(after);
            // after was registered before the wait, so its call count equals the waiting frames
            // plus the three run afterwards, but only if it ticked on every frame.
            int frames = Until(() => Logs.Contains("forbid ready")) + 3;
            Frames(3);

            Assert.Equal(frames, after.calls);   // later ticks ran every frame
            // Once its list has loaded, the filter is no longer registered as a tick.
            Assert.False(TickManager.GetIns().IsRegister(forbid));
            // The bad pattern is logged a single time.
            Assert.Single(Logs, l => l.StartsWith("ForbidString bad pattern: 2,foo["));
            LuaClientExtend.CallLuaFunction("Check");
            Assert.Contains("isForbid true false", Logs);
            // 'bad' and 'shhhit' (matched by sh+it) are replaced with '*', while foo stays because
            // its pattern failed to load.
            Assert.Contains("replace * and * or foo", Logs);
        }

        [Fact]
        public void HiddenResourcesAreFlattenedButNeverDecoded()
        {
            Setting("useChangeName", true);
            WriteData("Resources/StringKey.txt", "80:QUJD");
            Boot();
            string dir = Path.Combine(Root, "ios");
            foreach (string f in new[] { "ui/main/atlas.ab", "ui/button.ab", "common_shader.ab" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, f)));
                File.WriteAllText(Path.Combine(dir, f), "content of " + f);
            }

            // Encrypting flattens the folder paths into underscores, so ui/main/atlas.ab becomes
            // ui_main_atlas.ab. The subfolders are removed, and the content stays as written.
            IOSBundleToXXTea.EncryptWithPath(dir);
            string[] flat = { "common_shader.ab", "ui_button.ab", "ui_main_atlas.ab" };
            Assert.Equal(flat, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Empty(Directory.GetDirectories(dir));
            Assert.Equal("content of ui/main/atlas.ab", File.ReadAllText(Path.Combine(dir, "ui_main_atlas.ab")));

            byte[] data = { 1, 2, 3 };
            // Each decrypt entry point throws NotSupportedException and leaves its input array and
            // the files unchanged.
            Assert.Throws<NotSupportedException>(() => XXTea.Decrypt(data, data));
            Assert.Throws<NotSupportedException>(() => XXTea.DecryptXor("abc", "key"));
            Assert.Equal(new byte[] { 1, 2, 3 }, data);
            Assert.Throws<NotSupportedException>(() => IOSBundleToXXTea.DecryptWithPath(dir));
            Assert.Equal(flat, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("content of ui/main/atlas.ab", File.ReadAllText(Path.Combine(dir, "ui_main_atlas.ab")));

            // Setting StringKeyInit to false forces GetStringKeyByIndex to try loading the keys
            // again. It throws, and the key dictionary stays empty.
            LoadEncString.StringKeyInit = false;
            Assert.Throws<NotSupportedException>(() => LoadEncString.GetStringKeyByIndex(80));
            Assert.Empty(LoadEncString.StringTransKEY_dic);
            string dst = Path.Combine(Root, "plain.ab");
            // Decrypting a bundle to a file reports false and creates no output file.
            Assert.False(AssetConst.AESDecryptToFile(Path.Combine(dir, "ui_button.ab"), dst));
            Assert.False(File.Exists(dst));
        }
    }
}
