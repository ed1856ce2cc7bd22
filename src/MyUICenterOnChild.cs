using UnityEngine;

/// <summary>
/// UICenterOnChild that tells Lua the centred child's name: onPressedHandler as soon as a child is
/// chosen (the release after a drag, or CenterOn), onFinishedHandler when the spring has brought it
/// to the centre.
/// </summary>
public class MyUICenterOnChild : UICenterOnChild
{
	public delegate void OnFinishedCallback(string name);

	public OnFinishedCallback onFinishedHandler;

	public OnFinishedCallback onPressedHandler;

	private void Awake()
	{
		onCenter += OnCentered;
		onFinished += OnSpringFinished;
	}

	private void OnCentered(GameObject go)
	{
		if (onPressedHandler != null && go != null)
		{
			onPressedHandler(go.name);
		}
	}

	private void OnSpringFinished()
	{
		if (onFinishedHandler != null && centeredObject != null)
		{
			onFinishedHandler(centeredObject.name);
		}
	}
}
