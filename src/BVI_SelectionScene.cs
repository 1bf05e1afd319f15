using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the vaccination chart screen: animates the board in, keeps its titles and buttons hidden
/// until the move ends, and marks unlock progress on the five buttons.
/// </summary>
public class BVI_SelectionScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{ 
		ConsoliAds.Instance.LogScreen("inside selection");

		// The key defaults to true, so an ad is shown whenever the key has never been saved.
		if (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true)) {
			
			ConsoliAds.Instance.ShowAd (1);
		}
		// The selection marker stays hidden until a button is pressed.
		GameObject.Find ("onPressed").GetComponent<Renderer>().enabled=false;


		StartCoroutine (popupSound ());//used to play the different sound effects for the chartpopup scene
        // clockSound restarts itself every 20 seconds, so the tick keeps playing until the scene
        // is unloaded.
        StartCoroutine(clockSound());
		//animation of chart Popup
		iTween.RotateTo (GameObject.Find ("vaccinationboard"),iTween.Hash ("z",-4f,"easeType",iTween.EaseType.linear,"speed",3f,"loopType",iTween.LoopType.pingPong));//to rotate the vaccination chart containing all selectionbtns
		iTween.RotateBy (GameObject.Find ("clockNeedleBig"),iTween.Hash ("z",-360f,"speed",5f,"loopType",iTween.LoopType.loop));//to rotate the big clock needle
		iTween.RotateBy (GameObject.Find ("clockNeedleSmall"),iTween.Hash ("z",-360f,"speed",2.2f,"loopType",iTween.LoopType.loop));//to rotate the small clock needle
		// enableButtons on this object is called when this 2 second move finishes; the titles and
		// lights hidden below stay hidden until then.
		iTween.MoveTo (GameObject.Find ("vaccinationboard"),iTween.Hash ("x",-0.05283707f,"easeType",iTween.EaseType.linear,"time",2f,"onComplete","enableButtons","oncompletetarget",gameObject));//to move the chartpopup from right to left side in the scene
		//to disable everything inside chart popup in the first stage of game
		GameObject.Find ("vaccinationboardTitle").GetComponent<Renderer>().enabled=false;//vaccinationboardtitle will not be visible
		GameObject.Find ("hepatitis").GetComponent<Renderer>().enabled=false;
		GameObject.Find ("rotavirus").GetComponent<Renderer>().enabled=false;//rotavirus title is not visible
		GameObject.Find ("tetanus").GetComponent<Renderer>().enabled=false;//tetanus title is not visible
		GameObject.Find ("pneumococcal").GetComponent<Renderer>().enabled=false;//pneumococcal title is not visible
		GameObject.Find ("influenza").GetComponent<Renderer>().enabled=false;//influenza title is not visible
		for (int i=1; i<=5; i++) {
			GameObject.Find ("btn"+i).GetComponent<Renderer>().enabled=false;//to disable all the rotating lights
		}

		// A locked level keeps its title visible after the board arrives but its button no longer
		// responds; hepatitis is never disabled, so level 1 is always selectable.
		if (GameManager.Instance.isLevel2Enabled == false) {
			GameObject.Find ("rotavirus").GetComponent<tk2dButton>().enabled=false;
		}
		if (GameManager.Instance.isLevel3Enabled == false) {
			GameObject.Find ("tetanus").GetComponent<tk2dButton>().enabled=false;
		}
		if (GameManager.Instance.isLevel4Enabled == false) {
			GameObject.Find ("pneumococcal").GetComponent<tk2dButton>().enabled=false;
		}
		if (GameManager.Instance.isLevel5Enabled == false) {
			GameObject.Find ("influenza").GetComponent<tk2dButton>().enabled=false;
		}
		// These blocks must run in this order: each later block overwrites the earlier sprites, so
		// the highest unbroken run of unlocked levels wins. Example: levels 1 to 3 unlocked gives
		// btn1 and btn2 white and btn3 red.
		if (GameManager.Instance.isLevel1Enabled == true) {
			GameObject.Find ("btn"+1).GetComponent<tk2dSprite>().SetSprite("playarea_redbagclose");
		}
		if (GameManager.Instance.isLevel1Enabled == true && GameManager.Instance.isLevel2Enabled==true) {
			GameObject.Find ("btn"+1).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+2).GetComponent<tk2dSprite>().SetSprite("playarea_redbagclose");
		}
		if (GameManager.Instance.isLevel1Enabled == true && GameManager.Instance.isLevel2Enabled==true && GameManager.Instance.isLevel3Enabled==true) {
			GameObject.Find ("btn"+1).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+2).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+3).GetComponent<tk2dSprite>().SetSprite("playarea_redbagclose");
		}
		if (GameManager.Instance.isLevel1Enabled == true && GameManager.Instance.isLevel2Enabled==true && GameManager.Instance.isLevel3Enabled==true && GameManager.Instance.isLevel4Enabled==true) {
			GameObject.Find ("btn"+1).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+2).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+3).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+4).GetComponent<tk2dSprite>().SetSprite("playarea_redbagclose");
		}
		// With all five unlocked, btn5 stays red, since no sixth level is checked.
		if (GameManager.Instance.isLevel1Enabled == true && GameManager.Instance.isLevel2Enabled==true && GameManager.Instance.isLevel3Enabled==true && GameManager.Instance.isLevel4Enabled==true && GameManager.Instance.isLevel5Enabled==true) {
			GameObject.Find ("btn"+1).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+2).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+3).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+4).GetComponent<tk2dSprite>().SetSprite("playarea_whitebagclose");
			GameObject.Find ("btn"+5).GetComponent<tk2dSprite>().SetSprite("playarea_redbagclose");
		}
	}
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Called by name from the iTween onComplete in Start; renaming it breaks the callback without
	/// a compile error.
	/// </summary>
	void enableButtons() //used to enable all the buttons and titles after successfully completion of the animation of chart popup
	{
		GameObject.Find ("vaccinationboardTitle").GetComponent<Renderer>().enabled=true;
		GameObject.Find ("hepatitis").GetComponent<Renderer>().enabled=true;		
		GameObject.Find ("rotavirus").GetComponent<Renderer>().enabled=true;
		GameObject.Find ("tetanus").GetComponent<Renderer>().enabled=true;
		GameObject.Find ("pneumococcal").GetComponent<Renderer>().enabled=true;
		GameObject.Find ("influenza").GetComponent<Renderer>().enabled=true;
		for (int i=1; i<=5; i++) {
			GameObject.Find ("btn"+i).GetComponent<Renderer>().enabled=true;
		}
		// An empty onComplete name is passed, so no follow-up runs after the title moves.
		iTween.MoveTo (GameObject.Find ("vaccinationboardTitle"),iTween.Hash ("x",-0.5076253f,"y",3.276714f,"easeType",iTween.EaseType.easeInBack,"time", 1f,"onComplete","","oncompletetarget",gameObject));
	}

	void backBtnPressed() //when the back(X) button is pressed then the main menu scene will be loaded
	{
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource>().Play();//to play the bouncing effect sound
		// The scene is loaded by build index, so reordering the build settings changes which scene
		// opens.
		Application.LoadLevel (0);//to load the scene 0
	}

	IEnumerator popupSound () //to play the sound effects for different events in the chart popup scene
	{
		yield return new WaitForSeconds (0.8f);
		// The GameObject name contains a space and a suffix that must match the scene exactly, or
		// Find returns null and Play throws.
		GameObject.Find ("gameplay_lengthchart_ drop (2)").GetComponent<AudioSource>().Play(); //to play the popup drop sound
		// Waits are cumulative: the bounce plays 2.6 seconds after Start, roughly when the 2
		// second board move has settled.
		yield return new WaitForSeconds (1.8f);
		GameObject.Find ("gameplay_vaccinationchart_bouncing").GetComponent<AudioSource>().Play();//to play the bouncing effect sound
	}
    IEnumerator clockSound()
    {
        GameObject.Find("gameplay_vaccinationchart_clocktick").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(20f);
        // Each call starts a fresh coroutine instead of looping, one per cycle.
        StartCoroutine(clockSound());
    }

    /// <summary>
    /// Only 1 to 5 set a marker position and babyCounter; any other value still loads scene 6 with
    /// the previous babyCounter.
    /// </summary>
    public void selectionBtnPressed (int selectionNo) //on pressing the one of the five selectionbtns one palying area will be set to make it active
	{
		GameObject.Find ("mainmenu_play_button").GetComponent<AudioSource>().Play();
		Debug.Log ("inside selection btn pressed");
		GameObject.Find ("onPressed").GetComponent<Renderer>().enabled = true;
		if (selectionNo == 1) {
			GameObject.Find ("onPressed").transform.localPosition = new Vector2 (-0.448356f, 1.388604f); // onpressed is set with respective to current vacccination injection that is pressed
			// babyCounter picks which baby and which pointer positions the Drag script uses in the
			// next scene.
			GameManager.Instance.babyCounter = 1; // babycounter is set to 1 to make first playingarea visible for active in next scene
		} else if (selectionNo == 2) {
			GameObject.Find ("onPressed").transform.localPosition = new Vector2 (-0.2824419f, 0.7456857f);// onpressed is set with respective to current vacccination injection that is pressed
			GameManager.Instance.babyCounter = 2; // babycounter is set to 2 to make second playingarea visible for active in next scene
		} else if (selectionNo == 3) {
			GameObject.Find ("onPressed").transform.localPosition = new Vector2 (-0.1994844f, 0.1442458f); // onpressed is set with respective to current vacccination injection that is pressed
			GameManager.Instance.babyCounter = 3; // babycounter is set to 3 to make thirdplaying area active in next scene
		} else if (selectionNo == 4) {
			GameObject.Find ("onPressed").transform.localPosition = new Vector2 (-0.05430928f, -0.7475437f); // onpressed is set with respective to current vacccination injection that is pressed
			GameManager.Instance.babyCounter = 4; // babycounter is set to 4 to make fourth playing area visible for active in next scene
		} else if (selectionNo == 5) {
			GameObject.Find ("onPressed").transform.localPosition = new Vector2 (0.09086588f, -1.411201f); // onpressed is set with respective to current vacccination injection that is pressed
			GameManager.Instance.babyCounter = 5; // babycounter is set to 5 to make fifth playing area visible for active in next scene
		}
		Application.LoadLevel (6);//scene 6 is loaded
	}
}
