using UnityEngine;

public class rotate3d : MonoBehaviour {

	// Use this for initialization
	void Start () {

		bobSpeed = 1.0f;
		bobHeight = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, Mathf.Sin (Time.time * bobSpeed) * bobHeight, gameObject.transform.localPosition.z);
	}

	float bobSpeed;
	float bobHeight;
}
