/*
 * Opens the store from the menu and checks that buying no-ads changes nothing while
 * SoomlaStore.answersPaid is false, then clears REMOVEAD_LOCKED and the banner once it is true.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	[Fact]
	public void BuyingNoAdsCountsOnlyWhenTheMarketAnswersPaid ()
	{
		Load (0);
		Do ("wait 0.1", "tap sprStoreBtn storeBtnPressed", "wait 0.1");
		Assert.Equal (1, ConsoliAds.Instance.lastAdPlacement);
		Do ("tap noAdsBtn Buy_remove_Ads_ButtonClick");
		Assert.True (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED"));
		Assert.True (ConsoliAds.Instance.admobBanner);
		SoomlaStore.answersPaid = true;
		Do ("tap noAdsBtn Buy_remove_Ads_ButtonClick");
		Assert.False (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true));
		Assert.False (ConsoliAds.Instance.admobBanner);
		// With placement set to -1, going back to the menu must leave it at -1 and the banner off
		// once ads are removed.
		ConsoliAds.Instance.lastAdPlacement = -1;
		Do ("tap backBtn backButton", "wait 0.1");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (-1, ConsoliAds.Instance.lastAdPlacement);
		Assert.False (ConsoliAds.Instance.admobBanner);
	}
}
