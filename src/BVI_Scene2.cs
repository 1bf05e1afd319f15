/*
 * Runs one injection scene as a chain of stages. Update checks, every frame, whether a dragged
 * tool's collider overlaps its target and moves on to the next stage when it does. The stages are
 * gated by private flags and by shared GameManager flags: dip the cotton, rub the spot, drop the
 * vial on the tray, fill the syringe, inject, apply ice, then bandage. Some steps are raised from
 * callbacks instead: toolDisable runs when an iTween ends, and animationCompleted and
 * injectionAnimationReverseCompleted run when tk2d animations end. Start dresses the baby for
 * GameManager.Instance.babyCounter 1 to 5, and babies 2 and 5 add a syringe-tip step and a second
 * injection with a vial that must be tapped open.
 */
using System.Collections;
using UnityEngine;

public class BVI_Scene2 : MonoBehaviour
{		
	/// <summary>
	/// Selects what toolDisable does when a tween finishes: 1 leads to the vial stage and is bumped
	/// to 2 there, and 2 leads to the bandage stage. The ice stage also sets 2, and the bandage
	/// stage sets 3, which toolDisable has no branch for.
	/// </summary>
	private int toolCounter=1;
	/// <summary>
	/// Each isXxxEnable flag arms one overlap test in Update, and that test clears its own flag as
	/// soon as it fires, so each stage reacts once per arming.
	/// </summary>
	private bool isTool1Enable;
	private bool isTool2BottleEnable;
	private bool isTool2InjectionEnable;
	private bool isTool2InjectionFilledEnabled;
	/// <summary>
	/// Set only by endInjection for babies 2 and 5, so the next vial drop turns the vial into a
	/// tap-to-open button; Update clears it again once that button is built.
	/// </summary>
	private bool isInjectionBottle;
	private bool isIceEnable;
	private bool isBandageEnable;
	/// <summary>
	/// Counts vial drops for babies 2 and 5 only: drop 1 asks for the syringe tip to be pulled, and
	/// drop 2 arms filling directly.
	/// </summary>
	private int bottleDropCount = 0;
	/// <summary>
	/// Injections given to baby 2 or 5; endInjection moves on to the ice stage once this reaches 2,
	/// so those babies are injected twice.
	/// </summary>
	private int InjectionCounter = 0;
	/// <summary>
	/// Current tk2dCamera ZoomFactor applied by zoomInc; resetAllSceneValues does not reset it.
	/// </summary>
	private float zoomFactor=2.0f;


	/// <summary>
	/// Turned on, together with sceneObj, by moveCompleted when the tk2dCamera2 fly-through ends.
	/// </summary>
	public GameObject cameraObj;
	public GameObject sceneObj;

	/// <summary>
	/// Hides the overlays used by later stages (progress bar, crying face, tears, injection mark,
	/// vial tip, next button) and sets the firework effect to sorting order -50, which playParticle
	/// raises briefly for each reward. It then dresses and places the baby for
	/// GameManager.Instance.babyCounter. Every lookup goes through GameObject.Find, which returns
	/// null for a missing or inactive object, so each named object must be present and active or
	/// the chained GetComponent call throws.
	/// </summary>
	void Start () {
		
		GameObject.Find ("barBg").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("barAnim").GetComponent<Renderer> ().enabled = false;

		GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = false;

		GameObject.Find ("babyInjectionSpot").GetComponent<Renderer> ().enabled = false;

		GameObject.Find ("nextBtn").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find("CFX_Firework_Orange").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = -50;

		GameObject.Find ("babyEyeTears1").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyEyeTears2").GetComponent<Renderer> ().enabled = false;
		ConsoliAds.Instance.LogScreen ("inside scene2");
		// GetBool defaults to true here, so an ad is requested until the REMOVEAD_LOCKED
		// preference has been saved as false.
		if (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true)) {
			ConsoliAds.Instance.ShowAd (4);
		}

		GameObject.Find ("bottleTip").GetComponent<Renderer> ().enabled = false;

