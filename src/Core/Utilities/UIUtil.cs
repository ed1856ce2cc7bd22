/*
 * Static helpers that find, add and list components by string type name, plus routines for
 * renderer materials, particle effects, draw order and coordinate conversion. Component lookups
 * resolve a type name through the shared _crossType table first, which AddComponentTypeName can
 * extend at run time, and otherwise match components by their runtime type's simple name.
 * Name-based child lookups use Transform.Find for direct paths, or scan all descendants when deep
 * is set. Two material helpers walk the hierarchy breadth-first, using a growing list as a queue.
 */
using UnityEngine;
using System;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;
using Core.Common;
using GameFramework;

namespace Core.Utilities
{
    public class UIUtil
    {
        #region 资源相关
        #endregion

        #region 组件相关
        /// <summary>
        /// Maps short type names to types for GetComponents, GetComponentsInChildren and
        /// AddComponent. It is static and shared, so entries added through AddComponentTypeName
        /// last for the life of the domain, and AddComponent can only create components whose names
        /// appear here.
        /// </summary>
        static private IDictionary<string, System.Type> _crossType = new Dictionary<string, System.Type>() 
        {
            { "UILabel", typeof(UILabel) }, 
            { "UISprite", typeof(UISprite) }, 
            { "UIButton", typeof(UIButton) }, 
            { "UIToggle", typeof(UIToggle) }, 
            { "UITexture", typeof(UITexture) }, 
            { "UIInput", typeof(UIInput) }, 
            { "UIScrollView", typeof(UIScrollView) },
            { "UIPanel", typeof(UIPanel) }, 
            { "TrailRenderer", typeof(TrailRenderer) }, 
            { "UISlider", typeof(UISlider) }, 
            { "UIScrollBar", typeof(UIScrollBar) }, 
            { "UIPlayTween", typeof(UIPlayTween) }, 
            { "UITable", typeof(UITable) }, 
            { "UIDragScrollView", typeof(UIDragScrollView) },
            { "PostProcessLayer", typeof(PostProcessLayer) },
            { "Text", typeof(UnityEngine.UI.Text) },
            { "Image", typeof(UnityEngine.UI.Image) }, 
            { "Button", typeof(UnityEngine.UI.Button) }, 
            { "Transform", typeof(UnityEngine.Transform) }, 
            { "LuaUIEventListener", typeof(Core.Common.LuaUIEventListener) }, 
            { "MyUICenterOnChild", typeof(MyUICenterOnChild) },
            { "BoxCollider", typeof(BoxCollider) }, 
            { "Avtar", typeof(Avtar) },
            { "Animator", typeof(Animator) },
            { "UITextList", typeof(UITextList)}, 
            { "TweenScale", typeof(TweenScale) },
            { "AudioSource", typeof(AudioSource)},
            { "MeshRenderer", typeof(MeshRenderer) }, 
            { "MeshFilter", typeof(MeshFilter) }, 
            { "ParticleSystemClipperTwo",typeof(ParticleSystemClipperTwo)}, 
        };

        /// <summary>
        /// This overload and the ones after it, up to GetComponentsInChildren, take a Component
        /// only for its gameObject or transform.
        /// </summary>
        public static Component[] GetChildrenByName(Component parent, string component, string prefix, int minIndex, int maxIndex)
        {
            return GetChildrenByName(parent.gameObject, component, prefix, minIndex, maxIndex);
        }
        public static Component[] GetChildrenByName(Component parent, string component, string prefix, int minIndex, int maxIndex, bool deep)
        {
            return GetChildrenByName(parent.gameObject, component, prefix, minIndex, maxIndex, deep);
        }
        
        public static Component[] GetChildrenByName(Component parent, string component, params string[] names)
        {
            return GetChildrenByName(parent.gameObject, component, names);
        }
        public static Component[] GetChildrenByName(Component parent, string component, bool deep, params string[] names)
        {
            return GetChildrenByName(parent.gameObject, component, deep, names);
        }

