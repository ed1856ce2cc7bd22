// Stand-in for the FXMaker effect components (the FXMaker package is not served by any registry):
// NcEffectAniBehaviour, NcAttachPrefab and NcCurveAnimation with its list of NcInfoCurve, holding
// only what EffectNodeControl and NcCurveAnimationWrap call. An NcCurveAnimation plays from Start
// (or RePlay) for m_fDelayTime + m_fDurationTime of game time scaled by its effect speed, then goes
// to STATE_END and sends OnEndAnimation(itself) to its object and every parent above it. Curves are
// kept as values: they move nothing.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NcEffectAniBehaviour : MonoBehaviour
{
    public static class AnimationState
    {
        public const int STATE_INIT = 0;
        public const int STATE_PLAY = 1;
        public const int STATE_END = 2;
    }

    protected int m_nAnimationState = AnimationState.STATE_INIT;

    public int GetAnimationState() => m_nAnimationState;

    public virtual void RePlay() => m_nAnimationState = AnimationState.STATE_PLAY;

    protected void EndAnimation()
    {
        m_nAnimationState = AnimationState.STATE_END;
        for (Transform t = transform; t != null; t = t.parent)
            t.gameObject.SendMessage("OnEndAnimation", this, SendMessageOptions.DontRequireReceiver);
    }
}

/// <summary>Nothing is attached in the stand-in (no caller names a prefab); RePlay is accepted.</summary>
public class NcAttachPrefab : MonoBehaviour
{
    public void RePlay() { }
}

public class NcCurveAnimation : NcEffectAniBehaviour
{
    public class NcInfoCurve
    {
        public enum APPLY_TYPE { POSITION = 1, MATERIAL_COLOR = 4 }

        public string m_CurveName = "";
        public APPLY_TYPE m_ApplyType = APPLY_TYPE.POSITION;

        public bool IsMaterialCurve => m_ApplyType == APPLY_TYPE.MATERIAL_COLOR;
        public NcInfoCurve GetClone() => (NcInfoCurve)MemberwiseClone();
    }

    public List<NcInfoCurve> m_CurveInfoList = new List<NcInfoCurve>();
    public float m_fDelayTime;
    public float m_fDurationTime = 1f;
    public bool m_bAutoDestruct;
    public float m_fAddElapsedTime;

    float m_fEffectSpeed = 1f, m_fElapsedTime, m_fRepeatedRate;
    Vector3 m_OriginalPos, m_OriginalScale;
    Quaternion m_OriginalRot;

    void Awake()
    {
        m_OriginalPos = transform.localPosition;
        m_OriginalRot = transform.localRotation;
        m_OriginalScale = transform.localScale;
    }

    void Start()
    {
        if (m_nAnimationState == AnimationState.STATE_INIT) RePlay();
    }

    void Update()
    {
        if (m_nAnimationState != AnimationState.STATE_PLAY) return;
        m_fElapsedTime += Time.deltaTime * m_fEffectSpeed;
        float t = m_fElapsedTime + m_fAddElapsedTime - m_fDelayTime;
        if (t < 0f) return;
        m_fRepeatedRate = m_fDurationTime > 0f ? t / m_fDurationTime : 1f;
        if (m_fRepeatedRate < 1f) return;
        EndAnimation();
        if (m_bAutoDestruct) Destroy(gameObject);
    }

    public void ResetPosition()
    {
        transform.localPosition = m_OriginalPos;
        transform.localRotation = m_OriginalRot;
        transform.localScale = m_OriginalScale;
    }

    /// <summary>Back to the start, stopped (STATE_INIT).</summary>
    public void ResetAnimation()
    {
        ResetPosition();
        m_fElapsedTime = 0f;
        m_fRepeatedRate = 0f;
        m_nAnimationState = AnimationState.STATE_INIT;
    }

    public override void RePlay()
    {
        ResetAnimation();
        base.RePlay();
    }

    public void AdjustfElapsedTime(float fAddElapsedTime) => m_fAddElapsedTime = fAddElapsedTime;
    /// <summary>Played time over the duration, past 1 once the duration has run out.</summary>
    public float GetRepeatedRate() => m_fRepeatedRate;
    public float GetElapsedRate() => Mathf.Clamp01(m_fRepeatedRate);

