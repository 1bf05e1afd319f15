using UnityEngine;

public class soundLoop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Keeps this named audio object alive across scene loads. Find sees only active objects.
		sound = GameObject.Find("OPERATE - DELIVERY SCENE");
		DontDestroyOnLoad(sound);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	GameObject sound;
}
