/*
 * Gives renderers under a clipper per-panel copies of their materials and feeds them the clip
 * rectangle. CalcUnionArea intersects the regions of the panels from SetPanels relative to the
 * UIRootPrefab object. SetMeshRender and SetParticleSystem then fetch a material per renderer
 * through GetMaterial and write that rectangle into _Area. GetMaterial records each renderer's
 * original material when it starts tracking it, DeleteRender puts originals back on renderers
 * missing from the latest pass, and Destroy restores the renderers still showing a copy and
 * destroys the copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Common.Utils;

public class ParticleSystemClipperTwoResourcesMgr
{
    private UIPanel m_targetPanel;
    /// <summary>
    /// Clones keyed by the source name with the flag prefix removed, so renderers sharing a
    /// material share one clone.
    /// </summary>
    private Dictionary<string, Material> mDynamicMats;
    /// <summary>
    /// Original shared material per renderer instance ID, used to put it back.
    /// </summary>
    private Dictionary<int, Material> originDynamicMats;
    private Dictionary<int, Renderer> renders;
    /// <summary>
    /// Renderer IDs seen in the current Clip pass; savedInstanceIDs holds every renderer with a
    /// recorded original.
    /// </summary>
    private List<int> nowInstanceIDs;
    private List<int> savedInstanceIDs;

    public List<UIPanel> panels;
    private GameObject uiRoot;
    private Vector4 calcNguiArea;
    private string flag = "ParticleSystemClipperTwo_";
    public ParticleSystemClipperTwoResourcesMgr(UIPanel p)
    {
        m_targetPanel = p;

        mDynamicMats = new Dictionary<string, Material>();
        originDynamicMats = new Dictionary<int, Material>();
        renders = new Dictionary<int, Renderer>();
        savedInstanceIDs = new List<int>();
        nowInstanceIDs = new List<int>();
        // The prefix carries the panel's instance ID, so clones for different panels get different
        // names; panel ID 123 and material Fx give ParticleSystemClipperTwo_123_Fx.
        flag = "ParticleSystemClipperTwo_" + m_targetPanel.GetInstanceID().ToString() + "_";
    }

    public void SetMeshRender(MeshRenderer[] meshes)
    {
        Vector4 area = calcNguiArea;

        foreach (MeshRenderer pec in meshes)
        {
            Renderer render = pec.GetComponent<Renderer>();
            // Recorded even when no material comes back, so DeleteRender still treats the renderer
            // as present.
            AddNowInstanceID(render.GetInstanceID());
            Material dynamicMat = GetMaterial(render);
            if (dynamicMat != null)
            {
                // Only objects on layers 5 or 19 receive the rectangle, though others still get
                // their material swapped.
                if (pec.gameObject.layer == 5 || pec.gameObject.layer == 19)
                {
                    dynamicMat.SetVector("_Area", area);
                }
            }
        }
    }

    public void SetParticleSystem(ParticleSystem[] particleSystems)
    {
        Vector4 area = calcNguiArea;

        foreach (ParticleSystem pec in particleSystems)
        {
            Renderer render = pec.GetComponent<Renderer>();
            AddNowInstanceID(render.GetInstanceID());
            Material dynamicMat = GetMaterial(render);
            if (dynamicMat != null)
            {
                if (pec.gameObject.layer == 5 || pec.gameObject.layer == 19)
                {
                    dynamicMat.SetVector("_Area", area);
                }
            }
        }

    }


    public void SetPanels(List<UIPanel> ps)
    {
        panels = ps;
        uiRoot = GameObject.Find("UIRootPrefab");
    }

    public void CalcUnionArea()
    {

        // Starts from a ±100000 box, then keeps the largest left and bottom and the smallest right
        // and top, giving the intersection of all regions; with no panels the huge box stays.
        float area_x = -100000;
        float area_y = -100000;
        float area_z = 100000;
        float area_w = 100000;

        for (int i = 0; i < panels.Count; ++i)
        {
            UIPanel panel = panels[i];
            float x;
            float y;
            float z;
            float w;
            Vector4 nguiRegion = new Vector4();
            Vector4 region = panel.finalClipRegion;
            // finalClipRegion is centre plus size; this turns it into left, bottom, right, top.
            // Centre (0,0) and size (200,100) give (-100,-50,100,50).
            nguiRegion.x = region.x - region.z / 2.0f;
            nguiRegion.y = region.y - region.w / 2.0f;
            nguiRegion.z = region.x + region.z / 2.0f;
            nguiRegion.w = region.y + region.w / 2.0f;

            Vector4 offset = panel.transform.position - uiRoot.transform.position;

            // The x scale is applied to both axes, and the offset from the UI root is added; a
            // panel at the root with scale 1 keeps the box above.
            float sx = panel.transform.lossyScale.x;
            //计算本身坐标
            x = offset.x + nguiRegion.x * sx;
            y = offset.y + nguiRegion.y * sx;
            z = offset.x + nguiRegion.z * sx;
            w = offset.y + nguiRegion.w * sx;
            // Example: boxes (-100,-50,100,50) and (0,-80,300,20) intersect to (0,-50,100,20).
            area_x = Math.Max(area_x, x);
            area_y = Math.Max(area_y, y);
            area_z = Math.Min(area_z, z);
            area_w = Math.Min(area_w, w);
        }

        calcNguiArea.x = area_x;
        calcNguiArea.y = area_y;
        calcNguiArea.z = area_z;
        calcNguiArea.w = area_w;
    }
    private Material GetMaterial(Renderer render)
    {
        Material originMaterial = render.sharedMaterial;
        
        if (originMaterial == null)
        {
            return null;
        }
        
        string originName = originMaterial.name;
        
        // A material Unity already instanced for this renderer is used as is.
        if (originName.Contains("(Instance)"))
        {
            return originMaterial;
        }
        
        string newName = originName.Replace(flag, "");
        // The original is recorded once per renderer, when its material is unflagged or its base
        // name maps to a cached clone.
        if (!originName.Contains(flag) || mDynamicMats.ContainsKey(newName))
        {
            if (!renders.ContainsKey(render.GetInstanceID()))
            {
                renders.Add(render.GetInstanceID(), render);
                originDynamicMats.Add(render.GetInstanceID(), originMaterial);
                savedInstanceIDs.Add(render.GetInstanceID());
            }
        }

        // A flagged material with no cached clone is instanced per renderer through
        // render.material instead of being shared.
        if (originName.Contains(flag) && !mDynamicMats.ContainsKey(newName))
        {
            Material dynamicMat1 = render.material;
            return dynamicMat1;
        }

        // Renderer already uses the cached clone, so nothing changes.
        if (mDynamicMats.ContainsKey(newName) && (mDynamicMats[newName] != null))
        {
            if(originMaterial == mDynamicMats[newName])
            {
                return originMaterial;
            }
        }

        Material dynamicMat;
        if (!mDynamicMats.ContainsKey(newName))
        {
            // First renderer with this material gets a clone copying properties, keywords, shader
            // and render queue; DontSave keeps it out of saved scenes.
            dynamicMat = new Material(originMaterial);
            dynamicMat.name = flag + newName;
            dynamicMat.hideFlags = HideFlags.DontSave | HideFlags.NotEditable;
            dynamicMat.CopyPropertiesFromMaterial(originMaterial);
            string[] keywords = originMaterial.shaderKeywords;
            foreach (string kw in keywords)
            {
                dynamicMat.EnableKeyword(kw);
            }

            if (render.sharedMaterial.shader != null)
            {
                dynamicMat.shader = render.sharedMaterial.shader;
            }
            dynamicMat.renderQueue = originMaterial.renderQueue;
            mDynamicMats.Add(newName, dynamicMat);
        }
        else
        {
            dynamicMat = mDynamicMats[newName];
        }
        // Later renderers with the same base name receive the same cached clone.
        render.sharedMaterial = dynamicMat;
        return dynamicMat;
    }

    public void clearNowInstanceID()
    {
        nowInstanceIDs.Clear();
    }
    private void AddNowInstanceID(int id)
    {
        nowInstanceIDs.Add(id);
    }

    public void DeleteRender()
    {
        // Walks backward because entries are removed from savedInstanceIDs inside the loop.
        for (int i = savedInstanceIDs.Count - 1; i >=0; --i)
        {
            if (!nowInstanceIDs.Contains(savedInstanceIDs[i]))
            {
                // Destroyed renderers compare equal to null under Unity's equality, so only live
                // ones get their original back; tracking is dropped either way.
                if (renders[savedInstanceIDs[i]] != null)
                {
                    renders[savedInstanceIDs[i]].sharedMaterial = originDynamicMats[savedInstanceIDs[i]];
                }
                renders.Remove(savedInstanceIDs[i]);
                originDynamicMats.Remove(savedInstanceIDs[i]);
                savedInstanceIDs.Remove(savedInstanceIDs[i]);

            }
        }
    }

    public void Destroy()
    {
       for (int i = savedInstanceIDs.Count -1 ; i >= 0 ; --i)
        {
            int instanceId = savedInstanceIDs[i];
            // Unity's bool conversion skips renderers that were destroyed.
            if (renders[instanceId])
            {
                Material dynamicMat = renders[instanceId].sharedMaterial;
                if (dynamicMat == null)
                {
                    renders[instanceId].sharedMaterial = originDynamicMats[instanceId];
                    continue;
                }
                bool containName = dynamicMat.name.Contains(flag);
                dynamicMat.name.Replace(flag, "");
                // Only renderers still showing a flagged copy are restored and that copy
                // destroyed.
                if (containName)
                {
                    renders[instanceId].sharedMaterial = originDynamicMats[instanceId];
                    NGUITools.DestroyImmediate(dynamicMat);
                }
            }
        }
        // Destroyed objects compare equal to null, so clones already destroyed above are skipped.
        foreach (Material cachedMat in mDynamicMats.Values)
        {
            if (cachedMat != null)
            {
                NGUITools.DestroyImmediate(cachedMat);
            }
        }
        mDynamicMats.Clear();
        originDynamicMats.Clear();
        renders.Clear();
        nowInstanceIDs.Clear();
        savedInstanceIDs.Clear();
        panels.Clear();
    }
}
