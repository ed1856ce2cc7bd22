/*
 * Replaces two-digit markers such as "#05#" in an NGUI label with sprites from an atlas.
 * UpdateLabel creates a pooled SymbolInfo for each marker that names an atlas sprite, swaps every
 * marker for symbolPlace and measures character positions to place the sprites. It then wraps each
 * placeholder in a fully transparent colour tag, so the placeholder keeps its space in the text
 * but is not seen. The character positions are kept in static lists shared by all instances and
 * cleared after each pass.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;
using DG.Tweening;
using Core;

public class SymbolLabel : MonoBehaviour
{
    public UILabel label;
    public NGUIAtlas atlas;
    public float offsetX, offsetY;
    /// <summary>
    /// -1 makes Init use twice the font size, and 0 makes each sprite use its own size from the
    /// atlas.
    /// </summary>
    public int symbolSize = -1;
    const string patternFlg = @"#";
    /// <summary>
    /// The pattern is "(#\d{2}#)", which matches text such as "#07#".
    /// </summary>
    const string pattern = "(" + patternFlg + @"\d{2}" + patternFlg + ")";
    public string symbolPlace = "#00#";
    public Transform symbolParent;

    private BetterList<string> symbolNames;
    private int depth;
    private List<SymbolInfo> symbols = new List<SymbolInfo>();
    private string symbolPlace2;

    private void Init()
    {
        if (label == null)
        {
            label = GetComponent<UILabel>();
        }
        // One above the label's depth, so sprites draw over the text unless they use their own
        // atlas size.
        depth = label.depth + 1;
        if (symbolNames == null)
        {//字符标号保存
            symbolNames = atlas.GetListOfSprites();
        }
        if (!symbolParent)
        {
            symbolParent = transform;
        }
        if (symbolSize == -1)
        {
            // For example, font size 20 gives 40-pixel sprites.
            symbolSize = (int)(label.fontSize * 2);
        }
    }

    private void OnDestroy()
    {
        Clear();
    }

    public void Clear()
    {
        ClearCharacterPositions();
        {
            ClearSymbols();
        }
        label = null;
        atlas = null;
        symbolParent = null;
        symbolNames = null;
    }


    void ClearSymbols()
    {
        for (int i = symbols.Count - 1; i >= 0; --i)
        {
            ObjectPool.ReturnInstance(symbols[i]);
        }
        symbols.Clear();
    }

    [ContextMenu("Execute")]//测试
    public bool UpdateLabel()
    {
        // Earlier sprites are released first, so repeated calls do not pile up symbols.
        ClearSymbols();
        if (label == null) label = GetComponent<UILabel>();
        string text = label.text;

        MatchCollection mc = Regex.Matches(text, pattern);

        // With no markers the label text is left alone and the method returns false.
        if (mc.Count == 0) return false;

        symbolPlace2 = string.Format("[00000000]{0}[-]", symbolPlace);
        if (symbolNames == null)
        {//没初始化图片
            Init();
        }

        foreach (Match match in mc)
        {
            // "#07#" becomes "07", which is looked up in the atlas sprite names; a marker with no
            // matching sprite still becomes a placeholder but gets no sprite.
            string s = match.Value.Replace(patternFlg, string.Empty);

            if (symbolNames.Contains(s))
            {
                var symbol = ObjectPool.GetInstance<SymbolInfo>();
                // match.Index is measured in the original text. It stays valid in the replaced
                // text only while symbolPlace is four characters long, the same length as a
                // marker.
                symbol.Init(s, symbolParent, symbolSize, depth, match.Index, atlas);
                symbols.Add(symbol); //保留
            }
        }

        text = Regex.Replace(text, pattern, symbolPlace);

        label.text = text;
        //计算文章  
        Vector3 v3 = Vector3.zero;
        var f = NGUIText.dynamicFont;
        // The processed text can contain line breaks added by wrapping, which is why indices are
        // mapped before positions are looked up.
        string s2 = label.processedText;
        if (f != null) NGUIText.dynamicFont = f;

        UpdateCharacterPositions(false, s2);
        for (int i = 0, imax = symbols.Count; i < imax; ++i)
        {
            var index = symbols[i].index;
            var vindex = MapToProcessedIndex(text, s2, index);
            // Takes the vertex of the character after the mapped index, then the component's
            // offsets are added.
            v3 = GetPositionAtIndex(vindex + 1);
            symbols[i].SetPos(v3.x + offsetX, v3.y + offsetY);
        }
        ClearCharacterPositions();


        // The colour tags are added only after measuring, so they do not shift the indices used
        // above.
        text = text.Replace(symbolPlace, symbolPlace2);
        label.text = text;
        return true;
    }

    /// <summary>
    /// Shared by every instance; they are valid only within a single UpdateLabel call.
    /// </summary>
    static List<Vector3> mTempVerts = new List<Vector3>();
    static List<int> mTempIndices = new List<int>();

    void UpdateCharacterPositions(bool precise, string text)
    {
        label.UpdateNGUIText();

        if (precise)
        {
            NGUIText.PrintExactCharacterPositions(text, mTempVerts, mTempIndices);
        }
        else
        {
            NGUIText.PrintApproximateCharacterPositions(text, mTempVerts, mTempIndices);
        }
        label.ApplyOffset(mTempVerts, 0);
    }

    /// <summary>
    /// Clear the temporary vertices and indices.
    /// </summary>
    void ClearCharacterPositions()
    {
        mTempVerts.Clear();
        mTempIndices.Clear();
        // Also resets NGUIText.bitmapFont after measuring.
        NGUIText.bitmapFont = null;
    }

    /// <summary>
    /// Walks both strings together to turn an index in text into one in processedText. If the
    /// lengths are equal, the index is only capped. Otherwise, with text "abcdef", processed
    /// "abc\ndef" and index 4, the added '\n' is skipped and the result is 5, which points at 'e'.
    /// </summary>
    static int MapToProcessedIndex(string text, string processedText, int textIndex)
    {
        if (string.IsNullOrEmpty(processedText) || textIndex <= 0)
            return textIndex;

        if (processedText.Length == text.Length)
            return Mathf.Min(textIndex, processedText.Length);

        int textPos = 0, processedPos = 0;
        int textLen = text.Length;
        int processedLen = processedText.Length;

        while (textPos < textIndex && textPos < textLen && processedPos < processedLen)
        {
            char textChar = text[textPos];
            char processedChar = processedText[processedPos];

            if (textChar == processedChar)
            {
                textPos++;
                processedPos++;
                continue;
            }

            // A space or newline that wrapping turned into a break counts as one character in both
            // strings.
            if (processedChar == '\n' && (textChar == ' ' || textChar == '\n'))
            {
                textPos++;
                processedPos++;
                continue;
            }

            if (processedChar == '\n')
            {
                processedPos++;
            }
            else if (textChar == ' ' || textChar == '\n')
            {
                textPos++;
            }
            else
            {
                textPos++;
                processedPos++;
            }
        }

        // Steps over breaks inserted right at the target, so the result lands on a visible
        // character.
        while (processedPos < processedLen && 
               processedText[processedPos] == '\n' && 
               (textPos < textLen && text[textPos] != '\n' && text[textPos] != ' '))
        {
            processedPos++;
        }

        return processedPos;
    }

    /// <summary>
    /// Returns the vertex of the exact character index if there is one, otherwise the last entry at
    /// or below it, otherwise the first vertex; with no vertices it returns zero.
    /// </summary>
    Vector3 GetPositionAtIndex(int index)
    {
        if (mTempVerts.Count == 0)
            return Vector3.zero;

        int nearestIndex = -1;
        for (int i = 0; i < mTempIndices.Count; i++)
        {
            int charIndex = mTempIndices[i];
            if (charIndex == index)
            {
                nearestIndex = i;
                break;
            }
            else if (charIndex <= index)
            {
                nearestIndex = i;
            }
        }

        if (nearestIndex < 0)
            nearestIndex = 0;

        return mTempVerts[nearestIndex];
    }

    /// <summary>
    /// Wraps one UISprite GameObject that is created on the first Init and reused through
    /// ObjectPool; Clear parks it under the hidden pool object.
    /// </summary>
    class SymbolInfo : IClear
    {
        private static Transform symbolPool; //保存未使用的图标

        //图
        private GameObject go;
        private UISprite sprite;
        private Transform trf;
        public int index;

        public SymbolInfo Init(string spriteName, Transform parent, int symbolSize, int depth, int index, NGUIAtlas atlas)
        {
            if (!go)
            {//初始化
                go = new GameObject();
                sprite = go.AddComponent<UISprite>();
                trf = sprite.gameObject.transform;
                if (symbolPool == null)
                {                   
                    InitPool();
                }
            }

            trf.parent = parent;
            trf.name = spriteName;

            sprite.atlas = atlas;
            sprite.spriteName = spriteName;
            trf.localScale = Vector3.one;

            // For example, with label depth 10, depth is 11, so an atlas-sized sprite gets 9 and
            // sits under the text, while a fixed-size one gets 11.
            if (symbolSize == 0)//取图片大小
            {
                var temp = sprite.GetAtlasSprite();
                sprite.width = temp.width;
                sprite.height = temp.height;
                sprite.depth = depth - 2;//表情要在文本后显示
            }
            else
            {
                sprite.width = symbolSize;
                sprite.height = symbolSize;
                sprite.depth = depth;
            }
            this.index = index;
            return this;
        }

        public void SetPos(float x, float y)
        {
            sprite.enabled = true;
            trf.localPosition = new Vector3(x, y, 0);
        }

        private void InitPool()
        {
			GameObject obj = new GameObject("symbolPool");
			UIRoot root = GameObject.FindObjectOfType<UIRoot>();
            symbolPool = obj.transform;
			if (root)
            {
				symbolPool.parent = root.transform;
            }

            symbolPool.localPosition = Vector3.zero;
            symbolPool.localRotation = Quaternion.identity;
            symbolPool.localScale = Vector3.one;
            // The pool object is inactive, so sprites parked under it are hidden.
            obj.SetActive(false);
        }

        /// <summary>
        /// Keeps the GameObject for reuse; it only drops the atlas and moves the sprite under the
        /// hidden pool.
        /// </summary>
        public void Clear()
        {
            if (sprite)
            {
                sprite.atlas = null;
            }
            if (trf)
            {
                trf.parent = symbolPool;
            }
        }
    }
}
