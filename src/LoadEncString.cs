/*
 * Returns decoded strings by integer index from a table loaded from the "StringKey" text resource
 * on first use, and caches each result. Each entry goes through Base64, UTF-8, XXTea.DecryptXor
 * with "StringKey", then Base64 and UTF-8 again. Init creates a persistent GameObject holding the
 * single component, named with entry 80.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System;

public class LoadEncString : MonoBehaviour
{
    public static Dictionary<int, string> StringKEY_dic = new Dictionary<int, string>();//全文本key
    public static Dictionary<int, string> StringTransKEY_dic = new Dictionary<int, string>();//已读取的全文本key缓存
    public static LoadEncString Instance { get; private set; }//单例
    /// <summary>
    /// Set after the first load attempt even if the resource is missing; in that case every later
    /// lookup of an index not yet cached throws KeyNotFoundException.
    /// </summary>
    public static bool StringKeyInit = false;

    //初始化
    public static void Init()
    {
        if (!Instance)
        {
            // The first call to Init also triggers the table load.
            var obj = new GameObject(GetStringKeyByIndex(80));
            DontDestroyOnLoad(obj);
            Instance = obj.AddComponent<LoadEncString>();
        }
    }

    //设置文本key
    public static string GetStringKeyByIndex(int idx)
    {//idx传入的int 用于获取对应的Key
        if (!StringKeyInit)
        {
            StringKEY_dic.Clear();
            StringTransKEY_dic.Clear();
            TextAsset _txt = Resources.Load<TextAsset>("StringKey");
            if (_txt != null)
            {
                byte[] RawData = _txt.bytes;                
                StringKEY_dic = AssetConst.StringKeyVerToDic(Encoding.UTF8.GetString(RawData));
            }
            StringKeyInit = true;
        }
        if (!StringTransKEY_dic.ContainsKey(idx))
        {
            // An index with no table entry makes the dictionary indexer throw
            // KeyNotFoundException.
            byte[] c = Convert.FromBase64String(StringKEY_dic[idx]);
            byte[] d = Convert.FromBase64String(XXTea.DecryptXor(Encoding.UTF8.GetString(c), "StringKey"));
            string vTmpStr = Encoding.UTF8.GetString(d);       
            StringTransKEY_dic.Add(idx, vTmpStr);
        }
        return StringTransKEY_dic[idx];

    }

    // Use this for initialization
    void Start()
    {
  
    }
    // Update is called once per frame
    void Update()
    {
      

    }
    
}
