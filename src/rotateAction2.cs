using UnityEngine;

public class rotateAction2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Uses "speed" instead of "time", so each swing's length depends on the angle to cover.
		iTween.RotateTo(gameObject, iTween.Hash("y",-12.0f, "loopType", iTween.LoopType.pingPong, "speed",35f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
