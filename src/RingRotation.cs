/*
 * Rocks the object forever. rotateAnim1 and rotateAnim2 each tween z to an absolute 2 or -2
 * degrees over one second, and each names the other as its oncomplete callback.
 */
using UnityEngine;

public class RingRotation : MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
			rotateAnim1();
		}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void rotateAnim1()
	{
		Debug.Log ("abc");
		iTween.RotateTo(gameObject, iTween.Hash ("z",2, "time",1.0f, "easeType",iTween.EaseType.easeInBounce, "oncomplete", "rotateAnim2", "oncompletetarget", this.transform.gameObject));
	}
	
	void rotateAnim2()
	{
		iTween.RotateTo(gameObject, iTween.Hash ("z",-2, "time",1.0f, "easeType",iTween.EaseType.easeInBounce, "oncomplete", "rotateAnim1", "oncompletetarget", this.transform.gameObject));
	}
}
