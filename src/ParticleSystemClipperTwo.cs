/*
 * Clips the mesh and particle effects under a soft-clipped NGUI panel to the panel area. Start
 * gathers the soft-clip panels from this one upward and hands them to a
 * ParticleSystemClipperTwoResourcesMgr, then Clip runs at once and every 0.2 s. Each Clip collects
 * the renderers this clipper owns and has the manager recompute the area, give them clip-ready
 * materials and restore renderers that have left. OnDestroy stops the repeat and has the manager
 * release its materials.
 */
using System;
using System.Collections.Generic;

using UnityEngine;


[RequireComponent(typeof(UIPanel))]
public class ParticleSystemClipperTwo : MonoBehaviour
{
	private const float ClipInterval = 0.2f;
	
	private UIPanel m_targetPanel;
	private List<UIPanel> panels = new List<UIPanel>();
	private List<MeshRenderer> needParticleSystems = new List<MeshRenderer>();
	private List<ParticleSystem> needParticleSystems2 = new List<ParticleSystem>();
	private ParticleSystemClipperTwoResourcesMgr pMgr;
	
	private UIPanel p;
	private ParticleSystemClipperTwo[] clippers;
	private MeshRenderer[] particleSystems;
	private ParticleSystem[] particleSystems2;
	
	private void Start()
	{
     
		m_targetPanel = GetComponent<UIPanel>();
		if (null == m_targetPanel)
		{
			throw new ArgumentNullException("Cann't find the right UIPanel");
		}
		// Throws for a panel without SoftClip, so Clip is never scheduled.
		if (m_targetPanel.clipping != UIDrawCall.Clipping.SoftClip)
		{
			throw new InvalidOperationException("Don't need to clip");
		}
		panels.Clear();
	
		// GetComponentsInParent includes this panel itself, so the target is in the list.
		panels = new List<UIPanel>(m_targetPanel.GetComponentsInParent<UIPanel>());

        pMgr = new ParticleSystemClipperTwoResourcesMgr(m_targetPanel);

		// Removal happens in a second pass so the list is not changed while it is indexed.
		List<UIPanel> removeList = new List<UIPanel>();
		for (int i = 0; i != panels.Count; i++)
		{
			if (panels[i].clipping != UIDrawCall.Clipping.SoftClip)
			{
				removeList.Add(panels[i]);
			}
		}
		for (int i = 0; i != removeList.Count; i++)
		{
			panels.Remove(removeList[i]);
		}
		pMgr.SetPanels(panels);
		Clip();
		// Keeps a single repeating schedule.
		if (!IsInvoking("Clip"))
		{
			InvokeRepeating("Clip", 0f, ClipInterval);
		}		
	}
	
	public void Clip()
	{
		needParticleSystems.Clear();
		needParticleSystems2.Clear();

		// Re-queried each pass so children added or removed since the last pass are picked up.
		particleSystems = GetComponentsInChildren<MeshRenderer>();
		particleSystems2 = GetComponentsInChildren<ParticleSystem>();

		SelectParticle();
        // Order matters: the current ID list is emptied, refilled by the two Set calls, and only
        // then does DeleteRender compare against it.
        pMgr.clearNowInstanceID();
        pMgr.CalcUnionArea();
        pMgr.SetMeshRender(needParticleSystems.ToArray());
        pMgr.SetParticleSystem(needParticleSystems2.ToArray());
        pMgr.DeleteRender();
    }

	private void SelectParticle()
	{
		for (int i = 0; i != particleSystems.Length; i++)
		{
			MeshRenderer pec = particleSystems[i];
			var parent = pec.GetComponentsInParent<ParticleSystemClipperTwo>();
			// GetComponentsInParent lists from the object upward, so parent[0] is the nearest
			// clipper; a renderer belongs here only when that is this one, so nested clippers
			// never both handle it.
			if (parent.Length == 1 || (parent.Length >= 2 && parent[0] == this))
			{
				needParticleSystems.Add(pec);
			}
		}

		for (int i = 0; i != particleSystems2.Length; i++)
		{
			ParticleSystem pec = particleSystems2[i];
			var parent = pec.GetComponentsInParent<ParticleSystemClipperTwo>();
			if (parent.Length == 1 || (parent.Length >= 2 && parent[0] == this))
			{
				needParticleSystems2.Add(pec);
			}
		}
	}

	private void OnDestroy()
	{
		CancelInvoke("Clip");
		if (pMgr != null)
        {
		    pMgr.Destroy();
        }
    }
}
