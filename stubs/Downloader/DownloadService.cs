// Stand-in for the Downloader library's DownloadService and DownloadProgressChangedEventArgs (the
// library is not served): the members MultiDownloader.cs calls, doing real HTTP through HttpClient.
// The file is split into ChunkCount byte ranges when the server answers ranges with 206, fetched
// ParallelCount at a time when ParallelDownload is set, each chunk retried up to
// MaxTryAgainOnFailover times from where it stopped; Pause holds the reads, Resume releases them,
// CancelAsync ends the download and DownloadFileCompleted reports it with its error.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Win32.SafeHandles;

namespace Downloader
{
    /// <summary>
    /// The library's progress arguments also carry a ProgressPercentage that callers can read; this
    /// stub has only the three values below, so a percentage has to be worked out from
    /// ReceivedBytesSize and TotalBytesToReceive.
    /// </summary>
    public class DownloadProgressChangedEventArgs : EventArgs
    {
        public DownloadProgressChangedEventArgs(long received, long total, double speed)
        {
            ReceivedBytesSize = received;
            TotalBytesToReceive = total;
            BytesPerSecondSpeed = speed;
        }

        public long ReceivedBytesSize { get; }
        /// <summary>-1 when the server does not tell the size.</summary>
        public long TotalBytesToReceive { get; }
        public double BytesPerSecondSpeed { get; }
    }

    public class DownloadService
    {
        static readonly HttpClient Http = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };

        readonly DownloadConfiguration _cfg;
        CancellationTokenSource _cts;
        volatile bool _paused;
        long _received, _total;
        Stopwatch _clock;

        /// <summary>
        /// The library's DownloadService also raises DownloadStarted and
        /// ChunkDownloadProgressChanged; this stub has only these two events, so handlers for the
        /// others cannot be attached.
        /// </summary>
        public event EventHandler<DownloadProgressChangedEventArgs> DownloadProgressChanged;
        public event EventHandler<AsyncCompletedEventArgs> DownloadFileCompleted;

        public DownloadService(DownloadConfiguration configuration)
        {
            _cfg = configuration ?? new DownloadConfiguration();
        }

        public void Pause() => _paused = true;
        public void Resume() => _paused = false;
        public void CancelAsync() => _cts?.Cancel();

        /// <summary>Runs on the thread pool; the result comes through DownloadFileCompleted.</summary>
        public async Task DownloadFileTaskAsync(string address, string fileName)
        {
            var cts = _cts = new CancellationTokenSource();
            _paused = false;
            _received = 0;
            _total = -1;
            _clock = Stopwatch.StartNew();
            Exception error = null;
            try
            {
                await Task.Run(() => Run(address, fileName, cts.Token));
            }
            catch (Exception e)
            {
                error = cts.IsCancellationRequested ? new OperationCanceledException("download cancelled: " + address, e) : e;
            }
            if (error != null && _cfg.ClearPackageOnCompletionWithFailure && File.Exists(fileName))
                File.Delete(fileName);
            DownloadFileCompleted?.Invoke(this, new AsyncCompletedEventArgs(error, cts.IsCancellationRequested, null));
        }

