/*
 * Picks one process-wide asset manager at startup and, for bundle-backed loading, wraps
 * BundleManager with lower-cased paths and reference counts. CreateInstance must run first; it
 * keeps the first instance it makes and chooses the editor subclass when local assets are
 * requested. An async request files its callback under the path, starts a single bundle load for
 * the first caller, and retains the bundle once per caller. _OnBundleLoaded later takes the asset,
 * may drop the bundle file data depending on a per-folder setting, fires every waiting callback
 * and releases one reference. ReleaseAsset gives back a caller's retain and, once the last waiting
 * callback is withdrawn, detaches the load callback too.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;

namespace GameFramework
{
    /// <summary>
    /// 资源管理基类，提供相同接口
    /// </summary>
    public class AssetManager
    {
        /// <summary>
        /// Set by CreateInstance; true when the editor subclass was chosen.
        /// </summary>
        public static bool useLocalAsset;   //是否用编辑器下的资源

        private Dictionary<string, UnityEngine.Object> _Cache;

        public static void CreateInstance(bool useLocalAssets)
        {
            // A second call is ignored, so the flag and the subclass chosen by the first call stay
            // in effect.
            if (Instance != null )
            {
                return;
            }

            useLocalAsset = useLocalAssets;
            if (useLocalAssets)
            {
                Instance = new AssetManagerEditor();
            }
            else
            {
                Instance = new AssetManager();
            }
        }

        public static AssetManager Instance
        {
            get; private set;
        }

        protected AssetManager()
        {
            _Init();
        }

        /// <summary>
        /// Called from the constructor. The editor subclass overrides it with an empty body, so
        /// BundleManager.Init never runs there and both dictionaries stay null.
        /// </summary>
        protected virtual void _Init()
        {
            BundleManager.Init();
            _asyncCallbackDic = new Dictionary<string, FunctionList<UnityEngine.Object>>();

            // For each top-level folder, whether a bundle's file data is dropped right after its
            // asset is taken. These three folders keep theirs, and any folder not listed falls
            // back to DefaultUnloadBundle.
            _unloadBundleCfg = new Dictionary<string, bool>()
            {
                { "animations",  false },
                { "terrains" ,false },
                { "shader" ,false }
            };
        }
        /// <summary>
        /// Maps a lower-cased path to the callbacks still waiting for that path's async load. An
        /// entry exists only while a load is pending.
        /// </summary>
        private Dictionary<string, FunctionList<UnityEngine.Object>> _asyncCallbackDic;
        /// <summary>
        /// 异步获取资源
        /// </summary>
        /// <param name="path"></param>
        /// <param name="onDone"></param>
        public virtual void GetAssetAsync(string path, Action<UnityEngine.Object> onDone)
        {
            // Paths are lower-cased on entry so 'UI/Icon' and 'ui/icon' share one entry and one
            // bundle.
            path = path.ToLower();
            FunctionList<UnityEngine.Object> cbList = null;
            // A pending entry means a load is already in flight, so a later caller only joins the
            // list and no second LoadBundleAsync is issued.
            if (_asyncCallbackDic.TryGetValue(path, out cbList))
            {
                cbList.Add(onDone);
            }
            else
            {
                cbList = new FunctionList<UnityEngine.Object>();
                cbList.Add(onDone);
                _asyncCallbackDic.Add(path, cbList);
                BundleManager.LoadBundleAsync(path, _OnBundleLoaded);
            }
            // Every caller, first or joining, adds one reference of its own.
            BundleManager.RetainBundle(path, 1);
        }

        /// <summary>
        /// 释放 assetBundle及其下所有资源
        /// </summary>
        /// <param name="path"></param>
        /// <param name="onDone"></param>
        public virtual void ReleaseAsset(string path, Action<UnityEngine.Object> onDone = null)
        {
            path = path.ToLower();
            // Without a callback only the caller's reference is dropped, and any pending callback
            // for the path stays registered.
            if (onDone != null)
            {
                FunctionList<UnityEngine.Object> cbList = null;
                if (_asyncCallbackDic.TryGetValue(path, out cbList))
                {
                    cbList.Remove(onDone);
                    // When the last waiting callback is withdrawn, the entry is removed and
                    // _OnBundleLoaded is detached from the load, so nothing fires for this path.
                    if (cbList.IsEmpty())
                    {
                        _asyncCallbackDic.Remove(path);
                        BundleManager.UnloadBundle(path, _OnBundleLoaded, false);
                        BundleManager.ReleaseBundle(path, 1, false);
                    }
                    else
                    {
                        BundleManager.ReleaseBundle(path, 1, false);
                    }
                }
                else
                {
                    BundleManager.ReleaseBundle(path, 1, false);
                }
            }
            else
            {
                BundleManager.ReleaseBundle(path, 1, false);
            }
        }

        public virtual void RetainAsset(string path, int num = 1)
        {
            path = path.ToLower();
            BundleManager.RetainBundle(path, num);
        }

        /// <summary>
        /// Synchronous. It loads the bundle through BundleManager and takes the named asset, or the
        /// main asset when assetName is null. It returns null if the bundle did not load.
        /// </summary>
        public virtual UnityEngine.Object GetAsset(string path, string assetName = null)
        {
            path = path.ToLower();
            BundleInfo bInfo = BundleManager.LoadBundle(path);
            if (bInfo.IsLoaded())
            {
                // When the setting is true, only the bundle file data is dropped, through
                // UnLoadBundleData. The asset already taken stays alive and is returned.
                bool unloadAssetBundle = _ShouldBundleUnload(path);
                UnityEngine.Object asset = bInfo.GetAssetByName(assetName);
                if (unloadAssetBundle)
                {
                    bInfo.UnLoadBundleData();
                }
                return asset;
            }
            return null;
        }

        public virtual bool IsAssetLoaded(string path)
        {
            path = path.ToLower();
            BundleInfo b = BundleManager.GetBundleInfo(path, false);
            if (b == null)
            {
                return false;
            }
            return b.IsLoaded();
        }

        /// <summary>
        /// Bypasses bundles and reference counting entirely.
        /// </summary>
        public virtual UnityEngine.Object GetAssetInResources(string path)
        {
            path = path.ToLower();
            return Resources.Load(path);
        }

        /// <summary>
        /// Looks up waiting callbacks by bundleInfo.path and removes the entry before calling them.
        /// A callback that asks for the same path again therefore starts a fresh load.
        /// </summary>
        void _OnBundleLoaded(BundleInfo bundleInfo)
        {
            string path = bundleInfo.path;
            FunctionList<UnityEngine.Object> fList;
            if (_asyncCallbackDic.TryGetValue(path, out fList))
            {
                _asyncCallbackDic.Remove(path);
                UnityEngine.Object asset = null;
                if (bundleInfo.IsLoaded())
                {
                    bool unloadAssetBundle = _ShouldBundleUnload(path);
                    asset = bundleInfo.GetAsset();
                    if (unloadAssetBundle)
                    {
                        bundleInfo.UnLoadBundleData();
                    }
                }
                else
                {
                    // On failure the callbacks still run, with a null asset, and the references
                    // the waiting callers took are given back; for example, three waiting callers
                    // release 3.
                    BundleManager.ReleaseBundle(path, fList.GetCount(), false);
                }
                fList.Call(asset);
            }
            else
            {
                Debug.Log(path + "  bundleInfo : " + bundleInfo.IsLoaded() + "   not find callback??  reference:" + bundleInfo.reference);
            }
            // One further reference is released on every completion, whether or not callbacks were
            // found.
            BundleManager.ReleaseBundle(path, 1, false);
        }

        /// <summary>
        /// Uses only the part before the first '/'. For example, 'terrains/desert/hill' is looked
        /// up as 'terrains' (kept), while a path without '/' is looked up whole.
        /// </summary>
        private bool _ShouldBundleUnload(string path)
        {
            path = path.ToLower();
            var resPathItems = path.IndexOf("/");
            if (resPathItems >= 0)
            {
                path = path.Substring(0, resPathItems);
            }
            return IsUnloadBundle(path);
        }

        Dictionary<string, bool> _unloadBundleCfg;
        /// <summary>
        /// Used for any top-level folder missing from _unloadBundleCfg, and for every folder when
        /// that config is null, as in the editor subclass.
        /// </summary>
        public bool DefaultUnloadBundle = false;

        public virtual void SetUnloadBundleCfg(string path, bool isUnloadBundle)
        {
            path = path.ToLower();
            _unloadBundleCfg[path] = isUnloadBundle;
        }

        public virtual bool IsUnloadBundle(string path)
        {
            path = path.ToLower();
            bool isUnload = false;
            if (_unloadBundleCfg != null && _unloadBundleCfg.TryGetValue(path, out isUnload))
            {
                return isUnload;
            }
            return DefaultUnloadBundle;
        }

        public virtual void AddLoadProgressEvent(string path, Action<float> onProgress)
        {
            path = path.ToLower();
            BundleManager.AddLoadProgressEvent(path, onProgress);
        }

        public virtual void RemoveLoadProgressEvent(string path, Action<float> onProgress)
        {
            path = path.ToLower();
            BundleManager.RemoveLoadProgressEvent(path, onProgress);
        }

        /// <summary>
        /// withOut is passed straight to BundleManager.Clear. Pending async callbacks are dropped
        /// without being called.
        /// </summary>
        public virtual void Clear(string[] withOut)
        {
            _asyncCallbackDic.Clear();
            BundleManager.Clear(withOut);
        }

        public void LoadScene(string name)
        {
            SceneManager.LoadScene(name);
        }


        public AsyncOperation LoadSceneAsync(string name)
        {
            return SceneManager.LoadSceneAsync(name);
        }

        public virtual Shader GetShader(string shaderName)
        {
            // Goes through Instance, so the editor subclass resolves shaders from loose files. All
            // shaders are taken by name from the one 'Shader/Shader' bundle.
            UnityEngine.Object shaderObj = Instance.GetAsset("Shader/Shader", shaderName);
            if (shaderObj)
            {
                return shaderObj as Shader;
            }
            return null;
        }

        public virtual bool IsGetReady(string path)
        {
            path = path.ToLower();
            return BundleManager.IsGetReady(path);
        }

        /// <summary>
        /// Clears with an empty exclusion list, so nothing is exempted from BundleManager.Clear.
        /// </summary>
        public virtual void OnDestroy()
        {
            Avtar.Clear(true);
            Clear(new string[0]);
            Debug.Log("---------AssetManager OnDestroy---------");
        }
    }
}
