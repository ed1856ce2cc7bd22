/*
 * Holds one asset bundle's state: the loaded AssetBundle, a cached main asset, a reference count,
 * pending done and progress callbacks, and the BundleLoader doing the work. Each Update call
 * drives the loader, counts down an error back-off and an unload delay, and fires done callbacks
 * once the bundle is loaded or the back-off ends. References come from RetainBundle and the load
 * entry points. When they reach zero the bundle is unloaded after BundleManager.CacheTime updates,
 * or at once on request. A synchronous Load is refused while an async load runs, and a failed load
 * holds off new async starts for ten updates.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

namespace GameFramework
{
    /// <summary>
    /// asset bundle 信息
    /// </summary>
    public class BundleInfo
    {
        /// <summary>
        /// 相对路径
        /// </summary>
        public string path;

        /// <summary>
        /// 本地assetBundle
        /// </summary>
        private AssetBundle _bundle;

        /// <summary>
        /// Main asset cached by GetAssetByName; it still counts as loaded after the bundle file
        /// data is dropped.
        /// </summary>
        private UnityEngine.Object _mainAsset;
        private FunctionList<BundleInfo> _onDoneList = new FunctionList<BundleInfo>();

        /// <summary>
        /// Holds callbacks added while OldUpdate is calling _onDoneList; they replace that list
        /// once the call finishes.
        /// </summary>
        private FunctionList<BundleInfo> _tempDoneList;

        private FunctionList<float> _onProgressList;
        private BundleLoader loader;

        /// <summary>
        /// Outstanding retains, clamped at zero on release.
        /// </summary>
        public int reference;

        /// <summary>
        /// Updates left before UnloadBundle. A value of -1 or 0 means no unload is scheduled, and
        /// any retain cancels a scheduled one.
        /// </summary>
        private int timeToUnload = -1;

        /// <summary>
        /// Updates of back-off left after a failed load. It is set to 10 on failure and goes down
        /// by one per Update.
        /// </summary>
        private float errorTime;
        private bool isDoneCalling;

        public BundleInfo(string resPath)
        {
            path = resPath;
        }

        public AssetBundle GetBundle()
        {
            return _bundle;
        }

        public UnityEngine.Object GetAsset()
        {
            return GetAssetByName(null);
        }

        /// <summary>
        /// A null name, or the stem of the bundle's name, asks for the main asset; it is loaded
        /// once, then served from _mainAsset. Other names go to the bundle each time, and all names
        /// are lower-cased before LoadAsset. For example, for bundle 'ui/icon',
        /// GetAssetByName(null) loads 'icon' and caches it.
        /// </summary>
        public UnityEngine.Object GetAssetByName(string assetName)
        {
            var isMainRes = false;
            if (assetName == null || assetName == _GetMainAssetName())
            {
                if (_mainAsset)
                {
                    return _mainAsset;
                }
                isMainRes = true;

                assetName = assetName ?? _GetMainAssetName();
            }

            assetName = assetName.ToLower();

            var newAsset = _bundle.LoadAsset(assetName);
            if (isMainRes)
            {
                _mainAsset = newAsset;
            }
            return newAsset;
        }

        /// <summary>
        /// Retains first, then queues onDone. The callback never fires here, only from a later
        /// Update, even when the bundle is already loaded.
        /// </summary>
        public void LoadAsync(Action<BundleInfo> onDone)
        {
            RetainBundle();
            AddDoneAction(onDone);

            if (!IsLoaded())
            {
                // During back-off the request is queued but no load starts; Update reports failure
                // once the back-off runs out.
                if (InLoadErrorTime())
                {
                    return;
                }
                StartLoad();
            }
        }

        /// <summary>
        /// Starts only when no loader is loading. A loader already created by IsGetReady or
        /// DownLaodBundle is reused through _GetLoader.
        /// </summary>
        void StartLoad()
        {
            if (!IsLoading())
            {
                loader = _GetLoader();
                loader.LoadAsync(_LoadBundleDone);
            }
        }

        /// <summary>
        ///只是下载，不load
        /// </summary>
        public bool DownLaodBundle()
        {
            // The loader is kept after the download check, so a later load reuses it.
            loader = _GetLoader();
            return loader.DownLoadBundle();
        }

        /// <summary>
        /// Called by the loader. It records the result but leaves the callbacks to Update. A
        /// success with no references sets the unload delay to 1, so the bundle is unloaded on the
        /// next Update, right after that Update's callbacks run.
        /// </summary>
        void _LoadBundleDone(AssetBundle ab)
        {
            _bundle = ab;
            if (ab)
            {
                errorTime = 0;
                if (reference <= 0 && timeToUnload <= 0)
                {
                    timeToUnload = 1;
                }
            }
            else
            {
                // Ten updates of back-off pass before waiting callers get a failure or a new load
                // may start.
                errorTime = 10;
                var error = loader.errorStr ?? "";
                Logger.LogError("LoadAsync {0} error:{1}", path, error);
            }
            loader.Dispose();
            loader = null;
        }

        /// <summary>
        /// Synchronous load. It retains even when it fails or is refused because an async load is
        /// running, and returns null in those cases.
        /// </summary>
        public AssetBundle Load()
        {
            RetainBundle();
            if (!IsLoaded())
            {
                if (IsLoading())
                {
                    Logger.LogError(path + " LoadAsync is already loading. can't load Immediate, ");
                    return null;
                }

                loader = _GetLoader();
                _bundle = loader.Load();
                if (_bundle == null)
                {
                    var error = loader.errorStr ?? "";
                    Logger.LogError("Load {0} error:{1}", path, error);
                }
                loader = null;
            }
            return _bundle;
        }

        public bool IsLoaded()
        {
            // True while either the bundle or the cached main asset is alive. After
            // UnLoadBundleData, a bundle whose main asset was already taken still counts as
            // loaded.
            return _bundle || _mainAsset;
        }

        public bool IsActive()
        {
            return IsLoaded() || loader != null;
        }

        /// <summary>
        /// Creates and keeps a loader to ask it, so a later load reuses that loader.
        /// </summary>
        public bool IsGetReady()
        {
            if (IsLoaded())
            {
                return true;
            }

            if (!IsLoading())
            {
                loader = _GetLoader();
                return loader.IsGetReady();
            }
            else
            {
                return false;
            }
        }

        public bool IsLoading()
        {
            return loader != null && loader.IsLoading();
        }

        bool InLoadErrorTime()
        {
            return errorTime > 0;
        }

        public void RetainBundle(int num = 1)
        {
            timeToUnload = -1;
            reference = reference + num;
        }

        /// <summary>
        /// At zero references, unloadImmediate unloads now. Otherwise an unload is scheduled
        /// CacheTime updates ahead unless one is already pending; for example, a CacheTime of 5
        /// unloads on the fifth following Update unless a retain comes first.
        /// </summary>
        public void ReleaseBundle(int num = 1, bool unloadImmediate = false)
        {
            reference = reference - num;
            reference = Mathf.Max(reference, 0);
            if (reference <= 0)
            {
                if (unloadImmediate)
                {
                    UnloadBundle();
                }
                else
                {
                    if (timeToUnload <= 0)
                    {
                        timeToUnload = BundleManager.CacheTime;
                    }
                }
            }
        }

        BundleLoader _GetLoader()
        {
            if (loader == null)
            {
                loader = BundleLoader.CreateLoader(path);
            }
            return loader;
        }

        /// <summary>
        /// Test_New_BundleInfo_Update picks between two flows. Both tick the loader, count down the
        /// back-off and run the delayed unload; they differ in how done callbacks are fired.
        /// </summary>
        public void Update()
        {
            if (BundleManager.Test_New_BundleInfo_Update)
            {
                if (loader != null)
                {
                    loader.Update();
                }

                // The error state is read before the decrement, so the Update in which the
                // back-off reaches zero is the one that reports failure.
                var errorOld = InLoadErrorTime();
                if (errorTime > 0)
                {
                    errorTime--;
                }

                if (!_onDoneList.IsEmpty())
                {
                    if (IsLoaded())
                    {
                        _OnDoneCallback(true);
                    }
                    else if (errorOld)
                    {
                        if (!InLoadErrorTime())
                        {
                            _OnDoneCallback(false);
                        }
                    }
                    else if (!IsLoading())
                    {
                        // Waiting callbacks with no load running and no back-off cause the load to
                        // start again.
                        UnityEngine.Debug.Log("!!!update load:" + path);
                        StartLoad();
                    }
                }

                if (timeToUnload > 0)
                {
                    timeToUnload--;
                    if (timeToUnload == 0)
                    {
                        UnloadBundle();
                    }
                }
            }
            else
            {
                OldUpdate();
            }
        }

        /// <summary>
        /// Drops the progress listeners, then fires and clears the done callbacks. success is not
        /// passed on; callers check IsLoaded on the BundleInfo they receive.
        /// </summary>
        void _OnDoneCallback(bool success)
        {
            if (success && _onDoneList.IsEmpty())
            {
                UnityEngine.Debug.Log("call bask  " + path + "   " + success + "  " + _onDoneList.GetCount());
            }
            if (_onProgressList != null)
            {
                _onProgressList.Clear();
                _onProgressList = null;
            }
            _onDoneList.CallAndClear(this);
        }

        void OldUpdate()
        {
            var lastErrorState = InLoadErrorTime();
            if (errorTime > 0)
            {
                errorTime = errorTime - 1;
            }
            if (loader != null)
            {
                loader.Update();
            }
            if (!_onDoneList.IsEmpty())
            {
                // Fires when loaded, or on the Update in which the back-off expires, which
                // delivers a BundleInfo that is not loaded.
                if (IsLoaded() || lastErrorState && !InLoadErrorTime())
                {
                    if (lastErrorState)
                    {
                        UnityEngine.Debug.Log("error :  " + path);
                    }
                    // While isDoneCalling is set, AddDoneAction diverts new callbacks to
                    // _tempDoneList, so the Clear below does not discard them. They become the
                    // pending list for a later Update.
                    isDoneCalling = true;
                    _onDoneList.Call(this);
                    isDoneCalling = false;
                    _onDoneList.Clear();
                    if (_tempDoneList != null)
                    {
                        _onDoneList = _tempDoneList;
                        _tempDoneList = null;
                    }

                    if (_onProgressList != null)
                    {
                        _onProgressList.Clear();
                        _onProgressList = null;
                    }
                }
                else if (!InLoadErrorTime())
                {
                    UnityEngine.Debug.Log(path + " RestartLoad   ");
                    StartLoad();
                }
            }

            if (timeToUnload > 0)
            {
                timeToUnload--;
                if (timeToUnload == 0)
                {
                    UnloadBundle();
                }
            }
        }

        /// <summary>
        /// Acts only with no references left. It destroys the cached main asset and unloads the
        /// bundle together with all objects loaded from it.
        /// </summary>
        public void UnloadBundle()
        {
            if (reference <= 0)
            {
                if (_mainAsset)
                {
                    UnityEngine.Object.DestroyImmediate(_mainAsset, true);
                    _mainAsset = null;
                }
                
                if (_bundle)
                {
                    _bundle.Unload(true);
                    _bundle = null;
                }
            }
        }

        /// <summary>
        /// Unload(false) frees the bundle file data but keeps objects already loaded from it, so
        /// the main asset stays usable. Other asset names need the bundle loaded again.
        /// </summary>
        public void UnLoadBundleData()
        {
            if (_bundle)
            {
                _bundle.Unload(false);
                _bundle = null;
            }
        }

        public void AddDoneAction(Action<BundleInfo> onDone)
        {
            if (!isDoneCalling)
            {
                _onDoneList.Add(onDone);
            }
            else
            {
                if (_tempDoneList == null)
                {
                    _tempDoneList = new FunctionList<BundleInfo>();
                }
                _tempDoneList.Add(onDone);
            }
        }

        /// <summary>
        /// Tries the main list first, then the list of callbacks added during a call.
        /// </summary>
        public void RemoveDoneAction(Action<BundleInfo> onDone)
        {
            if (!_onDoneList.Remove(onDone))
            {
                if (_tempDoneList != null)
                {
                    _tempDoneList.Remove(onDone);
                }
            }
        }

        /// <summary>
        /// The first listener attaches _LoadBundleProgress to the current loader, if there is one.
        /// </summary>
        public void AddProgressAction(Action<float> onProgress)
        {
            if (_onProgressList == null)
            {
                _onProgressList = new FunctionList<float>();
                if (loader != null)
                {
                    loader.SetProgress(_LoadBundleProgress);
                }
            }
            _onProgressList.Add(onProgress);
        }

        public void RemoveProgressAction(Action<float> onProgress)
        {
            if (_onProgressList != null)
            {
                _onProgressList.Remove(onProgress);
            }
        }

        void _LoadBundleProgress(float pro)
        {
            if (_onProgressList != null)
            {
                _onProgressList.Call(pro);
            }
        }

        /// <summary>
        /// 主资源名
        /// </summary>
        /// <returns></returns>
        string _GetMainAssetName()
        {
            // Prefers the loaded bundle's name over path, then strips directory and extension; for
            // example, 'ui/icon.unity3d' gives 'icon'.
            string bunPath = path;
            if (_bundle != null)
            {
                bunPath = _bundle.name;
            }
            return Path.GetFileNameWithoutExtension(bunPath);
        }

        /// <summary>
        /// Unlike UnloadBundle, this ignores the reference count and also drops the loader; both
        /// callback lists are null afterwards.
        /// </summary>
        public void Dispose()
        {
            if (loader != null)
            {
                loader.Dispose();
                loader = null;
            }

            if (_mainAsset)
            {
                UnityEngine.Object.DestroyImmediate(_mainAsset, true);
                _mainAsset = null;
            }

            if (_bundle)
            {
                _bundle.Unload(true);
                _bundle = null;
            }

            _onDoneList = null;
            _onProgressList = null;
        }
    }
}