		// Sprite names are built from babyCounter: for baby 3 they are "baby3", "BABY 3_left leg",
		// "baby3Exp1" and so on, and each such name must exist in the sprite collection.
		GameObject.Find("baby").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter);
		GameObject.Find("babyLeftLeg").GetComponent<tk2dSprite>().SetSprite("BABY "+GameManager.Instance.babyCounter+"_left leg");
		GameObject.Find ("babyRightLeg").GetComponent<tk2dSprite> ().SetSprite("BABY "+GameManager.Instance.babyCounter+"_ryt leg");
		GameObject.Find("babyRightArm").GetComponent<tk2dSprite>().SetSprite("BABY "+GameManager.Instance.babyCounter+"_ryt arm");
		GameObject.Find("babyLeftArm").GetComponent<tk2dSprite>().SetSprite("BABY "+GameManager.Instance.babyCounter+"_left arm");

		GameObject.Find("babySmile").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp1");
		GameObject.Find("babyEyeShadeCry").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"Crying");

		// Only babies 1 to 4 get their own eyeball sprites; any other counter value, including 5,
		// reuses baby 1's.
		if(GameManager.Instance.babyCounter==1||GameManager.Instance.babyCounter==2||GameManager.Instance.babyCounter==3||GameManager.Instance.babyCounter==4)
		{
			GameObject.Find("babyEyeBall1").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"EyeBall1");
			GameObject.Find("babyEyeBall2").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"EyeBall2");
		}
		else
		{
			GameObject.Find("babyEyeBall1").GetComponent<tk2dSprite>().SetSprite("baby"+1+"EyeBall1");
			GameObject.Find("babyEyeBall2").GetComponent<tk2dSprite>().SetSprite("baby"+1+"EyeBall2");
		}
		GameObject.Find("babyBack").GetComponent<Renderer>().enabled = false;

		// Baby 1 keeps the animated eye overlay and visible eyebrows, and moves eyeShade to x
		// about -40, far from the other face parts near x 0. The test for baby 2 begins a new if
		// chain, so this block and the 2-to-5 chain run independently.
		if (GameManager.Instance.babyCounter == 1) 
		{
			GameObject.Find("babyInjectionSpot").transform.localPosition = new Vector3(-0.075f,-0.572f,10f);

			GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer>().enabled=false;
			GameObject.Find ("eyeShade").transform.localPosition = new Vector3 (-40.193512f, 1.912937f, 10f);


			GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dSprite> ().SetSprite ("bottle 2");

			GameObject.Find ("injectionTip").GetComponent<Renderer> ().enabled = false;
			GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSprite> ().SetSprite ("injectionbtn" + GameManager.Instance.babyCounter);

			GameObject.Find ("Scene2tool3").GetComponent<tk2dSprite> ().SetSprite ("ice");

			GameObject.Find ("babyEyeShadeAnim").transform.localPosition = new Vector3 (0.1935124f, 1.912937f, 10f);
			GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("babyEyeShadeAnim").GetComponent<tk2dSpriteAnimator> ().Play ("baby" + GameManager.Instance.babyCounter + "EyeAnim");

			GameObject.Find ("babyLeftEyeBrow").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("babyRightEyeBrow").GetComponent<Renderer> ().enabled = true;

		}
		// Babies 2 to 4 show the static eyelid sprite eyeShade and hide the animated eye overlay,
		// while baby 5 does the reverse, as baby 1 does. Only babies 2 and 5 show injectionTip,
		// and they are also the babies whose first vial drop asks for that tip to be pulled.
		if (GameManager.Instance.babyCounter == 2) 
		{
			GameObject.Find("babyInjectionSpot").transform.localPosition = new Vector3(-0.54f,0.74f,10f);

			GameObject.Find("eyeShade").transform.localPosition = new Vector3(0.1300997f,1.875491f,10f);
			GameObject.Find("eyeShade").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"eyelid");


			GameObject.Find("babyEyeShadeCry").transform.localPosition= new Vector2(0.132408f,1.933356f);

			GameObject.Find("scene2tool2Bottle").GetComponent<tk2dSprite>().SetSprite("bottle 2");
			GameObject.Find("tool1AntisepticColor").transform.localPosition = new Vector2(-0.5109454f,0.7502125f);

			GameObject.Find("injectionTip").GetComponent<Renderer>().enabled = true;
			GameObject.Find("scene2tool2Injection").GetComponent<tk2dSprite>().SetSprite("injectionbtn"+GameManager.Instance.babyCounter);

			GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice");

			// The animated eye overlay is placed even while hidden, because
			// disableSoundAndCryParticle turns it on after each cry.
			GameObject.Find("babyEyeShadeAnim").transform.localPosition = new Vector3(0.1481129f,1.897718f,10f);
			GameObject.Find("babyEyeShadeAnim").GetComponent<Renderer>().enabled = false;
			GameObject.Find("eyeShade").GetComponent<Renderer> ().enabled = true;


			GameObject.Find("babyLeftEyeBrow").GetComponent<Renderer>().enabled=false;
			GameObject.Find("babyRightEyeBrow").GetComponent<Renderer>().enabled=false;


			GameObject.Find("babySmile").transform.localPosition = new Vector3(0.170631f,1.297624f,10f);
			GameObject.Find("babyEyeBall2").transform.localPosition = new Vector3(0.5943212f,1.899521f,10f);

			GameObject.Find("babyRightLeg").transform.localPosition = new Vector3(0.5825611f,-0.7591774f,10f);
			GameObject.Find("babyLeftLeg").transform.localPosition = new Vector3(-0.09442091f,-0.7972527f,10f);
		}
		else if (GameManager.Instance.babyCounter == 3) 
		{
			GameObject.Find("babyInjectionSpot").transform.localPosition = new Vector3(-0.07f,-0.94f,10f);

			GameObject.Find("eyeShade").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"eyelid");
			GameObject.Find("eyeShade").transform.localPosition = new Vector2(0.2555256f,1.633102f);

			GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
			GameObject.Find("babyEyeShadeCry").transform.localPosition= new Vector2(0.2516041f,1.672614f);

			GameObject.Find("injectionTip").GetComponent<Renderer>().enabled = false;
			GameObject.Find("scene2tool2Injection").GetComponent<tk2dSprite>().SetSprite("injectionbtn"+GameManager.Instance.babyCounter);

			GameObject.Find("tool1AntisepticColor").transform.localPosition = new Vector2(-0.08166018f,-0.9187149f);
			GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice");


			GameObject.Find("babyEyeShadeAnim").transform.localPosition = new Vector3(0.2411569f,1.661937f,10f);
			GameObject.Find("babyEyeShadeAnim").GetComponent<Renderer>().enabled = false;
			GameObject.Find("eyeShade").GetComponent<Renderer> ().enabled = true;


			GameObject.Find("babyLeftEyeBrow").GetComponent<Renderer>().enabled=false;
			GameObject.Find("babyRightEyeBrow").GetComponent<Renderer>().enabled=false;


			GameObject.Find("babySmile").transform.localPosition = new Vector3(0.2620769f,1.11163f,10f);

			GameObject.Find("babyRightArm").transform.localPosition = new Vector3(0.5863603f,0.5454302f,10f);
			GameObject.Find("babyLeftArm").transform.localPosition = new Vector3(-0.1619381f,0.4893638f,10f);
			GameObject.Find("babyLeftLeg").transform.localPosition = new Vector3(-0.06369656f,-0.3666942f,10f);
			GameObject.Find("babyEyeBall1").transform.localPosition = new Vector3(-0.1964881f,1.644435f,10f);
			GameObject.Find("babyEyeBall2").transform.localPosition = new Vector3(0.701021f,1.626915f,10f);
			GameObject.Find("babyRightLeg").transform.localPosition = new Vector3(0.5146691f,-0.6033319f,10f);
			GameObject.Find("babyLeftLeg").transform.localPosition = new Vector3(-0.04389824f,-0.6042713f,10f);
		}
		else if (GameManager.Instance.babyCounter == 4) 
		{
			GameObject.Find("babyInjectionSpot").transform.localPosition = new Vector3(-0.43f,0.78f,10f);

			GameObject.Find("eyeShade").GetComponent<tk2dSprite>().SetSprite("baby"+GameManager.Instance.babyCounter+"eyelid");
			GameObject.Find("eyeShade").transform.localPosition = new Vector2(0.2452595f,1.84869f);

			GameObject.Find("babyEyeShadeCry").transform.localPosition = new Vector2(0.2383998f,1.890488f);

			GameObject.Find("eyeShade").GetComponent<Renderer> ().enabled = true;
			GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
	
			// Baby 4 uses a different vial sprite, and babies 4 and 5 use the "ice bowl" sprite
			// for the ice tool.
			GameObject.Find("scene2tool2Bottle").GetComponent<tk2dSprite>().SetSprite("Saturation 8 copy 3");
			GameObject.Find("tool1AntisepticColor").transform.localPosition = new Vector2(-0.5109454f,0.7502125f);

			GameObject.Find("injectionTip").GetComponent<Renderer>().enabled = false;
			GameObject.Find("scene2tool2Injection").GetComponent<tk2dSprite>().SetSprite("injectionbtn"+GameManager.Instance.babyCounter);

			GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice bowl");

			GameObject.Find("babyEyeShadeAnim").transform.localPosition = new Vector3(0.2115066f,1.907228f,10f);

			GameObject.Find("babySmile").transform.localPosition = new Vector3(0.2502033f,1.297709f,10f);
			GameObject.Find("babyEyeBall1").transform.localPosition = new Vector3(-0.1879749f,1.936473f,10f);
			GameObject.Find("babyEyeBall2").transform.localPosition = new Vector3(0.6129156f,1.890484f,10f);
			GameObject.Find("babyRightEyeBrow").transform.localPosition = new Vector3(0.624859f,2.196355f,10f);
			GameObject.Find("babyLeftEyeBrow").transform.localPosition = new Vector3(-0.2209252f,2.196355f,10f);

			GameObject.Find("babyEyeShadeAnim").GetComponent<Renderer>().enabled = false;
			GameObject.Find("babyRightLeg").transform.localPosition = new Vector3(0.6370507f,-0.8822269f,10f);
			GameObject.Find("babyLeftLeg").transform.localPosition = new Vector3(-0.07296946f,-0.7652502f,10f);
			GameObject.Find("babyLeftArm").transform.localPosition = new Vector3(-0.0860166f,0.8056576f,10f);
		}
		else if (GameManager.Instance.babyCounter == 5) 
		{
			GameObject.Find("babyInjectionSpot").transform.localPosition = new Vector3(-0.43f,0.64f,10f);

			GameObject.Find("babyEyeShadeCry").transform.localPosition = new Vector2(0.3451815f,1.953301f);

			GameObject.Find("scene2tool2Bottle").GetComponent<tk2dSprite>().SetSprite("bottle 2");
			GameObject.Find("tool1AntisepticColor").transform.localPosition = new Vector2(-0.4719392f,0.5997216f);

			GameObject.Find("injectionTip").GetComponent<Renderer>().enabled = true;
			// Baby 5 reuses baby 2's syringe sprite here, and baby 2's fill and inject animations
			// in Update.
			GameObject.Find("scene2tool2Injection").GetComponent<tk2dSprite>().SetSprite("injectionbtn"+2);

			GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice bowl");

			GameObject.Find("babyEyeShadeAnim").transform.localPosition = new Vector3(0.2115066f,1.947607f,10f);
			GameObject.Find("babyEyeShadeAnim").GetComponent<tk2dSpriteAnimator>().Play ("baby"+GameManager.Instance.babyCounter+"EyeAnim");
			GameObject.Find("babyEyeShadeAnim").GetComponent<Renderer>().enabled = true;

			GameObject.Find("babyLeftEyeBrow").GetComponent<Renderer>().enabled=false;
			GameObject.Find("babyRightEyeBrow").GetComponent<Renderer>().enabled=false;

			GameObject.Find("eyeShade").transform.localPosition = new Vector3(-40.211506f,1.947607f,10f);

			GameObject.Find("babyEyeShadeAnim").transform.localPosition = new Vector3(0.3475623f,1.93249f,10f);
			GameObject.Find("babyEyeBall1").transform.localPosition = new Vector3(-0.1211103f,1.918619f,10f);
			GameObject.Find("babyEyeBall2").transform.localPosition = new Vector3(0.7851613f,1.957349f,10f);

			GameObject.Find("babySmile").transform.localPosition = new Vector3(0.3850399f,1.314908f,10f);

			GameObject.Find("babyRightArm").transform.localPosition = new Vector3(0.5303721f,0.7585788f,10f);
			GameObject.Find("babyLeftArm").transform.localPosition = new Vector3(-0.1486696f,0.6877645f,10f);

			GameObject.Find("babyRightLeg").transform.localPosition = new Vector3(0.7012774f,-0.9333521f,10f);
			GameObject.Find("babyLeftLeg").transform.localPosition = new Vector3(-0.04018888f,-0.9789603f,10f);
		}
	}


	/// <summary>
	/// Blocks run in source order each frame, so a stage armed earlier in this method can fire in
	/// the same frame it was armed, as isTool1Enable can right after the dip. Each test is a bare
	/// bounds overlap, so a stage fires on the first frame the two boxes touch, whatever the input
	/// state is at that moment.
	/// </summary>
	void Update () {
	
		// Stage 1 is dipping the cotton tool, "rect", into tool1Bowl. The flag lives on
		// GameManager, and endInjection clears it again for babies 2 and 5.
		if(!GameManager.Instance.isTool1DipInsideBowl)
		{
			if (GameObject.Find ("rect").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("tool1Bowl").GetComponent<Collider> ().bounds)) {
				GameManager.Instance.isTool1DipInsideBowl = true;
				GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("gameplay_babygiggle_ used randomly-01").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp2");
				StartCoroutine (playParticle ());
				GameManager.Instance.isZoom = true;



				// Places the guide pointer on the spot to clean. Babies 2, 4 and 5 share one
				// position, which is the tool1AntisepticColor position Start sets for babies 2 and
				// 4.
				if(GameManager.Instance.babyCounter==1)
				{
					GameObject.Find ("pointer").transform.localPosition = new Vector3 (-0.02828383f, -0.5532484f, 10f);
				}
				else if(GameManager.Instance.babyCounter==2)
				{
					GameObject.Find ("pointer").transform.localPosition = new Vector3 (-0.5109454f, 0.7502125f, 10f);
				}
				else if(GameManager.Instance.babyCounter==3)
				{
					GameObject.Find ("pointer").transform.localPosition = new Vector3 (-0.1463233f, -0.7836666f, 10f);
				}
				else if(GameManager.Instance.babyCounter==4)
				{
					GameObject.Find ("pointer").transform.localPosition = new Vector3 (-0.5109454f, 0.7502125f, 10f);
				}
				else if(GameManager.Instance.babyCounter==5)
				{
					GameObject.Find ("pointer").transform.localPosition = new Vector3 (-0.5109454f, 0.7502125f, 10f);
				}
				Debug.Log ("inside intersect");

				GameObject.Find ("scene2tool1").GetComponent<tk2dSprite> ().SetSprite ("Layer 18");

				// Slides the bowl down to y -6.099 over 1 s; toolDisable uses the same y to send
				// finished tools away.
				iTween.MoveTo (GameObject.Find ("tool1Bowl"), iTween.Hash ("y", -6.0990725f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", "", "oncompletetarget", transform.gameObject));
				// Baby 1 is shown from behind: the front-facing parts are hidden and babyBack is
				// shown. The other babies keep the front view.
				if (GameManager.Instance.babyCounter == 1) 
				{
					babyMaterialDisabled ();
					GameObject.Find ("babyBack").GetComponent<Renderer> ().enabled = true;
				} else {
					babyMaterialEnabled ();
					GameObject.Find ("babyBack").GetComponent<Renderer> ().enabled = false;
				}
				GameObject.Find ("pointer").GetComponent<Renderer> ().enabled = true;
				isTool1Enable = true;
			}
		}

		// Stage 2 is rubbing the spot. The scale tween on tool1AntisepticColor runs 0.5 s and then
		// calls toolDisable with the cotton tool, which with toolCounter 1 arms the vial stage.
		// rubSound repeats every 0.3 s until toolDisable cancels it.
		if(isTool1Enable)
		{
		if (GameObject.Find ("rect").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("tool1AntisepticColor").GetComponent<Collider> ().bounds)) {

				
				isTool1Enable = false;
				InvokeRepeating ("rubSound", 0.3f, 0.3f);
				Debug.Log ("inside tool1 interect");

				iTween.ScaleTo (GameObject.Find ("tool1AntisepticColor"), iTween.Hash ("x", 1.0f, "y", 1.0f, "z", 1.0f, "easeType", iTween.EaseType.linear, "time", 0.5f, "onComplete", "toolDisable", "oncompleteparams", GameObject.Find ("scene2tool1"), "oncompletetarget", transform.gameObject));
			GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp1");
		}
		}


		// Stage 3 is the vial dropped on the tray: the vial stops being draggable and the syringe
		// becomes draggable.
		if (isTool2BottleEnable) {
			if (GameObject.Find ("scene2tool2Bottle").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("tray").GetComponent<Collider> ().bounds)) {
				isTool2BottleEnable = false;
				GameObject.Find ("gameplay_injection_botlleplacement").GetComponent<AudioSource> ().Play ();
				removeScaling (GameObject.Find ("scene2tool2Bottle"));
				removeDrag (GameObject.Find ("scene2tool2Bottle"));
				disablePointer ();
				addScaling (GameObject.Find ("scene2tool2Injection"));
				addDrag (GameObject.Find ("scene2tool2Injection"));
				// On the second round for babies 2 and 5, the vial becomes a tk2dButton that sends
				// bottleBtn, and the pointer pulses over it. The syringe's drag is taken off again
				// until bottleBtn re-adds it.
				if (isInjectionBottle) {
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dSprite> ().SetSprite ("bottle 2_option_tray");
					GameObject.Find ("scene2tool2Bottle").AddComponent<tk2dButton>();
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().messageName = "bottleBtn";
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().targetObject = GameObject.Find ("Scene2");
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().viewCamera = tk2dCamera.Instance.GetComponent<Camera>();
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().buttonDownSprite = "";
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().buttonUpSprite = "";
					GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().buttonDownSprite = "";
					GameObject.Find ("pointer").transform.localPosition = new Vector3 (-1.460242f, -1.049343f, 10f);
					GameObject.Find ("pointer").GetComponent<Renderer> ().enabled = true;
					iTween.ScaleTo (GameObject.Find ("pointer"), iTween.Hash ("x", 1.5f, "y", 1.5f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong, "time", 0.4f, "onComplete", "", "oncompletetarget", transform.gameObject));

					removeScaling (GameObject.Find ("scene2tool2Injection"));
					removeDrag (GameObject.Find ("scene2tool2Injection"));
					isInjectionBottle = false;
				}
				Debug.Log ("inside tool2 bottle interect");
				GameObject.Find ("scene2tool2Bottle").transform.localPosition = new Vector2 (-0.6409678f, 1.2049078f);
				// Babies 1, 3 and 4 can fill at once. Babies 2 and 5 go through bottleDropCount:
				// drop 1 sets isInjectionTip, and drop 2, after the first injection, arms filling
				// directly.
				if (GameManager.Instance.babyCounter == 1 || GameManager.Instance.babyCounter==3 ||GameManager.Instance.babyCounter==4) 
				{
					isTool2InjectionEnable = true;

				} 
				else 
				{
					bottleDropCount++;
					if (bottleDropCount == 1) 
					{
						GameManager.Instance.isInjectionTip = true;
					} 
					else 
					{
						isTool2InjectionEnable = true;
					}
				}
			}
		}

		// Only babies 2 and 5 raise this flag, on their first vial drop. The syringe cannot reach
		// the vial until its tip is pulled off here, because isTool2InjectionEnable stays false
		// until then.
		if (GameManager.Instance.isInjectionTip) 
		{
			// The tip is hidden and moved far left to x -40.77, and the syringe switches to its
			// "injection-2_1" sprite.
			if (GameObject.Find ("Injectionrect").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("injectionTip").GetComponent<Collider> ().bounds)) 
			{
				GameManager.Instance.isInjectionTip = false;
				isTool2InjectionEnable = true;
				disablePointer ();
				GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSprite> ().SetSprite ("injection-2_1");
				GameObject.Find ("injectionTip").GetComponent<Renderer> ().enabled = false;
				GameObject.Find ("injectionTip").transform.position = new Vector2 (-40.77f, 1.04f);
				GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp1");
			}
		}


		// Stage 4 starts when the syringe's Injectionrect reaches the vial. The syringe is turned
		// by a per-baby angle (260, 220 or 180 degrees), plays Injection{n}Anim, and hands over to
		// animationCompleted when that ends. Its drag, scaling and BoxCollider are removed
		// meanwhile.
		if (isTool2InjectionEnable) {
			if (GameObject.Find ("Injectionrect").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("scene2tool2Bottle").GetComponent<Collider> ().bounds)) {

				
				isTool2InjectionEnable = false;
				Debug.Log ("inside tool2 injection interect");
				if (GameManager.Instance.babyCounter == 1) {
					GameObject.Find ("scene2tool2Injection").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 260));
					GameObject.Find ("scene2tool2Injection").transform.position = new Vector2 (0.77f, 1.04f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection" + GameManager.Instance.babyCounter + "Anim");
				}
				else if(GameManager.Instance.babyCounter==2)
				{
					GameObject.Find ("scene2tool2Injection").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 220));
					GameObject.Find ("scene2tool2Injection").transform.position = new Vector2 (0.77f, 1.04f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection" + GameManager.Instance.babyCounter + "Anim");
				}
				else if(GameManager.Instance.babyCounter==3)
				{
					GameObject.Find ("scene2tool2Injection").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 220));
					GameObject.Find ("scene2tool2Injection").transform.position = new Vector2 (0.77f, 1.04f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection" + GameManager.Instance.babyCounter + "Anim");
				}
				else if(GameManager.Instance.babyCounter==4)
				{
					GameObject.Find ("scene2tool2Injection").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 180));
					GameObject.Find ("scene2tool2Injection").transform.position = new Vector2 (0.77f, 1.04f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection" + GameManager.Instance.babyCounter + "Anim");
				}
				else if(GameManager.Instance.babyCounter==5)
				{
					GameObject.Find ("scene2tool2Injection").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 220));
					GameObject.Find ("scene2tool2Injection").transform.position = new Vector2 (0.77f, 1.04f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection" + 2 + "Anim");
				}
				// This local position replaces the world position set in each branch above, so it
				// is where the syringe sits while filling.
				GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (-1.179916f, 2.423823f);
				// Assigning the delegate, rather than adding to it, replaces any earlier
				// completion handler on this animator; stage 5 swaps in
				// injectionAnimationReverseCompleted the same way.
				GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = animationCompleted;

				removeScaling (GameObject.Find ("scene2tool2Injection"));
				removeDrag (GameObject.Find ("scene2tool2Injection"));
				destroyCollider (GameObject.Find ("scene2tool2Injection"));
				disablePointer ();
			}


		}


		// Stage 5 starts when the filled syringe reaches the cleaned spot. It shows and runs the
		// progress bar and zooms in, and for babies 2 to 5 it shows the crying face and tears,
		// which disableSoundAndCryParticle undoes 3 s later. crySound plays once after 0.3 s.
		if (isTool2InjectionFilledEnabled) {
			if (GameObject.Find ("Injectionrect").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("tool1AntisepticColor").GetComponent<Collider> ().bounds)) {
				iTween.Stop(GameObject.Find ("scene2tool2Injection"));

				GameObject.Find ("barBg").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("barAnim").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("barAnim").GetComponent<tk2dSpriteAnimator> ().Play ();

				GameManager.Instance.isZoom = true;
				if (GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 3 || GameManager.Instance.babyCounter == 4 || GameManager.Instance.babyCounter == 5) {
					GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = true;
					GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
					GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = false;

					GameObject.Find ("babyEyeTears1").GetComponent<Renderer> ().enabled = true;
					GameObject.Find ("babyEyeTears2").GetComponent<Renderer> ().enabled = true;
					StartCoroutine (disableSoundAndCryParticle ());
				}
				Invoke ("crySound", 0.3f);
			GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp2");
			isTool2InjectionFilledEnabled = false;
			removeDrag (GameObject.Find ("scene2tool2Injection"));
			destroyCollider (GameObject.Find ("scene2tool2Injection"));

				// Each baby gets its own syringe spot and plays Injection{n}1Anim, so baby 3 plays
				// Injection31Anim, while baby 5 plays Injection21Anim. When it completes,
				// injectionAnimationReverseCompleted starts endInjection, which waits 2 s before
				// the next stage.
				if(GameManager.Instance.babyCounter==1)
				{
					GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (0.1426109f, 1.152057f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection"+ GameManager.Instance.babyCounter + "1Anim");
				}
				else if(GameManager.Instance.babyCounter==2)
				{
					GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (0.3267933f, 2.169533f);
					removeScaling (GameObject.Find ("scene2tool2Injection"));
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection"+ GameManager.Instance.babyCounter + "1Anim");
				}
				else if(GameManager.Instance.babyCounter==3)
				{
					GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (0.7113163f, 0.836972f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection"+ GameManager.Instance.babyCounter + "1Anim");
				}
				else if(GameManager.Instance.babyCounter==4)
				{
					GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (0.8124262f, 2.359421f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection"+ GameManager.Instance.babyCounter + "1Anim");
				}
				else if(GameManager.Instance.babyCounter==5)
				{
					GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (0.3267933f, 2.169533f);
					GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Play ("Injection"+ 2 + "1Anim");
				}


			GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = injectionAnimationReverseCompleted;
			disablePointer ();


				

			}
		}


		// Stage 6 is ice on the spot. It sets toolCounter to 2, so the toolDisable call at the end
		// of the 0.5 s shrink of tool1AntisepticColor arms the bandage stage.
		if (isIceEnable) {
			if (GameObject.Find ("Scene2tool3").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("tool1AntisepticColor").GetComponent<Collider> ().bounds)) {

				
				isIceEnable = false;
				InvokeRepeating ("rubSound", 0.3f, 0.3f);

				if (GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 3 || GameManager.Instance.babyCounter == 4 || GameManager.Instance.babyCounter == 5) {
					GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = true;
					GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
					GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = false;

					GameObject.Find ("babyEyeTears1").GetComponent<Renderer> ().enabled = true;
					GameObject.Find ("babyEyeTears2").GetComponent<Renderer> ().enabled = true;
					StartCoroutine (disableSoundAndCryParticle ());
				}
				Invoke("crySound",0.3f);
				StartCoroutine (playParticle ());
				GameManager.Instance.playSparkSoundRandomly ();
				toolCounter = 2;

				iTween.ScaleTo (GameObject.Find ("tool1AntisepticColor"), iTween.Hash ("x", 0.0f, "y", 0.0f, "z", 0.0f, "easeType", iTween.EaseType.linear, "time", 0.5f, "onComplete", "toolDisable", "oncompleteparams", GameObject.Find ("Scene2tool3"), "oncompletetarget", transform.gameObject));
			GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp2");
			}
		}

// Stage 7 is the bandage on the spot and ends the scene: zoom off, toolCounter 3, the next button
// shown and enabled, and the bandage snapped to a per-baby position and made undraggable.
if (isBandageEnable) {
			if (GameObject.Find ("Scene2tool4").GetComponent<Collider> ().bounds.Intersects (GameObject.Find ("tool1AntisepticColor").GetComponent<Collider> ().bounds)) {
				isBandageEnable = false;
				GameObject.Find ("gameplay_injection_bandage").GetComponent<AudioSource>().Play();
				GameManager.Instance.playSparkSoundRandomly ();
				GameObject.Find ("GOOD JOB DOCTOR").GetComponent<AudioSource>().Play();
				StartCoroutine (playParticle ());
				GameManager.Instance.isZoom = false;
				toolCounter=3;

				GameObject.Find ("nextBtn").GetComponent<Renderer> ().enabled = true;
				GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
				if (GameManager.Instance.babyCounter == 1) {
					GameObject.Find ("Scene2tool4").transform.localPosition = new Vector3 (6.65153f, 1.542456f, 10f);
				} 
				else if(GameManager.Instance.babyCounter==2)
				{
					GameObject.Find("Scene2tool4").transform.localPosition = new Vector3(6.228792f,2.992925f,10f);
				}
				else if(GameManager.Instance.babyCounter==3)
				{
					GameObject.Find("Scene2tool4").transform.localPosition = new Vector3(6.65153f,1.253659f,10f);
				}
				else if(GameManager.Instance.babyCounter==4)
				{
					GameObject.Find("Scene2tool4").transform.localPosition = new Vector3(6.228792f,2.992925f,10f);
				}
				else if(GameManager.Instance.babyCounter==5)
				{
					GameObject.Find("Scene2tool4").transform.localPosition = new Vector3(6.251878f,2.841241f,10f);
				}
				removeDrag (GameObject.Find ("Scene2tool4"));
				removeScaling (GameObject.Find ("Scene2tool4"));
				disablePointer ();
				GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp1");
			}
		}
	}

	/// <summary>
	/// Clears this scene's state and GameManager's flags, then loads build index 2. Start does not
	/// clear the GameManager flags that Update reads, so they are reset on the way out instead.
	/// </summary>
	void backBtnPressed()
	{
		resetAllSceneValues ();
		GameManager.Instance.resetBoolValues ();
		Application.LoadLevel (2);
	}


	/// <summary>
	/// Does the same reset as backBtnPressed, then loads build index 4.
	/// </summary>
	void nextBtnPressed()
	{
		resetAllSceneValues ();
		GameManager.Instance.resetBoolValues ();
		Application.LoadLevel (4);
	}




	/// <summary>
	/// Hides the front-facing baby parts; called for baby 1 at the dip, together with showing
	/// babyBack.
	/// </summary>
	void babyMaterialDisabled()
	{
		GameObject.Find ("baby").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyLeftLeg").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyRightLeg").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("babyRightArm").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babyLeftArm").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = false;
		GameObject.Find("babyLeftEyeBrow").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babyRightEyeBrow").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babyEyeBall1").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babyEyeBall2").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babySmile").GetComponent<Renderer>().enabled = false;
	}

	/// <summary>
	/// Shows the front-facing parts when babies 2 to 5 dip the cotton, but turns the eyebrows off
	/// rather than on.
	/// </summary>
	void babyMaterialEnabled()
	{
		GameObject.Find ("baby").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("babyLeftLeg").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("babyRightLeg").GetComponent<Renderer> ().enabled = true;
		GameObject.Find("babyRightArm").GetComponent<Renderer>().enabled = true;
		GameObject.Find("babyLeftArm").GetComponent<Renderer>().enabled = true;
		GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = true;

		GameObject.Find("babyLeftEyeBrow").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babyRightEyeBrow").GetComponent<Renderer>().enabled = false;
		GameObject.Find("babyEyeBall1").GetComponent<Renderer>().enabled = true;
		GameObject.Find("babyEyeBall2").GetComponent<Renderer>().enabled = true;
		GameObject.Find("babySmile").GetComponent<Renderer>().enabled = true;
	}



	/// <summary>
	/// Shared end of a rub or ice tween; oncompleteparams passes in the tool that was used. It
	/// stops the repeating rub and any pending cry, hides the tool, removes its Drag and slides it
	/// down. toolCounter then picks the next stage: 1 readies the vial and tray, and 2 readies the
	/// bandage and sends the ice tool away to the left.
	/// </summary>
	void toolDisable(GameObject toolObj)
	{
		GameManager.Instance.playSparkSoundRandomly ();
		CancelInvoke ("rubSound");
		CancelInvoke ("crySound");
		StartCoroutine (playParticle ());
		toolObj.GetComponent<Renderer>().enabled=false;
		Destroy (toolObj.GetComponent<Drag> ());

		GameObject.Find ("pointer").GetComponent<Renderer> ().enabled = false;
		iTween.MoveTo(toolObj,iTween.Hash("y",-6.0990725f,"easeType", iTween.EaseType.easeInBack,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));

		if (toolCounter == 1) {
			GameManager.Instance.isZoom = false;
			addScaling (GameObject.Find ("scene2tool2Bottle"));
			addDrag (GameObject.Find ("scene2tool2Bottle"));

			iTween.MoveTo(GameObject.Find ("tray"),iTween.Hash("x",-1.582314f,"easeType", iTween.EaseType.easeInBack,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));

			isTool2BottleEnable = true;
			// Leaves toolCounter at 2, the same value the ice stage sets again before its own
			// toolDisable call.
			toolCounter++;
		}
		else if(toolCounter==2)
		{
			isBandageEnable = true;
			GameManager.Instance.isZoom = false;

			addScaling (GameObject.Find ("Scene2tool4"));
			addDrag (GameObject.Find ("Scene2tool4"));

			iTween.MoveTo(GameObject.Find ("Scene2tool3"),iTween.Hash("x",-9.582314f,"easeType", iTween.EaseType.easeInBack,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));
		}
	}


	/// <summary>
	/// Each call adds a further scalingEffect, and removeScaling destroys only the one GetComponent
	/// returns, so adding twice without removing leaves one behind.
	/// </summary>
	void addScaling(GameObject toolObj)
	{
		toolObj.AddComponent<scalingEffect>();
	}

	void removeScaling(GameObject toolObj)
	{
		Destroy (toolObj.GetComponent<scalingEffect> ());
	}

	/// <summary>
	/// Recenters the object's BoxCollider, so the object must already have one, since GetComponent
	/// returns null otherwise.
	/// </summary>
	void addDrag(GameObject toolObj)
	{
		toolObj.AddComponent<Drag> ();
		toolObj.GetComponent<BoxCollider>().center=new Vector3(0.0f,0.0f,0.0f);
	}

	void removeDrag(GameObject toolObj)
	{
		Destroy (toolObj.GetComponent<Drag> ());
	}

	void disablePointer()
	{
		GameObject.Find ("pointer").GetComponent<Renderer> ().enabled = false;
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, so the collider still exists for the rest of
	/// the current Update.
	/// </summary>
	void destroyCollider(GameObject toolObj)
	{
		Destroy (toolObj.GetComponent<BoxCollider> ());
	}

	/// <summary>
	/// Completion callback for the fill animation. It makes the syringe draggable and upright again
	/// and slides the tray and vial away to x -6.099. It then arms stage 5 through
	/// isTool2InjectionFilledEnabled and records GameManager.isInjectionFilled.
	/// </summary>
	void animationCompleted(tk2dSpriteAnimator obj1,tk2dSpriteAnimationClip obj2)
	{
		GameObject.Find("gameplay_injectionfill_sparkle").GetComponent<AudioSource>().Play();
		StartCoroutine (playParticle ());
		GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp1");
		addScaling (GameObject.Find ("scene2tool2Injection"));
		addDrag (GameObject.Find ("scene2tool2Injection"));
		GameObject.Find ("scene2tool2Injection").transform.rotation = Quaternion.Euler (new Vector3 (0, 0, 0));
		iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -6.0990725f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", "", "oncompletetarget", transform.gameObject));
		iTween.MoveTo (GameObject.Find ("scene2tool2Bottle"), iTween.Hash ("x", -6.0990725f, "easeType", iTween.EaseType.easeInBack, "time", 1f, "onComplete", "", "oncompletetarget", transform.gameObject));
		GameManager.Instance.isInjectionFilled = true;
		isTool2InjectionFilledEnabled = true;
	}

	/// <summary>
	/// Runs 3 s after a cry starts and restores the face: crying sprite and tears off, animated
	/// eyes on. The eyelid sprite comes back for babies 2 to 4 only, since baby 5 starts without
	/// it.
	/// </summary>
	IEnumerator disableSoundAndCryParticle()
	{
		yield return new WaitForSeconds (3);
		GameObject.Find ("babyEyeShadeCry").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyEyeShadeAnim").GetComponent<Renderer> ().enabled = true;
		GameObject.Find ("babyEyeTears1").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("babyEyeTears2").GetComponent<Renderer> ().enabled = false;
		if (GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 3 || GameManager.Instance.babyCounter == 4) {
			GameObject.Find ("eyeShade").GetComponent<Renderer> ().enabled = true;
		}
	}

	/// <summary>
	/// Completion callback for the inject animation: it stops the animator, shows the injection
	/// mark, then hands over to endInjection.
	/// </summary>
	void injectionAnimationReverseCompleted(tk2dSpriteAnimator obj1,tk2dSpriteAnimationClip obj2)
	{
		GameObject.Find ("scene2tool2Injection").GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("babyInjectionSpot").GetComponent<Renderer> ().enabled = true;
		StartCoroutine (endInjection ());

	}

	/// <summary>
	/// Two seconds after the injection, hides the bar, plays the reward and cancels any pending
	/// cry. Babies 2 and 5 go back to the vial stage with a tap-to-open vial and the dip flag
	/// cleared, until InjectionCounter reaches 2. Other babies, and babies 2 and 5 on that second
	/// run, send the syringe away, bring in the Tools group and arm the ice stage.
	/// </summary>
	IEnumerator endInjection()
	{
		yield return new WaitForSeconds (2);

		GameObject.Find ("barBg").GetComponent<Renderer> ().enabled = false;
		GameObject.Find ("barAnim").GetComponent<Renderer> ().enabled = false;

		GameObject.Find ("gameplay_injectionfill_sparkle").GetComponent<AudioSource> ().Play ();
		StartCoroutine (playParticle ());
		CancelInvoke ("crySound");
		GameManager.Instance.isZoom = false;
		GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp2");
		if(GameManager.Instance.babyCounter==2||GameManager.Instance.babyCounter==5)
		{
				GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (1.55484f, -1.411681f);
				GameObject.Find ("scene2tool2Bottle").transform.localPosition = new Vector2 (2.594593f, -1.508602f);
				GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dSprite> ().SetSprite ("bottle 2_option_tray");
			addScaling (GameObject.Find ("scene2tool2Bottle"));
			addDrag (GameObject.Find ("scene2tool2Bottle"));
			removeScaling (GameObject.Find ("scene2tool2Injection"));

			iTween.MoveTo(GameObject.Find ("tray"),iTween.Hash("x",-1.582314f,"easeType", iTween.EaseType.easeInBack,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));

			isTool2BottleEnable = true;
			isInjectionBottle = true;
				// Clearing this re-arms the bowl test at the top of Update.
				GameManager.Instance.isTool1DipInsideBowl = false;
			GameManager.Instance.isInjectionFilled = false;
			InjectionCounter++;
			// True on the second run for babies 2 and 5, since InjectionCounter starts at 0 and is
			// incremented just above. The vial, syringe and tray set up a few lines earlier are
			// then sent away again at once.
			if (InjectionCounter >= 2) 
			{
				GameObject.Find ("scene2tool2Injection").transform.localPosition = new Vector2 (-18.55484f, -1.411681f);
				GameObject.Find ("scene2tool2Bottle").transform.localPosition = new Vector2 (-12.594593f, -1.508602f);
				GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dSprite> ().SetSprite ("bottle 2_option_tray");
				iTween.MoveTo (GameObject.Find ("tray"), iTween.Hash ("x", -126.099075f, "y", -16.099073f, "easeType", iTween.EaseType.easeInBack, "time", 0.1f, "onComplete", "", "oncompletetarget", transform.gameObject));
				iTween.MoveTo(GameObject.Find ("Tools"),iTween.Hash("x",-6.75f,"easeType", iTween.EaseType.easeInElastic,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));
				addScaling (GameObject.Find ("Scene2tool3"));
				addDrag (GameObject.Find ("Scene2tool3"));
				isIceEnable = true;
			}
		}
		else
		{
			iTween.MoveTo(GameObject.Find ("scene2tool2Injection"),iTween.Hash("x",-16.099073f,"y",-16.099073f,"easeType", iTween.EaseType.easeInBack,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));
			iTween.MoveTo(GameObject.Find ("Tools"),iTween.Hash("x",-6.75f,"easeType", iTween.EaseType.easeInElastic,"time", 1f,"onComplete","","oncompletetarget",this.gameObject));
			addScaling (GameObject.Find ("Scene2tool3"));
			addDrag (GameObject.Find ("Scene2tool3"));
			isIceEnable = true;
		}
	}

	/// <summary>
	/// Handler named as messageName on the tk2dButton that Update's second-round branch adds to the
	/// vial. It opens the vial, drops and spins its cap away, and disables the button so it fires
	/// once. It then moves drag from the vial to the syringe; isTool2InjectionEnable is already
	/// true from the second drop, so the fill stage only waits for the syringe.
	/// </summary>
	public void bottleBtn()
	{
		GameObject.Find ("Injection_Break").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("babySmile").GetComponent<tk2dSprite> ().SetSprite("baby"+GameManager.Instance.babyCounter+"Exp1");
		GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dSprite> ().SetSprite ("bottle 2_option_open");
		GameObject.Find ("scene2tool2Bottle").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("bottleTip").GetComponent<Renderer> ().enabled = true;
		iTween.MoveTo(GameObject.Find ("bottleTip"),iTween.Hash("y",-6.0990725f,"easeType", iTween.EaseType.linear,"time", 3f,"onComplete","","oncompletetarget",this.gameObject));
		iTween.RotateBy(GameObject.Find ("bottleTip"),iTween.Hash("z",-360f,"speed", 50f));
		removeScaling (GameObject.Find ("scene2tool2Bottle"));
		removeDrag (GameObject.Find ("scene2tool2Bottle"));
		disablePointer ();
		addScaling (GameObject.Find ("scene2tool2Injection"));
		addDrag (GameObject.Find ("scene2tool2Injection"));
	}



	/// <summary>
	/// First link of a callback chain: rotating tk2dCamera2 to x 40 at speed 8 ends in
	/// CameraMovement3, whose 4 s rotation of "injection environemnet" ends in moveCompleted.
	/// </summary>
	void CameraMovement2()
	{
		
		iTween.RotateTo(GameObject.Find("tk2dCamera2"),iTween.Hash("x",40,"easeType", iTween.EaseType.linear,"speed", 8f,"onComplete","CameraMovement3","oncompletetarget",this.gameObject));

	}	
	/// <summary>
	/// Moves and rotates the environment object together, a 2 s move and a 4 s rotation, and starts
	/// zoomInc 0.3 s later.
	/// </summary>
	void CameraMovement3()
	{

		iTween.MoveTo(GameObject.Find("injection environemnet"),iTween.Hash("x",-15.67f,"y",26.2f,"z",10,"easeType", iTween.EaseType.easeInBack,"time", 2f,"onComplete","","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("injection environemnet"),iTween.Hash("x",16.00002f,"y",292.8f,"z",47.70053f,"easeType", iTween.EaseType.linear,"time", 4f,"onComplete","moveCompleted","oncompletetarget",this.gameObject));
		InvokeRepeating ("zoomInc",0.3f,2.9f);
	}
	/// <summary>
	/// zoomFactor starts at 2.0, so the first call sets 2.6. That already passes 2.4, so the repeat
	/// is cancelled after one step. A lower start or a smaller step would add more zoom steps, 2.9
	/// s apart.
	/// </summary>
	void zoomInc()
	{
		zoomFactor = zoomFactor+0.6f;
		GameObject.Find ("tk2dCamera2").GetComponent<tk2dCamera>().ZoomFactor=zoomFactor;
		if(zoomFactor>=2.4f)
		{
			CancelInvoke ("zoomInc");
		}
	}
	/// <summary>
	/// End of the camera chain: turns off tk2dCamera2 and turns on cameraObj and sceneObj.
	/// </summary>
	void moveCompleted()
	{
		GameObject.Find ("tk2dCamera2").SetActive (false);
		cameraObj.SetActive (true);
		sceneObj.SetActive (true);
	}

	/// <summary>
	/// Returns the local stage flags and counters to their starting values; zoomFactor is left as
	/// it is.
	/// </summary>
	void resetAllSceneValues()
	{
		isTool1Enable=false;
		isTool2BottleEnable=false;
		isTool2InjectionEnable=false;
		isTool2InjectionFilledEnabled=false;
		isInjectionBottle=false;
		isIceEnable=false;
		isBandageEnable=false;
		 toolCounter=1;
		 bottleDropCount = 0;
		 InjectionCounter = 0;
	}

	/// <summary>
	/// Plays the crying clip. It is invoked once 0.3 s after a cry starts, and toolDisable or
	/// endInjection cancel it if it is still pending.
	/// </summary>
	void crySound()
	{
		GameObject.Find("gameplay_injection_babycrying").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Repeated every 0.3 s from the rub and ice stages until toolDisable cancels it.
	/// </summary>
	void rubSound()
	{
		GameObject.Find ("gameplay_injection_cottonrub").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Shows the firework by raising its renderer's sorting order to 50 for 0.9 s, then setting it
	/// back to -50 as Start does. Overlapping calls each restore -50 when their own wait ends, so
	/// the first one to finish hides the effect for all of them.
	/// </summary>
	IEnumerator playParticle()
	{
		GameObject.Find("CFX_Firework_Orange").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		yield return new WaitForSeconds(0.9f);
		GameObject.Find("CFX_Firework_Orange").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = -50;
	}
}
