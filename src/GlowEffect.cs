using UnityEngine;

/// <summary>
/// Fades the sprite's alpha between 0 and 1 by speed per frame, so the fade rate depends on frame
/// rate.
/// </summary>
public class GlowEffect : MonoBehaviour {
public float speed;
	float alphaVal=1.0f;
	bool decAlpha = true; // True: alpha value will decrease
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(decAlpha)
		{
		decreaseAlpha();
		}else{
		increaseAlpha();
		}
	}
	void decreaseAlpha()
	{
		// The value can overshoot below 0 by up to one step before the direction flips; Color
		// clamps it when drawn.
		if(alphaVal<=0.0f)
		{
			decAlpha=false;
		}else{
		alphaVal-=speed;
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,alphaVal);
		}
	}
	
	void increaseAlpha()
	{
		if(alphaVal>=1.0f)
		{
			decAlpha=true;
		}else{
		alphaVal+=speed;
		gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1,alphaVal);
	}
	}
}
