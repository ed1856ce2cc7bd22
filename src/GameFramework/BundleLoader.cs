/*
 * Base loader. It turns a resource path into a localized, lower-cased bundle path and defines the
 * load interface that BundleInfo drives. CreateLoader picks the subclass: the decrypting loader
 * when the XXtea flag is set, otherwise one chosen by the bundle's configured load type, with the
 * native loader as the fallback. In the base, IsLoading is always false and GetLocalPath is a
 * placeholder; subclasses supply the local path and the async work.
 */
using System;
using UnityEngine;

namespace GameFramework
{
    public class BundleLoader
    {
        protected string _bundlePath;
        protected string _resPath;
        public string errorStr;

        protected Action<AssetBundle> _onDone;

        protected Action<float> _onProgress;

        public static int Loading_Count = 0;
        public static int Loading_Max = 30;

        public static BundleLoader CreateLoader(string resPath)
        {
            BundleLoader loader;

            var bundlePath = ResPathToBundlePath(resPath);
            // The version is read once for the bundle path and passed to whichever subclass is
            // built.
            UInt32 ver = BundleCfg.GetBundleVersion(bundlePath);
            if (AssetConst.IOS_Assets_UseXXtea)
            {
                loader = new BundleLoaderDecrypt(resPath, ver);
            }
            else
            {
                var loadType = BundleCfg.GetBundleLoadType(bundlePath);
                if (loadType == Bundle_Load_Type.Remote_Priority)
                {
                    loader = new BundleLoaderRemote(resPath, ver);
                }
                else if (loadType == Bundle_Load_Type.Cache_Priority)
                {
                    loader = new BundleLoaderCache(resPath, ver);
                }
                else
                {
                    loader = new BundleLoaderNative(resPath, ver);
                }
            }

            return loader;
        }

        public static string ResPathToBundlePath(string resPath)
        {
            return LocalizeMgr.GetLocalizePath(resPath).ToLower();
        }

        public BundleLoader(string resPath)
        {
            _resPath = resPath;
            _bundlePath = ResPathToBundlePath(resPath);
        }

        public virtual bool IsLoading()
        {
            return false;
        }

        public virtual void LoadAsync(Action<AssetBundle> onDone)
        {
            TrySetCallback(onDone);
        }

        protected virtual bool LoadCacheAsync(bool useBaseLoadAsync = false)
        {
            return false;
        }

        /// <summary>
        /// Refuses a second callback while a load with a callback is running, so one loader serves
        /// one async request at a time. Otherwise it replaces the stored callback.
        /// </summary>
        protected bool TrySetCallback(Action<AssetBundle> onDone)
        {
            if (IsLoading() && _onDone != null)
            {
                Debug.LogError("error: assetbundle request is exist, can't LoadAnync again");
                return false;
            }
            _onDone = onDone;


            return true;
        }

        public void SetProgress(Action<float> onProgress)
        {
            _onProgress = onProgress;
        }

        /// <summary>
        /// Refused while an async load is running. A null local path returns null.
        /// </summary>
        public virtual AssetBundle Load()
        {
            if (!IsLoading())
            {
                var fullPath = GetLocalPath();
                if (fullPath != null)
                {
                    return AssetBundle.LoadFromFile(fullPath);
                }
            }
            else
            {
                Debug.LogError("error: assetbundle request is exist, can't Load at the same time: " + _bundlePath);
            }
            return null;
        }

        /// <summary>
        /// Ready means GetLocalPath gives a non-empty path.
        /// </summary>
        public virtual bool IsGetReady()
        {
            return !string.IsNullOrEmpty(GetLocalPath());
        }

        protected virtual string GetLocalPath()
        {
            return "";
        }

        public virtual bool DownLoadBundle()
        {
            return IsGetReady();
        }

        public virtual void Update()
        {
        }

        /// <summary>
        /// Drops callbacks so a finished loader no longer reports into its BundleInfo.
        /// </summary>
        public virtual void Dispose()
        {
            _onDone = null;
            _onProgress = null;
        }
    }
}