        public static Transform GetChildByName(Component parent, string name)
        {
            return parent.transform.Find(name);
        }
        public static GameObject GetChildGameObjectByName(Component parent, string name)
        {
            Transform trans = parent.transform.Find(name);
            if (trans != null)
                return trans.gameObject;
            return null;
        }
        public static Component GetChildByName(Component parent, string component, string name)
        {
            return GetChildByName(parent.gameObject, component, name);
        }
        public static GameObject GetChildGameObjectByName(Component parent, string component, string name)
        {
            // Unlike the GameObject overload with the same parameters, this returns null when the
            // child at name exists but has no component of that type.
            Component com = GetChildByName(parent.gameObject, component, name);
            if (com != null)
                return com.gameObject;
            return null;
        }
        public static Component GetChildByName(Component parent, string component, string name, bool deep)
        {
            return GetChildByName(parent.gameObject, component, name, deep);
        }

        public static Component[] GetComponents(Component it, string component)
        {
            return GetComponents(it.gameObject, component);
        }
        public static Component[] GetComponentsInChildren(Component it, string component)
        {
            return GetComponentsInChildren(it.gameObject, component);
        }


        public static Component[] GetChildrenByName(GameObject go, string component, string prefix, int minIndex, int maxIndex)
        {
            // Builds the names prefix+index for each index from minIndex to maxIndex inclusive, so
            // prefix "item" with 1 and 3 gives item1, item2 and item3. A reversed range logs an
            // error and returns null rather than an empty array.
            if (minIndex > maxIndex)
            {
                Debug.LogError("[UIUtil - GetChildrenByName] minIndex is upper than maxIndex.");
                return null;
            }
            string[] names = new string[maxIndex - minIndex + 1];
            for (int i = minIndex; i <= maxIndex; ++i)
            {
                names[i - minIndex] = prefix + i.ToString();
            }
            return GetChildrenByName(go, component, names);
        }

        /// <summary>
        /// Builds names the same way as the overload above, then resolves them with or without a
        /// deep search.
        /// </summary>
        public static Component[] GetChildrenByName(GameObject go, string component, string prefix, int minIndex, int maxIndex, bool deep)
        {
            if (minIndex > maxIndex)
            {
                Debug.LogError("[UIUtil - GetChildrenByName] minIndex is upper than maxIndex.");
                return null;
            }
            string[] names = new string[maxIndex - minIndex + 1];
            for (int i = minIndex; i <= maxIndex; ++i)
            {
                names[i - minIndex] = prefix + i.ToString();
            }
            return GetChildrenByName(go, component, deep, names);
        }

        public static Component[] GetChildrenByName(GameObject go, string component, params string[] names)
        {
            // The result lines up with names: slot i holds the component on the child found at
            // names[i], or null when either the child or the component is missing.
            Component[] components = new Component[names.Length];
            for (int i = 0; i < names.Length; ++i)
            {
                components[i] = GetChildByName(go, component, names[i]);
            }
            return components;
        }

        public static Component[] GetChildrenByName(GameObject go, string component, bool deep, params string[] names)
        {
            if (!deep)
                return GetChildrenByName(go, component, names);
            else
            {
                // The deep search scans every descendant, inactive ones and go itself included,
                // and keeps those whose name is in names. The result follows hierarchy order,
                // leaves out missing names and can hold several components for one name.
                Component[] components = GetComponentsInChildren(go, component);
                return System.Array.FindAll(components, it =>
                {
                    return System.Array.IndexOf(names, it.name) >= 0;
                });
            }
        }

        public static Transform GetChildByName(GameObject go, string name)
        {
            // Find looks only at direct children unless name is a slash-separated path, and
            // returns null when nothing matches.
            return go.transform.Find(name);
        }

        public static GameObject GetChildGameObjectByName(GameObject go, string name)
        {
            Transform trans = go.transform.Find(name);
            if (trans != null)
                return trans.gameObject;
            return null;
        }

        public static Component GetChildByName(GameObject go, string component, string name)
        {
            Transform trans = go.transform.Find(name);
            // GetComponent(string) resolves the type by name itself and does not consult
            // _crossType.
            if (trans != null)
                return trans.GetComponent(component);
            return null;
        }

        public static GameObject GetChildGameObjectByName(GameObject go, string component, string name)
        {
            Transform trans = go.transform.Find(name);
            if (trans != null)
                return trans.gameObject;
            return null;
        }

