/*
 * Downloads one bundle from the remote server and hands it to the load callback, with Update
 * polling the request each frame. CreateWebReq builds the request for the current base URL and
 * version, either into Unity's versioned cache (ReqBundleType 1) or into a file at the AssetConst
 * cache path. _SendRequest holds the request back while Loading_Count has reached Loading_Max.
 * Update reports progress, treats a stall in received bytes as a timeout, and retries, possibly
 * moving once to the backup URL. On success it records the cache version before the callback runs.
 * Loading_Count rises on each send and falls when that request finishes or is disposed.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace GameFramework
{
    public class BundleLoaderRemote : BundleLoader
    {
        private string _curBaseUrl = "";

        protected CachedAssetBundle _cachedInfo;

        private UnityWebRequest webReq;
        private bool _waitForSend = false;
        protected uint version;

        /// <summary>
        /// These three fields track stalls and retries: the byte count seen last frame, seconds
        /// without new bytes, and retries made so far.
        /// </summary>
        private ulong _lastDownByte;
        private float _sameByteTime;
        private int _timeOutNum;

        /// <summary>
        /// Set when the bundle is unknown, so the next Update reports a null bundle instead of
        /// LoadAsync calling back inside itself.
        /// </summary>
        private bool nullBundle = false;

        public BundleLoaderRemote(string resPath, uint ver = 1) : base(resPath)
        {

            _curBaseUrl = GameConfig.instance.remoteBundleUrl;

            this.version = ver;

            // The cache key pairs the bundle path with ToHash(version), so each version is a
            // separate entry in Unity's cache.
            _cachedInfo = new CachedAssetBundle() { name = _bundlePath, hash = BundleCfg.ToHash(version) };
        }
        public override bool IsLoading()
        {
            return webReq != null;
        }
        public override void LoadAsync(Action<AssetBundle> onDone)
        {

            // If TrySetCallback returns false, no request is started here. A known bundle resets
            // the retry count and starts downloading; an unknown one fails on the next Update.
            if (TrySetCallback(onDone))
            {
                if (BundleCfg.HasBundle(_bundlePath))
                {
                    _timeOutNum = 0;
                    CreateWebReq();
                }
                else
                {
                    nullBundle = true;
                    errorStr = "don't has bundle: " + _bundlePath;
                }
            }
        }

        /// <summary>
        /// Downloads without a callback. True means nothing is left to do (the bundle is ready or
        /// unlisted); false means a request is running or was just started, so callers poll by
        /// calling again.
        /// </summary>
        public override bool DownLoadBundle()
        {
            if (webReq != null)
                return false;
            if (IsGetReady())
            {
                return true;
            }

            if (!BundleCfg.HasBundle(_bundlePath))
            {
                return true;
            }

            CreateWebReq();
            return false;
        }
        protected virtual void CreateWebReq()
        {
            if (this.webReq == null)
            {
                string url = GetRemotePath(_bundlePath);

                if (BundleManager.ReqBundleType == 1)
                {
                    // A CRC of 0 skips the CRC check, and Unity stores the result under
                    // _cachedInfo's name and hash.
                    this.webReq = UnityWebRequestAssetBundle.GetAssetBundle(url, _cachedInfo, 0);
                }
                else
                {
                    string cachePath = AssetConst.GetBundleCachePath(_bundlePath);
                    string dir = System.IO.Path.GetDirectoryName(cachePath);
                    if (!string.IsNullOrEmpty(dir) && !System.IO.Directory.Exists(dir))
                    {
                        System.IO.Directory.CreateDirectory(dir);
                    }

                    // Writes straight to the cache file; removeFileOnAbort deletes a partial file
                    // if the request is aborted.
                    this.webReq = new UnityWebRequest(url, UnityWebRequest.kHttpVerbGET);
                    var downHandle = new DownloadHandlerFile(cachePath);
                    downHandle.removeFileOnAbort = true;
                    webReq.downloadHandler = downHandle;
                }
                // The request owns its handler, so one Dispose releases both.
                webReq.disposeDownloadHandlerOnDispose = true;
                _SendRequest();
            }
        }

        /// <summary>
        /// Under the cap, the stall counters are reset and the request is sent; otherwise
        /// _waitForSend makes Update try again each frame.
        /// </summary>
        private void _SendRequest()
        {
            if (Loading_Count < Loading_Max)
            {
                _waitForSend = false;
                _sameByteTime = 0;
                _lastDownByte = 0;
                Loading_Count++;
                webReq.SendWebRequest();
            }
            else
            {
                _waitForSend = true;
            }
        }
        protected virtual void _OnBundleDownSucess()
        {
            // Runs before the callback check, so a download without a callback also records the
            // cache version, which is the remote version from BundleCfg.
            BundleCfg.SaveCacheBunldeVersion(_bundlePath);
            if (_onDone == null)
            {
                webReq.Dispose();
                webReq = null;
                return;
            }
            if (BundleManager.ReqBundleType == 1)
            {
                // The bundle is read before Dispose, because disposing the request also disposes
                // the handler that holds it.
                AssetBundle assetBundle = (webReq.downloadHandler as DownloadHandlerAssetBundle).assetBundle;
                if (assetBundle == null)
                {
                    this.errorStr = webReq.url + "  error: assetBundle is download, but can't create assetBundle";
                }
                webReq.Dispose();
                webReq = null;
                DoneCallback(assetBundle);
            }
            else
            {
                webReq.Dispose();
                webReq = null;
                // The downloaded file is loaded from the cache path; a loader without an async cache
                // load of its own loads the file at once.
                if (!LoadCacheAsync(false))
                {
                    var ab = AssetBundle.LoadFromFile(AssetConst.GetBundleCachePath(_bundlePath));
                    if (ab == null)
                    {
                        this.errorStr = "error LoadCacheAsync: " + _bundlePath;
                    }
                    DoneCallback(ab);
                }
            }

        }

        /// <summary>
        /// _onDone is cleared before the call, so the callback runs at most once, even if it starts
        /// a new load.
        /// </summary>
        protected void DoneCallback(AssetBundle ab)
        {
            if (ab && _onDone == null)
            {
                Debug.Log(_resPath + "  success  but callback  is null");
            }
            _onProgress = null;
            var cb = _onDone;
            _onDone = null;
            if (cb != null)
                cb(ab);
        }

        private string GetRemotePath(string path)
        {
            // No separator is added after the base URL, so it must end with '/': base U, version 3
            // and path ui/main give U followed by b_3/ui/main.unity3d.
            return string.Format("{0}b_{1}/{2}{3}", _curBaseUrl, version, path, ".unity3d");
        }
        public override void Update()
        {
            if (nullBundle)
            {
                nullBundle = false;
                DoneCallback(null);
                return;
            }

            if (this.webReq == null)
                return;
            if (_waitForSend)
            {
                _SendRequest();
                return;
            }
            var isDone = false;
            var isSucess = false;
            if (this.webReq.isDone)
            {
                isDone = true;
                isSucess = this.webReq.isDone && this.webReq.result == UnityWebRequest.Result.Success;
            }
            else
            {
                _onProgress?.Invoke(this.webReq.downloadProgress);

                if (_lastDownByte == this.webReq.downloadedBytes)        // 有可能下载完成，但是isDone还没更新
                {
                    _sameByteTime += Time.deltaTime;
                    // Time_Out seconds without new bytes counts as a timeout. The limit is halved
                    // by integer division while nothing has arrived yet, so 10 gives 5 seconds
                    // before the first byte.
                    int overTime = BundleManager.Time_Out;
                    if (_lastDownByte == 0)
                    {
                        overTime /= 2;
                    }
                    if (_sameByteTime > overTime)
                    {
                        isDone = true;
                        isSucess = false;
                    }
                }
                else
                {
                    _sameByteTime = 0;
                    _lastDownByte = this.webReq.downloadedBytes;
                }
            }

            if (isDone)
            {
                // The slot is freed before any retry, and the retry takes it back when
                // _SendRequest sends it.
                Loading_Count--;
                if (isSucess)
                {
                    _OnBundleDownSucess();
                }
                else
                {
                    // A stall leaves isDone false, which tells a timeout apart from a network
                    // error.
                    bool isTimeOut = !webReq.isDone;
                    webReq.Dispose();
                    webReq = null;
                    // Timeouts retry the same URL while fewer than 5 retries have been made; after
                    // that, or on a network error, the loader moves once to the backup URL.
                    // _timeOutNum also counts the backup switch: after 5 timeout retries and the
                    // switch, the next timeout fails. With no retry left, errorStr is set and the
                    // callback gets null.
                    if ((isTimeOut && _timeOutNum < 5) || ChangeToBackupUrl())
                    {
                        _timeOutNum++;
                        CreateWebReq();
                    }
                    else
                    {
                        errorStr = (isTimeOut ? " timeout:" : "net error download: ") + GetRemotePath(_bundlePath);
                        DoneCallback(null);
                    }
                }
            }
        }
        /// <summary>
        /// Returns true only while on the primary URL with a distinct, non-empty backup, so a
        /// loader switches at most once and never back.
        /// </summary>
        private bool ChangeToBackupUrl()
        {
            string normalBaseUrl = GameConfig.instance.remoteBundleUrl;
            string backupBaseUrl = GameConfig.instance.remoteBundleUrl_backup;
            if (_curBaseUrl == normalBaseUrl && !string.IsNullOrEmpty(backupBaseUrl) && backupBaseUrl != normalBaseUrl)
            {
                _curBaseUrl = backupBaseUrl;
                return true;
            }
            return false;
        }

        public override void Dispose()
        {
            if (webReq != null)
            {
                // A request still waiting to be sent never took a slot, so only a sent request
                // gives one back.
                if (!_waitForSend)
                    Loading_Count--;
                webReq.Dispose();
                webReq = null;
            }
            base.Dispose();
        }


    }
}
