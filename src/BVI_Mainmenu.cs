/*
 * Runs the main menu scene. Start hides the quit and rating dialogs and shows or hides ads by a
 * stored flag. It also starts timed coroutines for a welcome sound, a rating popup and a looping
 * firework move. A chain of iTween callbacks from move1 to move5 wobbles four buttons in turn and
 * loops forever. Escape opens a quit dialog guarded by isQuit, and noBtn closes it and clears the
 * flag. The play button animates the logo and then loads scene index 1, while the store and
 * remove-ads buttons load index 5.
 */
using System.Collections;
using System;
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;


public class BVI_Mainmenu : MonoBehaviour
{
	private bool isSoundClick;
	/// <summary>
	/// Set when Escape opens the quit dialog so that further presses do nothing. Only noBtn clears
	/// it after Start.
	/// </summary>
	private bool isQuit;
	
	public BVI_Mainmenu ()
	{
		
		
	}
	
	void Start ()
	{		

		GameObject.Find ("blacksheet").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.7f);
		isQuit = false;
		// Sets sorting order 50 so the firework draws over renderers with a lower order.
		GameObject.Find ("CFX_Firework_Blue").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
		StartCoroutine (particlePos ());


		GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("RatingDialog").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0.8f);
		iTween.RotateFrom (GameObject.Find ("sprMoreFunBtn"), iTween.Hash ("z", -12f, "oncomplete", "move1", "oncompletetarget", this.transform.gameObject));
		ConsoliAds.Instance.LogScreen ("inside mainmenu");

		// The default is true, so ads show when the key was never saved. Only a stored false hides
		// the banner.
		if (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true)) {
			ConsoliAds.Instance.ShowBanner ();
			ConsoliAds.Instance.ShowAd (0);
		} else {
			if (ConsoliAds.Instance.admobBanner)
				ConsoliAds.Instance.HideBanner ();
			Debug.Log ("hide admob");
		}
		GameManager.Instance.sceneNo = 0;
		// The restore button is invisible and cannot be clicked, but move3 still wobbles it.
		GameObject.Find ("sprRestoreBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("sprRestoreBtn").GetComponent<tk2dButton> ().enabled = false;
		buttonsDisabled ();
		GameObject.Find ("blacksheet").GetComponent<Renderer> ().enabled = false;
		// Parks the quit dialog off-screen at x -7.82. noBtn uses the same position to hide it
		// again.
		GameObject.Find ("quitDialog").transform.position = new Vector3 (-7.818308f, 0.1365304f, 10f);
		StartCoroutine (ShowRateUsDialog ());
		StartCoroutine (welcomeSound ());
	}
	
	
	
	/// <summary>
	/// Each step rotates its button from a z offset back to rest. Its oncomplete callback names the
	/// next step.
	/// </summary>
	void move1 ()
	{
		iTween.RotateFrom (GameObject.Find ("sprStoreBtn"), iTween.Hash ("z", -20f, "oncomplete", "move2", "oncompletetarget", this.transform.gameObject));
	}

	void move2 ()
	{
		iTween.RotateFrom (GameObject.Find ("sprRemoveads"), iTween.Hash ("z", -20f, "oncomplete", "move3", "oncompletetarget", this.transform.gameObject));
	}
	
	void move3 ()
	{
		iTween.RotateFrom (GameObject.Find ("sprRestoreBtn"), iTween.Hash ("z", -20f, "oncomplete", "move4", "oncompletetarget", this.transform.gameObject));
	}
	
	void move4 ()
	{
		iTween.RotateFrom (GameObject.Find ("sprMoreFunBtn"), iTween.Hash ("z", -20f, "oncomplete", "move5", "oncompletetarget", this.transform.gameObject));
	}
	
	/// <summary>
	/// Calls move1 again, so the wobble loops with no end.
	/// </summary>
	void move5 ()
	{

		move1 ();
	}

	/// <summary>
	/// Fires about one second after Start, close to welcomeSound. It sets isRatingFirstTime to true
	/// every time the menu opens.
	/// </summary>
	IEnumerator ShowRateUsDialog ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("mainmenu_ratingdialogue_popin").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled = true;
		iTween.ScaleTo (GameObject.Find ("BG"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", this.transform.gameObject));
		PlayerPrefsX.SetBool ("isRatingFirstTime", true);
	}

	void Update ()
	{ 
		// When Escape is pressed, the menu buttons drop to y -9.01 and the quit dialog moves to
		// the centre.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (!isQuit) {
				isQuit = true;
				GameObject.Find ("blacksheet").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("nobtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("yesBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("nobtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("yesBtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("menuButtons").transform.position = new Vector2 (-0.2f, -9.01f);
				GameObject.Find ("quitDialog").transform.position = new Vector3 (-0.03446198f, 0.1365304f, 10f);
			} 
		}
	}

	public void chAction ()
	{
	}

	/// <summary>
	/// Disables the play and more-fun buttons first so a second tap cannot restart the sequence.
	/// The logo move (0.5 s) calls PlayAction, whose punch (1.6 s) calls nextScene. Level 1 loads
	/// about 2.1 s after the press.
	/// </summary>
	public void playBtnPressed ()
	{ 
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource> ().Play ();
		ConsoliAds.Instance.LogScreen ("play button pressed");
		GameObject.Find ("sprPlayBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("sprMoreFunBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("menuButtons").transform.position = new Vector2 (-0.2f, -6.01f);
		GameObject.Find ("sprPlayBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("sprMoreFunBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.MoveTo (GameObject.Find ("sprLogo"), iTween.Hash ("x", 0.9556555f, "y", 0.9140301f, "easeType", iTween.EaseType.easeInOutBack, "time", 0.5f, "onComplete", "PlayAction", "oncompletetarget", this.transform.gameObject));


	}
	
	public void PlayAction ()
	{
		iTween.PunchScale (GameObject.Find ("sprLogo"), iTween.Hash ("x", 0.3, "y", 0.3, "time", 1.6f, "onComplete", "nextScene", "oncompletetarget", this.transform.gameObject));
	}

	public void nextScene ()
	{
		Application.LoadLevel (1);
	}



	public void storeBtnPressed ()
	{ 
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource> ().Play ();
		ConsoliAds.Instance.LogScreen ("store button pressed");
		Application.LoadLevel (5);
	}

	public void removeAdBtnPressed ()
	{ 
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource> ().Play ();
		ConsoliAds.Instance.LogScreen ("inside removeads");
		Application.LoadLevel (5);
	}

	public void morefunBtnPressed ()
	{ 
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource> ().Play ();
		ConsoliAds.Instance.LogScreen ("morefun button pressed");
	}

	public void soundBtnPressed ()
	{
		ConsoliAds.Instance.LogScreen ("sound button pressed");
	}

	public void customAdmobPressed ()
	{

	}

	public void yesBtn ()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Undoes what Update did for Escape. The menu buttons go to (-0.07, -1.52) and the yes/no
	/// buttons are hidden again.
	/// </summary>
	public void noBtn ()
	{
		GameObject.Find ("blacksheet").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("quitDialog").transform.position = new Vector3 (-7.818308f, 0.1365304f, 10f);
		GameObject.Find ("menuButtons").transform.position = new Vector2 (-0.07f, -1.52f);
		buttonsDisabled ();
		isQuit = false;
	}
	
	void restoreBtnPressed ()
	{
	}

	IEnumerator welcomeSound ()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("WELCOME TO BABY VACCINATION INJECTION").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Sets alpha to 0 and disables both tk2dButtons, so the hidden yes and no buttons cannot
	/// receive taps.
	/// </summary>
	void buttonsDisabled ()
	{
		GameObject.Find ("nobtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("yesBtn").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("nobtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("yesBtn").GetComponent<tk2dButton> ().enabled = false;
	}

	/// <summary>
	/// Every 1.6 s picks a random x in [-2.4, 2.4] at y 2.15. It then starts a fresh copy of
	/// itself, so the firework keeps moving while the scene runs.
	/// </summary>
	IEnumerator particlePos ()
	{
		yield return new WaitForSeconds (1.6f);
		float rand = UnityEngine.Random.Range (-2.4f, 2.4f);
		GameObject.Find ("CFX_Firework_Blue").GetComponent<ParticleSystem> ().transform.position = new Vector2 (rand, 2.15f);
		StartCoroutine (particlePos ());
	}

}
