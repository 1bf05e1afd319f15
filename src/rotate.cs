using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Swings z to -5 degrees and back, 1.9 seconds each way, forever.
		iTween.RotateTo(gameObject, iTween.Hash("z",-5.0f, "loopType", iTween.LoopType.pingPong, "time",1.9f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
