// Stand-in for the ConsoliAds ad service: a plain stand-in that shows nothing. Each call is written
// to the console and kept where a test can read it.
using UnityEngine;

public class ConsoliAds
{
	private static ConsoliAds instance;

	public string supportEmail = "support@example.com";

	/// <summary>
	/// True while the banner shows.
	/// </summary>
	public bool admobBanner;

	/// <summary>
	/// The placement of the last ad shown; -1 before any.
	/// </summary>
	public int lastAdPlacement = -1;

	public static ConsoliAds Instance {
		get {
			if (instance == null)
				instance = new ConsoliAds ();
			return instance;
		}
	}

	public void LogScreen (string screenName)
	{
		Debug.Log ("ConsoliAds screen: " + screenName);
	}

	public void ShowBanner ()
	{
		admobBanner = true;
		Debug.Log ("ConsoliAds banner shown");
	}

	public void HideBanner ()
	{
		admobBanner = false;
		Debug.Log ("ConsoliAds banner hidden");
	}

	public void ShowAd (int placement)
	{
		lastAdPlacement = placement;
		Debug.Log ("ConsoliAds ad shown: " + placement);
	}
}
