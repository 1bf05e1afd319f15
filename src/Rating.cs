/*
 * Handles the buttons of the rating dialog that FinalScene shows. Each closing path hides the
 * dialog's renderer, clears GameManager.isRatingDialog and shrinks "BG" to zero over 0.5 seconds.
 * Only rateUs also saves RatingDialogs, which stops the dialog from appearing again.
 */
using UnityEngine;

public class Rating : MonoBehaviour
{
		private GameObject rateUsDialog;

		void Start ()
		{
		
				rateUsDialog = GameObject.Find ("RatingDialog");

				// Pulses the "Rate" object between its width and 0.98 in a linear ping-pong loop
				// that never ends.
				iTween.ScaleTo (GameObject.Find ("Rate"), iTween.Hash ("x", 0.98, "loopType", iTween.LoopType.pingPong, "speed", 0.1f, "easeType", iTween.EaseType.linear));
		
		
		}
	
		// Update is called once per frame
		void Update ()
		{
		
		}

		public void SendEmail ()
		{

				GameManager.Instance.isRatingDialog = false;

				GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled = false;
				
				iTween.ScaleTo (GameObject.Find ("BG"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", this.transform.gameObject));
		
				// MyEscapeURL turns "a b" into "a+b" and then into "a%20b", so spaces survive in
				// the mailto subject. A literal plus sign is already encoded as %2B, so it is not
				// affected.
				string mySubject = MyEscapeURL ("Feeback: Baby Vaccination Injection | v1.0.2 | Android");

				string myBody = MyEscapeURL ("");
				
				Application.OpenURL ("mailto:" + ConsoliAds.Instance.supportEmail + "?subject=" + mySubject + "&body=" + myBody);
				}
		string MyEscapeURL (string url)
		{
				return WWW.EscapeURL (url).Replace ("+", "%20");
		}
		
		public void rateUs ()
		{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.brivabex.baby.vaccination.injection");
				
				GameManager.Instance.isRatingDialog = false;
				
				GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled = false;
				iTween.ScaleTo (GameObject.Find ("BG"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", this.transform.gameObject));
		
				// After this is saved, FinalScene.ShowRateUsDialog no longer shows the dialog. The
				// time is kept as text in the device's current culture format.
				PlayerPrefsX.SetBool("RatingDialogs",true); 
		
				PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());

		}
		/// <summary>
		/// Opens the store page only. It leaves the dialog open and saves nothing.
		/// </summary>
		public void rateUsBtn ()
		{
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.brivabex.baby.vaccination.injection");
		}
		/// <summary>
		/// Closes without saving RatingDialogs, so the dialog returns on the next report screen.
		/// </summary>
		public void destroyDialog ()
		{
				GameObject.Find ("RatingDialog").GetComponent<Renderer> ().enabled = false;
				GameManager.Instance.isRatingDialog = false;
				iTween.ScaleTo (GameObject.Find ("BG"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5, "easeType", iTween.EaseType.linear, "onComplete", string.Empty, "oncompletetarget", this.transform.gameObject));

}
}
