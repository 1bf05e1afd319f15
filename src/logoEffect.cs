using UnityEngine;

public class logoEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

		titleAnim1 ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// titleAnim1 and titleAnim2 start each other on completion, so the scale pulses between 0.8
	/// and 0.85 forever, 0.4 seconds each way.
	/// </summary>
	void titleAnim1()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.8,"y", 0.8,"time", 0.4f, "oncomplete", "titleAnim2","oncompletetarget", transform.gameObject));
		
	}
	void titleAnim2()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x", 0.85,"y", 0.85,"time", 0.4f, "oncomplete", "titleAnim1","oncompletetarget", transform.gameObject));
	}
}
