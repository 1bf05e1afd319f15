using UnityEngine;
using System.Collections;

/// <summary>
/// Makes this object's renderer flash: visible 0.3 seconds, hidden 1.7 seconds, a 2 second cycle.
/// </summary>
public class BlinkLight : MonoBehaviour
{
	GameObject sprBlink;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (blinkEffect ());//used to start all the coroutines inside the script
	}
	// Update is called once per frame
	void Update ()
	{
	
	}

	IEnumerator blinkEffect () //used to make the selectionbtns inside the chart popup active or not at intervals of time
	{
		gameObject.GetComponent<Renderer>().enabled = true;//selectionbtns are enabled
		// The logged text is the opposite of the state being set.
		Debug.Log ("false");
		yield return new WaitForSeconds (0.3f);
		Debug.Log ("true");
		gameObject.GetComponent<Renderer>().enabled = false;//selectionbts are disabled
		yield return new WaitForSeconds (1.7f);
		// Restarts itself each cycle, so blinking only stops when the object is destroyed or
		// disabled.
		StartCoroutine (blinkEffect ());
	}
}
