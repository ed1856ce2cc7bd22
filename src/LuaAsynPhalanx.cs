/*
 * Holds grid settings and a template object for items. Awake logs an error when the template is
 * missing and otherwise deactivates it, so the template itself never shows. OnDestroy drops the
 * template reference.
 */
using UnityEngine;
using System.Collections.Generic;

public class LuaAsynPhalanx : MonoBehaviour
{
    public GameObject template;
    public int maxRows = 4;
    public int maxColumns = 4;
    public bool isRowFirst = true;
    public Vector2 spacing = new Vector2(100, 100);
    public int firstCount = 0;
    public int asynCount = 0;
    public float asynTime = 0.2f;

    private List<GameObject> _items = new List<GameObject>();
    private int _curBuildingIndex = 0;

    /// <summary>
    /// Returns a new array on each call, so changing the returned array leaves _items unchanged.
    /// </summary>
    public GameObject[] items { get { return _items.ToArray(); } }

    void Awake()
    {
        if (template == null)
        {
            LuaInterface.Debugger.LogError(gameObject.name + "template为空");
        }

        if (template != null)
        {
            template.SetActive(false);
        }
    }

    void OnDestroy()
    {
        template = null;
    }
}