        public static Component GetChildByName(GameObject go, string component, string name, bool deep)
        {
            if (!deep)
                return GetChildByName(go, component, name);
            else
            {
                // Returns the first component in hierarchy order whose object has the name, so
                // with duplicate names the one nearest the top wins; null if none matches.
                Component[] components = GetComponentsInChildren(go, component);
                return System.Array.Find(components, it =>
                {
                    return it.name == name; 
                });
            }
        }

        public static Component[] GetComponents(GameObject go, string component)
        {
            System.Type type = null;
            // A registered name resolves to a type, and GetComponents(type) also returns
            // components derived from it. An unregistered name falls back to comparing each
            // component's exact runtime type name, which ignores namespaces and does not match
            // subclasses.
            _crossType.TryGetValue(component, out type);
            if (type != null)
                return go.GetComponents(type);

            return System.Array.FindAll(go.GetComponents<Component>(), it =>
            {
                return it.GetType().Name == component;
            });
        }
        public static Component[] GetComponentsInChildren(GameObject go, string component)
        {
            System.Type type = null;
            _crossType.TryGetValue(component, out type);
            // Both paths pass true to include inactive objects, and both include components on go
            // itself.
            if (type != null)
                return go.GetComponentsInChildren(type, true);

            return System.Array.FindAll(go.GetComponentsInChildren<Component>(true), it =>
            {
                return it.GetType().Name == component;
            });
        }

        public static Component GetChildInComponents(Component[] components, string name)
        {
            // Array.Find returns null when no component has that name.
            return System.Array.Find(components, it =>
            {
                return it.name == name; 
            });
        }
        #endregion


        #region 其它
        public static void AddChild(Transform parent, Transform child)
        {
            // Assigning parent keeps the world pose, so local position, rotation and scale are
            // reset afterwards to place the child exactly on the parent's origin.
            child.parent = parent;
            child.localPosition = Vector3.zero;
            child.localRotation = Quaternion.identity;
            child.localScale = Vector3.one;
        }
        public static void AddChild(Transform parent, Transform child, int x, int y, int z)
        {
            child.parent = parent;
            // Does the same reset, but with an integer local offset such as (0, 50, 0).
            child.localPosition = new Vector3(x, y, z);
            child.localRotation = Quaternion.identity;
            child.localScale = Vector3.one;
        }

        public static void RecordResource(string tag, string name)
        {
        }

        public static void SaveRecordResource()
        {
        }

        public static Vector3 WorldToUI(Vector3 val)
        {
            Vector3 worldVal = val;
            // Projects the world point through Camera.main to screen pixels, then back through
            // SceneCite.uiCamera2D into that camera's world space, and flattens z to 0. If either
            // camera is missing, the input comes back unchanged.
            if (Camera.main && SceneCite.uiCamera2D)
            {
                worldVal = Camera.main.WorldToScreenPoint(worldVal);
                worldVal = SceneCite.uiCamera2D.ScreenToWorldPoint(worldVal);
                worldVal.z = 0;
            }
            return worldVal;
        }

        public static Vector3 WorldToView(Vector3 val)
        {
            Vector3 worldVal = val;
            // Viewport coordinates run from 0 to 1 across the main camera's view, so a point in
            // the centre gives (0.5, 0.5, 0). Both cameras must exist for the conversion to
            // happen.
            if (Camera.main && SceneCite.uiCamera2D)
            {
                worldVal = Camera.main.WorldToViewportPoint(worldVal);
                worldVal.z = 0;
            }
            return worldVal;
        }

        public static Component GetComponent(Component it,string component, bool create = true)
        {
            return GetComponent(it.gameObject, component, create);
        }
        public static Component GetComponent(GameObject go, string component, bool create = true)
        {
            // GetComponent(string) finds an existing component by type name. Only when none exists
            // and create is true does AddComponent try to add one, and that succeeds only for
            // names in _crossType; otherwise null comes back.
            Component com = go.GetComponent(component);
            if (com == null && create)
            {
                com = AddComponent(go, component);
            }
            return com;
        }

