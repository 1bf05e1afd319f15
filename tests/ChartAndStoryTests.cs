/*
 * Tests that load the chart (scene 1), the story (scene 6) and the bed scene (scene 7) by index,
 * drive them with timed waits and taps through Do, and check the loaded level, the baby counter,
 * sprite names and what is shown. Each check depends on the game time the waits before it have
 * run.
 */
using UnityEngine;
using Xunit;

public class ChartAndStoryTests : GameTest
{
	[Fact]
	public void ChartOpensOnlyUnlockedLevelsAndChoosingOneStartsItsStory ()
	{
		Load (1);
		// The chart gets 0.1 s to start before the tap. A tap on rotavirus with choice 2 leaves
		// level 1 loaded and the counter at 0.
		Do ("wait 0.1", "tap rotavirus selectionBtnPressed 2");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (0, Game.babyCounter);
		Assert.Equal ("playarea_redbagclose", Sprite ("btn1"));
		Assert.False (Shown ("hepatitis"));
		// hepatitis starts hidden and must be shown within two more seconds, so its check has to
		// follow this wait.
		Do ("wait 2");
		Assert.True (Shown ("hepatitis"));
		Do ("tap hepatitis selectionBtnPressed 1");
		Assert.Equal (1, Game.babyCounter);
		Assert.Equal (6, Application.loadedLevel);
		Load (1);
		Do ("wait 0.1", "tap backBtn backBtnPressed");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ProgressSpritesMarkTheHighestUnlockedRun ()
	{
		// Both flags are set before Load. With both set, btn2 shows the white bag, btn3 the red
		// one, and only tetanus is enabled.
		Game.isLevel2Enabled = Game.isLevel3Enabled = true;
		Load (1);
		Do ("wait 0.1");
		Assert.Equal ("playarea_whitebagclose", Sprite ("btn2"));
		Assert.Equal ("playarea_redbagclose", Sprite ("btn3"));
		Assert.True (Find ("tetanus").GetComponent<tk2dButton> ().enabled);
		Assert.False (Find ("pneumococcal").GetComponent<tk2dButton> ().enabled);
	}

	[Fact]
	public void AnUnknownChoiceKeepsTheBabyAndStillStartsTheStory ()
	{
		Game.babyCounter = 3;
		Load (1);
		// Choice 7 leaves the counter at its earlier 3, yet scene 6 still loads.
		Do ("wait 0.1", "tap hepatitis selectionBtnPressed 7");
		Assert.Equal (3, Game.babyCounter);
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void StoryShowsTheBabysMotherAndRunsThePopupsIntoTheBed ()
	{
		Game.babyCounter = 3;
		Load (6);
		Do ("wait 0.1");
		Assert.Equal ("mother3", Sprite ("mother"));
		Assert.Equal ("eyelid3", Sprite ("eyeLashes"));
		Assert.Equal ("vaccination_3.", Sprite ("vaccNam"));
		// This compares the float exactly, so any change to how baby 3's eyelid height is computed
		// breaks it.
		Assert.Equal (3.661254f, Find ("eyeLashes").transform.position.y);
		Assert.False (Shown ("popup1"));
		Do ("wait 1.2");
		Assert.True (Shown ("popup1"));
		Do ("wait 4");
		Assert.True (Shown ("popup2"));
		Assert.True (Find ("phoneReciver").GetComponent<tk2dSpriteAnimator> ().Playing);
		// About 14.3 s of waits after the load, the bed scene, 7, is loaded.
		Do ("wait 9");
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void StoryNextAndBackButtons ()
	{
		Load (6);
		Do ("wait 0.1", "tap nextBtn nextBtnPressed");
		Assert.Equal (7, Application.loadedLevel);
		Load (6);
		Do ("wait 0.1", "tap backBtn backBtnPressed");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void BedPansFadesAndOpensTheCheckup ()
	{
		Load (7);
		Do ("wait 4");
		// The camera pans, so only a range is checked.
		Assert.InRange (Find ("tk2dCameraNEW").transform.position.x, -3.4f, 9f);
		Do ("wait 5.3");
		// At 9.3 s the fade is fully dark. A second later scene 2 is loaded, and 3.1 s after that
		// the fade is clear again.
		Assert.Equal (1f, Fader.Instance.darkness);
		Do ("wait 1");
		Assert.Equal (2, Application.loadedLevel);
		Do ("wait 3.1");
		Assert.Equal (0f, Fader.Instance.darkness);
	}
}
