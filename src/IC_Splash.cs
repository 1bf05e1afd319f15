using UnityEngine;

/// <summary>
/// Loads scene 1 when the rainbow animation finishes.
/// </summary>
public class IC_Splash : MonoBehaviour
{

// Use this for initialization
	void Start ()
	{

				// Plain assignment replaces any handler already on AnimationCompleted rather than
				// adding to it.
				GameObject.Find ("sprRainbow").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = new System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> (animationCompleted);

		}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

		void animationCompleted (tk2dSpriteAnimator obj1, tk2dSpriteAnimationClip obj2)
		{
		Application.LoadLevel (1);
		
		}	
}
