using UnityEngine;

public class rotation : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		rotate1();
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// rotate1 and rotate2 start each other on completion, rocking x between 25 and -25 degrees,
	/// one second per leg.
	/// </summary>
	public void rotate1()
	{
		iTween.RotateTo(gameObject, iTween.Hash("x",25, "time", 1.0f, "oncomplete", "rotate2","oncompletetarget", transform.gameObject));
	}
	public void rotate2()
	{
		iTween.RotateTo(gameObject, iTween.Hash("x",-25, "time", 1.0f, "oncomplete", "rotate1","oncompletetarget", transform.gameObject));
	}



}
