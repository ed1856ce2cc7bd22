using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// After-image trail. While openGhostTrail is on, every intervalTime it snapshots the meshes under
/// it (skinned meshes baked in their current pose, plain meshes as they are) into items drawn with
/// a copy of ghostMaterial. Each item lives lifeTime seconds and fades out over the last fadeTime
/// of it (its material's colour alpha runs from the ghostMaterial's alpha down to 0).
/// </summary>
public class AboutVFXGhostTrail : MonoBehaviour
{
	public bool openGhostTrail;

	public Material ghostMaterial;

	public float intervalTime = 0.1f;

	public float lifeTime = 0.5f;

	public float fadeTime = 0.3f;

	private readonly List<AboutVFXGhostItem> _items = new List<AboutVFXGhostItem>();

	private readonly HashSet<Mesh> _bakedMeshes = new HashSet<Mesh>();

	private float _timer;

	private void Update()
	{
		float dt = Time.deltaTime;
		for (int i = _items.Count - 1; i >= 0; i--)
		{
			_items[i].Age += dt;
			if (_items[i].Age >= lifeTime)
			{
				Release(_items[i]);
				_items.RemoveAt(i);
			}
		}
		if (openGhostTrail && ghostMaterial != null)
		{
			_timer += dt;
			if (_timer >= intervalTime)
			{
				_timer = 0f;
				Snapshot();
			}
		}
		else
		{
			_timer = 0f;
		}
		// A snapshot taken this frame is drawn at age 0, fully opaque.
		foreach (AboutVFXGhostItem item in _items)
		{
			float fadeStart = lifeTime - fadeTime;
			item.FadeLerp = fadeTime > 0f ? Mathf.Clamp01((item.Age - fadeStart) / fadeTime) : 0f;
			item.Alpha = 1f - item.FadeLerp;
			Color color = ghostMaterial != null ? ghostMaterial.color : item.Mat.color;
			color.a *= item.Alpha;
			item.Mat.color = color;
			for (int s = 0; s < Mathf.Max(1, item.Mesh.subMeshCount); s++)
			{
				Graphics.DrawMesh(item.Mesh, item.Matrix, item.Mat, gameObject.layer, null, s);
			}
		}
	}

	private void Snapshot()
	{
		foreach (SkinnedMeshRenderer skinned in GetComponentsInChildren<SkinnedMeshRenderer>())
		{
			Mesh mesh = new Mesh();
			skinned.BakeMesh(mesh);
			_bakedMeshes.Add(mesh);
			_items.Add(new AboutVFXGhostItem(mesh, skinned.transform.localToWorldMatrix, new Material(ghostMaterial)));
		}
		foreach (MeshFilter filter in GetComponentsInChildren<MeshFilter>())
		{
			if (filter.sharedMesh != null)
			{
				_items.Add(new AboutVFXGhostItem(filter.sharedMesh, filter.transform.localToWorldMatrix, new Material(ghostMaterial)));
			}
		}
	}

	private void Release(AboutVFXGhostItem item)
	{
		if (_bakedMeshes.Remove(item.Mesh))
		{
			Destroy(item.Mesh);
		}
		Destroy(item.Mat);
	}

	private void OnDisable()
	{
		foreach (AboutVFXGhostItem item in _items)
		{
			Release(item);
		}
		_items.Clear();
		_timer = 0f;
	}
}
