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
    /// requests seen at once. Delay is waited before each 4 KB piece of a body.
    /// </summary>
    sealed class FileServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string Dir = Directory.CreateTempSubdirectory("http").FullName;
        public readonly string Url;
        public readonly List<string> Requests = new List<string>();
        public int Delay, MaxInFlight;
        public bool IgnoreRange;
        int _inFlight;

        public FileServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            _listener.Prefixes.Add(Url);
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    var c = await _listener.GetContextAsync();
                    _ = Task.Run(() => Serve(c));
                }
            });
        }

        public byte[] Put(string path, byte[] data)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Dir, path)));
            File.WriteAllBytes(Path.Combine(Dir, path), data);
            return data;
        }

        public int Count(string path) { lock (Requests) return Requests.FindAll(r => r.StartsWith(path + " ")).Count; }

        // Async, so that slow bodies hold no pool thread: the client's reads then run as the pieces
        // come instead of all at once after the bodies are sent.
        async Task Serve(HttpListenerContext c)
        {
            var res = c.Response;
            string range = IgnoreRange ? "" : c.Request.Headers["Range"] ?? "";
            lock (Requests)
            {
                Requests.Add(c.Request.Url.AbsolutePath + " " + range);
                MaxInFlight = Math.Max(MaxInFlight, ++_inFlight);
            }
            try
            {
                string file = Path.Combine(Dir, c.Request.Url.AbsolutePath.TrimStart('/'));
                if (!File.Exists(file))
                {
                    res.StatusCode = 404;
                    return;
                }
                byte[] data = File.ReadAllBytes(file);
                long from = 0, to = data.Length - 1;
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
                for (long p = from; p <= to; p += 4096)
                {
                    await Task.Delay(Delay);
                    await res.OutputStream.WriteAsync(data, (int)p, (int)Math.Min(4096, to - p + 1));
                }
            }
            catch (Exception) { }   // the client went away
            finally
            {
                lock (Requests) _inFlight--;
                try { res.Close(); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            _listener.Close();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    public class DownloadTests : GameTest
    {
        readonly FileServer _server = new FileServer();
        readonly byte[] _source = new byte[300000];

        public DownloadTests()
        {
            new System.Random(5).NextBytes(_source);
            _server.Put("a.bin", _source);
            ResetBundleStatics();
        }

        public override void Dispose()
        {
            DownLoadFile.Stop();
            DownLoadFile.StopDecompress();
            ResetBundleStatics();
            _server.Dispose();
            base.Dispose();
        }

        /// <summary>The remote list, cache tables and request slots live for the process.</summary>
        static void ResetBundleStatics()
        {
            foreach (string name in new[] { "_BundleVersionMap", "_BundleSizeMap", "_CacheBundleVersionMap", "_CacheBundlePathMap", "_LoadTypeMap" })
                ((IDictionary)typeof(BundleCfg).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null)).Clear();
            BundleLoader.Loading_Count = 0;
            BundleLoader.Loading_Max = 30;
            BundleManager.ReqBundleType = 0;
        }

        /// <summary>Runs frames with short sleeps until done, for at most ms (game time runs ~3x real time).</summary>
        static bool Until(Func<bool> done, int ms = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < ms)
            {
                Frames(1);
                Thread.Sleep(10);
            }
            return done();
        }

        string Temp(string name) => Path.Combine(Root, "out", name);

        static long Size(string path) => File.Exists(path) ? new FileInfo(path).Length : 0;

        [Fact]
        public void DownLoadPausesStopsAndResumesWithRangeRequests()
        {
            _server.Delay = 40;   // over WebLoader's 30 ms: one piece per read step
            string path = Temp("a.bin");
            DownLoadFile.StartDownThreader();
            Assert.True(DownLoadFile.DownLoad(_server.Url + "a.bin", path, 1));
            Assert.Equal(1, DownLoadFile.downStatus);

            Assert.True(Until(() => Size(path) > 0));
            DownLoadFile.Pause(true);
            long paused = Size(path);
            Thread.Sleep(100);
            Assert.Equal(paused, Size(path));
            DownLoadFile.Pause(false);
            Assert.True(Until(() => Size(path) > paused));
            DownLoadFile.Stop();
            long stopped = Size(path);
            Assert.True(stopped < _source.Length);
            _server.Delay = 0;

            Assert.True(DownLoadFile.DownLoad(_server.Url + "a.bin", path, 1));
            Assert.True(Until(() => DownLoadFile.downStatus == 2));
            Assert.Equal(_source, File.ReadAllBytes(path));
            Assert.Equal(_source.Length, DownLoadFile.totalSize);
            Assert.Equal(_source.Length, DownLoadFile.curDownSize);
            Assert.Equal(new[] { "/a.bin ", "/a.bin bytes=" + paused + "-", "/a.bin bytes=" + stopped + "-" }, _server.Requests);

            DownLoadFile.Stop();
            Assert.True(DownLoadFile.DownLoad(_server.Url + "missing.bin", Temp("missing.bin"), 1));
            Assert.True(Until(() => DownLoadFile.downStatus > 1));
            Assert.Equal(4, DownLoadFile.downStatus);
            Assert.Contains("404", DownLoadFile.downError);
        }

        [Fact]
        public void DownLoadExResumesFromThePartialFile()
        {
            string path = Temp("a.bin");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, _source[..100000]);
            DownLoadFile.StartDownThreader();
            Assert.True(DownLoadFile.DownLoadEx(_server.Url + "a.bin", path, 1));
            Assert.Equal(1, DownLoadFile.downStatus);

            Assert.True(Until(() => DownLoadFile.downStatus == 2));
            Assert.Equal(_source, File.ReadAllBytes(path));
            Assert.Equal(_source.Length, DownLoadFile.totalSize);
            Assert.Equal(_source.Length, DownLoadFile.curDownSize);
            Assert.Equal(new[] { "/a.bin bytes=100000-" }, _server.Requests);

            DownLoadFile.Stop();
            Assert.True(DownLoadFile.DownLoadEx(_server.Url + "missing.bin", Temp("missing.bin"), 1));
            Assert.True(Until(() => DownLoadFile.downStatus > 1));
            Assert.Equal(4, DownLoadFile.downStatus);
            Assert.Contains("404", DownLoadFile.downError);
        }

        [Fact]
        public void ResumeAgainstAServerIgnoringRangeRewritesTheFileAndACompleteFileIsDone()
        {
            _server.IgnoreRange = true;
            DownLoadFile.StartDownThreader();
            foreach (bool ex in new[] { false, true })
            {
                string path = Temp(ex + ".bin");
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, _source[..1000]);
                Assert.True(ex ? DownLoadFile.DownLoadEx(_server.Url + "a.bin", path, 1) : DownLoadFile.DownLoad(_server.Url + "a.bin", path, 1));
                Assert.True(Until(() => DownLoadFile.downStatus > 1));
                Assert.Equal(2, DownLoadFile.downStatus);
                Assert.Equal(_source, File.ReadAllBytes(path));
                DownLoadFile.Stop();
            }

            _server.IgnoreRange = false;   // the whole file is there already: 416
            Assert.True(DownLoadFile.DownLoad(_server.Url + "a.bin", Temp("False.bin"), 1));
            Assert.True(Until(() => DownLoadFile.downStatus > 1));
            Assert.Equal(2, DownLoadFile.downStatus);
            Assert.Equal("/a.bin bytes=300000-", _server.Requests[^1]);
            Assert.Equal(_source, File.ReadAllBytes(Temp("False.bin")));
        }

        [Fact]
        public void UnityWebRequestDownloadSavesTheFileOrReportsTheError()
        {
            Boot();
            var results = new List<(bool, string)>();
            string path = Temp("a.bin");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Assert.True(DownLoadFile.UnityWebRequestDownload(_server.Url + "a.bin", path, (ok, err) => results.Add((ok, err))));
            Assert.True(Until(() => results.Count == 1));
            Assert.True(results[0].Item1);
            Assert.True(string.IsNullOrEmpty(results[0].Item2));
            Assert.Equal(_source, File.ReadAllBytes(path));

            Assert.True(DownLoadFile.UnityWebRequestDownload(_server.Url + "missing.bin", Temp("missing.bin"), (ok, err) => results.Add((ok, err))));
            Assert.True(Until(() => results.Count == 2));
            Assert.False(results[1].Item1);
            Assert.Contains("404", results[1].Item2);
        }

        [Fact]
        public void DecompressExtractsEveryFileWithProgressAndReportsABadArchive()
        {
            string zip = Temp("pack.zip"), dir = Temp("pack");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllBytes(Path.Combine(dir, "a.bin"), _source);
            File.WriteAllText(Path.Combine(dir, "sub", "b.txt"), "bee");
            ZipFile.CreateFromDirectory(dir, zip);
            Directory.Delete(dir, true);

            Assert.Equal(2, DownLoadFile.StartDecompress(Temp("none.zip"), dir));
            Assert.Equal(0, DownLoadFile.StartDecompress(zip, dir, 0));
            Assert.True(Until(() => DownLoadFile.compressFileSize > 0 && DownLoadFile.decompressSize == DownLoadFile.compressFileSize));
            Assert.Equal(_source.Length + 3, DownLoadFile.compressFileSize);
            Assert.Equal(_source, File.ReadAllBytes(Path.Combine(dir, "a.bin")));
            Assert.Equal("bee", File.ReadAllText(Path.Combine(dir, "sub", "b.txt")));
            DownLoadFile.StopDecompress();

            string dirEx = Temp("packEx");
            Directory.CreateDirectory(Path.Combine(dirEx, "sub"));
            File.WriteAllText(Path.Combine(dirEx, "sub", "b.txt"), "kept");
            DownLoadFile.StartDecompressThreader();
            Assert.Equal(0, DownLoadFile.StartDecompressEx(zip, dirEx, 0, 0, false));
            Assert.True(Until(() => DownLoadFile.compressFileSize > 0 && DownLoadFile.decompressSize == DownLoadFile.compressFileSize));
            Assert.Equal(_source, File.ReadAllBytes(Path.Combine(dirEx, "a.bin")));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(dirEx, "sub", "b.txt")));
            DownLoadFile.StopDecompress();
            DownLoadFile.StopDecompressThreader();

            File.WriteAllBytes(Temp("bad.zip"), _source[..5000]);
            Assert.Equal(0, DownLoadFile.StartDecompress(Temp("bad.zip"), Temp("bad"), 0));
            Assert.True(Until(() => DownLoadFile.decompressError != ""));
        }

        [Fact]
        public void MultiDownloaderRunsSeveralFilesAtOnceWithProgressPauseAndCancel()
        {
            _server.Put("b.bin", _source[..20000]);
            _server.Delay = 10;
            Boot();
            MultiDownloader.Init();
            var done = new Dictionary<int, string>();
            var progress = new List<(long, long)>();
            Action<int, string> onCom = (id, err) => done[id] = err;
            var cfg = new Downloader.DownloadConfiguration { ChunkCount = 3, ParallelDownload = true, ParallelCount = 3 };

            int a = MultiDownloader.Download(_server.Url + "a.bin", Temp("a.bin"), onCom, cfg);
            int b = MultiDownloader.Download(_server.Url + "b.bin", Temp("b.bin"), onCom);
            int c = MultiDownloader.Download(_server.Url + "a.bin", Temp("c.bin"), onCom);
            Assert.True(MultiDownloader.AddDownloadProgress(a, (id, got, total, speed) => progress.Add((got, total))));
            Assert.True(MultiDownloader.Pause(b));
            Assert.True(MultiDownloader.Cancel(c));

            Assert.True(Until(() => done.Count == 2));
            Assert.Equal("", done[a]);
            Assert.NotEqual("", done[c]);
            Assert.False(done.ContainsKey(b));
            Assert.Contains(progress, p => p.Item1 > 0 && p.Item2 == _source.Length);
            Assert.True(MultiDownloader.Resume(b));
            Assert.True(Until(() => done.Count == 3));
            Assert.Equal("", done[b]);
            Assert.Equal(_source, File.ReadAllBytes(Temp("a.bin")));
            Assert.Equal(_source[..20000], File.ReadAllBytes(Temp("b.bin")));
        }

        static byte[] Bundle(string entry, string text)
        {
            var mem = new MemoryStream();
            using (var zip = new ZipArchive(mem, ZipArchiveMode.Create, true))
                using (var w = new StreamWriter(zip.CreateEntry(entry).Open()))
                    w.Write(text);
            return mem.ToArray();
        }

        [Fact]
        public void RemoteBundlesComeFromTheBackupUrlThenTheCacheWithinTheRequestSlots()
        {
            foreach (string name in new[] { "tip", "a", "b", "c" })
                _server.Put("cdn/b_3/ui/" + name + ".unity3d", Bundle(name + ".txt", "remote " + name));
            Setting("remoteBundleUrl", _server.Url + "down/");
            Setting("remoteBundleUrl_backup", _server.Url + "cdn/");
            WriteData("list.txt", "__Version:5\nui/tip:3:200\nui/a:3\nui/b:3\nui/c:3\nui/none:3");
            Boot();
            Assert.False(BundleCfg.InitRemoteBundleVersion(4, Path.Combine(Data, "list.txt")));
            Assert.True(BundleCfg.InitRemoteBundleVersion(5, Path.Combine(Data, "list.txt")));
            var got = new Dictionary<string, UnityEngine.Object>();
            Action<string> load = p => AssetManager.Instance.GetAssetAsync(p, o => got[p] = o);

            load("UI/Tip");
            load("UI/None");
            Assert.True(Until(() => got.Count == 2));
            Assert.Equal("remote tip", ((TextAsset)got["UI/Tip"]).text);
            Assert.Equal(new[] { "/down/b_3/ui/tip.unity3d ", "/cdn/b_3/ui/tip.unity3d " }, _server.Requests.FindAll(r => r.Contains("tip")));
            Assert.Null(got["UI/None"]);
            Assert.Equal(2, _server.Requests.FindAll(r => r.Contains("none")).Count);
            Assert.True(File.Exists(AssetConst.GetBundleCachePath("ui/tip")));
            Assert.Equal(3, PlayerPrefs.GetInt("ui/tip"));

            BundleManager.Clear(new string[0]);
            got.Clear();
            int before = _server.Requests.Count;
            load("UI/Tip");
            Assert.True(Until(() => got.Count == 1));
            Assert.Equal("remote tip", ((TextAsset)got["UI/Tip"]).text);
            Assert.Equal(before, _server.Requests.Count);

            // One slot: the two downloads go one after the other; ui/a is Remote_Priority.
            BundleCfg.SetBundleLoadType("ui/a", Bundle_Load_Type.Remote_Priority);
            BundleManager.SetBundleLoadMax(1);
            _server.Delay = 200;
            _server.MaxInFlight = 0;
            load("UI/A");
            load("UI/B");
            Assert.True(Until(() => got.Count == 3));
            Assert.Equal("remote a", ((TextAsset)got["UI/A"]).text);
            Assert.Equal("remote b", ((TextAsset)got["UI/B"]).text);
            Assert.Equal(1, _server.MaxInFlight);

            // Clearing a loader with a request in flight gives its slot back.
            load("UI/C");
            Assert.True(Until(() => _server.Count("/cdn/b_3/ui/c.unity3d") == 1));
            Assert.Equal(1, BundleLoader.Loading_Count);
            BundleManager.Clear(new string[0]);
            Assert.Equal(0, BundleLoader.Loading_Count);
        }
    }
}
