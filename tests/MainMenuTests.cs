/*
 * Checks the main menu, level 0: play reaching level 1, the banner ad and the delayed rating
 * dialog on opening, the quit dialog that only Escape opens, the store buttons leading to level 5,
 * and the first-launch preference flags.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void PlayLeadsToTheChartAfterTheLogoChain ()
	{
		// A bare object with only BVI_Mainmenu is built instead of loading the scene, one frame is
		// run before the message is sent, and three seconds cover the wait before level 1 loads.
		GameObject menu = new GameObject ("Mainmenu");
		menu.AddComponent<BVI_Mainmenu> ();
		EngineHost.Frame ();
		menu.SendMessage ("playBtnPressed");
		EngineHost.Run (3f);
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void OpensWithBannerAdAndRatingDialogAndPlayTakesOneTap ()
	{
		Load (0);
		Do ("wait 0.5");
		Assert.True (ConsoliAds.Instance.admobBanner);
		// The menu records ad placement 0, while the report records 5 and the store 1.
		Assert.Equal (0, ConsoliAds.Instance.lastAdPlacement);
		Assert.False (Shown ("RatingDialog"));
		// The rating dialog is still hidden at 0.5 s and is shown with its pop-in sound by 1.5 s.
		Do ("wait 1");
		Assert.True (Shown ("RatingDialog"));
		Assert.True (Played ("mainmenu_ratingdialogue_popin"));
		Do ("tap sprPlayBtn playBtnPressed", "wait 1");
		// One second after the tap the play button is disabled, and level 1 is loaded 2.5 s after
		// the tap.
		Assert.False (Find ("sprPlayBtn").GetComponent<tk2dButton> ().enabled);
		Do ("wait 1.5");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void QuitDialogOpensOnEscapeOnly ()
	{
		Load (0);
		// Tapping yes before the dialog is open must not quit; the dialog's x is compared exactly,
		// -0.03446198 when open and -7.818308 after no.
		Do ("wait 0.1", "tap yesBtn yesBtn");
		Assert.False (EngineHost.HasQuit);
		Do ("key Escape");
		Assert.True (Shown ("blacksheet"));
		Assert.Equal (-0.03446198f, Find ("quitDialog").transform.position.x);
		Do ("tap nobtn noBtn");
		Assert.False (Shown ("blacksheet"));
		Assert.Equal (-7.818308f, Find ("quitDialog").transform.position.x);
		// Closing with no also leaves the yes button disabled until Escape opens the dialog again.
		Assert.False (Find ("yesBtn").GetComponent<tk2dButton> ().enabled);
		Do ("key Escape", "tap yesBtn yesBtn");
		Assert.True (EngineHost.HasQuit);
	}

	[Fact]
	public void StoreAndRemoveAdsButtonsOpenTheStore ()
	{
		Load (0);
		Do ("wait 0.1", "tap sprStoreBtn storeBtnPressed");
		Assert.Equal (5, Application.loadedLevel);
		Load (0);
		Do ("wait 0.1", "tap sprRemoveads removeAdBtnPressed");
		Assert.Equal (5, Application.loadedLevel);
	}

	[Fact]
	public void FirstLaunchLocksAdsOnceAndLaterStartsKeepThePurchase ()
	{
		Load (0);
		Do ("wait 0.1");
		Assert.True (PlayerPrefsX.GetBool ("isFirstTime"));
		Assert.True (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED"));
		PlayerPrefsX.SetBool ("REMOVEAD_LOCKED", false);
		Load (0);
		Do ("wait 0.1");
		Assert.False (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED"));
	}
}
