/*
 * Drives the game's download, decompression and remote-bundle code through its Lua bindings
 * against a FileServer on the loopback address, then checks the files written, values read back
 * from Lua and the exact requests the server logged. Each test gets a new DownloadTests: a new
 * server, a 300000-byte random source put at a.bin, and cleared bundle tables. Start boots the
 * game and defines Lua short names. Until then pumps frames while Lua<T> polls Lua expressions.
 * Server settings such as Delay, CutAt and IgnoreRange are changed between steps to steer what the
 * client sees. Dispose stops the downloader and decompressor, clears the tables again and only
 * then closes the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using GameFramework;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Loopback HTTP server over a temp folder: answers Range with 206 (or ignores it when told),
    /// 416 past the end, 404 for missing files; logs "path range" per request and the most
    /// requests seen at once. Delay is waited before each 4 KB piece of a body; a body is broken
    /// off at CutAt.
    /// </summary>
    sealed class FileServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string Dir = Directory.CreateTempSubdirectory("http").FullName;
        public readonly string Url;
        public readonly List<string> Requests = new List<string>();
        /// <summary>
        /// Delay is in milliseconds per 4 KB piece. CutAt is an absolute byte offset, where 0 means
        /// no cut. MaxInFlight is only ever raised by Serve, so a test sets it back to 0 before
        /// measuring.
        /// </summary>
        public int Delay, MaxInFlight, CutAt;
        public bool IgnoreRange;
        /// <summary>
        /// Counts the requests being served now; it is changed only under the Requests lock,
        /// together with MaxInFlight.
        /// </summary>
        int _inFlight;

        public FileServer()
        {
            // Port 0 lets the OS choose a free loopback port; the probe is stopped at once so
            // HttpListener can bind that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // HttpListener prefixes must end with a slash, and tests append relative paths such as
            // a.bin to it.
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // Accept loop: each context is served on its own task, so requests overlap and
            // MaxInFlight can go above 1. The loop ends once the listener is closed.
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    var c = await _listener.GetContextAsync();
                    _ = Task.Run(() => Serve(c));
                }
            });
        }

        /// <summary>
        /// Creates the parent folders first, so nested paths such as cdn/b_3/ui/tip.unity3d work;
        /// returning data lets a caller keep it in the same expression.
        /// </summary>
        public byte[] Put(string path, byte[] data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, path)));
            File.WriteAllBytes(Path.Combine(Dir, path), data);
            return data;
        }

        /// <summary>
        /// The appended space matches the path exactly, whatever range follows. For example,
        /// /cdn/b_3/ui/c.unity3d counts both its plain and its ranged requests, but never a longer
        /// name that starts the same way.
        /// </summary>
        public int Count(string path) { lock (Requests) return Requests.FindAll(r => r.StartsWith(path + " ")).Count; }

        // Async, so that slow bodies hold no pool thread: the client's reads then run as the pieces
        // come instead of all at once after the bodies are sent.
        async Task Serve(HttpListenerContext c)
        {
            var res = c.Response;
            // With IgnoreRange the header is treated as absent: the log shows an empty range and
            // the whole file comes back with 200.
            string range = IgnoreRange ? "" : c.Request.Headers["Range"] ?? "";
            // The request is logged before the file is looked up, so 404 and 416 answers are
            // counted too.
            lock (Requests)
            {
                Requests.Add(c.Request.Url.AbsolutePath + " " + range);
                MaxInFlight = Math.Max(MaxInFlight, ++_inFlight);
            }
            try
            {
                // The leading slash is trimmed, because Path.Combine returns a rooted second
                // argument on its own and would escape Dir.
                string file = Path.Combine(Dir, c.Request.Url.AbsolutePath.TrimStart('/'));
                if (!File.Exists(file))
                {
                    res.StatusCode = 404;
                    // The return still runs finally, whose Close sends the 404.
                    return;
                }
                byte[] data = File.ReadAllBytes(file);
                // Without a usable Range the body runs from 0 to Length - 1 with the default 200
                // status.
                long from = 0, to = data.Length - 1;
                // Only the single forms bytes=N- and bytes=N-M are recognised; any other Range
                // value is ignored and the full body is sent.
                var m = Regex.Match(range, @"bytes=(\d+)-(\d*)");
                if (m.Success)
                {
                    from = long.Parse(m.Groups[1].Value);
                    if (m.Groups[2].Length > 0)
                        to = Math.Min(to, long.Parse(m.Groups[2].Value));
                    res.StatusCode = from >= data.Length ? 416 : 206;
                    res.AddHeader("Content-Range", from >= data.Length ? "bytes */" + data.Length : $"bytes {from}-{to}/{data.Length}");
                    if (from >= data.Length)
                        return;
                }
                res.ContentLength64 = to - from + 1;
                // The last piece is shortened to what is left up to to.
                for (long p = from; p <= to; p += 4096)
                {
                    // The offset p is absolute. Starting from 0 with CutAt 100000, the server
                    // sends 25 pieces (102400 bytes) and aborts at 102400. A ranged request that
                    // starts at or past CutAt is aborted before its first byte.
                    if (CutAt > 0 && p >= CutAt)
                    {
                        res.Abort();   // the body ends short of its length
                        return;
                    }
                    // Each piece is delayed separately, so a 300000-byte body at Delay 40 takes 74
                    // pieces and roughly three seconds.
                    await Task.Delay(Delay);
                    await res.OutputStream.WriteAsync(data, (int)p, (int)Math.Min(4096, to - p + 1));
                }
            }
            catch (Exception) { }   // the client went away
            finally
            {
                // Decremented under the same lock as the increment, so MaxInFlight is taken from a
                // consistent count.
                lock (Requests) _inFlight--;
                // After Abort or a departed client, Close may throw; that is ignored, since the
                // count has already been released.
                try { res.Close(); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            // Closing the listener also ends the accept loop. The temp folder is deleted if
            // possible; an IOException leaves it behind.
            _listener.Close();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    public class DownloadTests : GameTest
    {
        readonly FileServer _server = new FileServer();
        /// <summary>
        /// Filled with seed 5, so every test sees the same bytes; at 300000 bytes a body spans 74
        /// pieces, long enough to pause or cut in the middle.
        /// </summary>
        readonly byte[] _source = new byte[300000];

        public DownloadTests()
        {
            new System.Random(5).NextBytes(_source);
            _server.Put("a.bin", _source);
            // Cleared on the way in as well, since these tables live for the whole process and an
            // earlier test class may have filled them.
            ResetBundleStatics();
        }

        public override void Dispose()
        {
            // The downloader and decompressor are stopped before the server closes and before the
            // test's folder is deleted by base.Dispose.
            DownLoadFile.Stop();
            DownLoadFile.StopDecompress();
            ResetBundleStatics();
            _server.Dispose();
            base.Dispose();
        }

        /// <summary>The remote list, cache tables and request slots live for the process.</summary>
        static void ResetBundleStatics()
        {
            // Cleared through reflection, taking each field as IDictionary whatever its declared
            // dictionary type.
            foreach (string name in new[] { "_BundleVersionMap", "_BundleSizeMap", "_CacheBundleVersionMap", "_CacheBundlePathMap", "_LoadTypeMap" })
                ((IDictionary)typeof(BundleCfg).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null)).Clear();
            // Loading_Count is the number of request slots in use and Loading_Max their limit. A
            // test that lowers the limit or clears with a request open would otherwise pass that
            // on.
            BundleLoader.Loading_Count = 0;
            BundleLoader.Loading_Max = 30;
            // 0 is the download path that the bundle test uses unless it sets 1 itself.
            BundleManager.ReqBundleType = 0;
        }

        /// <summary>Boots (the Lua state is made then), gives Lua short names, the server URL and the output folder T, runs lua.</summary>
        void Start(string lua = "")
        {
            Boot();
            Directory.CreateDirectory(Temp(""));
            // A single chunk sets globals: DL, MD, BC, AM and BM for the framework classes, URL
            // for the server root and T for the output folder with a trailing slash, so Lua builds
            // paths as T .. 'a.bin'. Lua long-bracket strings keep backslashes in Windows paths as
            // written.
            Do($"DL, MD, BC, AM, BM = GameFramework.DownLoadFile, GameFramework.MultiDownloader, GameFramework.BundleCfg, GameFramework.AssetManager, GameFramework.BundleManager URL, T = [[{_server.Url}]], [[{Temp("")}/]] " + lua);
        }

        static void Do(string lua) => LuaClient.GetMainState().DoString(lua);

        /// <summary>The value of a Lua expression.</summary>
        static T Lua<T>(string expr)
        {
            // Wrapping the expression in a table constructor lets a call, nil or multiple results
            // be read as element 1. For example, Lua<bool>("DL.DownLoad(...)") runs the call and
            // returns its first result. A nil result gives default(T); otherwise
            // Convert.ChangeType turns the Lua value into T.
            Do("R_ = {" + expr + "}");
            using var t = LuaClient.GetMainState().GetTable("R_");
            return t[1] == null ? default : (T)Convert.ChangeType(t[1], typeof(T));
        }

        /// <summary>
        /// Read afresh on each use. The tests expect 1 right after a download starts, 2 once it is
        /// complete and 4 after a 404.
        /// </summary>
        static int Status => Lua<int>("DL.downStatus");

        /// <summary>Runs frames with short sleeps until done, for at most ms (game time runs ~3x real time).</summary>
        static bool Until(Func<bool> done, int ms = 10000)
        {
            // done is checked once more after the loop, so a condition met on the last frame, or
            // already true, returns true. A timeout returns false and fails the surrounding
            // Assert.True.
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < ms)
            {
                Frames(1);
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Under Root, so output is removed with the test's folder.
        /// </summary>
        string Temp(string name) => Path.Combine(Root, "out", name);

        /// <summary>
        /// A missing file reads as 0, so Until can poll before the download creates it.
        /// </summary>
        static long Size(string path) => File.Exists(path) ? new FileInfo(path).Length : 0;

        [Fact]
        public void DownLoadPausesStopsAndResumesWithRangeRequests()
        {
            _server.Delay = 40;   // over WebLoader's 30 ms: one piece per read step
            string path = Temp("a.bin");
            Start("DL.StartDownThreader()");
            Assert.True(Lua<bool>("DL.DownLoad(URL .. 'a.bin', T .. 'a.bin', 1)"));
            Assert.Equal(1, Status);

            // The wait for the first bytes on disk makes the pause land in the middle of the body.
            Assert.True(Until(() => Size(path) > 0));
            Do("DL.Pause(true)");
            long paused = Size(path);
            // While paused, the file must not grow for 100 ms.
            Thread.Sleep(100);
            Assert.Equal(paused, Size(path));
            Do("DL.Pause(false)");
            Assert.True(Until(() => Size(path) > paused));
            Do("DL.Stop()");
            long stopped = Size(path);
            // Stop leaves the partial file in place; its length is where the next request must
            // resume.
            Assert.True(stopped < _source.Length);
            _server.Delay = 0;

            Assert.True(Lua<bool>("DL.DownLoad(URL .. 'a.bin', T .. 'a.bin', 1)"));
            Assert.True(Until(() => Status == 2));
            Assert.Equal(_source, File.ReadAllBytes(path));
            Assert.Equal(_source.Length, Lua<int>("DL.totalSize"));
            Assert.Equal(_source.Length, Lua<int>("DL.curDownSize"));
            // The three requests, in order, are the first with no range, one resuming at the
            // paused size and one at the stopped size. Each restart therefore asks only for the
            // bytes not yet on disk.
            Assert.Equal(new[] { "/a.bin ", "/a.bin bytes=" + paused + "-", "/a.bin bytes=" + stopped + "-" }, _server.Requests);

            Do("DL.Stop()");
            Assert.True(Lua<bool>("DL.DownLoad(URL .. 'missing.bin', T .. 'missing.bin', 1)"));
            // Status > 1 waits for any end state. The missing file must then give 4, with the HTTP
            // code in downError.
            Assert.True(Until(() => Status > 1));
            Assert.Equal(4, Status);
            Assert.Contains("404", Lua<string>("DL.downError"));
        }

        [Fact]
        public void DownLoadExResumesFromThePartialFile()
        {
            string path = Temp("a.bin");
            Start("DL.StartDownThreader()");
            // With a 100000-byte correct prefix already on disk, DownLoadEx must send only
            // bytes=100000-, not start over.
            File.WriteAllBytes(path, _source[..100000]);
            Assert.True(Lua<bool>("DL.DownLoadEx(URL .. 'a.bin', T .. 'a.bin', 1)"));
            Assert.Equal(1, Status);

            Assert.True(Until(() => Status == 2));
            Assert.Equal(_source, File.ReadAllBytes(path));
            Assert.Equal(_source.Length, Lua<int>("DL.totalSize"));
            Assert.Equal(_source.Length, Lua<int>("DL.curDownSize"));
            Assert.Equal(new[] { "/a.bin bytes=100000-" }, _server.Requests);

            Do("DL.Stop()");
            Assert.True(Lua<bool>("DL.DownLoadEx(URL .. 'missing.bin', T .. 'missing.bin', 1)"));
            Assert.True(Until(() => Status > 1));
            Assert.Equal(4, Status);
            Assert.Contains("404", Lua<string>("DL.downError"));
        }

        [Fact]
        public void ResumeAgainstAServerIgnoringRangeRewritesTheFileAndACompleteFileIsDone()
        {
            Start("DL.StartDownThreader()");
            foreach (bool ex in new[] { false, true })
            {
                // The first 1000 correct bytes are already there for each method.
                File.WriteAllBytes(Temp(ex + ".bin"), _source[..1000]);
                foreach (bool ignoreRange in new[] { true, false })   // then the whole file is there already: 416
                {
                    _server.IgnoreRange = ignoreRange;
                    // In the first pass the server ignores Range and returns all 300000 bytes with
                    // 200, so the file must be rewritten rather than grow to 301000 bytes. In the
                    // second pass the file is complete, bytes=300000- gets 416 and the download
                    // must still finish with status 2.
                    Assert.True(Lua<bool>($"DL.{(ex ? "DownLoadEx" : "DownLoad")}(URL .. 'a.bin', T .. '{ex}.bin', 1)"));
                    Assert.True(Until(() => Status > 1));
                    Assert.Equal(2, Status);
                    Assert.Equal(_source, File.ReadAllBytes(Temp(ex + ".bin")));
                    Do("DL.Stop()");
                }
                Assert.Equal("/a.bin bytes=300000-", _server.Requests[^1]);
                // After either pass no file with the .tail suffix may remain next to the output.
                Assert.False(File.Exists(Temp(ex + ".bin.tail")));
            }
        }

        [Fact]
        public void AWebLoaderReportsABodyBrokenOffAndLoadsAgain()
        {
            // The first body stops after 102400 bytes, since 25 pieces of 4 KB fit below the
            // 100000 cut.
            _server.CutAt = 100000;
            string path = Temp("a.bin");
            var loader = new WebLoader { readSleep = 0 };
            var results = new List<bool>();
            string error = null;
            loader.OnUpdateError = e => error = e;
            // After round 1 the loop header sets CutAt to 0, so round 2 receives the whole body.
            for (int round = 1; round <= 2; round++, _server.CutAt = 0)
            {
                loader.LoadAssets(_server.Url + "a.bin", path, results.Add, 1024, 0);
                // The loader is stepped by hand, at most 1000 times, until this round's result has
                // arrived.
                for (int i = 0; i < 1000 && results.Count < round; i++)
                    loader.Step();
            }
            Assert.Equal(new[] { false, true }, results);
            // The broken body is reported through OnUpdateError with a --read-- marker, and the
            // second load still leaves the full file.
            Assert.Contains("--read--", error);
            Assert.Equal(_source, File.ReadAllBytes(path));
        }

        [Fact]
        public void UnityWebRequestDownloadSavesTheFileOrReportsTheError()
        {
            Start("res = {} function OnCom(ok, err) res[#res + 1] = {ok, err} end");
            Assert.True(Lua<bool>("DL.UnityWebRequestDownload(URL .. 'a.bin', T .. 'a.bin', OnCom)"));
            Assert.True(Until(() => Lua<int>("#res") == 1));
            Assert.True(Lua<bool>("res[1][1]"));
            Assert.True(string.IsNullOrEmpty(Lua<string>("res[1][2]")));
            Assert.Equal(_source, File.ReadAllBytes(Temp("a.bin")));

            // The next download, started from onCom, stalls: it times out after Time_Out seconds of frames.
            _server.Delay = 60000;
            // With Time_Out set to 1, OnCom starts the b.bin download inside the callback for the
            // 404, while the server now waits 60 s before each piece.
            Do("DL.Time_Out = 1 function OnCom(ok, err) res[#res + 1] = {ok, err} if #res == 2 then DL.UnityWebRequestDownload(URL .. 'a.bin', T .. 'b.bin', OnCom) end end");
            Assert.True(Lua<bool>("DL.UnityWebRequestDownload(URL .. 'missing.bin', T .. 'missing.bin', OnCom)"));
            Assert.True(Until(() => Lua<int>("#res") == 2));
            Assert.False(Lua<bool>("res[2][1]"));
            Assert.Contains("404", Lua<string>("res[2][2]"));
            int frames = 0;
            // Frames are counted until the third callback arrives, with a limit of 100.
            for (; frames < 100 && Lua<int>("#res") == 2; frames++)
                Frames(1);
            Assert.Equal("timeout", Lua<string>("res[3][2]"));
            // Each frame advances 1/30 s, so a one-second Time_Out takes exactly 30 frames.
            Assert.Equal(30, frames);
            Do("DL.Time_Out = 8");
        }

        [Fact]
        public void DecompressExtractsEveryFileWithProgressAndReportsABadArchive()
        {
            string zip = Temp("pack.zip"), dir = Temp("pack");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllBytes(Path.Combine(dir, "a.bin"), _source);
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "bee");
            ZipFile.CreateFromDirectory(dir, zip);
            // The archive holds a.bin with 300000 bytes and sub/b.txt with 3 bytes. Deleting the
            // source folder means the later checks see only extracted files.
            Directory.Delete(dir, true);
            Start();
            // Extraction counts as done when decompressSize reaches compressFileSize, which the
            // test expects to be the uncompressed total of 300003.
            Func<bool> extracted = () => Lua<bool>("DL.compressFileSize > 0 and DL.decompressSize == DL.compressFileSize");

            // A missing archive returns 2 at once; an accepted one returns 0 and keeps working
            // while frames run.
            Assert.Equal(2, Lua<int>("DL.StartDecompress(T .. 'none.zip', T .. 'pack')"));
            Assert.Equal(0, Lua<int>("DL.StartDecompress(T .. 'pack.zip', T .. 'pack', 0)"));
            Assert.True(Until(extracted));
            Assert.Equal(_source.Length + 3, Lua<int>("DL.compressFileSize"));
            Assert.Equal(_source, File.ReadAllBytes(Path.Combine(dir, "a.bin")));
            Assert.Equal("bee", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
            Do("DL.StopDecompress()");

            string dirEx = Temp("packEx");
            Directory.CreateDirectory(Path.Combine(dirEx, "sub"));
            // With the arguments used below, this existing file must keep its content "kept".
            File.WriteAllText(Path.Combine(dirEx, "sub", "b.txt"), "kept");
            Do("DL.StartDecompressThreader()");
            Assert.Equal(0, Lua<int>("DL.StartDecompressEx(T .. 'pack.zip', T .. 'packEx', 0, 0, false)"));
            Assert.True(Until(extracted));
            Assert.Equal(_source, File.ReadAllBytes(Path.Combine(dirEx, "a.bin")));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(dirEx, "sub", "b.txt")));
            int started = 1;                        // a finished archive frees the threader for the next one
            // Starts are retried each frame until one returns 0. started holds the last result,
            // and the short-circuit stops further calls once it is 0, so the archive starts only
            // once.
            Assert.True(Until(() => started == 0 || (started = Lua<int>("DL.StartDecompressEx(T .. 'pack.zip', T .. 'packEx2', 0)")) == 0));
            Assert.True(Until(extracted));
            Assert.Equal("bee", File.ReadAllText(Temp("packEx2/sub/b.txt")));
            Do("DL.StopDecompress() DL.StopDecompressThreader()");

            // 5000 random bytes are not a zip archive: the start is still accepted with 0, and the
            // failure appears later in decompressError.
            File.WriteAllBytes(Temp("bad.zip"), _source[..5000]);
            Assert.Equal(0, Lua<int>("DL.StartDecompress(T .. 'bad.zip', T .. 'bad', 0)"));
            Assert.True(Until(() => Lua<string>("DL.decompressError") != ""));
        }

        [Fact]
        public void MultiDownloaderRunsSeveralFilesAtOnceWithProgressPauseAndCancel()
        {
            _server.Put("b.bin", _source[..20000]);
            _server.Delay = 10;
            // A is split into 3 parallel chunks by its configuration, while B and C use the
            // defaults. All three are queued before Pause and Cancel are called.
            Start(@"MD.Init() done, doneN, sawProgress = {}, 0, false
function OnCom(id, err) done[id] = err doneN = doneN + 1 end
local cfg = Downloader.DownloadConfiguration.New()
cfg.ChunkCount, cfg.ParallelDownload, cfg.ParallelCount = 3, true, 3
A = MD.Download(URL .. 'a.bin', T .. 'a.bin', OnCom, cfg)
B = MD.Download(URL .. 'b.bin', T .. 'b.bin', OnCom)
C = MD.Download(URL .. 'a.bin', T .. 'c.bin', OnCom)");
            // sawProgress becomes true only once A reports bytes received and the full total of
            // 300000.
            Assert.True(Lua<bool>("MD.AddDownloadProgress(A, function(id, got, total, speed) sawProgress = sawProgress or (got > 0 and total == 300000) end)"));
            Assert.True(Lua<bool>("MD.Pause(B)"));
            Assert.True(Lua<bool>("MD.Cancel(C)"));

            // A finishes and C is cancelled, giving two callbacks; the paused B gives none. An
            // empty error means success, while C's error is non-empty.
            Assert.True(Until(() => Lua<int>("doneN") == 2));
            Assert.Equal("", Lua<string>("done[A]"));
            Assert.True(Lua<bool>("done[C] ~= nil and done[C] ~= ''"));
            Assert.True(Lua<bool>("done[B] == nil"));
            Assert.True(Lua<bool>("sawProgress"));
            // After Resume, B completes with its 20000 bytes.
            Assert.True(Lua<bool>("MD.Resume(B)"));
            Assert.True(Until(() => Lua<int>("doneN") == 3));
            Assert.Equal("", Lua<string>("done[B]"));
            Assert.Equal(_source, File.ReadAllBytes(Temp("a.bin")));
            Assert.Equal(_source[..20000], File.ReadAllBytes(Temp("b.bin")));
        }

        static byte[] Bundle(string entry, string text)
        {
            var mem = new MemoryStream();
            // leaveOpen keeps mem usable after the archive is disposed, which is when the zip's
            // directory is written.
            using (var zip = new ZipArchive(mem, ZipArchiveMode.Create, true))
                using (var w = new StreamWriter(zip.CreateEntry(entry).Open()))
                    w.Write(text);
            return mem.ToArray();
        }

        [Fact]
        public void RemoteBundlesComeFromTheBackupUrlThenTheCacheWithinTheRequestSlots()
        {
            // Bundles exist only under cdn/, so every request to the down/ address gets 404.
            foreach (string name in new[] { "tip", "a", "b", "c", "d" })
                _server.Put("cdn/b_3/ui/" + name + ".unity3d", Bundle(name + ".txt", "remote " + name));
            Setting("remoteBundleUrl", _server.Url + "down/");
            Setting("remoteBundleUrl_backup", _server.Url + "cdn/");
            // The list declares version 5 and includes ui/none, which the server does not have;
            // the requests below use the b_3 folders.
            WriteData("list.txt", "__Version:5\nui/tip:3:200\nui/a:3\nui/b:3\nui/c:3\nui/d:3\nui/none:3");
            Start($"LIST = [[{Path.Combine(Data, "list.txt")}]]");
            // A version other than the list's 5 is refused.
            Assert.False(Lua<bool>("BC.InitRemoteBundleVersion(4, LIST)"));
            Assert.True(Lua<bool>("BC.InitRemoteBundleVersion(5, LIST)"));
            // A nil asset is stored as false, so the gotN count still rises on failure.
            Do("got, gotN = {}, 0 function Load(p) AM.Instance:GetAssetAsync(p, function(o) got[p] = o or false gotN = gotN + 1 end) end");

            Do("Load('UI/Tip') Load('UI/None')");
            Assert.True(Until(() => Lua<int>("gotN") == 2));
            Assert.Equal("remote tip", Lua<string>("tostring(got['UI/Tip'])"));
            // tip is tried at the primary address first (404), then at the backup.
            Assert.Equal(new[] { "/down/b_3/ui/tip.unity3d ", "/cdn/b_3/ui/tip.unity3d " }, _server.Requests.FindAll(r => r.Contains("tip")));
            Assert.True(Lua<bool>("got['UI/None'] == false"));
            // none fails at both addresses, so it makes exactly two requests.
            Assert.Equal(2, _server.Requests.FindAll(r => r.Contains("none")).Count);
            Assert.True(File.Exists(AssetConst.GetBundleCachePath("ui/tip")));
            Assert.Equal(3, PlayerPrefs.GetInt("ui/tip"));

            int before = _server.Requests.Count;
            Do("BM.Clear({}) got, gotN = {}, 0 Load('UI/Tip')");
            Assert.True(Until(() => Lua<int>("gotN") == 1));
            Assert.Equal("remote tip", Lua<string>("tostring(got['UI/Tip'])"));
            // After BM.Clear, the reload is served from the cache, so the server log does not
            // grow.
            Assert.Equal(before, _server.Requests.Count);

            // Type 1: the engine downloads and caches the bundle, which loads the same assets.
            Do("BM.ReqBundleType = 1 got, gotN = {}, 0 Load('UI/D')");
            Assert.True(Until(() => Lua<int>("gotN") == 1));
            Assert.Equal("remote d", Lua<string>("tostring(got['UI/D'])"));
            before = _server.Requests.Count;
            Do("BM.Clear({}) got, gotN = {}, 0 Load('UI/D')");
            Assert.True(Until(() => Lua<int>("gotN") == 1));
            Assert.Equal("remote d", Lua<string>("tostring(got['UI/D'])"));
            Assert.Equal(before, _server.Requests.Count);
            Do("BM.ReqBundleType = 0");

            // One slot: the two downloads go one after the other; ui/a is Remote_Priority.
            Do("BC.SetBundleLoadType('ui/a', 2) BM.SetBundleLoadMax(1)");
            // The 200 ms pieces make the two downloads overlap if more than one slot were free;
            // MaxInFlight is reset so only these requests are measured.
            _server.Delay = 200;
            _server.MaxInFlight = 0;
            Do("Load('UI/A') Load('UI/B')");
            Assert.True(Until(() => Lua<int>("gotN") == 3));
            Assert.Equal("remote a", Lua<string>("tostring(got['UI/A'])"));
            Assert.Equal("remote b", Lua<string>("tostring(got['UI/B'])"));
            Assert.Equal(1, _server.MaxInFlight);

            // Clearing a loader with a request in flight gives its slot back.
            Do("Load('UI/C')");
            // Once the request is logged, it holds the only slot.
            Assert.True(Until(() => _server.Count("/cdn/b_3/ui/c.unity3d") == 1));
            Assert.Equal(1, BundleLoader.Loading_Count);
            Do("BM.Clear({})");
            Assert.Equal(0, BundleLoader.Loading_Count);
        }
    }
}