        async Task Run(string url, string path, CancellationToken ct)
        {
            // Ask for the first byte: a 206 tells range support and the size, a 200 only the size.
            bool ranges = true;
            long size = 0;
            try
            {
                using var timer = CancellationTokenSource.CreateLinkedTokenSource(ct);
                timer.CancelAfter(_cfg.Timeout);
                using var probe = await Send(url, 0, 0, timer.Token);
                ranges = probe.StatusCode == HttpStatusCode.PartialContent && probe.Content.Headers.ContentRange?.Length != null;
                size = ranges ? probe.Content.Headers.ContentRange.Length.Value : probe.Content.Headers.ContentLength ?? -1;
            }
            catch (HttpRequestException e) when (e.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable)
            {
                // An empty file has no first byte to give.
            }
            long low = 0, high = size - 1;
            if (_cfg.RangeDownload)
            {
                if (!ranges)
                    throw new NotSupportedException("server does not accept ranges: " + url);
                low = Math.Max(0, _cfg.RangeLow);
                high = _cfg.RangeHigh > 0 ? Math.Min(_cfg.RangeHigh, size - 1) : size - 1;
            }
            _total = size < 0 ? -1 : Math.Max(0, high - low + 1);

            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(dir);
            if (_cfg.CheckDiskSizeBeforeDownload && _total > 0 && new DriveInfo(dir).AvailableFreeSpace < _total)
                throw new IOException("not enough disk space for " + _total + " bytes: " + path);

            int count = ranges && _total >= _cfg.MinimumSizeOfChunking ? (int)Math.Max(1, Math.Min(_cfg.ChunkCount, _total)) : 1;
            long part = count > 1 ? _total / count : _total;
            var chunks = Enumerable.Range(0, _total == 0 ? 0 : count)
                .Select(i => (start: low + i * part, end: i == count - 1 ? high : low + (i + 1) * part - 1)).ToList();

            using (var file = File.OpenHandle(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                if (_cfg.ReserveStorageSpaceBeforeStartingDownload && _total > 0)
                    RandomAccess.SetLength(file, _total);
                var options = new ParallelOptions { CancellationToken = ct, MaxDegreeOfParallelism = _cfg.ParallelDownload ? Math.Max(1, _cfg.ParallelCount) : 1 };
                await Parallel.ForEachAsync(chunks, options, (c, t) => new ValueTask(Chunk(url, file, low, c.start, c.end, ranges, t)));
                if (_total >= 0 && _received != _total)
                    throw new IOException("download ended at " + _received + " of " + _total + " bytes: " + url);
            }
        }

        /// <summary>Bytes start..end (end -1 = to the end) written at their place in the file.</summary>
        async Task Chunk(string url, SafeFileHandle file, long low, long start, long end, bool ranges, CancellationToken ct)
        {
            long pos = start;
            for (int attempt = 0; ; attempt++)
            {
                using var timer = CancellationTokenSource.CreateLinkedTokenSource(ct);
                try
                {
                    if (!ranges && pos > start)
                    {
                        // Without ranges a retry starts the whole body again.
                        Interlocked.Add(ref _received, start - pos);
                        pos = start;
                    }
                    timer.CancelAfter(_cfg.Timeout);
                    using var answer = await Send(url, ranges ? pos : -1, end, timer.Token);
                    if (ranges && answer.StatusCode != HttpStatusCode.PartialContent)
                        throw new HttpRequestException("range " + pos + "-" + end + " answered " + (int)answer.StatusCode + ": " + url);
                    using var body = await answer.Content.ReadAsStreamAsync(timer.Token);
                    var buffer = new byte[Math.Max(1024, _cfg.BufferBlockSize)];
                    var speed = Stopwatch.StartNew();
                    long got = 0;
                    while (end < 0 || pos <= end)
                    {
                        while (_paused)
                            await Task.Delay(20, ct);
                        timer.CancelAfter(_cfg.Timeout);
                        int want = end < 0 ? buffer.Length : (int)Math.Min(buffer.Length, end - pos + 1);
                        int n = await body.ReadAsync(buffer.AsMemory(0, want), timer.Token);
                        timer.CancelAfter(System.Threading.Timeout.Infinite);
                        if (n <= 0)
                        {
                            if (end >= 0)
                                throw new IOException("connection closed at byte " + pos + ": " + url);
                            break;
                        }
                        await RandomAccess.WriteAsync(file, buffer.AsMemory(0, n), pos - low, ct);
                        pos += n;
                        got += n;
                        long received = Interlocked.Add(ref _received, n);
                        // The speed passed here is the average since DownloadFileTaskAsync started
                        // (all bytes so far divided by the elapsed seconds), not the speed over
                        // the last reads.
                        DownloadProgressChanged?.Invoke(this, new DownloadProgressChangedEventArgs(received, _total, received / Math.Max(0.001, _clock.Elapsed.TotalSeconds)));
                        long limit = _cfg.MaximumSpeedPerChunk;
                        if (limit > 0)
                        {
                            // Wait until this chunk's bytes fit its share of the speed limit.
                            var due = TimeSpan.FromSeconds((double)got / limit) - speed.Elapsed;
                            if (due > TimeSpan.Zero)
                                await Task.Delay(due, ct);
                        }
                    }
                    return;
                }
                catch (Exception) when (!ct.IsCancellationRequested && attempt < _cfg.MaxTryAgainOnFailover)
                {
                    await Task.Delay(200 * Math.Min(attempt + 1, 5), ct);
                }
            }
        }

        /// <summary>GET with Range from..to when from is 0 or more (to -1 = to the end); HTTP errors throw.</summary>
        static async Task<HttpResponseMessage> Send(string url, long from, long to, CancellationToken ct)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            if (from >= 0)
                request.Headers.Range = new RangeHeaderValue(from, to < 0 ? null : to);
            var answer = await Http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, ct);
            if (!answer.IsSuccessStatusCode)
            {
                answer.Dispose();
                throw new HttpRequestException("HTTP " + (int)answer.StatusCode + " " + answer.ReasonPhrase + ": " + url, null, answer.StatusCode);
            }
            return answer;
        }
    }
}