        public static Component AddComponent(GameObject go, string component)
        {
            // Returns an existing component rather than adding a second one.
            Component com = go.GetComponent(component);
            if (com != null)
            {
                return com;
            }

            System.Type type = null;
            _crossType.TryGetValue(component, out type);
            if (type != null)
            {
                com = go.AddComponent(type);
            }
            return com;
        }
        public static void AddComponentTypeName(string shortName, string fullName)
        {
            // The first registration for a short name wins; later calls with the same short name
            // are ignored, even when they pass a different full name.
            if (!_crossType.ContainsKey(shortName))
            {
                // Type.GetType with a plain full name searches only the calling assembly and the
                // core library, so every loaded assembly is searched next, and an error is logged
                // only if none has the type.
                System.Type type = System.Type.GetType(fullName);
                if (type != null)
                {
                    _crossType.Add(shortName, type);
                    return;
                }
                Assembly[] currentGlobal = AppDomain.CurrentDomain.GetAssemblies();
                foreach (var item in currentGlobal)
                {
                    type = item.GetType(fullName);
                    if (type != null)
                    {
                        _crossType.Add(shortName, type);
                        return;
                    }
                }
                Debug.LogError(fullName + "  AddComponentTypeName  not find Type");
            }

        }
        public static void SetRoleAlpha(Transform transform, float value)
        {
            // Breadth-first walk: the list doubles as a queue, index marks the next transform
            // whose children are visited, and each child is appended so its own children come
            // later. The starting transform serves only as the root, so its own renderer is not
            // changed.
            List<Transform> list = new List<Transform>();
            int index = 0;
            // Shadows stay on only above half opacity: 0.6 casts and receives shadows, while 0.5
            // and below do neither.
            bool isCastShadow = value > 0.5f;
            list.Add(transform);
            while (index < list.Count)
            {
                foreach (Transform item in list[index++])
                {
                    var renderer = item.gameObject.GetComponent<Renderer>();
                    if (renderer != null && renderer.sharedMaterial != null && renderer.sharedMaterial.HasProperty("_Color"))
                    {
                        // Only alpha is replaced; the colour channels are taken from the shared
                        // material.
                        Color color = renderer.sharedMaterial.GetColor("_Color");
                        color.a = value;
						// In the editor, the per-renderer material copy is changed so shared
						// material assets are left alone. In a build, the shared material itself
						// is changed, which affects every renderer using it.
						if (Application.isEditor)
                		    renderer.material.SetColor("_Color", color);
                    	else
                            renderer.sharedMaterial.SetColor("_Color", color);
                        renderer.castShadows = isCastShadow;
                        renderer.receiveShadows = isCastShadow;
                    }
                    list.Add(item);
                }
            }
        }
        public static void SetShaderFloat(GameObject go, float value)
        {
            // Goes to SetShaderFloatEx with the key _Alpha, so every matching material on every
            // skinned renderer is set, not just the first.
            SetShaderFloatEx(go, "_Alpha", value);
        }
        public static void SetShaderFloat(GameObject go, string key, float value)
        {
            // Skinned renderers anywhere under go take priority; a plain Renderer on go itself is
            // used only when there are none.
            SkinnedMeshRenderer[] renders = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (renders.Length > 0)
            {
                for (int i = 0; i < renders.Length; ++i)
                {
                    // Stops after the first material found with the key across all skinned
                    // renderers. If the first renderer has the key only in its second material,
                    // only that one material is set.
                    bool isSet = false;
                    Material[] mats = renders[i].sharedMaterials;
                    for (int j = 0; j < mats.Length; ++j)
                    {
                        if (mats[j].HasProperty(key))
                        {
                            // Checks the shared materials but writes through materials, which
                            // gives this renderer its own copies, so the change does not reach
                            // other renderers.
                            renders[i].materials[j].SetFloat(key, value);
                            isSet = true;
                            break;
                        }
                    }
                    if (isSet)
                        break;
                }
            }
            else
            {
                Renderer render = go.GetComponent<Renderer>();
                if (render != null && render.sharedMaterial != null && render.sharedMaterial.HasProperty(key))
                {
                    render.material.SetFloat(key, value);
                }
            }
        }
        public static void SetShaderFloatEx(GameObject go, string key, float value)
        {
            SkinnedMeshRenderer[] renders = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            if (renders.Length > 0)
            {
                for (int i = 0; i < renders.Length; ++i)
                {
                    // Unlike SetShaderFloat, this keeps going after a match and sets the key on
                    // every material of every skinned renderer that has it.
                    Material[] mats = renders[i].sharedMaterials;
                    for (int j = 0; j < mats.Length; ++j)
                    {
                        if (mats[j].HasProperty(key))
                        {
                            renders[i].materials[j].SetFloat(key, value);
                        }
                    }
                }
            }
            else
            {
                Renderer render = go.GetComponent<Renderer>();
                if (render != null && render.sharedMaterial != null && render.sharedMaterial.HasProperty(key))
                {
                    render.material.SetFloat(key, value);
                }
            }
        }
        public static bool SetRenderFloat(Renderer rd, string key, float value)
        {
            // Returns true only when the shared material exists and has the key; the value goes
            // into the renderer's own material copy.
            if (rd.sharedMaterial != null && rd.sharedMaterial.HasProperty(key))
            {
                rd.material.SetFloat(key, value);
                return true;
            }
            return false;
        }
        public static bool SetRenderKeyword(Renderer rd, string keyword, bool value)
        {
            if (rd.sharedMaterial != null)
            {
                // Returns true both when the keyword is changed and when it already has the wanted
                // state; it returns false only when the renderer has no shared material.
                if (rd.material.IsKeywordEnabled(keyword) == value)
                    return true;
                if (value)
                    rd.material.EnableKeyword(keyword);
                else
                    rd.material.DisableKeyword(keyword);
                return true;
            }
            return false;
        }  
        public static float GetParticleSystemLength(Transform transform)
        {
            // Returns -1, meaning no fixed length, when any Animator is under transform or any
            // emitting system loops. Otherwise the result is the largest value of delay plus
            // lifetime, or of delay plus the larger of duration and lifetime when the emission
            // rate is above zero. For example, delay 0.5, duration 2, lifetime 1 and rate 10 give
            // 2.5; with no emitting system the result is -1.
            Animator[] ans = transform.GetComponentsInChildren<Animator>();
            if (ans.Length > 0)
                return -1;

            ParticleSystem[] pss = transform.GetComponentsInChildren<ParticleSystem>();
            float playTimeMax = -1;
            foreach (var ps in pss)
            {
                if (ps.enableEmission)
                {
                    if (ps.loop)
                        return -1;
                    float playTime = 0;
                    if (ps.emissionRate <= 0)
                    {
                        playTime = ps.startDelay + ps.startLifetime;
                    }
                    else
                    {
                        playTime = ps.startDelay + Mathf.Max(ps.duration, ps.startLifetime);
                    }
                    if (playTime > playTimeMax)
                        playTimeMax = playTime;
                }
            }
            return playTimeMax;
        }
        public static void ScaleParticleSystem(GameObject go)
        {
            if (go != null)
            {
                // Multiplies start size, speed and rotation of every particle system under go,
                // inactive ones included, by the root's world X scale capped at 5. A lossy scale
                // of 8 scales by 5, and 0.5 halves the values; since the values are multiplied
                // onto what is already there, repeated calls compound.
                float parentScale = go.transform.lossyScale.x;//全局缩放值
                if (parentScale > 5.0f) parentScale = 5.0f;
                ParticleSystem[] ParList = go.GetComponentsInChildren<ParticleSystem>(true);
                for (int i = ParList.Length - 1; i >= 0; i--)
                {
                    ParticleSystem par = ParList[i];
                    if (par == null)
                        continue;
                    par.startSize *= parentScale;
                    par.startSpeed *= parentScale;
                    par.startRotation *= parentScale;
                }
            }
        }
        public static void ScaleParticleSystem(GameObject go, float scale)
        {
            if (go != null)
            {
                ParticleSystem[] ParList = go.GetComponentsInChildren<ParticleSystem>(true);

                // The factor is scale divided by the current local X scale, capped at 5, and it is
                // applied both to the particles and to the root's local scale. Local 2 and scale 4
                // give a factor of 2, which doubles particle values and sets local scale to 4;
                // local 1 and scale 8 hit the cap, and local scale ends at 5 rather than 8.
                float parentScale = 1 / go.transform.localScale.x * scale;
                if (parentScale > 5.0f) parentScale = 5.0f;
                foreach (ParticleSystem par in ParList)
                {
                    par.startSize = par.startSize * parentScale;
                    par.startSpeed = par.startSpeed * parentScale;
                    par.startRotation = par.startRotation * parentScale;
                }
                go.transform.localScale *= parentScale;
            }
        }
        public static void SetChildObjectVisible(Transform go, string tag, int state)
        {
            // Tests only direct children here: a child with the tag is shown when state is 1 and
            // hidden for any other value, and its subtree is not searched further. Untagged
            // children that have children are searched recursively.
            for (int i = 0; i < go.childCount; i++)
            {
                Transform child = go.GetChild(i);
                if (child.gameObject.CompareTag(tag))
                {
                    child.gameObject.SetActive(state == 1);
                }
                else
                {
                    if (child.childCount > 0)
                    {
                        SetChildObjectVisible(child, tag, state);
                    }
                }
            }
        }
        #region 材质相关
        public static void SetGameObjectTintColor(GameObject go, Color color)
        {
            if (go != null)
            {
                // Uses the same breadth-first walk as SetRoleAlpha, which skips the root's own
                // renderer.
                List<Transform> list = new List<Transform>();
                int index = 0;
                list.Add(go.transform);
                while (index < list.Count)
                {
                    foreach (Transform item in list[index++])
                    {
                        var renderer = item.gameObject.GetComponent<Renderer>();
                        if (renderer != null && renderer.sharedMaterial != null && renderer.sharedMaterial.HasProperty("_TintColor"))
                        {
                            Color c = renderer.sharedMaterial.GetColor("_TintColor");
                            // Takes the rgb of color but keeps the alpha already on the material's
                            // _TintColor.
                            Color tint_color = new Color(color.r, color.g, color.b, c.a);
							// In the editor, writes go to per-renderer copies; in a build, they go
							// to the shared material, as in SetRoleAlpha.
							if (Application.isEditor)
                    		    renderer.material.SetColor("_TintColor", tint_color);
                        	else
                            	renderer.sharedMaterial.SetColor("_TintColor", tint_color);
                        }
                        list.Add(item);
                    }
                }
            }
        }
        #endregion
        #region 特效相关
        public static void PlayParticleSystem(GameObject go)
        {
            if (go != null)
            {
                // Play(true) also starts child systems, and animators are set back to normal
                // speed; inactive objects are included in both searches.
                ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>(true);
                Animator[] ans = go.GetComponentsInChildren<Animator>(true);
                for (int i = 0; i < pss.Length; ++i)
                {
                    pss[i].Play(true);
                }
                for (int i = 0; i < ans.Length; ++i)
                {
                    ans[i].speed = 1;
                }
            }

        }
        public static void StopParticleSystem(GameObject go)
        {
            if (go != null)
            {
                ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>(true);
                for (int i = 0; i < pss.Length; ++i)
                {
                    // Simulating to time 0 with children rewinds each system to its start;
                    // animator speed is left as it is.
                    pss[i].Simulate(0, true);
                }
            }

        }
        public static void PauseParticleSystem(GameObject go)
        {
            if (go != null)
            {
                ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>(true);
                // Pauses systems including their children and freezes animators by setting speed
                // to 0; ResumeParticleSystem undoes both.
                Animator[] ans = go.GetComponentsInChildren<Animator>(true);
                for (int i = 0; i < pss.Length; ++i)
                {
                    pss[i].Pause(true);
                }
                for (int i = 0; i < ans.Length; ++i)
                {
                    ans[i].speed = 0;
                }
            }

        }
        public static void ResumeParticleSystem(GameObject go)
        {
            if (go != null)
            {
                ParticleSystem[] pss = go.GetComponentsInChildren<ParticleSystem>(true);
                Animator[] ans = go.GetComponentsInChildren<Animator>(true);
                for (int i = 0; i < pss.Length; ++i)
                {
                    pss[i].Play(true);
                }
                for (int i = 0; i < ans.Length; ++i)
                {
                    ans[i].speed = 1;
                }
            }
        }
        #endregion

