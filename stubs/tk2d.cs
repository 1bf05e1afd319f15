// Stand-in for 2D Toolkit, the tk2d sprite classes the scripts call: a plain stand-in that keeps
// what the scripts set (sprite names, colours, texts, zoom) and draws nothing.
using System;
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color (1f, 1f, 1f, 1f);

	public string spriteName { get; private set; }

	public void SetSprite (string name)
	{
		spriteName = name;
	}

	/// <summary>
	/// A 1 by 1 box on the object, scaled by its localScale.
	/// </summary>
	public Bounds GetBounds ()
	{
		return new Bounds (transform.position, new Vector3 (transform.localScale.x, transform.localScale.y, 0f));
	}
}

public class tk2dTextMesh : Component
{
	public string text = "";
}

public class tk2dButton : Behaviour
{
	public string messageName = "";
	public GameObject targetObject;
	public Camera viewCamera;
	public string buttonDownSprite;
	public string buttonUpSprite;

	/// <summary>
	/// Host-facing: a tap. An enabled button sends messageName to targetObject where both are set.
	/// Gives whether the button was enabled.
	/// </summary>
	public bool Press ()
	{
		if (!enabled)
			return false;
		if (targetObject != null && !string.IsNullOrEmpty (messageName))
			targetObject.SendMessage (messageName);
		return true;
	}
}

public class tk2dCamera : Behaviour
{
	public float ZoomFactor = 1f;

	public static tk2dCamera Instance {
		get { return GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> (); }
	}
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

/// <summary>
/// Every clip lasts one second of game time; then AnimationCompleted is called where set.
/// </summary>
public class tk2dSpriteAnimator : Behaviour
{
	public const float ClipLength = 1f;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	float endTime;

	public tk2dSpriteAnimationClip CurrentClip { get; private set; }

	public bool Playing { get; private set; }

	public void Play ()
	{
		Play ("default");
	}

	public void Play (string name)
	{
		CurrentClip = new tk2dSpriteAnimationClip { name = name };
		Playing = true;
		endTime = Time.time + ClipLength;
	}

	public void Stop ()
	{
		Playing = false;
	}

	void Update ()
	{
		if (!Playing || Time.time < endTime - 1e-4f)
			return;
		Playing = false;
		if (AnimationCompleted != null)
			AnimationCompleted (this, CurrentClip);
	}
}
