/*
 * Checks the report scene, level 4, for each baby: the vaccine, next-vaccine and duration sprites
 * and the weight and height texts picked by babyCounter, the good-job ending for the last baby,
 * and the next, home and replay buttons, plus the rating dialog on the report and on the menu.
 */
using UnityEngine;
using Xunit;

public class ReportTests : GameTest
{
	[Fact]
	public void ReportShowsTheBabysVaccineWeightAndHeight ()
	{
		// Sprite names follow the baby number: baby 2 gets vaccination2, its next one
		// vaccination3, and duration2, with 6 lbs and 13 inch.
		Game.babyCounter = 2;
		Load (4);
		Do ("wait 0.1");
		Assert.Equal ("vaccination2", Sprite ("vaccinationInjected"));
		Assert.Equal ("vaccination3", Sprite ("nextVaccination"));
		Assert.Equal ("duration2", Sprite ("vaccinationDuration"));
		Assert.Equal ("6 lbs", Text ("babyWeight"));
		Assert.Equal ("13 inch", Text ("babyHeight"));
		Assert.False (Shown ("goodJob"));
		Assert.Equal (5, ConsoliAds.Instance.lastAdPlacement);
	}

	[Fact]
	public void TheLastBabyGetsTheGoodJobEndingWithNoNextButton ()
	{
		// Baby five is the last, so goodJob shows, the next-vaccine sprite is hidden, its button
		// is disabled, and the weight reads 9.5 lbs.
		Game.babyCounter = 5;
		Load (4);
		Do ("wait 0.1");
		Assert.True (Shown ("goodJob"));
		Assert.False (Shown ("nextVaccination"));
		Assert.False (Find ("Btn_NextVaccine").GetComponent<tk2dButton> ().enabled);
		Assert.Equal ("9.5 lbs", Text ("babyWeight"));
	}

	[Fact]
	public void NextVaccineUnlocksTheNextLevelOnTheChart ()
	{
		// isZoom is set first so that its reset by next vaccine can be seen; from baby one only
		// level 2 is enabled, and on the chart the rotavirus button is then enabled.
		Game.babyCounter = 1;
		Game.isZoom = true;
		Load (4);
		Do ("wait 0.1", "tap Btn_NextVaccine nextVaccineBtnPressed");
		Assert.True (Game.isLevel2Enabled);
		Assert.False (Game.isLevel3Enabled);
		Assert.False (Game.isZoom);
		Assert.Equal (1, Application.loadedLevel);
		Do ("wait 0.1");
		Assert.True (Find ("rotavirus").GetComponent<tk2dButton> ().enabled);
	}

	[Fact]
	public void HomeUnlocksAndGoesToTheMenu ()
	{
		// Home from baby four enables level 5; with next from baby one enabling 2 and replay from
		// baby three enabling 4, the level unlocked is always babyCounter plus one.
		Game.babyCounter = 4;
		Load (4);
		Do ("wait 0.1", "tap Btn_Home homeBtnPressed");
		Assert.True (Game.isLevel5Enabled);
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ReplayAsksFirstThenYesReplaysAndNoRestores ()
	{
		Game.babyCounter = 3;
		Load (4);
		// Tapping yes before the dialog is open leaves the report loaded; opening the dialog
		// disables Btn_Home and sets its alpha to 0, and no restores both.
		Do ("wait 0.1", "tap yesBtn replayYes");
		Assert.Equal (4, Application.loadedLevel);
		Do ("tap Btn_replay replayBtnPressed");
		Assert.True (Shown ("replayDialog"));
		Assert.False (Find ("Btn_Home").GetComponent<tk2dButton> ().enabled);
		Assert.Equal (0f, Find ("Btn_Home").GetComponent<tk2dSprite> ().color.a);
		Do ("tap noBtn replayNo");
		Assert.False (Shown ("replayDialog"));
		Assert.True (Find ("Btn_Home").GetComponent<tk2dButton> ().enabled);
		Assert.Equal (1f, Find ("Btn_Home").GetComponent<tk2dSprite> ().color.a);
		Do ("tap Btn_replay replayBtnPressed", "tap yesBtn replayYes");
		Assert.True (Game.isLevel4Enabled);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void RatingDialogShowsUnlessTheGameWasRated ()
	{
		// The dialog shows 1.2 s into the report; rateUs hides it and opens an https link, and
		// after a reload it stays hidden.
		Load (4);
		Do ("wait 1.2");
		Assert.True (Shown ("RatingDialog"));
		Do ("tap Rate rateUs");
		Assert.False (Shown ("RatingDialog"));
		Assert.StartsWith ("https://", EngineHost.OpenedURL);
		Load (4);
		Do ("wait 1.2");
		Assert.False (Shown ("RatingDialog"));
	}

	[Fact]
	public void RatingEmailAndCloseHideTheDialog ()
	{
		// On the menu the email and close buttons hide the dialog as well, and closing leaves the
		// RatingDialogs preference false.
		Load (0);
		Do ("wait 1.2", "tap email SendEmail");
		Assert.False (Shown ("RatingDialog"));
		Assert.StartsWith ("mailto:support@example.com?subject=Feeback%3A%20Baby", EngineHost.OpenedURL);
		Load (0);
		Do ("wait 1.2", "tap close destroyDialog");
		Assert.False (Shown ("RatingDialog"));
		Assert.False (PlayerPrefsX.GetBool ("RatingDialogs"));
	}
}
