/*
 * Runs several downloads at once through the Downloader library and hands their results to the
 * game loop: Download registers a DownloadService under an increasing integer id and starts it
 * without waiting. The library's completion and progress events only record results in
 * dictionaries under locks. Update, registered by Init with GameLoop, then delivers them to the
 * caller's callbacks, so Init must run first or no callback is ever called. The lock on
 * _downCompleteDic also guards _downloadMap and the completion callbacks.
 */
using System;
using System.Collections.Generic;
using Downloader;
using UnityEngine;

namespace GameFramework
{
    public class MultiDownloader
    {
        static Dictionary<int, DownloadService> _downloadMap = new Dictionary<int, DownloadService>();
        static int _ID = 0;
        public static void Init(float unused = 346f)
        {
            GameLoop.Instance.AddUpdate(Update);
        }
        static Downloader.DownloadConfiguration Default_Cfg = new DownloadConfiguration();
        static Dictionary<int,string> _downCompleteDic = new Dictionary<int,string>();
        static Dictionary<int, Downloader.DownloadProgressChangedEventArgs> _downProgressDic = new Dictionary<int, Downloader.DownloadProgressChangedEventArgs>();
        static Dictionary<int, Action<int, long, long, double>> _onProgressCallback = new Dictionary<int, Action<int, long, long, double>>();
        static Dictionary<int,Action<int, string>> _onCompleteCallback = new Dictionary<int, Action<int, string>>();
        //返回下载ID
        public static int Download(string url, string savePath, Action<int, string> onCom, Downloader.DownloadConfiguration cfg = null)
        {
            // All downloads without their own configuration share the single Default_Cfg instance.
            if (cfg == null)
            {
                cfg = Default_Cfg;
            }
            int id = _ID++;
            var downloadService = new DownloadService(cfg);
            lock (_downCompleteDic)
            {
                _downloadMap[id] = downloadService;
                _onCompleteCallback[id] = onCom;

            }
            // Only records the result, "" for success or the error message ("unknow error" when it
            // is empty), and drops the service from the map so later Pause, Resume or Cancel for
            // this id return false.
            downloadService.DownloadFileCompleted += (o, e) =>
            {
                string strError = "";
                if (e.Error != null)
                {
                    var errStr = e.Error.Message;
                    if (string.IsNullOrEmpty(errStr))
                    {
                        errStr = "unknow error";
                    }
                    strError = errStr;
                    Debug.Log(" onerror " + e.Error.ToString());
                }
                lock (_downCompleteDic)
                {
                    _downloadMap.Remove(id);
                    _downCompleteDic[id] = strError;
                }
            };

            // The returned task is not awaited, so the id comes back while the download is still
            // starting.
            downloadService.DownloadFileTaskAsync(url, savePath);

            return id;
        }

        public static DownloadService GetDownloader(int id)
        {
            DownloadService downloader;
            lock (_downCompleteDic)
            {
                _downloadMap.TryGetValue(id, out downloader);
            }
            return downloader;
        }
        public static bool AddDownloadProgress(int id,Action<int,long,long,double> onProgress)
        {
            var downloader = GetDownloader(id);
            if(downloader == null)
            {
                return false;
            }
            // Only the latest progress event per id is kept, so several events between two frames
            // arrive as one call with the newest values.
            _onProgressCallback[id] = onProgress;
            downloader.DownloadProgressChanged += (o, e) =>
            {
                lock (_downProgressDic)
                {
                    _downProgressDic[id] = e;
                }
                
            };
            return true;

        }

        public static bool Cancel(int id)
        {
            // Returns false for an id that finished, was cancelled or never existed, since each of
            // these leaves no entry in _downloadMap.
            var downloader = GetDownloader(id);
            if (downloader == null)
            {
                return false;
            }
            downloader.CancelAsync();
            // Removed under the lock, and the completion handler still queues a result, so onCom
            // is called for a cancelled download.
            lock (_downCompleteDic)
            {
                _downloadMap.Remove(id);
            }
            return true;
        }
        public static bool Pause(int id)
        {
            var downloader = GetDownloader(id);
            if (downloader == null)
            {
                return false;
            }
            downloader.Pause();
            return true;
        }
        public static bool Resume(int id)
        {
            var downloader = GetDownloader(id);
            if (downloader == null)
            {
                return false;
            }
            downloader.Resume();
            return true;
        }

        static List<int> _RemoveProgressID = new List<int>();
        private static void Update(float dt)
        {
            // Completions are delivered first and drop the id's progress callback, so a progress
            // entry from the same frame finds no callback and is removed instead of arriving after
            // onCom.
            lock(_downCompleteDic)
            {
                if(_downCompleteDic.Count > 0)
                {
                    foreach(var item in _downCompleteDic)
                    {
                        int id = item.Key;
                        _onCompleteCallback.TryGetValue(id, out var onCom);
                        _onCompleteCallback.Remove(id);
                        _onProgressCallback.Remove(id);
                        // onCom runs while the lock is held; a callback that calls Download
                        // re-enters the same lock on this thread, which Monitor allows.
                        onCom?.Invoke(id, item.Value);
                    }
                    _downCompleteDic.Clear();
                }
            }
            lock (_downProgressDic)
            {
                
                if (_downProgressDic.Count > 0)
                {
                    // Entries with a callback are not removed, so the newest progress is repeated
                    // every frame until the download completes; e.g. a stalled download reports
                    // the same byte counts each frame.
                    foreach (var item in _downProgressDic)
                    {
                        int id = item.Key;
                        var v = item.Value;
                        _onProgressCallback.TryGetValue(id, out var onPro);
                        if(onPro != null)
                        {
                            onPro?.Invoke(id, v.ReceivedBytesSize, v.TotalBytesToReceive, v.BytesPerSecondSpeed);
                        }
                        if(onPro == null)
                        {
                            // Removed after the loop, since a dictionary cannot be changed while
                            // it is being enumerated.
                            _RemoveProgressID.Add(id);
                        }
                        
                    }
                    if(_RemoveProgressID.Count > 0)
                    {
                        foreach(var id in _RemoveProgressID)
                        {
                            _downProgressDic.Remove(id);
                        }
                        _RemoveProgressID.Clear();
                    }
                    
                }
            }
        }
    }
}
