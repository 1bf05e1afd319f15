using UnityEngine;

public class RotateToAndFro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Swings between -12 degrees and the starting angle, back and forth without end.
		iTween.RotateFrom (gameObject, iTween.Hash ("z",-12f, "loopType",iTween.LoopType.pingPong, "speed",35f ));
		}

	// Update is called once per frame
	void Update () {
	
	}
}
