using UnityEngine;

public class rotate3d : MonoBehaviour {

	// Use this for initialization
	void Start () {

		bobSpeed = 1.0f;
		bobHeight = 0.5f;
		// Runs once, so the height depends on Time.time at start and stays within -0.5 to 0.5.
		gameObject.transform.localPosition = new Vector3(0.0f, Mathf.Sin (Time.time * bobSpeed) * bobHeight, 0.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	float bobSpeed;
	float bobHeight;
}
