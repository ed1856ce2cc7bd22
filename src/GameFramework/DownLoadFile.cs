/*
 * Runs one file download at a time through static state that callers poll: DownLoad queues a
 * WebLoader, DownLoadEx a WebClientLoader, and neither moves until StartDownThreader has a
 * background thread driving it. The loaders report through _OnComplete, _OnError and
 * SetProgressPercent, which only write downStatus, downError, totalSize and curDownSize. Stop must
 * run before another download of the same kind is accepted. The same pattern, with its own job
 * field and thread, extracts a RarCompress archive. The UnityWebRequest path is instead polled
 * each frame through GameLoop and answers through a callback.
 */
using System;
using System.Security.Policy;
using System.Threading;
using UnityEngine;
using UnityEngine.Networking;

namespace GameFramework
{
    public class DownLoadFile
    {
        /// <summary>
        /// 下载资产AB
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        /// <param name="sleep">单位毫秒 下载间隔时间</param>
        /// <returns></returns>

        public static bool DownLoadEx(string url, string path, int sleep)
        {

            // Only one WebClientLoader is held at a time, and it stays held after finishing until
            // Stop clears it, so a second call returns false until then.
            if (_webClient != null)
            {
                return false;
            }
            _curDownUrl = url;
            _curSavePath = path;
            // Status 1 is set before the loader exists, so a poller already sees the download as
            // running before the thread has sent the request.
            downStatus = 1;
            lock (lockDownLoad)
            {
                _webClient = new WebClientLoader(_OnComplete, SetProgressPercent, _OnError);
                // immediatelyStart is false: the request starts only when the download thread
                // calls ThreadRun on this loader.
                _webClient.LoadAssets(url, path, false);
            }
            return true;
        }

        public static bool DownLoad(string url, string path, int sleep)
        {

            // Same single-slot rule as DownLoadEx, for the WebLoader slot.
            if (_loader != null)
            {
                return false;
            }
            _curDownUrl = url;
            _curSavePath = path;
            downStatus = 1;
            lock (lockDownLoad)
            {
                _loader = new WebLoader();
                _loader.OnUpdateError = _OnError;
                _loader.OnUpdateProcess = SetProgressPercent;
                // readSleep is the pause in milliseconds between the loader's read steps on the
                // download thread.
                _loader.readSleep = sleep;
                // Buffer size 1024 KB (1,048,576 bytes), an error report delay of 30 steps, and no
                // immediate start, so the download thread opens the connection.
                _loader.LoadAssets(url, path, _OnComplete, 1024, 30, false);
            }
            return true;
        }
        public static void StopDownThreader()
        {
            // Only clears the flag; the thread leaves its loop at the next _KeepDownRun check,
            // which cannot come while it is still inside WebLoader.ThreadRun.
            isDownLoadRun = false;
        }
        public static void StartDownThreader()
        {
            lock (lockDownLoad)
            {
                isDownLoadRun = true;
                if (_downThreader == null)
                {
                    // A single background thread serves both loader kinds; it is created once and
                    // reused until it exits after StopDownThreader.
                    _downThreader = new Thread(_DownLoadRun);
                    _downThreader.IsBackground = true;
                    _downThreader.Start();
                }
            }
        }

        private static bool _KeepDownRun()
        {
            lock (lockDownLoad)
            {
                // Only the registered thread clears the reference, so after it exits the next
                // StartDownThreader creates a fresh thread; a Start that lands before this check
                // keeps the old thread running instead.
                if (!isDownLoadRun && _downThreader == Thread.CurrentThread)
                {
                    _downThreader = null;
                }
                return isDownLoadRun;
            }
        }

        static void _DownLoadRun()
        {
            while (_KeepDownRun())
            {
                // The loader reference is copied under the lock and used outside it, so Stop can
                // null _loader while this thread is still working inside that loader.
                WebLoader webLoader = null;
                lock (lockDownLoad)
                {
                    if (_loader != null)
                    {
                        webLoader = _loader;
                    }
                }
                if (webLoader != null)
                {
                    // WebLoader.ThreadRun keeps looping until Clear nulls its uri, so this thread
                    // stays with one WebLoader until Stop, and the WebClientLoader branch below is
                    // not reached meanwhile.
                    webLoader.StartLoad();
                    Thread.Sleep(5);
                    webLoader.ThreadRun();
                }

                lock (lockDownLoad)
                {
                    if (_webClient != null)
                    {
                        // WebClientLoader.ThreadRun only starts the request once, so calling it on
                        // every pass does nothing after the first.
                        _webClient.ThreadRun();
                    }
                }
                Thread.Sleep(1);
            }
        }


