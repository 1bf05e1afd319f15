using UnityEngine;

/// <summary>
/// Pulses its object's scale to show the next tool to use. Removing the component stops the pulse
/// and gives the object back the scale it had.
/// </summary>
public class scalingEffect : MonoBehaviour
{
	private Vector3 initialScale;
	private bool isScaling;

	void Start ()
	{
		initialScale = transform.localScale;
		isScaling = true;
		Utils.ZoomInOutModifier (gameObject, 0.5f, initialScale.x * 1.1f, initialScale.y * 1.1f, initialScale.z);
	}

	void OnDestroy ()
	{
		// A pulse that never started has nothing to undo.
		if (isScaling) {
			iTween.Stop (gameObject);
			transform.localScale = initialScale;
		}
	}
}