    public void CopyTo(NcCurveAnimation target, bool bCopyMaterial)
    {
        target.m_CurveInfoList = new List<NcInfoCurve>();
        target.m_fDelayTime = m_fDelayTime;
        target.m_fDurationTime = m_fDurationTime;
        target.m_bAutoDestruct = m_bAutoDestruct;
        AppendTo(target, bCopyMaterial);
    }

    /// <summary>Adds copies of this list's curves to target's; material curves only with bCopyMaterial.</summary>
    public void AppendTo(NcCurveAnimation target, bool bCopyMaterial)
    {
        foreach (NcInfoCurve info in m_CurveInfoList.ToArray())
            if (bCopyMaterial || !info.IsMaterialCurve) target.m_CurveInfoList.Add(info.GetClone());
    }

    public NcInfoCurve GetCurveInfo(int nIndex) => nIndex >= 0 && nIndex < m_CurveInfoList.Count ? m_CurveInfoList[nIndex] : null;
    public NcInfoCurve GetCurveInfo(string strName) => m_CurveInfoList.Find(c => c.m_CurveName == strName);

    /// <summary>Stores a copy of info at nIndex and returns the copy.</summary>
    public NcInfoCurve SetCurveInfo(int nIndex, NcInfoCurve info)
    {
        if (nIndex < 0 || nIndex >= m_CurveInfoList.Count) return null;
        return m_CurveInfoList[nIndex] = info.GetClone();
    }

    public int AddCurveInfo() => AddCurveInfo(new NcInfoCurve());

    /// <summary>Adds a copy of info and returns its index.</summary>
    public int AddCurveInfo(NcInfoCurve info)
    {
        m_CurveInfoList.Add(info.GetClone());
        return m_CurveInfoList.Count - 1;
    }

    public void DeleteCurveInfo(int nIndex)
    {
        if (nIndex >= 0 && nIndex < m_CurveInfoList.Count) m_CurveInfoList.RemoveAt(nIndex);
    }

    public void ClearAllCurveInfo() => m_CurveInfoList.Clear();
    public int GetCurveInfoCount() => m_CurveInfoList.Count;
    /// <summary>Orders the curves by what they apply to, keeping the order within each kind.</summary>
    public void SortCurveInfo() => m_CurveInfoList = m_CurveInfoList.OrderBy(c => c.m_ApplyType).ToList();

    /// <summary>True when some curve cannot apply here.</summary>
    public bool CheckInvalidOption()
    {
        for (int i = 0; i < m_CurveInfoList.Count; i++)
            if (CheckInvalidOption(i)) return true;
        return false;
    }

    /// <summary>True when curve nSrcIndex is missing, or is a material curve and the renderer has no colour to drive.</summary>
    public bool CheckInvalidOption(int nSrcIndex)
    {
        NcInfoCurve info = GetCurveInfo(nSrcIndex);
        if (info == null) return true;
        if (!info.IsMaterialCurve) return false;
        Renderer ren = GetComponent<Renderer>();
        return ren == null || Ng_GetMaterialColorName(ren.sharedMaterial) == null;
    }

    public void OnUpdateEffectSpeed(float fNewEffectSpeed, bool bIncludedChild)
    {
        m_fEffectSpeed = fNewEffectSpeed;
        if (bIncludedChild)
            foreach (NcCurveAnimation child in GetComponentsInChildren<NcCurveAnimation>(true))
                child.m_fEffectSpeed = fNewEffectSpeed;
    }

    /// <summary>Stops at the start, ready for a replay.</summary>
    public void OnSetReplayState() => ResetAnimation();

    /// <summary>Plays again from the start, with the curve animations below when bIncludeChild.</summary>
    public void OnResetReplayStage(bool bIncludeChild)
    {
        RePlay();
        if (bIncludeChild)
            foreach (NcCurveAnimation child in GetComponentsInChildren<NcCurveAnimation>(true))
                if (child != this) child.RePlay();
    }

    /// <summary>The colour property the material has ("_Color" or "_TintColor"), or null.</summary>
    public static string Ng_GetMaterialColorName(Material mat)
    {
        if (mat == null) return null;
        if (mat.HasProperty("_Color")) return "_Color";
        if (mat.HasProperty("_TintColor")) return "_TintColor";
        return null;
    }
}