        public static void Stop()
        {
            // Resets the polled status to 0 and clears the loaders' callbacks, so events still
            // arriving from a loader cannot change the status afterwards.
            downStatus = 0;
            downError = "";
            if (_loader != null)
            {
                // Clear also nulls the loader's uri, which ends WebLoader.ThreadRun on the
                // download thread.
                _loader.Clear();
                lock (lockDownLoad)
                {
                    _loader = null;
                }
            }

            if (_webClient != null)
            {
                lock (lockDownLoad)
                {
                    _webClient.Clear();
                    _webClient = null;
                }
            }
        }

        public static void Pause(bool flag)
        {
            if (_loader != null)
            {
                // Only the WebLoader slot is paused; resuming reopens the connection from the
                // bytes already on disk.
                _loader.Pause(flag);
            }
        }

        public static string CurDownUrl()
        {
            return _curDownUrl;
        }

        public static string CurSavePath()
        {
            return _curSavePath;
        }
        static void _OnComplete(bool finish)
        {

            // true gives status 2 and false gives status 3.
            if (finish)
            {
                DownLoadFile.downStatus = 2;
            }
            else
            {
                DownLoadFile.downStatus = 3;
            }

        }

        static void _OnError(string error)
        {
            // Status 4 overrides any earlier status; downError keeps the message until Stop resets
            // it.
            downStatus = 4;
            downError = error;
        }

        static void SetProgressPercent(int processSize, int fileSize)
        {
            // Both loaders pass (bytes so far, total bytes) including any part already on disk,
            // e.g. 300 of 1000 at the start of a resume after 300 bytes.
            DownLoadFile.totalSize = fileSize;
            curDownSize = processSize;
        }

        static WebLoader _loader = null;
        static string lockDownLoad = "";

        static WebClientLoader _webClient = null;

        public static int totalSize = 0;
        public static int curDownSize = 0;

        public static int downStatus = 0; // 0 停止  1 下载 2 成功 3 中断 4 下载失败

        public static string downError = "";
        static string _curDownUrl = null;
        static string _curSavePath = null;

        static Thread _downThreader = null;
        static bool isDownLoadRun = false;
        #region 解压缩
        static RarCompress rar = null;

        static string _rarFile = null;
        static string _toPath = null;

        public static int decompressSize = 0;
        public static int compressFileSize = 0;
        public static string curCompressFilePath = "";
        public static string decompressError = "";

        static int _sleep = 10;

        static bool _isOverWrite = true;
        public static int StartDecompress(string path, string toPath, int sleep = 10 , int minLength = 0 , bool isOverWrite = true)
        {
            // Return codes: 0 started, 1 another archive still held in rar, 2 file not larger than
            // minLength (a size of 0 with the default 0 gives 2).
            if (rar != null)
            {
                return 1;
            }
            if (Core.FileTool.GetFileSize(path) <= minLength )
            {
                return 2;
            }

            decompressSize = 0;
            compressFileSize = 0;
            decompressError = "";

            curCompressFilePath = path;
            _rarFile = path;
            _toPath = toPath;

            _sleep = sleep;
            _isOverWrite = isOverWrite;
            // Unlike the threader path, rar is not cleared when this one-off thread finishes, so
            // later starts return 1 until StopDecompress.
            rar = new RarCompress();

            // Extraction starts at once on its own background thread, independent of
            // StartDecompressThreader.
            Thread tread = new Thread(_Decompress);
            tread.IsBackground = true;
            tread.Start();

            return 0;
        }

        public static int StartDecompressEx(string path, string toPath, int sleep = 10, int minLength = 0, bool isOverWrite = true)
        {
            if (rar != null)
            {
                return 1;
            }
            if (Core.FileTool.GetFileSize(path) <= minLength)
            {
                return 2;
            }

            decompressSize = 0;
            compressFileSize = 0;
            decompressError = "";

            curCompressFilePath = path;
            _rarFile = path;
            _toPath = toPath;

            _sleep = sleep;
            _isOverWrite = isOverWrite;
            // Only queues the job: the decompress threader picks up rar on its next pass, so
            // StartDecompressThreader must be running for anything to happen.
            lock (lockDecompress)
            {
                rar = new RarCompress();
            }

            return 0;
        }

        static Thread _decompressThreader = null;

        static bool isDecompressRun = false;
        public static void StopDecompressThreader()
        {
           isDecompressRun = false;
        }
        public static void StartDecompressThreader()
        {
            lock (lockDecompress)
            {
                isDecompressRun = true;
                if (_decompressThreader == null)
                {
                    _decompressThreader = new Thread(_DecompressThreaderRun);
                    _decompressThreader.IsBackground = true;
                    _decompressThreader.Start();
                }
            }
        }

        private static bool _KeepDecompressRun()
        {
            lock (lockDecompress)
            {
                // Same exit rule as _KeepDownRun: only the registered thread clears the reference
                // once the flag is off.
                if (!isDecompressRun && _decompressThreader == Thread.CurrentThread)
                {
                    _decompressThreader = null;
                }
                return isDecompressRun;
            }
        }

