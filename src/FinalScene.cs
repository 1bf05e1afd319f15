/*
 * Runs the end-of-level report screen. Start hides the rating and replay dialogs and fills in the
 * vaccine sprites and the baby's weight and height from GameManager.Instance.babyCounter. It also
 * shows an ad unless REMOVEAD_LOCKED is saved as false, and starts the sound, firework and rating
 * coroutines. The home, next-vaccine and replay-yes handlers unlock levels 1 through babyCounter +
 * 1, capped at 5, on GameManager before loading a scene: home loads build index 0 and the other
 * two load index 1. replayBtnPressed and replayNo form a pair: the first dims the screen and hides
 * and disables the main buttons behind a yes/no dialog, and the second restores them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FinalScene : MonoBehaviour
{
		/// <summary>
		/// Stays 0 unless babyCounter is 1 to 5. It is printed through string concatenation, so 6f
		/// shows as "6 lbs" and 3.3f as "3.3 lbs".
		/// </summary>
		float babyWeight;
		string strBabyWeight;
		string strBabyHeight;

		bool isClick;

		/// <summary>
		/// Overwritten in Start with babyCounter + 1 and used to pick the "vaccination" sprite for
		/// the next dose.
		/// </summary>
		int nextVaccineNo = 1;
		int babyHeight = 12;

		void Start ()
		{
			
				// The rating dialog starts hidden. ShowRateUsDialog turns its renderer back on
				// after one second if the player has not rated yet.
				GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled=false;
				// Both overlays are drawn at 70% opacity, so the report shows through them.
				GameObject.Find ("RatingDialog").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.7f);
				GameObject.Find ("blackSheet").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.7f);
				// Starts the self-restarting loop that keeps moving the firework; see particlePos.
				StartCoroutine (particlePos ());
			
				
				Debug.Log ("in finaaaaaaal scene");
				// A sorting order of 50 draws the firework in front of renderers with a lower
				// order in the same sorting layer.
				GameObject.Find ("CFX_Firework_Red").GetComponent<ParticleSystem> ().GetComponent<Renderer> ().sortingOrder = 50;
				// Bounces the next-vaccine button to full scale over one second. Its renderer and
				// button are switched on or off further down according to babyCounter.
				iTween.ScaleTo (GameObject.Find ("Btn_NextVaccine"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.0, "easeType", iTween.EaseType.easeInOutBounce, "onComplete", string.Empty, "oncompletetarget", this.transform.gameObject));
				ConsoliAds.Instance.LogScreen ("inside finalscene");
				// The default of true means an ad shows when the key was never saved. Ads are
				// skipped only when REMOVEAD_LOCKED holds a value other than 1.
				if (PlayerPrefsX.GetBool ("REMOVEAD_LOCKED", true) == true) {
						
						ConsoliAds.Instance.ShowAd (5);
				}
				// Plays the applause and, 1.5 seconds later, the report audio, while Start carries
				// on.
				StartCoroutine (VaccinSound ());                        

				// The replay dialog and its yes/no buttons start invisible and unclickable. Only
				// replayBtnPressed shows them.
				GameObject.Find ("replayDialog").GetComponent<Renderer> ().enabled=false;
				GameObject.Find ("noBtn").GetComponent<Renderer> ().enabled=false;
				GameObject.Find ("yesBtn").GetComponent<Renderer> ().enabled=false;
				GameObject.Find ("noBtn").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("yesBtn").GetComponent<tk2dButton> ().enabled = false;
		
				// The dimming sheet stays hidden until the replay dialog opens.
				GameObject.Find ("blackSheet").GetComponent<Renderer> ().enabled=false;
		
				// For example, a counter of 2 gives 3 here.
				nextVaccineNo = GameManager.Instance.babyCounter + 1;
		
				// Counters 1 to 4 have a next dose to show. Any other value, including 5, takes
				// the else path, which shows goodJob instead of the next-vaccine details.
				if (GameManager.Instance.babyCounter == 1 || GameManager.Instance.babyCounter == 2 || GameManager.Instance.babyCounter == 3 || GameManager.Instance.babyCounter == 4) {
						// With babyCounter 2 this picks the sprites "vaccination2" for the
						// injected dose, "vaccination3" for the next one and "duration2" for the
						// wait.
						GameObject.Find ("vaccinationInjected").GetComponent<tk2dSprite> ().SetSprite ("vaccination" + GameManager.Instance.babyCounter);
						GameObject.Find ("nextVaccination").GetComponent<tk2dSprite> ().SetSprite ("vaccination" + nextVaccineNo);
						GameObject.Find ("vaccinationDuration").GetComponent<tk2dSprite> ().SetSprite ("duration" + GameManager.Instance.babyCounter);
						GameObject.Find ("goodJob").GetComponent<Renderer> ().enabled=false;
						GameObject.Find ("Btn_NextVaccine").GetComponent<Renderer> ().enabled=true;
						GameObject.Find ("Btn_NextVaccine").GetComponent<tk2dButton> ().enabled = true;
		
						
				} else {
						// Only the given dose is shown. All next-dose sprites are hidden, and the
						// next button is both hidden and disabled so it cannot be tapped.
						GameObject.Find ("vaccinationInjected").GetComponent<tk2dSprite> ().SetSprite ("vaccination" + GameManager.Instance.babyCounter);
						GameObject.Find ("nextVaccination").GetComponent<Renderer> ().enabled=false;
						GameObject.Find ("vaccinationDuration").GetComponent<Renderer> ().enabled=false;
						GameObject.Find ("sprNextVaccination").GetComponent<Renderer> ().enabled=false;
						GameObject.Find ("sprAgeforNextVaccination").GetComponent<Renderer> ().enabled=false;
		
						GameObject.Find ("goodJob").GetComponent<Renderer> ().enabled=true;
						GameObject.Find ("Btn_NextVaccine").GetComponent<Renderer> ().enabled=false;
						GameObject.Find ("Btn_NextVaccine").GetComponent<tk2dButton> ().enabled = false;
				}
				// Weight and height per vaccine step. For a counter outside 1 to 5, babyWeight
				// stays 0 and babyHeight keeps its initial 12.
				if (GameManager.Instance.babyCounter == 1) {
						babyWeight = 3.3f;
						babyHeight = 12;

				} else if (GameManager.Instance.babyCounter == 2) {
						babyWeight = 6f;
						babyHeight = 13;

				} else if (GameManager.Instance.babyCounter == 3) {
						babyWeight = 7.8f;
						babyHeight = 14;

				} else if (GameManager.Instance.babyCounter == 4) {
						babyWeight = 9.2f;
						babyHeight = 15;

				} else if (GameManager.Instance.babyCounter == 5) {
						babyWeight = 9.5f;
						babyHeight = 16;

				}	

				// With babyCounter 2 this gives "6 lbs", and the line below gives "13 inch".
				strBabyWeight = "" + babyWeight + " lbs";
				GameObject.Find ("babyWeight").GetComponent<tk2dTextMesh> ().text = strBabyWeight;
				strBabyHeight = "" + babyHeight + " inch";
				GameObject.Find ("babyHeight").GetComponent<tk2dTextMesh> ().text = strBabyHeight;

				// Started last, after all the report text is set.
				StartCoroutine (ShowRateUsDialog ());

		}

		

		/// <summary>
		/// Looks each audio object up by name when it plays, so both objects must exist in the
		/// scene.
		/// </summary>
		IEnumerator VaccinSound ()
		{
				GameObject.Find ("gameplay_finalscene_crowd applause").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds(1.5f);
		GameObject.Find ("VACCINATION REPORT").GetComponent<AudioSource> ().Play ();
		}

		/// <summary>
		/// A missing RatingDialogs key reads as false, because GetBool compares the stored int with
		/// 1. Only Rating.rateUs saves it as true, so closing or emailing lets the dialog come back
		/// on the next visit.
		/// </summary>
		IEnumerator ShowRateUsDialog ()
		{
				if (PlayerPrefsX.GetBool ("RatingDialogs") == false) {
						yield return new WaitForSeconds (1.0f);
						GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled = true;
						// Grows the dialog background to full size over 0.5 seconds. Rating's
						// close handlers shrink it back to 0.
						iTween.ScaleTo (GameObject.Find ("BG"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.5, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", this.transform.gameObject));
				}

		// This is saved on every visit. When the dialog is shown, it is saved only after the
		// one-second wait.
		PlayerPrefsX.SetBool ("isRatingFirstTime", true);
		}



		// Update is called once per frame
		void Update ()
		{
		
		
		
		}

		/// <summary>
		/// Clears GameManager's flags first, then unlocks levels 1 through babyCounter + 1, capped
		/// at 5. For example, a counter of 3 enables levels 1 to 4, and counters 4 and 5 both
		/// enable levels 1 to 5. A counter outside 1 to 5 leaves every level flag as the reset left
		/// it.
		/// </summary>
		public void nextVaccineBtnPressed ()
		{
				GameManager.Instance.resetBoolValues ();
				ConsoliAds.Instance.LogScreen ("next vaccine btn pressed");
				if (GameManager.Instance.babyCounter == 1) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						Debug.Log ("inside level2");
			
				} else if (GameManager.Instance.babyCounter == 2) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						Debug.Log ("inside level3");

				} else if (GameManager.Instance.babyCounter == 3) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						Debug.Log ("inside level4");
						
				} else if (GameManager.Instance.babyCounter == 4) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						GameManager.Instance.isLevel5Enabled = true;
						Debug.Log ("inside level5");

				} else if (GameManager.Instance.babyCounter == 5) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						GameManager.Instance.isLevel5Enabled = true;
		
				}
				// Loads the scene at build index 1. homeBtnPressed loads index 0 instead.
				Application.LoadLevel (1);
				

		}

		/// <summary>
		/// Uses the same reset and unlock ladder as nextVaccineBtnPressed, so both buttons leave
		/// the same levels open. Only the target scene differs.
		/// </summary>
		public void homeBtnPressed ()
		{
				GameManager.Instance.resetBoolValues ();
				ConsoliAds.Instance.LogScreen ("home btn pressed");
				if (GameManager.Instance.babyCounter == 1) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						Debug.Log ("inside level2");
			
				} else if (GameManager.Instance.babyCounter == 2) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						Debug.Log ("inside level3");

				} else if (GameManager.Instance.babyCounter == 3) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						Debug.Log ("inside level4");
						
				} else if (GameManager.Instance.babyCounter == 4) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						GameManager.Instance.isLevel5Enabled = true;
						Debug.Log ("inside level5");

				} else if (GameManager.Instance.babyCounter == 5) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						GameManager.Instance.isLevel5Enabled = true;
		
				}

				Application.LoadLevel (0);
		
		}

		/// <summary>
		/// Opens the modal replay prompt. The main buttons are disabled and made fully transparent
		/// and the dark sheet is shown, so only the yes/no buttons can be used. replayYes or
		/// replayNo undoes this.
		/// </summary>
		public void replayBtnPressed ()
		{
				Debug.Log ("replayBtnPressed");	
				GameObject.Find ("blackSheet").GetComponent<Renderer> ().enabled=true;
				GameObject.Find ("Btn_camera").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn_Home").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn_replay").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("Btn_NextVaccine").GetComponent<tk2dButton> ().enabled = false;

				// Alpha 0 hides the buttons while their objects stay in place. replayNo sets alpha
				// back to 1.
				GameObject.Find ("Btn_camera").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Btn_Home").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Btn_replay").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				GameObject.Find ("Btn_NextVaccine").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		
				GameObject.Find ("replayDialog").GetComponent<Renderer> ().enabled=true;
				GameObject.Find ("noBtn").GetComponent<Renderer> ().enabled=true;
				GameObject.Find ("yesBtn").GetComponent<Renderer> ().enabled=true;

		// Gives the dialog a 0.3 punch in x and y over one second as it appears.
		iTween.PunchScale(GameObject.Find("replayDialog"), iTween.Hash("x",0.3, "y",0.3, "time",1, "oncompletetarget", this.transform.gameObject));


				// The yes/no buttons are enabled only after their renderers are turned on, so they
				// are never clickable while invisible.
				GameObject.Find ("noBtn").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("yesBtn").GetComponent<tk2dButton> ().enabled = true;

		}
	
		/// <summary>
		/// Unlocks the same levels as the other handlers, but without calling resetBoolValues
		/// first. It then closes the dialog, turns the main buttons back on and reloads build index
		/// 1.
		/// </summary>
		void  replayYes ()
		{
				Debug.Log ("replay yes btn pressed");
				if (GameManager.Instance.babyCounter == 1) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						Debug.Log ("inside level2");
			
				} else if (GameManager.Instance.babyCounter == 2) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						Debug.Log ("inside level3");

				} else if (GameManager.Instance.babyCounter == 3) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						Debug.Log ("inside level4");
						
				} else if (GameManager.Instance.babyCounter == 4) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						GameManager.Instance.isLevel5Enabled = true;
						Debug.Log ("inside level5");

				} else if (GameManager.Instance.babyCounter == 5) {
						GameManager.Instance.isLevel1Enabled = true;
						GameManager.Instance.isLevel2Enabled = true;
						GameManager.Instance.isLevel3Enabled = true;
						GameManager.Instance.isLevel4Enabled = true;
						GameManager.Instance.isLevel5Enabled = true;
		
				}
	
				GameObject.Find ("noBtn").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("yesBtn").GetComponent<tk2dButton> ().enabled = false;
				
				GameObject.Find ("noBtn").GetComponent<Renderer> ().enabled=false;
				GameObject.Find ("yesBtn").GetComponent<Renderer> ().enabled=false;

				GameObject.Find ("replayDialog").GetComponent<Renderer> ().enabled=false;


				GameObject.Find ("Btn_camera").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn_Home").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn_replay").GetComponent<tk2dButton> ().enabled = true;



				GameObject.Find ("blackSheet").GetComponent<Renderer> ().enabled=false;
				Application.LoadLevel (1);
		}

		/// <summary>
		/// Cancelled replay: hides the dialog and restores the main buttons to enabled (the next
		/// button only while it is shown) and fully opaque, undoing replayBtnPressed.
		/// </summary>
		void replayNo ()
		{

				GameObject.Find ("noBtn").GetComponent<tk2dButton> ().enabled = false;
				GameObject.Find ("yesBtn").GetComponent<tk2dButton> ().enabled = false;
		
				GameObject.Find ("noBtn").GetComponent<Renderer> ().enabled=false;
				GameObject.Find ("yesBtn").GetComponent<Renderer> ().enabled=false;
		
				GameObject.Find ("replayDialog").GetComponent<Renderer> ().enabled=false;
		
				GameObject.Find ("Btn_camera").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn_Home").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn_replay").GetComponent<tk2dButton> ().enabled = true;
				GameObject.Find ("Btn_NextVaccine").GetComponent<tk2dButton> ().enabled = GameObject.Find ("Btn_NextVaccine").GetComponent<Renderer> ().enabled;

				GameObject.Find ("Btn_camera").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Btn_Home").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Btn_replay").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
				GameObject.Find ("Btn_NextVaccine").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		
		GameObject.Find ("blackSheet").GetComponent<Renderer> ().enabled=false;
		
		}

		/// <summary>
		/// Every 1.6 seconds it moves the firework to a random point, with x between -2.4 and 2.4
		/// and y from Random.Range(2.65f, -3.07f), then starts a fresh copy of itself. Each copy
		/// ends after starting the next, so only one is ever waiting at a time. The chain runs
		/// until this object is destroyed, for example by a scene load.
		/// </summary>
		IEnumerator particlePos(){


				yield return new WaitForSeconds(1.6f);
						float randx = Random.Range (-2.4f, 2.4f);
						float randy = Random.Range (2.65f, -3.07f);
						GameObject.Find ("CFX_Firework_Red").GetComponent<ParticleSystem> ().transform.position = new Vector2 (randx, randy);

						StartCoroutine(particlePos());

				}

}
