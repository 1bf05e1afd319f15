/*
 * Runs one baby checkup screen in which three tools are used in order: weighing, the height ruler,
 * then the snapshot camera. Start hides the props. SceneStart then shows them, lays out the baby's
 * sprites, positions and weight target from GameManager.Instance.babyCounter, and leaves only
 * tool1 clickable. toolBtnPressed starts each step with iTween moves, and their onComplete
 * callbacks and coroutines run the rest; the end of each step enables the next tool's button, and
 * the third step shows the next button. Alongside, babyExpressions and disableSoundAndCryParticle
 * keep calling each other to swap the baby's expressions, while babyWeight, toolCount and
 * zoomFactor are shared across steps and reset by the back and next handlers before a level load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Callbacks named in iTween onComplete strings and in Invoke or InvokeRepeating calls are looked
/// up by name on this object, so renaming any of those methods breaks the chain of steps.
/// </summary>
public class BVI_Scene1 : MonoBehaviour {

	/// <summary>
	/// The scene PLAY
	/// Initializes all flags and game objects
	/// </summary>
	public GameObject sprWeightObj;  //text mesh for weighing machnine
	string strBabyWeight;			//float weight value converted into string
	float babyWeight = 0f;			// weight count

	/// <summary>
	/// Set per baby in SceneStart: 3.3, 6, 7.8, 9.2 or 9.5 for babies 1 to 5. For any other counter
	/// it stays 0, so the first 0.1 step already meets it.
	/// </summary>
	float weightLimit;				//weight value need to achived
	/// <summary>
	/// Advanced by babyExpressions to 1, 2, 3, 4; step 4 resets it to 0, so the next round starts
	/// at 1 again.
	/// </summary>
	int babyExpCount;				//baby expression animation counter coz there are multiole expression presents
	/// <summary>
	/// Holds the number of the last tool pressed; SceneStart hides the next button while it is 0 or
	/// 1.
	/// </summary>
	int toolCount = 0;				//tools counter for transvering into next unity scene

	public GameObject cameraObj;
	public GameObject sceneObj;				//environement where all game object and 3d geometry are presents
	public GameObject cameraObj2;
	public GameObject sprKgObj;				//text mesh for the weight unit
	string strKg;							//holds the weight unit text
	/// <summary>
	/// zoomInc adds 0.6 per tick, so from 2.0 the first tick gives 2.6, which already passes the
	/// 2.4 stop value.
	/// </summary>
	float zoomFactor = 2.0f;					//camera zoom factor for baby injection zoom in

	/// <summary>
	/// Set only in Start and raised by CheckCameraMovement, so a second zoom ramp would begin at
	/// 1.0 or more and end on its first tick.
	/// </summary>
	float cameraZoom;						//camera zoom counter

	float cameraPosCountX = 0f;				//camera postion to zoom image
	float cameraPosCountY = 0f;


	void Start () 
	{
        // Everything is hidden first. SceneStart, called below, shows the props and tools again,
        // while the tears and crying shade stay hidden until babyExpressions shows them.
        GameObject.Find("eyeTear1").GetComponent<Renderer>().enabled = false;
        GameObject.Find("eyeTear2").GetComponent<Renderer>().enabled = false;
        GameObject.Find("babyEyeShadeCry").GetComponent<Renderer>().enabled = false;
        GameObject.Find("babyEyeShadeAnim").GetComponent<Renderer>().enabled = false;

        GameObject.Find("eyeShade").GetComponent<Renderer>().enabled = false;

        // The firework effect waits at z -50 while idle; playParticle brings it to z 2 for one
        // second.
        GameObject.Find("CFX_Firework_Green").GetComponent<ParticleSystem>().transform.position = new Vector3(0f, 0f, -50f);

        cameraZoom = 0.64f;
        cameraPosCountX = 0f;
        cameraPosCountY = 0f;

        for (int i = 1; i <= 3; i++)
            {
                GameObject.Find("tool" + i).GetComponent<Renderer>().enabled = false;
                GameObject.Find("tool" + i).GetComponent<tk2dButton>().enabled = false;
            }

            GameObject.Find("weightMachine").GetComponent<Renderer>().enabled  = false;
            GameObject.Find("heightRuler").GetComponent<Renderer>().enabled = false;
            GameObject.Find("snapShotCamera").GetComponent<Renderer>().enabled = false;
            GameObject.Find("flash").GetComponent<Renderer>().enabled = false;
            GameObject.Find("ToolTable").GetComponent<Renderer>().enabled = false;
            GameObject.Find("backBtn").GetComponent<Renderer>().enabled = false;
            GameObject.Find("backBtn").GetComponent<tk2dButton>().enabled = false;

            // Must run after the hiding above, since it turns the renderers back on and decides
            // which tool buttons are active.
            SceneStart();

            ConsoliAds.Instance.LogScreen("inside scene1");

            // The ad call runs only while the REMOVEAD_LOCKED preference is true, and a missing
            // key counts as true.
            if (PlayerPrefsX.GetBool("REMOVEAD_LOCKED", true)) { ConsoliAds.Instance.ShowAd(3); }

            
            // Starts the endless expression cycle: an expression after 3 s, a reset 1 s later,
            // then again.
            StartCoroutine(babyExpressions());
	    }

	   void Update() 
	   {

	    }
	   /// <summary>
	   /// Begins the zoom ramp that CheckCameraMovement drives until the zoom reaches 1.0.
	   /// </summary>
	   void finalMovement()
	   {
		  InvokeRepeating ("CheckCameraMovement",1.0f,0.03f);
	    }

	   /// <summary>
	   /// Called every 0.03 s after a 1 s delay. The zoom grows by 0.008 per tick from cameraZoom.
	   /// Starting at 0.64, it needs 45 ticks, about 1.35 s, to reach 1.0. It then snaps the
	   /// gameplay transform to terrainPos and sets the zoom to 0.4.
	   /// </summary>
	   void CheckCameraMovement()
	   {

	cameraZoom = cameraZoom + 0.008f;
		if (cameraZoom >= 1.0f) {
			CancelInvoke ("CheckCameraMovement");

			// When the ramp ends, gameplay takes the position, rotation and scale of terrainPos,
			// and the camera zoom drops to 0.4 rather than staying at the ramp's end value.
			GameObject.Find("gameplay").transform.position = GameObject.Find("terrainPos").transform.position;
			GameObject.Find("gameplay").transform.rotation = GameObject.Find("terrainPos").transform.rotation;
			GameObject.Find("gameplay").transform.localScale = GameObject.Find("terrainPos").transform.localScale;
			GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = .4f;
			GameObject.Find("Scene1").transform.localScale = new Vector3(1f, 1f, 1f);
		} else {
			GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor = cameraZoom;

			}
	}
	/// <summary>
	/// Clears the three counters that the tool steps and zoomInc change, then loads build index 1.
	/// </summary>
	private void backBtnPressed()
	{
		babyWeight = 0f;
		zoomFactor = 2.0f;
		toolCount = 0;
		Application.LoadLevel (1);
	}

	/// <summary>
	/// Same reset as backBtnPressed, then loads build index 3; the next button is only shown once
	/// tool 3 has been pressed.
	/// </summary>
	private void nextBtnPressed()
	{
		babyWeight = 0f;
		zoomFactor = 2.0f;
		toolCount = 0;
		Application.LoadLevel (3);
	}

	/// <summary>
	/// Runs step toolNo of the checkup. Each step disables the back button, stops tweens on its
	/// tool, disables its own button and moves a prop in; a later callback or coroutine re-enables
	/// the back button and the next tool. A toolNo other than 1, 2 or 3 only plays the click sound
	/// and particle and sets toolCount.
	/// </summary>
	public void toolBtnPressed(int toolNo)
	{
		GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource> ().Play ();

		StartCoroutine (playParticle ());
		toolCount = toolNo;
		if (toolNo == 1) {
			
			buttonDisable ();
			// The clicks start 0.4 s after the press, before the machine arrives, and repeat every
			// 0.4 s until babyWeightFunc reaches weightLimit and cancels them.
			InvokeRepeating ("playWeightNumberSound", 0.4f, 0.4f);
			iTween.Stop (GameObject.Find ("tool1"));
			// When the 1 s move finishes, iTween calls startWeightFunc on this object, which
			// begins the count.
			iTween.MoveTo (GameObject.Find ("weightMachine"), iTween.Hash ("x", 0.1045114f, "y", 0.09907246f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", "startWeightFunc", "oncompletetarget", gameObject));
			GameObject.Find ("tool1").GetComponent<tk2dButton> ().enabled = false;
		} else if (toolNo == 2) {

			buttonDisable ();
			iTween.Stop (GameObject.Find ("tool2"));
			// The ruler tween, and so babyHeightFun, runs only for babyCounter 1 to 5;
			// disableHeightRuler below runs for any value.
			if (GameManager.Instance.babyCounter == 1) {
				rulerYPos(-0.6028437f);
			} else if (GameManager.Instance.babyCounter == 2) {
				rulerYPos(-1.07f);
			} else if (GameManager.Instance.babyCounter == 3) {
				rulerYPos(-0.6028437f);
			} else if (GameManager.Instance.babyCounter == 4) {
				rulerYPos(-0.52f);
			} else if (GameManager.Instance.babyCounter == 5) {
				rulerYPos(-0.05f);
			} 
			// Starts at the same moment as the ruler tween: the ruler arrives at 1 s, leaves at 4
			// s when tool3 is enabled, and enableBtnFunc fires at 6 s.
			StartCoroutine (disableHeightRuler ());

			GameObject.Find ("tool2").GetComponent<tk2dButton> ().enabled = false;
		} 
		else if (toolNo == 3) {

			buttonDisable ();
			// Cancels the pending enableBtnFunc so it cannot re-enable tool3 after this press has
			// disabled it.
			CancelInvoke ("enableBtnFunc");
			GameObject.Find ("tool3").GetComponent<tk2dButton> ().enabled = false;
			// The next button appears as soon as tool 3 is pressed, before the snapshot animation
			// finishes.
			GameObject.Find ("nextBtn").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
			iTween.Stop (GameObject.Find ("tool3"));
			// After the 1 s move, iTween calls cameraFunc, which sets the snapshot and runs the
			// flash.
			iTween.MoveTo (GameObject.Find ("snapShotCamera"), iTween.Hash ("x", 0.4258852f, "y", 1.836069f, "isLocal", true, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", "cameraFunc", "oncompletetarget", gameObject));
		}
	}

	/// <summary>
	/// Slides heightRuler over 1 s with linear easing to local (-1.78, -1.207109), then iTween
	/// calls babyHeightFun.
	/// </summary>
	void rulerYPos(float yPos)
	{
		iTween.MoveTo (GameObject.Find ("heightRuler"), iTween.Hash ("x", -1.78f, "y", -1.207109f, "isLocal", true, "easeType", iTween.EaseType.linear, "time", 1f, "onComplete", "babyHeightFun", "oncompletetarget", gameObject));
	}
	 /// <summary>
	 /// Adds WeightCount to babyWeight, waits 0.1 s and shows the value. It then either ends the
	 /// step or starts a fresh copy of itself with 0.1, so the count is a chain of coroutines, one
	 /// per step.
	 /// </summary>
	 IEnumerator babyWeightFunc(float WeightCount)
	{
		// Example for baby 1: 0.1, 0.2, up to 3.3, which is 33 steps of at least 0.1 s each, so
		// roughly 3.3 s of counting.
		babyWeight = Mathf.Round ((babyWeight + WeightCount) * 10f) / 10f;

		yield return new WaitForSeconds (0.1f);
		// The sum is rounded to one decimal above, so float residue from repeated 0.1 additions
		// neither shows in the text nor carries the count past the limit.
		strBabyWeight = string.Empty + babyWeight;
		sprWeightObj.GetComponent<tk2dTextMesh> ().text = strBabyWeight;

		// On reaching the target: spark sound and particle, the clicks stop, the back button
		// returns, the machine slides away to x -6.71, and tool2 becomes clickable with a
		// scalingEffect added.
		if (babyWeight >= weightLimit) 
		{
		    GameManager.Instance.playSparkSoundRandomly ();
		    StartCoroutine (playParticle ());
		StopCoroutine(babyWeightFunc(3.3f));
		CancelInvoke ("playWeightNumberSound");
		buttonEnable ();
		iTween.MoveTo (GameObject.Find ("weightMachine"), iTween.Hash ("x", -6.71f, "y", 0.09907246f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", "", "oncompletetarget", gameObject));
		GameObject.Find ("tool2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("tool2").AddComponent<scalingEffect>();
        } 
		else 
		{
		    StartCoroutine (babyWeightFunc(0.1f));	
		}
	}

	void playWeightNumberSound()
	{
		GameObject.Find ("gameplay_tools_weightmachinenumberclick").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Shows the height mark for the current baby. Babies 1 to 5 map to the objects named 12 to 16,
	/// and each gets the sprite of the same name, a blink component and a 1 s scale to 2. The spark
	/// sound plays for every counter value, matched or not.
	/// </summary>
	void babyHeightFun()
	{
		if (GameManager.Instance.babyCounter == 1) 
		{
			GameObject.Find ("12").GetComponent<tk2dSprite>().SetSprite ("12");
			GameObject.Find ("12").AddComponent<blink> ();
			iTween.ScaleTo(GameObject.Find ("12"), iTween.Hash ("x", 2f,"y", 2f,  "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", string.Empty , "oncompletetarget", gameObject));
		}
		else if(GameManager.Instance.babyCounter == 2)
		{
			GameObject.Find ("13").GetComponent<tk2dSprite>().SetSprite ("13");
			GameObject.Find ("13").AddComponent<blink> ();
			iTween.ScaleTo(GameObject.Find ("13"), iTween.Hash ("x", 2f,"y", 2f,  "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", string.Empty , "oncompletetarget", gameObject));
		}else if(GameManager.Instance.babyCounter == 3)
		{
			GameObject.Find ("14").GetComponent<tk2dSprite>().SetSprite ("14");
			GameObject.Find ("14").AddComponent<blink> ();
			iTween.ScaleTo(GameObject.Find ("14"), iTween.Hash ("x", 2f,"y", 2f,  "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", string.Empty , "oncompletetarget", gameObject));
		}else if(GameManager.Instance.babyCounter == 4)
		{
			GameObject.Find ("15").GetComponent<tk2dSprite>().SetSprite ("15");
			GameObject.Find ("15").AddComponent<blink> ();
			iTween.ScaleTo(GameObject.Find ("15"), iTween.Hash ("x", 2f,"y", 2f,  "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", string.Empty , "oncompletetarget", gameObject));
		}
		else if(GameManager.Instance.babyCounter == 5)
		{
			GameObject.Find ("16").GetComponent<tk2dSprite>().SetSprite ("16");
			GameObject.Find ("16").AddComponent<blink> ();
			iTween.ScaleTo(GameObject.Find ("16"), iTween.Hash ("x", 2f,"y", 2f,  "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", string.Empty , "oncompletetarget", gameObject));
		}
		GameManager.Instance.playSparkSoundRandomly ();
	}

	void cameraFunc()
	{
		// The sprite name is cam_ plus the counter, so baby 3 shows cam_3.
		GameObject.Find ("babySnapShot").GetComponent<tk2dSprite> ().SetSprite ("cam_" + GameManager.Instance.babyCounter);
		StartCoroutine (flashFunc());
	}

	/// <summary>
	/// Callback for the end of the weight machine's move; the count starts with a 0.1 step.
	/// </summary>
	void startWeightFunc()
	{
	   StartCoroutine (babyWeightFunc(0.1f));
    }

	/// <summary>
	/// Plays the first drop sound at once. After 4 s it schedules enableBtnFunc 2 s later, sends
	/// the ruler back to x -6.71, plays the second drop sound, enables tool3 with a scalingEffect
	/// and re-enables the back button.
	/// </summary>
	IEnumerator disableHeightRuler ()
	{		
        GameObject.Find("gameplay_lengthchart_ drop (1)").GetComponent<AudioSource>().Play();	
		yield return new WaitForSeconds(4f);
		Invoke ("enableBtnFunc", 2f);
		iTween.MoveTo (GameObject.Find ("heightRuler"), iTween.Hash ("x", -6.71f, "y", 0.09907246f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", string.Empty, "oncompletetarget", gameObject));
		GameObject.Find("gameplay_lengthchart_ drop (2)").GetComponent<AudioSource>().Play();	
		GameObject.Find ("tool3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find("tool3").AddComponent<scalingEffect>();
		buttonEnable();
	}
	/// <summary>
	/// Runs 6 s after the ruler step starts, unless tool 3 was pressed first; it enables tool3
	/// again and plays the spark sound.
	/// </summary>
	void enableBtnFunc()
	{
		GameObject.Find ("tool3").GetComponent<tk2dButton> ().enabled = true;
		GameManager.Instance.playSparkSoundRandomly ();
	}
	/// <summary>
	/// Timeline after the camera arrives: the flash turns on at 0.1 s and off at 0.2 s. At 1.2 s
	/// the camera slides to x -6.71, the click and praise sounds play, the back button returns and
	/// the particle shows.
	/// </summary>
	IEnumerator flashFunc()
	{
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("flash").GetComponent<Renderer> ().enabled = true;
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("flash").GetComponent<Renderer> ().enabled = false;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (GameObject.Find ("snapShotCamera"), iTween.Hash ("x", -6.71f,"easeType", iTween.EaseType.easeInBack, "time", 1f));
		GameObject.Find("gameplay_tools_cameraclick").GetComponent<AudioSource>().Play();
		buttonEnable ();
		StartCoroutine (playParticle ());
		GameObject.Find ("GOOD JOB DOCTOR").GetComponent<AudioSource> ().Play ();
	    }

	/// <summary>
	/// Tilts tk2dCamera2 to x 40 at iTween speed 8, then chains into CameraMovement3.
	/// </summary>
	void CameraMovement2()
	{

		iTween.RotateTo (GameObject.Find ("tk2dCamera2"), iTween.Hash ("x", 40, "easeType", iTween.EaseType.linear, "speed",8f, "onComplete" , "CameraMovement3", "oncompletetarget", this.gameObject));

	}
    void CameraMovement3()
	{
		// The move and the rotation run together; the 2 s move ends before the 4 s rotation, whose
		// completion calls moveCompleted.
		iTween.MoveTo (GameObject.Find ("injection environemnet"), iTween.Hash ("x", -15.67f, "y",26.2f, "z", 10, "easeType", iTween.EaseType.linear,  "time", 2f, "onComplete" ,string.Empty, "oncompletetarget", gameObject));
		iTween.RotateTo (GameObject.Find ("injection environemnet"), iTween.Hash ("x", 16.00002f, "y",292.8f, "z", 47.70053f, "easeType", iTween.EaseType.linear,  "time", 4f, "onComplete" ,"moveCompleted", "oncompletetarget", gameObject));


		// Zoom steps start 0.3 s later and repeat every 2.9 s until zoomInc stops them.
		InvokeRepeating ("zoomInc", 0.3f, 2.9f);

	}

	/// <summary>
	/// Writes zoomFactor to tk2dCamera2 before the stop check, so the value that crosses 2.4 is
	/// still applied.
	/// </summary>
	void zoomInc()
	{
		zoomFactor = zoomFactor + 0.6f;
		GameObject.Find ("tk2dCamera2").GetComponent<tk2dCamera> ().ZoomFactor = zoomFactor;

		if (zoomFactor >= 2.4f) {
			CancelInvoke ("zoomInc");
		}
	}
	/// <summary>
	/// Prepares the scene for the current baby from GameManager.Instance.babyCounter. The per-baby
	/// branches cover 1 to 5; any other value skips them and leaves weightLimit at 0.
	/// </summary>
	void SceneStart()
	{
		// Shows all three tool renderers. The button enabled in this loop is tool1's, and tool2
		// and tool3 are disabled further down, so only weighing can start.
		for (int i = 1; i <= 3; i++) {
			GameObject.Find ("tool" + i).GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("tool" + 1).GetComponent<tk2dButton> ().enabled = true;
		}
		GameObject.Find ("weightMachine").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("heightRuler").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("snapShotCamera").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("ToolTable").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("backBtn").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = true;


		GameObject.Find ("baby").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter);
		GameObject.Find ("babyLeftLeg").GetComponent<tk2dSprite> ().SetSprite ("BABY " + GameManager.Instance.babyCounter + "_left leg");
		GameObject.Find ("babyRightLeg").GetComponent<tk2dSprite> ().SetSprite ("BABY " + GameManager.Instance.babyCounter + "_ryt leg");
		GameObject.Find ("babyRightArm").GetComponent<tk2dSprite> ().SetSprite ("BABY " + GameManager.Instance.babyCounter + "_ryt arm");
		GameObject.Find ("babyLeftArm").GetComponent<tk2dSprite> ().SetSprite ("BABY " + GameManager.Instance.babyCounter + "_left arm");
		GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "Exp1");
		GameObject.Find ("babyEyeShadeCry").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "Crying");

		// Babies 1 to 4 use their own eyeball sprites; any other counter, including 5, uses baby
		// 1's.
		if (GameManager.Instance.babyCounter == 1 || GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 3 || GameManager.Instance.babyCounter == 4) {
			GameObject.Find ("babyEyeBall1").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "EyeBall1");
			GameObject.Find ("babyEyeBall2").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "EyeBall2");
		} else {
			GameObject.Find ("babyEyeBall1").GetComponent<tk2dSprite> ().SetSprite ("baby" + 1 + "EyeBall1");
			GameObject.Find ("babyEyeBall2").GetComponent<tk2dSprite> ().SetSprite ("baby" + 1 + "EyeBall2");
		}
		// toolCount is 0 when Start calls this, so the next button starts hidden.
		if (toolCount <= 1) 
		{
			GameObject.Find ("nextBtn").GetComponent<Renderer> ().enabled = false;
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;

		}

		// The limbs swing in a ping-pong loop. Random.Range with ints excludes the upper bound, so
		// the left arm waits 1 to 7 s, the right arm 1 to 2 s, the left leg 1 to 4 s and the right
		// leg 1 to 5 s before starting.
		iTween.RotateTo (GameObject.Find ("babyLeftArm"), iTween.Hash ("z", -5f,"delay",Random.Range(1,8), "easeType", iTween.EaseType.linear, "speed",7f,  "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("babyRightArm"), iTween.Hash ("z", -3f,"delay",Random.Range(1,3), "easeType", iTween.EaseType.linear, "speed",7f,  "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("babyLeftLeg"), iTween.Hash ("z", -4f,"delay",Random.Range(1,5), "easeType", iTween.EaseType.linear, "speed",7.4f, "loopType", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("babyRightLeg"), iTween.Hash ("z", -5f,"delay",Random.Range(1,6), "easeType", iTween.EaseType.linear, "speed",7.6f,  "loopType", iTween.LoopType.pingPong));
		// Shows the current babyWeight, 0 on a fresh scene, with the lowercase lbs unit.
		strBabyWeight = string.Empty + babyWeight;
		sprWeightObj.GetComponent<tk2dTextMesh> ().text = strBabyWeight;

		strKg = "lbs"; sprKgObj.GetComponent<tk2dTextMesh> ().text = strKg.ToLower ();

		// Per-baby layout. Babies 1 and 5 hide eyeShade, keep it at x -15.6 and place
		// babyEyeShadeAnim on the face. Babies 2 to 4 show a babyN eyelid sprite on eyeShade and
		// move babyEyeShadeAnim to a large negative x. Each branch also sets weightLimit and
		// positions matched to that baby's art.
		if (GameManager.Instance.babyCounter == 1) {
			GameObject.Find ("eyeShade").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("babyEyeShadeCry").transform.localPosition = new Vector2 (0.3451815f, 1.953301f);
			weightLimit = 3.3f;
			GameObject.Find ("babyEyeShadeAnim").transform.localPosition = new Vector3 (0.3013672f, 1.718686f,10f);
			GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer>().enabled = true;
		     GameObject.Find ("babyEyeShadeAnim").GetComponent<tk2dSpriteAnimator> ().Play ("baby" + GameManager.Instance.babyCounter + "EyeAnim");
			GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer>().enabled = true;
			GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer>().enabled = true;
			GameObject.Find ("babyEyeBall1").transform.localPosition = new Vector3 (-0.09694661f, 1.724573f,10f);
			GameObject.Find ("babyEyeBall2").transform.localPosition = new Vector3 (0.7476483f, 1.758918f,10f);
			GameObject.Find ("eyeShade").transform.localPosition = new Vector3 (-15.6f, 1.758918f,10f);

		} else if (GameManager.Instance.babyCounter == 2) {
        weightLimit = 6f;
			GameObject.Find ("babyEyeShadeCry").transform.localPosition = new Vector2 (0.3451815f, 1.953301f);
			GameObject.Find ("eyeShade").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter +"eyelid");
			GameObject.Find ("babyEyeShadeAnim").transform.localPosition = new Vector3 (-15.259497f, 1.743212f,10f);
			GameObject.Find ("eyeShade").transform.localPosition = new Vector3 (0.2446334f, 1.697328f,10f);
			GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("eyeShade").GetComponent<Renderer>().enabled = true;
			GameObject.Find ("babySmile").transform.localPosition = new Vector3 (0.2626446f, 1.144268f,10f);
			GameObject.Find ("babyEyeBall1").transform.localPosition = new Vector3 (-0.1279859f, 1.726868f,10f);
			GameObject.Find ("babyEyeBall2").transform.localPosition = new Vector3 (0.6674158f, 1.718391f,10f);
			GameObject.Find ("babyRightLeg").transform.localPosition = new Vector3 (0.6574364f, -0.7591774f,10f);
			GameObject.Find ("babyLeftLeg").transform.localPosition = new Vector3 (0.01040459f, -0.7972527f,10f);
		} else if (GameManager.Instance.babyCounter == 3) {
			GameObject.Find ("babyEyeShadeCry").transform.localPosition = new Vector2 (0.3451815f, 1.953301f);
			GameObject.Find ("eyeShade").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter +"eyelid");
			weightLimit = 7.8f;
			GameObject.Find ("eyeShade").transform.localPosition = new Vector3 (0.3569514f, 1.474812f,10f);
			GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("babyRightArm").transform.localPosition = new Vector3 (0.6590086f, 0.3805617f,10f);
			GameObject.Find ("babyLeftArm").transform.localPosition = new Vector3 (-0.128957f, 0.3134646f,10f);
			GameObject.Find ("babyEyeShadeAnim").transform.localPosition = new Vector3 (-24.95f, 0.3134646f,10f);
			GameObject.Find ("eyeShade").GetComponent<Renderer>().enabled = true;
			GameObject.Find ("babySmile").transform.localPosition = new Vector3 (0.3368344f, 0.9587934f,10f);
			GameObject.Find ("babyEyeBall1").transform.localPosition = new Vector3 (-0.1046462f, 1.49347f,10f);
			GameObject.Find ("babyEyeBall2").transform.localPosition = new Vector3 (0.7724447f, 1.461654f,10f);
			GameObject.Find ("babyRightLeg").transform.localPosition = new Vector3 (0.5913414f, -0.8443031f,10f);
			GameObject.Find ("babyLeftLeg").transform.localPosition = new Vector3 (0.02182128f, -0.7904763f,10f);
		} else if (GameManager.Instance.babyCounter == 4) {
			GameObject.Find ("babyEyeShadeCry").transform.localPosition = new Vector2 (0.3451815f, 1.953301f);
			GameObject.Find ("eyeShade").transform.localPosition = new Vector2 (0.1490038f,1.955211f);
			GameObject.Find ("eyeShade").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter +"eyelid");

			weightLimit = 9.2f;
			GameObject.Find ("babyEyeShadeAnim").transform.localPosition = new Vector3 (-25.259497f, 1.743212f,10f);
			GameObject.Find ("baby").transform.localPosition = new Vector3 (0.04976076f, 1.270798f,10f);
			GameObject.Find ("babyEyeBall1").transform.localPosition = new Vector3 (-0.2722151f, 2.032747f,10f);
			GameObject.Find ("babyEyeBall2").transform.localPosition = new Vector3 (0.5166412f, 1.998793f,10f);
			GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("babySmile").transform.localPosition = new Vector3 (0.1539291f, 1.381949f,10f);
			GameObject.Find ("eyeShade").GetComponent<Renderer>().enabled = true;
			GameObject.Find ("babyRightArm").transform.localPosition = new Vector3 (0.5313348f, 0.8964913f,10f);
			GameObject.Find ("babyLeftArm").transform.localPosition = new Vector3 (-0.128241f, 0.8623667f,10f);
			GameObject.Find ("babyRightLeg").transform.localPosition = new Vector3 (0.5300723f, -0.8822269f,10f);
			GameObject.Find ("babyLeftLeg").transform.localPosition = new Vector3 (-0.1371565f, -0.7652502f,10f);
		} else if (GameManager.Instance.babyCounter == 5) {
			GameObject.Find ("babyEyeShadeCry").transform.localPosition = new Vector2 (0.3451815f, 1.953301f);
			GameObject.Find ("eyeShade").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("eyeShade").transform.localPosition = new Vector3 (-15.6f, 1.758918f,10f);
			weightLimit = 9.5f;
			GameObject.Find ("baby").transform.localPosition = new Vector3 (0.01817462f, 1.160065f,10f);
			GameObject.Find ("babyEyeShadeAnim").transform.localPosition = new Vector3 (0.2115066f, 1.947607f,10f);
			GameObject.Find ("babyEyeBall1").transform.localPosition = new Vector3 (-0.2165967f, 1.8974f,10f);
			GameObject.Find ("babyEyeBall2").transform.localPosition = new Vector3 (0.7215036f, 1.93613f,10f);
			GameObject.Find ("babySmile").transform.localPosition = new Vector3 (0.2895535f, 1.314908f,10f);
			GameObject.Find ("babyRightArm").transform.localPosition = new Vector3 (0.5208445f, 0.7299967f,10f);
			GameObject.Find ("babyLeftArm").transform.localPosition = new Vector3 (-0.2318644f, 0.6440586f,10f);
			GameObject.Find ("babyRightLeg").transform.localPosition = new Vector3 (0.594299f, -0.9547478f,10f);
			GameObject.Find ("babyLeftLeg").transform.localPosition = new Vector3 (-0.1685625f, -0.9789603f,10f);
		}

		GameObject.Find ("tool2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("tool3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("flash").GetComponent<Renderer> ().enabled = false;

		Debug.Log ("baby counter:" + GameManager.Instance.babyCounter);
		//gameplay objects
		GameObject.Find ("baby").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter);
		GameObject.Find ("babyLeftLeg").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter+"leftLeg");
		GameObject.Find ("babyRightLeg").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "RightLeg");
		GameObject.Find ("babyRightArm").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "rightArm");
		GameObject.Find ("babyLeftArm").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter+"leftArm");
		// Plays for every counter, not only baby 1; the renderer may still be hidden until
		// disableSoundAndCryParticle shows it.
		GameObject.Find ("babyEyeShadeAnim").GetComponent<tk2dSpriteAnimator> ().Play ("baby" + GameManager.Instance.babyCounter +"EyeAnim"); 
			// Runs last, so it settles eyebrow visibility: shown with their own sprites for babies
			// 2 and 5 and hidden otherwise, overriding the baby 1 branch that enabled them.
			if (GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 5) {
				GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("babyLeftEyeBrow").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "eyeBrowLeft");
				GameObject.Find ("babyRightEyeBrow").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "eyebrowRightt");
			} else {
				GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer> ().enabled = false;
			}
		
    }


	/// <summary>
	/// Holds the firework at z 2 for 1 s, then returns it to z -50. With overlapping calls, the
	/// first one to finish moves it back.
	/// </summary>
	IEnumerator playParticle()
	{
		GameObject.Find ("CFX_Firework_Green").GetComponent<ParticleSystem>().transform.position = new Vector3 (0f, 0f, 2f);
		yield return new WaitForSeconds (1f);
		GameObject.Find ("CFX_Firework_Green").GetComponent<ParticleSystem>().transform.position = new Vector3 (0f, 0f, -50f);
	}
	/// <summary>
	/// Steps 1 and 3 play a giggle, switch to the Exp2 face and show the tears with the crying
	/// shade. Step 2 returns to Exp1, and step 4 only resets the counter. Each step is followed by
	/// disableSoundAndCryParticle, so a full step takes 4 s.
	/// </summary>
	IEnumerator babyExpressions()
	{
		yield return new WaitForSeconds (3f);
		babyExpCount++;

		switch (babyExpCount)
		{
		case 1:
			GameObject.Find ("gameplay_babygiggle_ used randomly-01").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "Exp2");
			GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
			GameObject.Find ("eyeTear1").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("eyeTear2").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = false;
			break;

		case 2:
			GameObject.Find ("gameplay_babygiggle_usedrandomly-02").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "Exp1");
			break;
		case 3:
			GameObject.Find ("gameplay_babygiggle_usedrandomly-03").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite ("baby" + GameManager.Instance.babyCounter + "Exp2");
			GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
			GameObject.Find ("eyeTear1").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("eyeTear2").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = false;
			break;
		case 4:
			babyExpCount = 0;
			break;		
		}
	    StartCoroutine(disableSoundAndCryParticle());
	}
	/// <summary>
	/// Ends each expression step after 1 s: it hides the tears and crying shade, shows the animated
	/// shade, and restores eyeShade for babies 2 to 4, whose eyelid sprite SceneStart shows. It
	/// then restarts babyExpressions, so the pair runs until the object is destroyed or
	/// deactivated.
	/// </summary>
	IEnumerator disableSoundAndCryParticle()
	{
		yield return new WaitForSeconds (1f);
		GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("eyeTear1").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("eyeTear2").GetComponent<Renderer> ().enabled = false;
		if (GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 3 || GameManager.Instance.babyCounter == 4) {
			GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = true;
		}
		StartCoroutine (babyExpressions ());
	}

	/// <summary>
	/// Only the back button's tk2dButton is toggled; its renderer stays visible.
	/// </summary>
	void buttonDisable()
	{
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = false;
	}
	void buttonEnable()
	{
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = true;
	}

}
