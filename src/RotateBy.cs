using UnityEngine;

public class RotateBy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Full clockwise turns looped forever at 50 degrees per second.
		iTween.RotateBy (gameObject, iTween.Hash ("z",-360.0f, "speed",50f, "loopType",iTween.LoopType.loop));
		}

	
	// Update is called once per frame
	void Update () {
	
	}
}
