/*
 * Drives a character's animation clips and assembles its skinned mesh parts onto one skeleton.
 * Clips live in a static cache shared by every instance, grouped by type and name, with a per-type
 * count of instances bound to that type; the static Clear releases a type's clips only when that
 * count is zero or below, unless forced. An instance first calls SetAnimation to bind an Animator
 * and wrap its controller in an AnimatorOverrideController, then PlayAnimation or PreLoadAnim fill
 * controller slots from the cache or through an asynchronous load whose callback plays the pending
 * name or falls back to "stand". For meshes, SetSkeleton collects transforms, ChangeSkinnedMesh
 * records each part, and Generate merges the parts into the skeleton's SkinnedMeshRenderer,
 * rebinding bones by name.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using GameFramework;
using System;

public class Avtar : MonoBehaviour {
    /// <summary>
    /// Holds one part's shared mesh and materials plus bone names rather than transforms, so
    /// AddBoneTo can match them to the skeleton.
    /// </summary>
    public class SkinMeshInfo {
        public string skinMeshName;
        public Material[] materials;
        public Mesh mesh;
        public string[] bonesName;

        public void Clear() {
            skinMeshName = null;
            materials = null;
            mesh = null;
            bonesName = null;
        }
    }

    /// <summary>
    /// Start time, length and loop flag of the playing state let OnEnable resume a non-looping clip
    /// where it would have reached.
    /// </summary>
    private float startPlayTime = 0;
    private float currActLength = 0;
    private bool currActLoop = false;
    private string currActName = null;

    /// <summary>
    /// Names with an asynchronous load in flight; stops a second request for the same name.
    /// </summary>
    private List<string> loadingAnimList = new List<string>();
    /// <summary>
    /// Name whose load should start playback when it finishes; an empty string means none is
    /// pending.
    /// </summary>
    private string _playLoadingAnim = "";
    /// <summary>
    /// Names already assigned to this instance's override controller.
    /// </summary>
    private List<string> _cachedClipNameList = new List<string>();
    /// <summary>
    /// Last name whose load came back null; PreLoadAnim refuses it until three refusals have
    /// passed.
    /// </summary>
    private string errorActName = null;

    private SkinQuality _skinQuality = SkinQuality.Auto;

    private const string pathFormatAim = "Animations/{0}/Animation/{1}";
    /// <summary>
    /// Shared by every instance: type, then name, then clip. Each entry holds one RetainAsset taken
    /// in SaveAnimation.
    /// </summary>
    private static Dictionary<string, Dictionary<string, AnimationClip>> _allAimation = new Dictionary<string, Dictionary<string, AnimationClip>>();
    /// <summary>
    /// Number of instances bound to each type; it can go below zero.
    /// </summary>
    private static Dictionary<string, int> _animationCount = new Dictionary<string, int>();
    private bool enableReplay = true;
    private string _lastAnimationName = null;
    private int _errorCount = 0;

    /// <summary>
    /// Types are gathered first and removed after the loop, since removing keys while enumerating
    /// the dictionary throws. Unforced, only types counted at zero or less are released; forced,
    /// the counts are dropped as well.
    /// </summary>
    public static void Clear(bool force = false) {
        List<string> keyList = new List<string>();
        foreach (string type in _allAimation.Keys) {
            int num = GetAnimationCount(type);
            if (force || num <= 0) {
                Clear(type, _allAimation[type]);
                keyList.Add(type);
            }
        }

        for (int i = 0; i < keyList.Count; i++) {
            _allAimation.Remove(keyList[i]);
        }

        if (force) {
            _allAimation.Clear();
            _animationCount.Clear();
        }
    }

    /// <summary>
    /// Releases one type's clips whatever its count.
    /// </summary>
    public static void Clear(string type) {
        Dictionary<string, AnimationClip> animations = null;
        _allAimation.TryGetValue(type, out animations);
        if (null != animations) {
            Clear(type, animations);
            _allAimation.Remove(type);
        }
    }

    /// <summary>
    /// Issues one ReleaseAsset per cached clip, balancing the RetainAsset from SaveAnimation.
    /// </summary>
    private static void Clear(string type, Dictionary<string, AnimationClip> animations) {
        foreach (KeyValuePair<string, AnimationClip> e in animations) {
            string path = _GetAnimationPath(type, e.Key);
            AssetManager.Instance.ReleaseAsset(path, null);
        }

        animations.Clear();
    }

    /// <summary>
    /// Returns the cached clip, or fetches and caches it when AssetManager reports the path ready;
    /// otherwise returns null without starting a load. An empty dictionary is created for an
    /// unknown type.
    /// </summary>
    public static AnimationClip GetAnimation(string type, string animName) {
        Dictionary<string, AnimationClip> animations;
        if (!_allAimation.TryGetValue(type, out animations)) {
            animations = new Dictionary<string, AnimationClip>();
            _allAimation.Add(type, animations);
        }

        AnimationClip animClip;
        animations.TryGetValue(animName, out animClip);
        if (null == animClip) {
            string path = _GetAnimationPath(type, animName);
            if (AssetManager.Instance.IsGetReady(path)) {
                animClip = AssetManager.Instance.GetAsset(path, null) as AnimationClip;
                if (null != animClip) {
                    SaveAnimation(type, animName, animClip);
                    AssetManager.Instance.ReleaseAsset(path, null);
                }
            }
        }
        return animClip;
    }

    /// <summary>
    /// For example type "hero" and name "run" give "Animations/hero/Animation/run".
    /// </summary>
    private static string _GetAnimationPath(string type, string animName) {
        return string.Format(pathFormatAim, type, animName);
    }

    /// <summary>
    /// Only the first clip for a type and name is stored and retained; later calls for the same key
    /// are ignored.
    /// </summary>
    private static void SaveAnimation(string type, string animName, AnimationClip animClip) {
        Dictionary<string, AnimationClip> animations;
        if (!_allAimation.TryGetValue(type, out animations)) {
            animations = new Dictionary<string, AnimationClip>();
            _allAimation.Add(type, animations);
        }

        if (!animations.ContainsKey(animName)) {
            string path = _GetAnimationPath(type, animName);
            AssetManager.Instance.RetainAsset(path, 1);

            animations.Add(animName, animClip);
        }
    }

    /// <summary>
    /// A missing type counts as zero before num is added.
    /// </summary>
    public static void RetainAnimation(string type, int num = 1) {
        int count = 0;
        _animationCount.TryGetValue(type, out count);
        count += num;
        _animationCount[type] = count;
    }

    public static void ReleaseAnimation(string type, int num = 1) {
        int count = 0;
        _animationCount.TryGetValue(type, out count);
        count -= num;
        _animationCount[type] = count;
    }

    public static int GetAnimationCount(string type) {
        int count = 0;
        _animationCount.TryGetValue(type, out count);
        return count;
    }

    /// <summary>
    /// Returns true when a BoxCollider is present or added. Returns false when the object is
    /// inactive in the hierarchy or the renderer's bounds have zero extents. A non-box Collider
    /// found first still leads to a BoxCollider being added.
    /// </summary>
    public static bool InitBoxCollider(Renderer r) {
        GameObject go = r.gameObject;
        if (go.activeInHierarchy) {
            if (null != (go.GetComponent<Collider>() as BoxCollider)) {
                return true;
            }
            if (r.bounds.extents == Vector3.zero) {
                return false;
            }
            go.AddComponent<BoxCollider>();
            return true;
        } else {
            return false;
        }
    }

    /// <summary>
    /// Lowers this instance's count for its type so a later Clear can free the clips; no clip is
    /// released here.
    /// </summary>
    void OnDestroy() {
        if (null != _type) {
            ReleaseAnimation(_type);
        }

        for (int i = _skmrInfos.Count - 1; i >= 0; --i) {
            _skmrInfos[i].Clear();
        }
        _skmrInfos.Clear();

        _skeleton = null;
        _allChildTs = null;
        _animator = null;
        _type = null;
        onEnable = null;
    }

    /// <summary>
    /// While inactive, PlayAnimation records the name in _lastAnimationName and nulls currActName,
    /// so the pending name is returned.
    /// </summary>
    public string GetCurAnimationName() {
        if (null == currActName && !this.gameObject.activeInHierarchy) {
            return _lastAnimationName;
        } else {
            return currActName;
        }
    }

    /// <summary>
    /// Rebinding the same animator and type does nothing. Otherwise the count moves from the old
    /// type to the new one and cached names are forgotten, since they refer to the earlier
    /// controller. A controller that is not an override controller gets wrapped and installed. The
    /// "stand" clip is preloaded when its path is listed as a bundle.
    /// </summary>
    public void SetAnimation(Animator animator, string type) {
        if (this._animator == animator && this._type == type) {
            return;
        }

        if (null != _type) {
            ReleaseAnimation(_type);
        }

        this._animator = animator;
        this._controller = this._animator.runtimeAnimatorController as AnimatorOverrideController;
        this._type = type;
        RetainAnimation(_type);
        ClearCachedAnim();
        if (null == this._controller) {
            this._controller = new AnimatorOverrideController();
            this._controller.runtimeAnimatorController = this._animator.runtimeAnimatorController;
            this._animator.runtimeAnimatorController = this._controller;
        }

        string standName = _GetAnimationPath(type, "stand");
        if (null != standName && BundleCfg.HasBundle(standName)) {
            PreLoadAnim("stand");
        }
    }

    /// <summary>
    /// Fails while the clip is still loading or has failed. When active, plays from time zero on
    /// layer 0, and Update(0) makes the state info show the new state before its length and loop
    /// flag are read.
    /// </summary>
    public bool PlayAnimation(string name) {
        if (!PreLoadAnim(name)) {
            return false;
        }

        _playLoadingAnim = "";
        if (!this.gameObject.activeInHierarchy) {
            _lastAnimationName = name;
            currActName = null;
            return true;
        }

        _lastAnimationName = null;
        this._animator.Play(name, 0, 0);
        this._animator.Update(0.0f);
        AnimatorStateInfo stateInfo = _animator.GetCurrentAnimatorStateInfo(0);
        currActLength = stateInfo.length;
        currActLoop = stateInfo.loop;
        currActName = name;
        startPlayTime = Time.time;
        return true;
    }

    /// <summary>
    /// Returns true only when the clip is assigned to the controller. Checks run in order: recent
    /// error, pending load, assigned name, shared cache, then an asynchronous load.
    /// </summary>
    public bool PreLoadAnim(string name) {
        // The failed name is refused three times: the third refusal resets the count and clears
        // the error, so the fourth call tries loading again.
        if (name == errorActName) {
            ++_errorCount;
            if (_errorCount >= 3) {
                _errorCount = 0;
                errorActName = null;
            }
            return false;
        }

        if (_playLoadingAnim == name) {
            return false;
        }

        if (_cachedClipNameList.Contains(name)) {
            return true;
        }

        // Needs _type from SetAnimation.
        AnimationClip clip = GetAnimation(_type, name);
        if (clip) {
            _controller[name] = clip;
            _cachedClipNameList.Add(name);
            return true;
        } else {
            // A name already loading that is not the pending one is left as it is, and the call
            // returns false.
            if (!loadingAnimList.Contains(name)) {
                _playLoadingAnim = name;

                loadingAnimList.Add(name);
                // The type is captured so the result is cached under the type it was requested for
                // even if SetAnimation changes _type before the callback.
                string type = _type;
                string path = _GetAnimationPath(type, name);
                AssetManager.Instance.GetAssetAsync(path, delegate (UnityEngine.Object animClip) {
                    if (loadingAnimList.Contains(name)) {
                        loadingAnimList.Remove(name);
                    }

                    // Marks the name as failed and, if it was waiting to play, plays "stand"
                    // instead.
                    if (animClip == null) {
                        errorActName = name;
                        if (_playLoadingAnim == name) {
                            _playLoadingAnim = "";
                            Debug.Log(_type + "  " + name + "  anim  error");

                            PlayAnimation("stand");
                        }
                        return;
                    }
                    // Cached in the shared store even when this instance no longer uses this type.
                    SaveAnimation(type, name, animClip as AnimationClip);
                    AssetManager.Instance.ReleaseAsset(path, null);

                    // Assigns the clip only while this instance still uses the same type and the
                    // name is not yet assigned. PlayAnimation then finds it in
                    // _cachedClipNameList.
                    if (type == _type && null != this._animator && null != _cachedClipNameList && null != this._controller && !_cachedClipNameList.Contains(name)) {
                        AnimationClip ac = animClip as AnimationClip;
                        this._controller[name] = ac;
                        _cachedClipNameList.Add(name);
                        if (_playLoadingAnim == name) {
                            _playLoadingAnim = "";
                            PlayAnimation(name);
                        }
                    }
                });
            }
            return false;
        }
    }

    /// <summary>
    /// Forces PreLoadAnim to assign controller slots again; overrides already set stay on the
    /// controller.
    /// </summary>
    public void ClearCachedAnim() {
        _cachedClipNameList.Clear();
    }

    public void SetEnableReplay(bool replay) {
        enableReplay = replay;
    }

    public System.Action onEnable;
    /// <summary>
    /// With replay on, the pending or current name restarts from zero. Otherwise the current state
    /// resumes: looping clips at 0, others at elapsed over length, so a 2 s clip started at 10
    /// gives 0.5 at 11 and clamps to 1 at 15.
    /// </summary>
    void OnEnable() {
        if (null != onEnable) { onEnable(); }

        if (enableReplay) {
            string playAniName = this._lastAnimationName;
            if (null == playAniName) {
                playAniName = this.currActName;
            }
            if (playAniName != null && null != this._animator) {
                this.PlayAnimation(playAniName);
                return;
            }
        }
        if (null != this._animator && null != currActName) {
            float normalizedTime = 0f;
            if (!currActLoop && currActLength > 0) {
                normalizedTime = Mathf.Clamp(Time.time - startPlayTime, 0, currActLength) / currActLength;
            }
            // Layer -1 plays the first state with this name in any layer.
            this._animator.Play(currActName, -1, normalizedTime);
            this._animator.Update(0f);
        }
        if (null != _lastAnimationName) {
            PlayAnimation(_lastAnimationName);
        }
    }

    /// <summary>
    /// Passing false means transitions only trigger preloading, never playback.
    /// </summary>
    void LateUpdate() {
        _CheckPlayNext(false);
    }

    /// <summary>
    /// Needs an override controller. A clip's name is used as both the state name and the override
    /// key. During a transition, an unassigned next clip is preloaded, or played when playNext is
    /// set. Otherwise, if the animator has left currActName for a state whose clip is unassigned,
    /// that clip is played.
    /// </summary>
    void _CheckPlayNext(bool playNext = false) {
        if (null == this._animator || !_animator.runtimeAnimatorController || !(_animator.runtimeAnimatorController is AnimatorOverrideController)) {
            return;
        }
        if (this._animator.IsInTransition(0)) {
            AnimatorClipInfo[] aci = this._animator.GetNextAnimatorClipInfo(0);
            if (null != aci && aci.Length > 0) {
                string animName = aci[0].clip.name;
                if (!_cachedClipNameList.Contains(animName)) {
                    if (playNext) {
                        this.PlayAnimation(animName);
                    } else {
                        PreLoadAnim(animName);
                    }
                    return;
                }
            }
        }
        else {
            AnimatorStateInfo asi = this._animator.GetCurrentAnimatorStateInfo(0);
            if (null != currActName && !asi.IsName(currActName)) {
                AnimatorClipInfo[] aci = this._animator.GetCurrentAnimatorClipInfo(0);
                if (null != aci && aci.Length > 0) {
                    string animName = aci[0].clip.name;
                    if (!_cachedClipNameList.Contains(animName)) {
                        this.PlayAnimation(animName);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The int is cast directly to Unity's SkinQuality enum.
    /// </summary>
    public void SetBoneQuality(int quality) {
        if (_skeleton) {
            SkinnedMeshRenderer renderer = _skeleton.GetComponent<SkinnedMeshRenderer>();
            if (renderer != null) {
                renderer.quality = (SkinQuality)quality;
            }
        }
    }

    /// <summary>
    /// Must run before Generate; children are collected whether active or not.
    /// </summary>
    public void SetSkeleton(GameObject skeleton) {
        _skeleton = skeleton;
        _allChildTs = _skeleton.GetComponentsInChildren<Transform>(true);
    }

    /// <summary>
    /// Replaces the part with this name. Passing generate false lets several parts change before
    /// one Generate.
    /// </summary>
    public void ChangeSkinnedMesh(string name, GameObject prefab, bool generate) {
        RemoveSkinMeshInfo(name, false);
        _InitSkinMeshInfo(prefab, name);
        if (generate) {
            Generate();
        }
    }

    /// <summary>
    /// Generate runs only if a part with this name existed.
    /// </summary>
    public void RemoveSkinMeshInfo(string name, bool generate) {
        var sm = GetSkinMeshInfo(name);
        if (null != sm) {
            sm.Clear();
            _skmrInfos.Remove(sm);
            if (generate) {
                Generate();
            }
        }
    }

    List<SkinMeshInfo> _skmrInfos = new List<SkinMeshInfo>();

    SkinMeshInfo GetSkinMeshInfo(string name) {
        return _skmrInfos.Find(sm => sm.skinMeshName == name);
    }

    /// <summary>
    /// Uses the root's renderer, else the first one among children; a prefab with none throws on
    /// index 0.
    /// </summary>
    void _InitSkinMeshInfo(GameObject prefab, string name) {
        SkinnedMeshRenderer skinnedMeshRenderer = prefab.GetComponent<SkinnedMeshRenderer>();
        if (!skinnedMeshRenderer) {
            skinnedMeshRenderer = prefab.GetComponentsInChildren<SkinnedMeshRenderer>(true)[0];
        }

        _InitSkinMeshInfo(skinnedMeshRenderer, name);
    }

    /// <summary>
    /// The last part added sets the skin quality Generate applies.
    /// </summary>
    void _InitSkinMeshInfo(SkinnedMeshRenderer sk, string name) {
        var bones = sk.bones;
        var len = bones.Length;
        var bonesName = new string[len];
        for (var i = 0; i < len; ++i) {
            bonesName[i] = bones[i].name;
        }

        var sm = new SkinMeshInfo();
        sm.skinMeshName = name;
        sm.mesh = sk.sharedMesh;
        sm.materials = sk.sharedMaterials;
        sm.bonesName = bonesName;

        _skmrInfos.Add(sm);

        _skinQuality = sk.quality;
    }

    /// <summary>
    /// Needs SetSkeleton first. One part uses its mesh and materials directly. Several parts give
    /// one CombineInstance per submesh, with merging off so submeshes match the joined materials in
    /// order: parts with 2 and 1 submeshes give 3 of each. Bones join in part order.
    /// </summary>
    public void Generate() {
        if (null == transform) {
            return;
        }

        var num = _skmrInfos.Count;
        if (num == 0) {
            return;
        }

        var renderer = _skeleton.GetComponent<SkinnedMeshRenderer>();
        if (!renderer) {
            renderer = _skeleton.AddComponent<SkinnedMeshRenderer>();
        }

        List<Transform> bones = new List<Transform>();
        Mesh mesh = null;
        Material[] materials = null;
        Transform[] bonestr = null;
        if (num > 1) {
            var combineInstances = new List<CombineInstance>();
            var mats = new List<Material>();

            for (int i = 0; i < num; ++i) {
                var sm = _skmrInfos[i];
                AddMeshTo(sm, combineInstances);
                mats.AddRange(sm.materials);
                AddBoneTo(sm, bones);
            }

            bonestr = bones.ToArray();
            materials = mats.ToArray();
            mesh = new Mesh();
            mesh.CombineMeshes(combineInstances.ToArray(), false, false);
        } else {
            SkinMeshInfo sm = _skmrInfos[0];
            mesh = sm.mesh;
            materials = sm.materials;
            AddBoneTo(sm, bones);
            bonestr = bones.ToArray();
        }

        renderer.materials = materials;
        renderer.bones = bonestr;
        renderer.sharedMesh = mesh;
        // Destroys only a mesh this component built earlier; parts' shared meshes are never
        // destroyed.
        if (null != _combinedMesh && _combinedMesh != mesh) {
            Destroy(_combinedMesh);
        }
        _combinedMesh = num > 1 ? mesh : null;

        SetBoneQuality((int)_skinQuality);
        renderer.updateWhenOffscreen = false;
    }

    void AddMeshTo(SkinMeshInfo sm, List<CombineInstance> combineInstances) {
        for (int s = 0, c = sm.mesh.subMeshCount; s < c; ++s) {
            var ci = new CombineInstance();
            ci.mesh = sm.mesh;
            ci.subMeshIndex = s;
            combineInstances.Add(ci);
        }
    }

    /// <summary>
    /// Takes the first skeleton transform with each bone name; a name with no match is logged and
    /// skipped.
    /// </summary>
    void AddBoneTo(SkinMeshInfo sm, List<Transform> bones) {
        var bn = sm.bonesName;

        for (int i = 0, l = bn.Length; i < l; ++i) {
            string str = bn[i];
            bool findBone = false;
            for (int j = 0, n = _allChildTs.Length; j < n; ++j) {
                Transform trans = _allChildTs[j];
                if ((trans != null) && (trans.name == str)) {
                    bones.Add(trans);
                    findBone = true;
                    break;
                }
            }

            if (!findBone) {
                Debug.Log("no find :" + str);
            }
        }
    }

    private GameObject _skeleton = null;
    private Transform[] _allChildTs;
    private Animator _animator = null;
    private AnimatorOverrideController _controller = null;
    private Mesh _combinedMesh = null;
    /// <summary>
    /// Animation type set by SetAnimation; null before that or after OnDestroy.
    /// </summary>
    private string _type;

    public string GetDebugInfo() {
        return "";
    }
}
