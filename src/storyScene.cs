/*
 * Plays a scripted story scene. On start it logs the screen, may show an ad, picks sprites by
 * GameManager.Instance.babyCounter, hides the popups and phone images, then slides the mother in.
 * When that tween ends, func1 starts popupFunc, which reveals popups one after another with a
 * sound and timed waits, swaps the phone images, then loads scene 7.
 */
using UnityEngine;
using System.Collections;


public class storyScene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		ConsoliAds.Instance.LogScreen("inside selection");
		// A missing key reads as true, so the ad shows until REMOVEAD_LOCKED is stored as false.
		if (PlayerPrefsX.GetBool("REMOVEAD_LOCKED", true) == true)
		{
			ConsoliAds.Instance.ShowAd(2);
		}
		// Sprite names are built from the counter; for example, counter 3 selects mother3 and
		// eyelid3, so the sprite collection needs a matching name for each counter value in use.
		GameObject.Find("mother").GetComponent<tk2dSprite>().SetSprite("mother" + GameManager.Instance.babyCounter);
		GameObject.Find("eyeLashes").GetComponent<tk2dSprite>().SetSprite("eyelid" + GameManager.Instance.babyCounter);
		// The trailing dot is part of the name, so counter 2 gives vaccination_2.
		GameObject.Find("vaccNam").GetComponent<tk2dSprite>().SetSprite("vaccination_" + GameManager.Instance.babyCounter + ".");
		GameObject.Find ("popup1").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup2").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup3").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup4").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup5").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("vaccNam").GetComponent<Renderer>().enabled=false;

		 
		GameObject.Find("phoneReciverRevAnim").GetComponent<Renderer>().enabled=false;
		GameObject.Find("phoneReciver").GetComponent<Renderer>().enabled=false;

		// iTween calls func1 on this object only after the one-second move finishes, so the popups
		// wait for the mother to arrive.
		iTween.MoveTo(GameObject.Find("mother"), iTween.Hash("x",1.920653f, "easeType", iTween.EaseType.linear,"time",1f, "onComplete","func1","oncompletetarget", transform.gameObject));
		// Each counter gets its own eyelid offset to match its mother sprite. Counters 3 and 4
		// share one offset, and values outside 2 to 5 keep the eyelid's scene position.
		if (GameManager.Instance.babyCounter == 2) {
			GameObject.Find("eyeLashes").transform.localPosition = new Vector2(-0.1924683f, 3.545946f);
		}
		else if(GameManager.Instance.babyCounter == 3)
			GameObject.Find("eyeLashes").transform.localPosition = new Vector2(-0.1155964f,3.661254f);
		else if(GameManager.Instance.babyCounter == 4)
			GameObject.Find("eyeLashes").transform.localPosition = new Vector2(-0.1155964f,3.661254f);
		else if(GameManager.Instance.babyCounter == 5)
			GameObject.Find("eyeLashes").transform.localPosition = new Vector2(-0.3374873f,3.54673f);
	
	}
	// Update is called once per frame
	void Update () {

	
	}


	/// <summary>
	/// The waits add up to 3.5 + 1.5 + 3.5 + 2.5 + 1 + 1 = 13 seconds before scene 7 loads.
	/// </summary>
	IEnumerator popupFunc()
	{
		GameObject.Find("popup1").GetComponent<Renderer>().enabled=true;

		GameObject.Find("vaccNam").GetComponent<Renderer>().enabled=true;

		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();

		yield return new WaitForSeconds(3.5f);
		GameObject.Find("vaccNam").GetComponent<Renderer>().enabled=false;
		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();
		// phoneReciver2 is hidden here so that only the animating phone image shows.
		GameObject.Find("phoneReciver").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("phoneReciver").GetComponent<Renderer>().enabled=true;
		GameObject.Find("phoneReciver2").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup1").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup2").GetComponent<Renderer>().enabled=true;
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();
		GameObject.Find ("popup1").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup2").GetComponent<Renderer>().enabled=false;
		GameObject.Find("popup3").GetComponent<Renderer>().enabled=true;
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();
		// The reverse animation takes over in the same step that hides phoneReciver.
		GameObject.Find("phoneReciverRevAnim").GetComponent<Renderer>().enabled=true;
		GameObject.Find("phoneReciverRevAnim").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("popup1").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup2").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup3").GetComponent<Renderer>().enabled=false;
		GameObject.Find("popup4").GetComponent<Renderer>().enabled=true;
		GameObject.Find("phoneReciver").GetComponent<Renderer>().enabled=false;
		yield return new WaitForSeconds(2.5f);
		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();
		GameObject.Find("phoneReciver2").GetComponent<Renderer>().enabled=true;
		GameObject.Find("phoneReciverRevAnim").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup4").GetComponent<Renderer>().enabled=false;
		yield return new WaitForSeconds(1);
		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();
		GameObject.Find ("popup4").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("popup5").GetComponent<Renderer>().enabled=true;
		yield return new WaitForSeconds(1);
		GameObject.Find("mainmenu_ratingdialogue_popin").GetComponent<AudioSource>().Play();
		GameObject.Find ("popup5").GetComponent<Renderer>().enabled=false;

		// The scene is loaded by its build index.
		Application.LoadLevel(7);
	}
	void func1()
	{
		StartCoroutine(popupFunc());
	}

	void backBtnPressed()
	{
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource>().Play ();
		Application.LoadLevel(1);

	}
	/// <summary>
	/// Loads scene 7 at once and skips whatever part of the popup sequence is left.
	/// </summary>
	public void nextBtnPressed()
	{

		Application.LoadLevel(7);
	}


}