        static void _DecompressThreaderRun()
        {
            while (_KeepDecompressRun())
            {
                // rar is cleared after DeCompress returns, so each queued archive is extracted
                // once.
                RarCompress cur = null;
                lock (lockDecompress)
                {
                    cur = rar;
                }
                if (cur != null)
                {
                    _Decompress();
                    lock (lockDecompress)
                    {
                        // If StopDecompress and a new StartDecompressEx replaced rar during
                        // extraction, the new job is left queued instead of being dropped.
                        if (rar == cur)
                        {
                            rar = null;
                        }
                    }
                }
                Thread.Sleep(1);
            }
        }

        static void _Decompress()
        {
            // The job fields _rarFile, _toPath, _sleep and _isOverWrite are read without the lock,
            // as set by the last Start call.
            RarCompress rarCp = null;
            lock (lockDecompress)
            {
                if (rar != null)
                {
                    rarCp = rar;
                }
            }
            if (rarCp != null)
            {
                try
                {
                    rarCp.DeCompress(_rarFile, _toPath, _DecompressProgress, _sleep, _isOverWrite);
                }
                catch(Exception e)
                {
                    // Only the message is kept; decompressSize and compressFileSize keep their
                    // last progress values.
                    decompressError = e.Message;
                }
            }
        }
        static string lockDecompress = "";
        public static void StopDecompress()
        {
            if (rar != null)
            {
                // The job is nulled after Stop, so a start call made afterwards is accepted again.
                rar.Stop();
                lock (lockDecompress)
                {
                    rar = null;
                }
            }
        }



        static void _DecompressProgress(int processSize, int fileSize)
        {
            compressFileSize = fileSize;
            decompressSize = processSize;
        }

        #endregion 解压缩
        public static string GetLocalAssetPath()
        {
            return AssetConst.localCacheURI;
        }

        #region unity proto
        public static int Time_Out = 8;
        static UnityWebRequest uwr = null;
        static ulong _lastDownByte = 0;
        static float _sameByteTime = 0f;
        static Action<bool, string> _onCom = null;
        public static bool UnityWebRequestDownload(string url, string path, Action<bool, string> onCom , bool removeFileOnAbort = true)
        {
            // Only one request at a time; false means one is still in flight.
            if (uwr != null)
            {
                return false;
            }
            _lastDownByte = 0;
            _sameByteTime = 0;
            _onCom = onCom;
            uwr = new UnityWebRequest(url);
            // DownloadHandlerFile writes straight to path; removeFileOnAbort decides whether a
            // partial file is deleted when the request is aborted.
            var dh = new DownloadHandlerFile(path);
            dh.removeFileOnAbort = removeFileOnAbort;
            uwr.downloadHandler = dh;
            uwr.method = UnityWebRequest.kHttpVerbGET;
            // The handler is disposed with the request, so the Dispose in the update also releases
            // the file.
            uwr.disposeDownloadHandlerOnDispose = true;
            uwr.SendWebRequest();

            // The per-frame update polls the request; it removes itself once uwr is null. A call
            // from onCom comes while the poll is still registered, so it is registered once only.
            GameLoop.Instance.RemoveUpdate( _OnUnityRequestUpdate);
            GameLoop.Instance.AddUpdate( _OnUnityRequestUpdate);
            return true;
        }
        static void _OnUnityRequestUpdate( float dt)
        {
            
            if (uwr != null)
            {
                bool isOver = false;
                bool isSuccess = false;
                string err = "";
                if (uwr.isDone)
                {
                    isOver = true;
                    isSuccess = uwr.result == UnityWebRequest.Result.Success;
                    err = uwr.error;
                }
                else
                {
                    // Stall timeout: time only accumulates while downloadedBytes stays unchanged,
                    // and any new byte resets it. E.g. at 60 frames per second with no new bytes,
                    // _sameByteTime passes Time_Out of 8 after about 481 frames and the request
                    // ends as failed with "timeout".
                    if(_lastDownByte == uwr.downloadedBytes)
                    {
                        _sameByteTime += Time.deltaTime;
                        if(_sameByteTime > Time_Out)
                        {
                            isOver = true;
                            isSuccess = false;
                            err = "timeout";
                        }
                    }
                    else
                    {
                        _sameByteTime = 0f;
                        _lastDownByte = uwr.downloadedBytes;
                    }
                }
                if (isOver)
                {
                    // The request is disposed and uwr nulled before onCom, so the callback may
                    // start the next download.
                    uwr.Dispose();
                    uwr = null;
                    _onCom(isSuccess, err);
                }
            }
            // Runs after onCom too: if that callback started a new request, uwr is set again and
            // the poll stays registered.
            if(uwr == null)
            {
                GameLoop.Instance.RemoveUpdate( _OnUnityRequestUpdate);
            }
        }
        #endregion
    }

}
