/*
 * Replays the child effect animations and attached prefabs each time this object is re-enabled,
 * and hides the object once none of its effect animations is still playing. Start caches the
 * active child components only once. OnEnable runs before Start, so the first enable finds no
 * cache and replays nothing.
 */
using UnityEngine;

public class EffectNodeControl : MonoBehaviour {
    private NcEffectAniBehaviour[] _ncEffects;
    private NcAttachPrefab[] _ncAttEffects;
    private bool[] _bEndedFlags;

    void OnEnable()
    {
        if (_ncEffects == null)
        {
            return;
        }
        NcEffectAniBehaviour ncAni = null;
        for (int i = 0; i < _ncEffects.Length; i++)
        {
            ncAni = _ncEffects[i];
            if (ncAni != null)
            {
                ncAni.RePlay();
            }
        }

        if (_ncAttEffects != null)
        {
            NcAttachPrefab ncAtt = null;
            for (int i = 0; i < _ncAttEffects.Length; i++)
            {
                ncAtt = _ncAttEffects[i];
                if (ncAtt != null)
                {
                    ncAtt.RePlay();
                }
            }
        }
    }

    void Start()
    {
        if (_ncEffects == null)
        {
            // Passing false excludes inactive children, so effects that are disabled at Start are
            // never cached or replayed.
            _ncEffects = transform.GetComponentsInChildren<NcEffectAniBehaviour>(false);
            _ncAttEffects = transform.GetComponentsInChildren<NcAttachPrefab>(false);
        }
    }

    void OnEndAnimation(NcEffectAniBehaviour animation)
    {
        // Every cached effect is checked, not just the one passed in; null entries count as
        // finished.
        bool bYes = true;
        NcEffectAniBehaviour ncAni = null;
        for (int i = 0; i < _ncEffects.Length; i++)
        {
            ncAni = _ncEffects[i];
            if (ncAni != null && ncAni.GetAnimationState() == NcEffectAniBehaviour.AnimationState.STATE_PLAY)
            {
                bYes = false;
                break;
            }
        }

        // 结束后是否隐藏自身
        if (bYes)
        {
            gameObject.SetActive(false);
        }
    }
}
