/*
 * Runs a game restart spread over several calls to Update, which GameLaunch makes once per frame.
 */
using UnityEngine;
using Core;
using System;
using System.Collections.Generic;
using GameFramework;
using GameFramework.Net;

public class ReLaunch
{
    Action _reStartBegin;
    Action _reStartEnd;
    string[] _aliveAssetList = null;
    GameObject _loadingPanel;
    int step;

    /// <summary>
    /// beginCall:切回登录界面
    /// endCall:完成设备
    /// </summary>
    public ReLaunch(Action beginCall, Action endCall, string[] aliveAssetList)
    {
        _reStartEnd = endCall;
        _reStartBegin = beginCall;
        _aliveAssetList = aliveAssetList;
        step = 0;
    }

    /// <summary>
    /// With beginCall set, call 1 runs beginCall, loads the Loading scene, disposes the Lua client,
    /// closes the TCP client and returns without counting. Call 3 (step 2) clears the UI, pooled
    /// objects and assets. Call 5 (step 4) removes the kept update panel when local assets are used
    /// and runs endCall. If beginCall is null, counting starts on call 1.
    /// </summary>
    public void Update()
    {
        if (_reStartBegin != null)
        {
            _reStartBegin();
            _reStartBegin = null;

            AssetManager.Instance.LoadScene("Loading");
            LuaClientExtend.DisposeLuaClient();
            TcpGameClientForLua.Close();
            return;
        }

        // After step 4, step keeps rising but never matches again, so endCall runs only once.
        step = step + 1;
        if (step == 2)
        {
            _ClearUI();
            _ClearPool();
            _ClearAsset();
        }
        else if (step == 4)
        {
            // The Unity bool check also treats an already destroyed panel as absent.
            if (_loadingPanel && GameConfig.instance.useLocalAssets)
            {
                GameObject.Destroy(_loadingPanel);
                _loadingPanel = null;
            }

            _reStartEnd();
            _reStartEnd = null;
        }
    }

    /// <summary>
    /// Keeps the UI camera and any child named UI_UpdatePanel, which is remembered as
    /// _loadingPanel; every other child of the 2D UI layer is destroyed.
    /// </summary>
    private void _ClearUI()
    {
        //ClearUI
        var uiLayer2D = SceneCite.uiLayer2D;
        var uiCamera2D = SceneCite.uiCamera2D.transform;
        var childCount = uiLayer2D.childCount;
        List<GameObject> removeList = new List<GameObject>();
        for (var i = 0; i < childCount; i++)
        {
            var child = uiLayer2D.GetChild(i);
            if (child != uiCamera2D)
            {
                if (child.gameObject.name.Equals("UI_UpdatePanel"))
                {
                    _loadingPanel = child.gameObject;
                }
                else
                {
                    removeList.Add(child.gameObject);
                }
            }
        }

        // Children are collected first because DestroyImmediate removes each one at once, which
        // would shift the indices used by the loop above.
        foreach (var go in removeList)
        {
            GameObject.DestroyImmediate(go);
        }
    }

    private void _ClearPool()
    {
        GameObject poolGo = GameObject.Find("_CachePool");
        if (poolGo != null && poolGo.transform.childCount > 0)
        {
            Transform parent = poolGo.transform;
            int childCount = parent.childCount;
            List<GameObject> removeList = new List<GameObject>();
            for (int i = 0; i < childCount; i++)
            {
                Transform child = parent.GetChild(i);
                removeList.Add(child.gameObject);
            }

            foreach (var go in removeList)
            {
                GameObject.DestroyImmediate(go);
            }
        }
    }

    private void _ClearAsset()
    {
        Avtar.Clear(true);
        // Assets named in the alive list are passed to AssetManager.Clear along with the clear
        // request.
        AssetManager.Instance.Clear(_aliveAssetList);
    }

    public void Dispose()
    {
     
    }
}
