using UnityEngine;

/// <summary>
/// One after-image of AboutVFXGhostTrail: a snapshot mesh drawn at Matrix with Mat. Age counts the
/// seconds since the snapshot, FadeLerp runs 0..1 over the fade, Alpha is the opacity drawn.
/// </summary>
public class AboutVFXGhostItem
{
	public Mesh Mesh;

	public Matrix4x4 Matrix;

	public Material Mat;

	public float Age;

	public float FadeLerp;

	public float Alpha = 1f;

	public AboutVFXGhostItem(Mesh mesh, Matrix4x4 matrix, Material mat)
	{
		Mesh = mesh;
		Matrix = matrix;
		Mat = mat;
	}
}
