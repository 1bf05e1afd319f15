/*
 * Tests the checkup scene, 2, where the tools must be used in order: weigh with tool1, measure
 * with tool2, photograph with tool3. The weight readout climbs over game time to a value set by
 * babyCounter.
 */
using UnityEngine;
using Xunit;

public class CheckupTests : GameTest
{
	[Fact]
	public void WeighMeasureAndPhotographInThatOrder ()
	{
		Game.babyCounter = 1;
		Load (2);
		// Measuring before weighing leaves nextBtn hidden. kgText reads lbs.
		Do ("wait 0.1", "tap tool2 toolBtnPressed 2");
		Assert.False (Shown ("nextBtn"));
		Assert.Equal ("lbs", Text ("kgText"));
		Do ("tap tool1 toolBtnPressed 1", "wait 3");
		// Partway through, the readout is between 0.1 and 3.2. After 5 s it reaches 3.3 for baby
		// 1.
		Assert.InRange (float.Parse (Text ("weightText")), 0.1f, 3.2f);
		Do ("wait 2");
		Assert.Equal ("3.3", Text ("weightText"));
		Assert.NotNull (Find ("tool2").GetComponent<scalingEffect> ());
		Do ("tap tool3 toolBtnPressed 3");
		Assert.False (Shown ("nextBtn"));
		Do ("tap tool2 toolBtnPressed 2", "wait 1.2");
		Assert.Equal ("12", Sprite ("12"));
		Assert.NotNull (Find ("12").GetComponent<blink> ());
		Assert.False (Find ("tool3").GetComponent<tk2dButton> ().enabled);
		Do ("wait 4");
		Assert.True (Find ("tool3").GetComponent<tk2dButton> ().enabled);
		Do ("tap tool3 toolBtnPressed 3", "wait 1.2");
		Assert.Equal ("cam_1", Sprite ("babySnapShot"));
		Assert.True (Shown ("nextBtn"));
		Do ("wait 1", "tap nextBtn nextBtnPressed");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void BackReturnsToTheChart ()
	{
		Load (2);
		Do ("wait 0.1", "tap backBtn backBtnPressed");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void AnUnknownBabyStopsWeighingAfterOneStep ()
	{
		Game.babyCounter = 9;
		Load (2);
		Do ("wait 0.1", "tap tool1 toolBtnPressed 1", "wait 3");
		// With babyCounter 9 the readout stops at 0.1, yet tool2 is still enabled.
		Assert.Equal ("0.1", Text ("weightText"));
		Assert.True (Find ("tool2").GetComponent<tk2dButton> ().enabled);
	}
}
