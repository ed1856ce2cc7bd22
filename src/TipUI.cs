/*
 * Shows one tip panel at a time from a prefab loaded asynchronously. ShowTip destroys any open
 * tip, starts the load and builds the panel in the load callback. CloseTip sets a flag so that a
 * load still in flight is released instead of shown. The OK and cancel buttons destroy the panel
 * and then run their callbacks.
 */
using System;
using UnityEngine;

/// <summary>
/// 简易提示
/// </summary>
public class TipUI
{
    static GameObject _tipUI = null;
    static bool _tipClosed = false;

    public static void ShowTip(string tip, Action onOK = null, Action onCancel = null, string okText = "", string cancelText = "")
    {
        
        // Clears any earlier CloseTip so this tip can appear.
        _tipClosed = false;

        if (_tipUI)
        {
            GameObject.Destroy(_tipUI);
        }

        string tipPath = "Appsources/UI_SysTipPanel";

        GameFramework.AssetManager.Instance.GetAssetAsync(tipPath, prefab => {
            if (prefab == null)
            {
                return;
            }

            // CloseTip ran while the prefab was loading, so the asset is released and no panel is
            // made.
            if (_tipClosed)
            {
                GameFramework.AssetManager.Instance.ReleaseAsset(tipPath, null);
                return;
            }

            int logFlg = 0;
            // Another ShowTip call may have created a panel during the load; that panel is
            // replaced.
            if (_tipUI)
            {
                GameObject.Destroy(_tipUI);
            }
            _tipUI = GameObject.Instantiate(prefab, GameFramework.SceneCite.uiLayer2D) as GameObject;
            var root = _tipUI.transform.Find("trsContent");
            root.Find("tip").GetComponent<UILabel>().text = tip;
            var bntCancel = root.Find("btn_close");
            var bntOK = root.Find("btn_ok");
            // Empty texts keep the prefab's own button labels.
            if (!string.IsNullOrEmpty(okText))
                bntOK.Find("Label").GetComponent<UILabel>().text = okText;
            if (!string.IsNullOrEmpty(cancelText))
                bntCancel.Find("Label").GetComponent<UILabel>().text = cancelText;
            // Without a cancel callback only OK is shown, moved to x = 0 so it sits centred.
            if (onCancel == null)
            {
                bntCancel.gameObject.SetActive(false);
                var pos = bntOK.localPosition;
                pos.x = 0;
                bntOK.localPosition = pos;
            }

            // Each title click counts up, and the count wraps back to 0 on the fifth click.
            root.Find("txt_title").GetComponent<UIButton>().onClick.Add(new EventDelegate(() => {
                logFlg++;
                if (logFlg == 5)
                {
                    logFlg = 0;
                }
            }));

            bntOK.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => {
                GameObject.Destroy(_tipUI);
                _tipUI = null;
                if (onOK != null)
                    onOK();
            }));

            bntCancel.GetComponent<UIButton>().onClick.Add(new EventDelegate(() => {
                GameObject.Destroy(_tipUI);
                _tipUI = null;
                if (onCancel != null)
                    onCancel();
            }));
        });
    }

    public static void CloseTip() {
        // The flag is set first, so a load that completes later is discarded.
        _tipClosed = true;
        if (_tipUI)
            GameObject.Destroy(_tipUI);
    }
}
