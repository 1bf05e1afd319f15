/*
 * Tests the small looping effect scripts by running game time through EngineHost and checking
 * colour, visibility, angles, scale or position at set moments. New adds each script alone to an
 * object named after its type; With also runs one frame so the script starts before time is run.
 */
using UnityEngine;
using Xunit;

public class EffectTests : GameTest
{
	static GameObject New<T> () where T : Component
	{
		GameObject o = new GameObject (typeof (T).Name);
		o.AddComponent<T> ();
		return o;
	}

	static GameObject With<T> () where T : Component
	{
		GameObject o = New<T> ();
		EngineHost.Frame ();
		return o;
	}

	static Vector3 Angles (GameObject o)
	{
		return o.transform.rotation.eulerAngles;
	}

	[Fact]
	public void BlinkAndBlinkLightFlashTheirObject ()
	{
		// blink's sprite is hidden at 0.5 s and shown again at 1 s. BlinkLight's renderer is off
		// at 0.5 s and on again by 2.1 s.
		tk2dSprite sprite = With<blink> ().GetComponent<tk2dSprite> ();
		Renderer light = With<BlinkLight> ().GetComponent<Renderer> ();
		Assert.Equal (1f, sprite.color.a);
		Assert.True (light.enabled);
		EngineHost.Run (0.5f);
		Assert.Equal (0f, sprite.color.a);
		Assert.False (light.enabled);
		EngineHost.Run (0.5f);
		Assert.Equal (1f, sprite.color.a);
		EngineHost.Run (1.1f);
		Assert.True (light.enabled);
	}

	[Fact]
	public void GlowFadesOutAndBackIn ()
	{
		GameObject o = new GameObject ("glow");
		// At speed 0.1 the alpha is 0.3 to 0.5 after 0.1 s, then 0.6 or more after 0.3 s.
		o.AddComponent<GlowEffect> ().speed = 0.1f;
		EngineHost.Run (0.1f);
		Assert.InRange (o.GetComponent<tk2dSprite> ().color.a, 0.3f, 0.5f);
		EngineHost.Run (0.2f);
		Assert.InRange (o.GetComponent<tk2dSprite> ().color.a, 0.6f, 1.1f);
	}

	[Fact]
	public void RockingEffectsSwingBetweenTheirAngles ()
	{
		GameObject ring = New<RingRotation> (), swing = New<rotation> (), toAndFro = New<RotateToAndFro> (), tilt = New<rotate> (), turn = New<rotateAction2> ();
		EngineHost.Frame ();
		// RotateToAndFro starts at z -12 and is near 0 by 0.35 s. By 1 s the ring is near z 2 and
		// swing near x 25; by 2 s both have swung to the other side.
		Assert.Equal (-12f, Angles (toAndFro).z);
		EngineHost.Run (0.35f);
		Assert.InRange (Angles (toAndFro).z, -0.5f, 0f);
		Assert.InRange (Angles (turn).y, -12f, -11.5f);
		EngineHost.Run (0.65f);
		Assert.InRange (Angles (ring).z, 1.9f, 2f);
		Assert.InRange (Angles (swing).x, 24.9f, 25f);
		EngineHost.Run (0.9f);
		Assert.InRange (Angles (tilt).z, -5f, -4.9f);
		EngineHost.Run (0.1f);
		Assert.InRange (Angles (ring).z, -2f, -1.9f);
		Assert.InRange (Angles (swing).x, -25f, -24.9f);
	}

	[Fact]
	public void RotateByTurnsAndRotate3dBobs ()
	{
		GameObject o = With<RotateBy> ();
		EngineHost.Run (3.6f);
		// After 3.6 s, z is -180 to zero decimal places.
		Assert.Equal (-180f, Angles (o).z, 0);
		float startTime = Time.time;
		GameObject bob = With<rotate3d> ();
		// The expected y is half the sine of the game time read before With's frame.
		Assert.Equal (Mathf.Sin (startTime) * 0.5f, bob.transform.position.y);
	}

	[Fact]
	public void LogoPulsesAndPunchRepeats ()
	{
		GameObject logo = With<logoEffect> ();
		GameObject punch = With<punchAction> ();
		EngineHost.Run (0.4f);
		// The logo's scale is 0.8 at 0.4 s and 0.85 at 0.8 s, to two places.
		Assert.Equal (0.8f, logo.transform.localScale.x, 2);
		EngineHost.Run (0.1f);
		Assert.NotEqual (1f, punch.transform.localScale.x);
		EngineHost.Run (0.3f);
		Assert.Equal (0.85f, logo.transform.localScale.x, 2);
	}

	[Fact]
	public void PointerHidesItself ()
	{
		Assert.False (With<PointerInisible> ().activeSelf);
	}

	[Fact]
	public void ScalingPulsesUntilRemoved ()
	{
		GameObject tool = With<scalingEffect> ();
		EngineHost.Run (0.25f);
		Assert.True (tool.transform.localScale.x > 1f);
		// Removing scalingEffect puts the scale back to 1 at once, and it stays there.
		Object.Destroy (tool.GetComponent<scalingEffect> ());
		Assert.Equal (1f, tool.transform.localScale.x);
		EngineHost.Run (0.25f);
		Assert.Equal (1f, tool.transform.localScale.x);
	}

	[Fact]
	public void ZoomFollowsTheZoomFlag ()
	{
		tk2dCamera camera = With<Zoom> ().GetComponent<tk2dCamera> ();
		Game.isZoom = true;
		EngineHost.Run (0.25f);
		// Zoom rises to 2 within 0.75 s of the flag being set and falls back to 1 within 0.6 s of
		// it being cleared.
		Assert.InRange (camera.ZoomFactor, 1.1f, 1.9f);
		EngineHost.Run (0.5f);
		Assert.Equal (2f, camera.ZoomFactor);
		Game.isZoom = false;
		EngineHost.Run (0.6f);
		Assert.Equal (1f, camera.ZoomFactor);
	}
}
