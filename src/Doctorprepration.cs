using UnityEngine;

/// <summary>
/// Keeps the three pointers from GameManager alive across scene loads and starts the gameplay
/// audio.
/// </summary>
public class Doctorprepration : MonoBehaviour
{
	
	// Use this for initialization
	void Start () 
	{

		// DontDestroyOnLoad only applies to root objects, so these pointers must not be children
		// of another object.
		DontDestroyOnLoad (GameManager.Instance.pointer1);//to set the first pointer to not destroy when another scene is loaded
		DontDestroyOnLoad (GameManager.Instance.pointer2);//to set the second pointer to not destroy when another scene is loaded
		DontDestroyOnLoad (GameManager.Instance.pointer3);//to set the third pointer to not destroy when another scene is loaded
		GameObject.Find ("GamePlay").GetComponent<AudioSource>().Play ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Method names here are matched by string from button messages, so the spellings must stay as
	/// they are.
	/// </summary>
	void bakward()  //plays the button click sound when the backward arrow is clicked
	{
		GameObject.Find("buttonclick").GetComponent<AudioSource> ().Play();
	}

	void farward ()
	{

	}



}