        #region 删除子物体
        public static void RemoveAllChildren(Transform transform)
        {
            if (transform != null)
            {
                // Destroy is deferred to later in the frame, so children still count until then,
                // and walking backwards keeps indices valid either way.
                for (int i = transform.childCount - 1; i >= 0; --i)
                {
                    GameObject.Destroy(transform.GetChild(i).gameObject);
                }
            }
        }
        #endregion

        public static void RestGrid(GameObject gridGo)
        {
            if (gridGo != null)
            {
                // Expects gridGo to have a parent, because the scroll view is looked up on it. The
                // view is reset before the grid repositions, and repositionNow is set alongside
                // the direct Reposition call.
                UIScrollView view = gridGo.transform.parent.GetComponent<UIScrollView>();
                if (view != null)
                {
                    view.ResetPosition();
                }
                UIGrid grid = gridGo.GetComponent<UIGrid>();
                if (grid != null)
                {
                    grid.repositionNow = true;
                    grid.Reposition();
                }
            }
        }
        #region 特效颜色属性相关
        public static Color GetParticleColor(ParticleSystem effect)
        {
            // Reads the single start colour; for a gradient or random-range start colour, this is
            // only its color field.
            return effect.main.startColor.color;
        }
        public static void SetEffectColor(ParticleSystem effect, Color c)
        {
            // main returns a module handle that writes straight through to the system, so
            // assigning through the local variable changes the effect. Each of these setters
            // replaces any curve or random range with one constant.
            var psMain = effect.main;
            psMain.startColor = new ParticleSystem.MinMaxGradient(c);
        }
        public static void SetEffectSize(ParticleSystem effect, float c)
        {
            var psMain = effect.main;
            psMain.startSize = new ParticleSystem.MinMaxCurve(c);
        }
        public static void SetEffectSpeed(ParticleSystem effect, float c)
        {
            var psMain = effect.main;
            psMain.startSpeed = new ParticleSystem.MinMaxCurve(c);
        }
        public static void SetEffectRotation(ParticleSystem effect, float c)
        {
            var psMain = effect.main;
            psMain.startRotation = new ParticleSystem.MinMaxCurve(c);
        }
        public static void SetLineEffectPos(GameObject effect, Vector3 e0, Vector3 e1)
        {
            // Moves only the first LineRenderer under effect, itself included, and only its first
            // two points, so the line needs at least two positions.
            LineRenderer line = effect.GetComponentInChildren<LineRenderer>();
            if (line != null)
            {
                line.SetPosition(0, e0);
                line.SetPosition(1, e1);
            }


        }
        public static void SetLineEffectPosEx(GameObject effect, Vector3 e0, Vector3 e1)
        {
            // Sets the same two endpoints on every LineRenderer under effect.
            LineRenderer[] lines = effect.GetComponentsInChildren<LineRenderer>();
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i].SetPosition(0, e0);
                lines[i].SetPosition(1, e1);
            }
        }

        public static void AddEffectAnchor(GameObject go, int offset)
        {
            EffectUIDepthAnchor.AddAnchor(go, offset);
        }
        public static void SetEffectOrder(GameObject go, UIWidget widget)
        {
            // Uses an offset of 1, so the effect's render queue is taken from the widget's draw
            // call or panel. A two-argument call binds here rather than to the overload with a
            // default offset.
            SetEffectOrder(go, widget, 1);
        }
        public static void SetEffectOrder(GameObject go, UIWidget widget, int offset = 0)
        {
            if (go != null)
            {
                UIPanel panel = null;
                // The render queue starts at offset and, when offset is non-zero, gets the draw
                // call's render queue or the panel's starting render queue added. Sorting order
                // comes from the draw call if the widget has one, otherwise from its panel, found
                // directly or by walking up the parents. Draw call queue 3000, sorting order 2 and
                // offset 1 give queue 3001 and order 2; a null widget gives queue offset and order
                // 0.
                int renderQueue = offset;
                int sortingOrder = 0;
                if (widget != null)
                {
                    if (widget.drawCall != null)
                    {
                        if (offset != 0)
                        {
                            renderQueue += widget.drawCall.renderQueue;
                        }
                        sortingOrder = widget.drawCall.sortingOrder;
                    }
                    else
                    {
                        if (widget.panel != null)
                        {
                            panel = widget.panel;
                        }
                        else
                        {
                            MonoBehaviour tmpParent = widget.parent;
                            // The loop relies on every parent being a UIWidget or a UIPanel. Any
                            // other type never changes tmpParent.
                            while (tmpParent != null)
                            {
                                if (tmpParent is UIWidget)
                                {
                                    tmpParent = (tmpParent as UIWidget).parent;
                                }
                                else if (tmpParent is UIPanel)
                                {
                                    panel = tmpParent as UIPanel;
                                    tmpParent = null;
                                }
                            }
                        }
                        if (panel != null)
                        {
                            if (offset != 0)
                            {
                                renderQueue += panel.startingRenderQueue;
                            }
                            sortingOrder = panel.sortingOrder;
                        }
                    }
                }


                SetEffectOrder(go, sortingOrder, renderQueue);
            }
        }
        public static void SetEffectOrder(GameObject go, int sortingOrder, int offset = 0)
        {
            if (go != null)
            {
                // With a non-zero offset, every renderer under go, inactive ones included, gets
                // its material's renderQueue set to offset as an absolute value, and sortingOrder
                // is used unchanged. With offset 0 the queue is untouched and sortingOrder becomes
                // sortingOrder + 1, so 2 becomes 3; material here is each renderer's own copy.
                Renderer[] renders = go.GetComponentsInChildren<Renderer>(true);
                if (renders != null)
                {
                    for (int i = 0; i < renders.Length; ++i)
                    {
                        if(offset !=0)
                        {
                            if (renders[i].material != null)
                            {
                                renders[i].material.renderQueue = offset;
                            }
                           renders[i].sortingOrder = sortingOrder;
                        }
                        else
                        {
                           renders[i].sortingOrder = sortingOrder + 1;
                        }
                    }
                }
            }
        }
        public static void SetEffectOrder(GameObject go, int offset = 0)
        {
            // A call with a GameObject and one int lands here, because C# prefers the overload
            // that needs no default argument. The int is then used as the render queue, with
            // sorting order 0, or 1 when the int is 0.
            SetEffectOrder(go, 0, offset);
        }
        public static void SetRenderQueue(GameObject go,  int sortingOrder, int offset = 0)
        {
            if (go != null)
            {
                // Applies the same per-renderer rule as SetEffectOrder(GameObject, int, int).
                Renderer[] renders = go.GetComponentsInChildren<Renderer>(true);
                if (renders != null)
                {
                    for (int i = 0; i < renders.Length; ++i)
                    {
                        if (offset != 0)
                        {
                            if (renders[i].material != null)
                            {
                                renders[i].material.renderQueue = offset;
                            }
                            renders[i].sortingOrder = sortingOrder;
                        }
                        else
                        {
                            renders[i].sortingOrder = sortingOrder + 1;
                        }
                    }
                }
            }
        }


        #endregion
        public static UICamera GetMainUICamera()
        {
            // Expects an object at the path UIRootPrefab/Camera to exist, since Find returns null
            // otherwise.
            return GameObject.Find("UIRootPrefab/Camera").GetComponent<UICamera>();
        }
        public static void ChangeKeyboardStatus(bool hideInput)
        {
            // hideInput is a static Unity setting, so it applies to the on-screen keyboard
            // globally rather than to one input field.
            TouchScreenKeyboard.hideInput = hideInput;
        }
        public static bool SetNativeTexture(UITexture texture, string path)
        {
            byte[] imageBytes = ReflechInvoke.Instance.GetTextureByStr(path);
            Texture2D texture2d = null;
            if (imageBytes.Length != 0)
            {
                // LoadImage resizes the texture to the decoded image's own size, so these starting
                // dimensions do not limit the result. An empty byte array returns false and leaves
                // the texture as it was.
                int width = 2000;
                int height = 1000;
                texture2d = new Texture2D(width, height);
                texture2d.LoadImage(imageBytes);
                texture.mainTexture = texture2d;          
                return true;
            }
            return false;
        }
        #endregion
    }
}
