/*
 * Plays the injection scene, level 3, for the first and second baby with scripted drags, taps and
 * waits, and after each step checks sprites, animation clips, flags on the GameManager singleton,
 * sounds and camera zoom. Each test sets babyCounter before loading, and the two tests differ by
 * that value and by the extra steps the second baby calls for. The steps must run in the order
 * shown, because each tool only takes a drag once the step before it is done.
 */
using UnityEngine;
using Xunit;

public class InjectionTests : GameTest
{
	/// <summary>
	/// Reads the camera's zoom factor fresh on each access, so each assertion sees the value at
	/// that moment of the scripted run.
	/// </summary>
	static float Zoom {
		get { return Find ("tk2dCamera").GetComponent<tk2dCamera> ().ZoomFactor; }
	}

	[Fact]
	public void FirstBabyGetsSwabVialSyringeIceAndBandage ()
	{
		Game.babyCounter = 1;
		Load (3);
		// The vial's start position is kept so the test can show that dragging it to the tray
		// before the swab step leaves it where it was.
		Vector3 vialWas = Find ("scene2tool2Bottle").transform.position;
		Do ("wait 0.5", "drag scene2tool2Bottle tray");
		Assert.Equal (vialWas, Find ("scene2tool2Bottle").transform.position);
		Do ("drag scene2tool1 tool1Bowl");
		Assert.True (Game.isTool1DipInsideBowl);
		Assert.Equal ("Layer 18", Sprite ("scene2tool1"));
		Do ("drag scene2tool1 tool1AntisepticColor", "wait 1");
		// Only after the swab is dipped in the bowl and wiped on the spot does the vial carry a
		// Drag component, which fits the earlier drag having no effect.
		Assert.NotNull (Find ("scene2tool2Bottle").GetComponent<Drag> ());
		Assert.False (Played ("gameplay_injection_botlleplacement"));
		Do ("drag scene2tool2Bottle tray", "wait 0.5");
		Assert.True (Played ("gameplay_injection_botlleplacement"));
		Do ("drag scene2tool2Injection scene2tool2Bottle");
		// For the first baby, filling plays Injection1Anim; the second test expects
		// Injection2Anim, so the clip follows babyCounter.
		Assert.Equal ("Injection1Anim", Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().CurrentClip.name);
		Do ("wait 1.2");
		Assert.True (Game.isInjectionFilled);
		Do ("drag scene2tool2Injection tool1AntisepticColor", "wait 0.5");
		Assert.Equal ("Injection11Anim", Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().CurrentClip.name);
		// During the shot the zoom is above 1.5, and five seconds after the drag it is back at
		// exactly 1.
		Assert.True (Zoom > 1.5f);
		Do ("wait 3.5");
		Assert.True (Shown ("babyInjectionSpot"));
		Do ("wait 1");
		Assert.Equal (1f, Zoom);
		Do ("drag Scene2tool3 tool1AntisepticColor", "wait 1");
		Assert.NotNull (Find ("Scene2tool4").GetComponent<Drag> ());
		// The next button stays hidden until Scene2tool4 is applied; then the good-job voice
		// plays, and tapping the button loads level 4.
		Assert.False (Shown ("nextBtn"));
		Do ("drag Scene2tool4 tool1AntisepticColor");
		Assert.True (Shown ("nextBtn"));
		Assert.True (Played ("GOOD JOB DOCTOR"));
		Do ("tap nextBtn nextBtnPressed");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void SecondBabyLosesTheNeedleCapAndGetsTwoShots ()
	{
		Game.babyCounter = 2;
		Load (3);
		Do ("wait 0.5", "drag scene2tool1 tool1Bowl", "drag scene2tool1 tool1AntisepticColor", "wait 1");
		Do ("drag scene2tool2Bottle tray", "wait 0.5", "drag scene2tool2Injection scene2tool2Bottle");
		// For baby two the needle is capped: dragging the syringe to the vial plays no clip until
		// injectionTip is pulled off, which swaps the syringe sprite and hides the cap.
		Assert.Null (Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().CurrentClip);
		Do ("drag scene2tool2Injection injectionTip");
		Assert.Equal ("injection-2_1", Sprite ("scene2tool2Injection"));
		Assert.False (Shown ("injectionTip"));
		Do ("drag scene2tool2Injection scene2tool2Bottle", "wait 1.2");
		Do ("drag scene2tool2Injection tool1AntisepticColor");
		// The first shot brings tears, and 4.5 seconds later the dip flag is cleared and
		// Scene2tool3 has no Drag component, so a second shot is still due.
		Assert.True (Shown ("babyEyeTears1"));
		Do ("wait 4.5");
		Assert.False (Game.isTool1DipInsideBowl);
		Assert.Null (Find ("Scene2tool3").GetComponent<Drag> ());
		// The second round puts the vial on the tray with its tray sprite and keeps the syringe
		// without a Drag until the vial is tapped open, which also plays Injection_Break.
		Do ("drag scene2tool2Bottle tray", "wait 0.5");
		Assert.Equal ("bottle 2_option_tray", Sprite ("scene2tool2Bottle"));
		Assert.Null (Find ("scene2tool2Injection").GetComponent<Drag> ());
		Do ("tap scene2tool2Bottle");
		Assert.Equal ("bottle 2_option_open", Sprite ("scene2tool2Bottle"));
		Assert.True (Played ("Injection_Break"));
		Do ("wait 0.5", "drag scene2tool2Injection scene2tool2Bottle");
		Assert.Equal ("Injection2Anim", Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().CurrentClip.name);
		Do ("wait 1.2", "drag scene2tool2Injection tool1AntisepticColor", "wait 4.5");
		Assert.NotNull (Find ("Scene2tool3").GetComponent<Drag> ());
		Do ("drag Scene2tool3 tool1AntisepticColor", "wait 1", "drag Scene2tool4 tool1AntisepticColor");
		Assert.True (Shown ("nextBtn"));
	}
}
