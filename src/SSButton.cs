/*
 * Makes a tk2d sprite act as a mouse button. Each frame, Update tests whether the left button was
 * released inside a screen rectangle built from the sprite's bounds and, if so, raises
 * TouchDown_Click_Event. Start must have set sprite before createRect reads it.
 */
using UnityEngine;

public class SSButton : MonoBehaviour {


	private tk2dSprite sprite;
	public Sprite texture1;
	public Sprite texture2;
	



	private GameObject obj;
	private MeshRenderer render;

	private iTween.EaseType easeType;
	private float speed = 10f;


	public event System.Action TouchDown_Click_Event;

	void Start () {
		Debug.Log("Second");
		sprite = GetComponent<tk2dSprite>();



	}
	
	void Update()
	{
		// Flips y to a top-left origin so it matches the rectangle that createRect builds.
		Vector2 mousePos1 = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		
		if(Input.GetMouseButtonDown(0))
		{
			
						if(createRect().Contains(mousePos1))
						{
						
						}
		}
		
		
		else if(Input.GetMouseButtonUp(0))
		{
						// Only a release fires the event, and the press branch does nothing. A
						// press that starts elsewhere and ends over the sprite still counts.
						if(createRect().Contains(mousePos1))
			{
				if(TouchDown_Click_Event!=null)
				{
					TouchDown_Click_Event.Invoke();
				}
			
			}
		}
	}

	private Rect createRect()
	{


				// The rectangle is centered on the sprite's screen position, with y measured from
				// the top of the screen. Its width and height are the bounds times 100, passed
				// through Utils.getX and Utils.getY.
				return new Rect((Camera.main.WorldToScreenPoint(transform.position).x) - (Utils.getX(sprite.GetBounds().size.x * 100) / 2), (Screen.height - (Camera.main.WorldToScreenPoint(transform.position).y)) - (Utils.getY(sprite.GetBounds().size.y * 100) / 2), Utils.getX(sprite.GetBounds().size.x * 100), Utils.getY(sprite.GetBounds().size.y * 100));
	
	
		}






}
