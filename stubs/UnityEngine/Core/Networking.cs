// Stand-in for UnityEngine.Networking (engine not available): UnityWebRequest does real HTTP through
// HttpClient on a worker thread; its state (isDone, result, bytes, progress) is visible to coroutines
// and polling code. Download handlers: buffer, file, asset bundle (with the bundle cache), texture.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
        internal override bool IsDone() => webRequest.isDone;
    }

    public class UnityWebRequest : IDisposable
    {
        public enum Result { InProgress, Success, ConnectionError, ProtocolError, DataProcessingError }
        public const string kHttpVerbGET = "GET", kHttpVerbPOST = "POST";
        static readonly HttpClient s_http = new HttpClient(new SocketsHttpHandler { AllowAutoRedirect = true }) { Timeout = Timeout.InfiniteTimeSpan };

        readonly Dictionary<string, string> m_reqHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> m_respHeaders;
        CancellationTokenSource m_cts;
        volatile bool m_done, m_sent;
        long m_downloaded, m_contentLength = -1;

        public UnityWebRequest(string url) { this.url = url; }
        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }
        public UnityWebRequest(string url, string method, DownloadHandler downloadHandler, UploadHandler uploadHandler)
        { this.url = url; this.method = method; this.downloadHandler = downloadHandler; this.uploadHandler = uploadHandler; }

        public string url { get; set; }
        public string method { get; set; } = kHttpVerbGET;
        public int timeout { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public bool disposeDownloadHandlerOnDispose { get; set; } = true;
        public bool disposeUploadHandlerOnDispose { get; set; } = true;
        public bool isDone => m_done;
        public Result result { get; private set; } = Result.InProgress;
        public string error { get; private set; }
        public long responseCode { get; private set; }
        public ulong downloadedBytes => (ulong)Interlocked.Read(ref m_downloaded);
        public float downloadProgress
        {
            get
            {
                if (m_done) return 1f;
                long len = Interlocked.Read(ref m_contentLength);
                return len > 0 ? Math.Min(1f, (float)Interlocked.Read(ref m_downloaded) / len) : 0f;
            }
        }

        public void SetRequestHeader(string name, string value) => m_reqHeaders[name] = value;

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            // A second send only logs an error here and returns a new operation that follows the
            // first request. Unity throws InvalidOperationException instead.
            if (m_sent) { Debug.LogError("UnityWebRequest has already been sent."); return op; }
            m_sent = true;
            m_cts = timeout > 0 ? new CancellationTokenSource(TimeSpan.FromSeconds(timeout)) : new CancellationTokenSource();
            if (downloadHandler is DownloadHandlerAssetBundle ab && ab.TryFromCache()) { responseCode = 200; Finish(Result.Success, null); return op; }
            var token = m_cts.Token;
            Task.Run(() => Run(token));
            return op;
        }

        async Task Run(CancellationToken token)
        {
            try
            {
                using var req = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler?.data != null)
                {
                    req.Content = new ByteArrayContent(uploadHandler.data);
                    if (uploadHandler.contentType != null) req.Content.Headers.TryAddWithoutValidation("Content-Type", uploadHandler.contentType);
                }
                foreach (var h in m_reqHeaders)
                {
                    if (h.Key.StartsWith("Content-", StringComparison.OrdinalIgnoreCase))
                    {
                        req.Content ??= new ByteArrayContent(new byte[0]);
                        req.Content.Headers.Remove(h.Key);
                        req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                    }
                    else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }
                using var resp = await s_http.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, token);
                responseCode = (long)resp.StatusCode;
                m_respHeaders = resp.Headers.Concat(resp.Content.Headers).GroupBy(h => h.Key).ToDictionary(g => g.Key, g => string.Join(", ", g.First().Value), StringComparer.OrdinalIgnoreCase);
                long len = resp.Content.Headers.ContentLength ?? -1;
                Interlocked.Exchange(ref m_contentLength, len);
                downloadHandler?.Begin(len);
                using (var s = await resp.Content.ReadAsStreamAsync(token))
                {
                    var buf = new byte[65536];
                    int n;
                    while ((n = await s.ReadAsync(buf, 0, buf.Length, token)) > 0)
                    {
                        downloadHandler?.Receive(buf, n);
                        Interlocked.Add(ref m_downloaded, n);
                    }
                }
                if (responseCode >= 400) { Finish(Result.ProtocolError, "HTTP/1.1 " + responseCode + " " + resp.ReasonPhrase); return; }
                string procErr = downloadHandler?.Complete();
                Finish(procErr == null ? Result.Success : Result.DataProcessingError, procErr);
            }
            catch (OperationCanceledException) { Finish(Result.ConnectionError, m_aborted ? "Request aborted" : "Request timeout"); }
            catch (HttpRequestException e)
            {
                var msg = e.InnerException is System.Net.Sockets.SocketException se && se.SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound
                    ? "Cannot resolve destination host" : "Cannot connect to destination host";
                Finish(Result.ConnectionError, msg);
            }
            catch (Exception e) { Finish(Result.ConnectionError, e.Message); }
        }
        volatile bool m_aborted;
        void Finish(Result r, string err)
        {
            if (m_done) return;
            if (r != Result.Success) downloadHandler?.Fail();
            result = r; error = err;
            m_done = true;
        }

        public void Abort()
        {
            if (m_done) return;
            m_aborted = true;
            if (m_cts != null) m_cts.Cancel(); else Finish(Result.ConnectionError, "Request aborted");
        }
        public void Dispose()
        {
            if (m_sent && !m_done) { Abort(); for (int i = 0; i < 200 && !m_done; i++) Thread.Sleep(5); Finish(Result.ConnectionError, "Request aborted"); }
            if (disposeDownloadHandlerOnDispose) downloadHandler?.Dispose();
            if (disposeUploadHandlerOnDispose) uploadHandler?.Dispose();
        }
    }

    public abstract class UploadHandler : IDisposable
    {
        public byte[] data { get; protected set; }
        public string contentType { get; set; }
        public virtual void Dispose() { }
    }
    public sealed class UploadHandlerRaw : UploadHandler
    {
        /// <summary>
        /// The content type stays null unless it is set, so no Content-Type header is sent. Unity's
        /// UploadHandlerRaw falls back to application/octet-stream.
        /// </summary>
        public UploadHandlerRaw(byte[] data) { this.data = data; }
    }

    public abstract class DownloadHandler : IDisposable
    {
        protected readonly object m_lock = new object();
        internal virtual void Begin(long contentLength) { }
        internal abstract void Receive(byte[] buffer, int count);
        /// <summary>After a successful transfer; returns an error text when the content cannot be used.</summary>
        internal virtual string Complete() { isDone = true; return null; }
        internal virtual void Fail() { isDone = true; }
        public bool isDone { get; protected set; }
        public virtual byte[] data => null;
        public virtual void Dispose() { }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
        protected readonly MemoryStream m_buf = new MemoryStream();
        internal override void Receive(byte[] buffer, int count) { lock (m_lock) m_buf.Write(buffer, 0, count); }
        public override byte[] data { get { lock (m_lock) return m_buf.ToArray(); } }
    }

    public sealed class DownloadHandlerFile : DownloadHandler
    {
        readonly string m_path;
        readonly bool m_append;
        FileStream m_file;
        public bool removeFileOnAbort { get; set; }
        public DownloadHandlerFile(string path) : this(path, false) { }
        public DownloadHandlerFile(string path, bool append) { m_path = path; m_append = append; }
        internal override void Begin(long contentLength)
        {
            lock (m_lock) m_file ??= new FileStream(m_path, m_append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
        }
        internal override void Receive(byte[] buffer, int count) { lock (m_lock) { Begin(-1); m_file.Write(buffer, 0, count); } }
        internal override string Complete() { Close(); return base.Complete(); }
        internal override void Fail()
        {
            Close();
            if (removeFileOnAbort) try { File.Delete(m_path); } catch (IOException) { }
            base.Fail();
        }
        void Close() { lock (m_lock) { m_file?.Dispose(); m_file = null; } }
        public override byte[] data => File.Exists(m_path) && isDone ? File.ReadAllBytes(m_path) : null;
        public override void Dispose() => Close();
    }

    public sealed class DownloadHandlerAssetBundle : DownloadHandlerBuffer
    {
        readonly string m_cacheName;
        readonly Hash128 m_hash;
        readonly string m_name;
        AssetBundle m_bundle;
        bool m_made;
        /// <summary>
        /// The crc argument is ignored, so the downloaded bytes are never checked against it. Unity
        /// fails the request when a nonzero CRC does not match.
        /// </summary>
        public DownloadHandlerAssetBundle(string url, CachedAssetBundle cachedBundle, uint crc) { m_cacheName = cachedBundle.name; m_hash = cachedBundle.hash; m_name = Path.GetFileName(url.Split('?')[0]).ToLowerInvariant(); }
        string CacheFile => m_cacheName == null || !m_hash.isValid ? null : Caching.FileFor(m_cacheName, m_hash);
        internal bool TryFromCache()
        {
            var f = CacheFile;
            if (f == null || !File.Exists(f)) return false;
            lock (m_lock) { var b = File.ReadAllBytes(f); m_buf.Write(b, 0, b.Length); }
            isDone = true;
            return true;
        }
        internal override string Complete()
        {
            var f = CacheFile;
            if (f != null) { Directory.CreateDirectory(Path.GetDirectoryName(f)); File.WriteAllBytes(f, data); }
            return base.Complete();
        }
        /// <summary>The bundle, made on first access from the downloaded bytes and named after the request's file.</summary>
        public AssetBundle assetBundle
        {
            get
            {
                if (!isDone || m_made) return m_bundle;
                m_made = true;
                m_bundle = AssetBundle.LoadFromMemory(data);
                if (m_bundle != null) m_bundle.name = m_name;
                return m_bundle;
            }
        }
    }

    public sealed class DownloadHandlerTexture : DownloadHandlerBuffer
    {
        /// <summary>
        /// Unity decodes the downloaded image into the texture's pixels. This stub keeps only a
        /// blank texture of the image's size.
        /// </summary>
        Texture2D m_tex;
        /// <summary>
        /// The readable flag is ignored in this stub. Unity uses it to decide whether scripts can
        /// read the texture's pixels.
        /// </summary>
        public DownloadHandlerTexture(bool readable) { }
        /// <summary>A blank texture sized from the downloaded image (PNG header), made on first access.</summary>
        public Texture2D texture => isDone ? m_tex ??= (Texture2D)AssetLoader.CreateBlank(typeof(Texture2D), "", data) : null;
        public static Texture2D GetContent(UnityWebRequest www) => (www.downloadHandler as DownloadHandlerTexture)?.texture;
    }

    public static class UnityWebRequestAssetBundle
    {
        public static UnityWebRequest GetAssetBundle(string uri, CachedAssetBundle cachedAssetBundle, uint crc) => Make(uri, new DownloadHandlerAssetBundle(uri, cachedAssetBundle, crc));
        static UnityWebRequest Make(string uri, DownloadHandler h) => new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, h, null);
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => GetTexture(uri, false);
        public static UnityWebRequest GetTexture(string uri, bool nonReadable) => new UnityWebRequest(uri, UnityWebRequest.kHttpVerbGET, new DownloadHandlerTexture(!nonReadable), null);
    }
}

namespace UnityEngine
{
    using UnityEngine.Networking;

    /// <summary>The old web API, over UnityWebRequest.</summary>
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly UnityWebRequest m_req;
        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            m_req = new UnityWebRequest(url, postData == null ? UnityWebRequest.kHttpVerbGET : UnityWebRequest.kHttpVerbPOST, new DownloadHandlerBuffer(),
                postData == null ? null : new UploadHandlerRaw(postData) { contentType = "application/x-www-form-urlencoded" });
            if (headers != null) foreach (var h in headers) m_req.SetRequestHeader(h.Key, h.Value);
            m_req.SendWebRequest();
        }
        public string url { get; }
        public bool isDone => m_req.isDone;
        public override bool keepWaiting => !m_req.isDone;
        public string error => !m_req.isDone || m_req.result == UnityWebRequest.Result.Success ? null : m_req.error;
        public byte[] bytes => m_req.isDone ? m_req.downloadHandler.data ?? new byte[0] : new byte[0];
        public string text => m_req.isDone ? Encoding.UTF8.GetString(bytes) : "";
        public void Dispose() => m_req.Dispose();
    }
}
