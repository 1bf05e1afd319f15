using UnityEngine;

// put this script on an object with a collider
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {
	
	/// <summary>
	/// Listeners are raised on press, every drag frame and release; each check skips the call when
	/// nobody subscribed.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	
	private Vector3 initialPos;
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector2 PointerPos; //used to set the pointer in the scene
	private int initialSortingOrder;//sorting order the tool had before it was pressed
	/// <summary>
	/// Starts at 200 and grows by one per press, so the last picked tool draws above the earlier
	/// ones and above ordinary scene sprites.
	/// </summary>
	private int nextSortingOrder=200;//used to set the sorting order of the pressed tool
	// Use this for initialization
	void Start ()	
	{
		// Each Drag instance hides the shared "pointer" at start, so it only appears once a tool
		// is pressed.
		disableBlinkingPointer ();//to disable the pointer that is showing in the scene
	}

	void OnMouseDown()	//to select the object and to play the audios
	{
		initialPos.x = transform.position.x;
		initialPos.y = transform.position.y;

       // screenPoint is never assigned, so its z is 0 and the mouse is converted at the camera's
       // own depth; offset keeps the grab point from jumping to the cursor.
       offset = (gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));

		Cursor.visible = false;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		// The original order is saved so OnMouseUp can restore it after the raised drag order.
		initialSortingOrder=gameObject.GetComponent<Renderer>().sortingOrder;//used to set the sorting order of the scene objects
		gameObject.GetComponent<Renderer>().sortingOrder=nextSortingOrder++;
		if (gameObject == GameObject.Find ("scene2tool1")) {
			GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource>().Play();//to play the audio while the object is pressed
			// The swab only points at the baby after it has been dipped in the bowl; before that,
			// no pointer is shown.
			if (GameManager.Instance.isTool1DipInsideBowl) {
				GameManager.Instance.isZoom=true;//on checking the object iszoom is set to true
				// babyCounter values 2 and 4 share one target position; any value outside 1 to 5
				// shows no pointer.
				if (GameManager.Instance.babyCounter == 1) {
					blinkingPointer (new Vector3 (-0.02828383f, -0.5532484f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 2) {
					blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 3) {
					blinkingPointer (new Vector3 (-0.08166018f, -0.9187149f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 4) {
					blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 5) {
					blinkingPointer (new Vector3 (-0.4719392f, 0.5997216f, 10f));//making the pointer to blink with specfied position
				}
			}
			
		}
		if (gameObject == GameObject.Find ("scene2tool2Bottle")) {
			GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource>().Play();//to play the audio while the object is pressed
			blinkingPointer(new Vector3(-1.452877f,-1.606365f,10));
		}
		if (gameObject == GameObject.Find ("scene2tool2Injection")) {
			GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource>().Play();//to play the audio while the object is pressed
			// Filled syringe points at the baby, an uncapped one at the tip spot, otherwise at the
			// bottle to be filled.
			if(GameManager.Instance.isInjectionFilled){
				GameManager.Instance.isZoom=true;//on checking the object iszoom is set to true
				if (GameManager.Instance.babyCounter == 1) {
					blinkingPointer (new Vector3 (-0.02828383f, -0.5532484f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 2) {
					blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 3) {
					blinkingPointer (new Vector3 (-0.08166018f, -0.9187149f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 4) {
					blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				} else if (GameManager.Instance.babyCounter == 5) {
					blinkingPointer (new Vector3 (-0.4719392f, 0.5997216f, 10f));//making the pointer to blink with specfied position
				}
			}else if(GameManager.Instance.isInjectionTip){
				blinkingPointer (new Vector3 (2.403805f, -3.747217f, 10f));//making the pointer to blink with specfied position
			}
			else{
				blinkingPointer (new Vector3 (-1.452877f, -0.6721212f, 10f));//making the pointer to blink with specfied position
			}	

		}
		if (gameObject == GameObject.Find ("Scene2tool3")) {
			GameManager.Instance.isZoom=true;
			GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource>().Play();//to play the audio while the object is pressed
			if (GameManager.Instance.babyCounter == 1) {
                

                blinkingPointer (new Vector3 (-0.02828383f, -0.5532484f, 10f));//making the pointer to blink with specfied position
				// Babies 4 and 5 use the "copy" ice sprite while held and "ice bowl" on release;
				// babies 1 to 3 use "ice use" and "ice".
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice use");
			} else if (GameManager.Instance.babyCounter == 2) {
				blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice use");
			} else if (GameManager.Instance.babyCounter == 3) {
				blinkingPointer (new Vector3 (-0.08166018f, -0.9187149f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice use");
			} else if (GameManager.Instance.babyCounter == 4) {
				blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice use copy");
			} else if (GameManager.Instance.babyCounter == 5) {
				blinkingPointer (new Vector3 (-0.4719392f, 0.5997216f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice use copy");
			}
			
		}
		if (gameObject == GameObject.Find ("Scene2tool4")) {
			GameObject.Find ("gameplay_tools_button").GetComponent<AudioSource>().Play();//to play the audio while the object is pressed
			GameManager.Instance.isZoom=true;

			if (GameManager.Instance.babyCounter == 1) {
				// Only baby 1 gets the "(3)" bandage sprite while held; the rest use "(4)".
				GameObject.Find("Scene2tool4").GetComponent<tk2dSprite>().SetSprite("bandage  (3)");
				blinkingPointer (new Vector3 (-0.02828383f, -0.5532484f, 10f));//making the pointer to blink with specfied position
			} else if (GameManager.Instance.babyCounter == 2) {
				blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool4").GetComponent<tk2dSprite>().SetSprite("bandage  (4)");
			} else if (GameManager.Instance.babyCounter == 3) {
				blinkingPointer (new Vector3 (-0.08166018f, -0.9187149f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool4").GetComponent<tk2dSprite>().SetSprite("bandage  (4)");
			} else if (GameManager.Instance.babyCounter == 4) {
				blinkingPointer (new Vector3 (-0.5109454f, 0.7502125f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool4").GetComponent<tk2dSprite>().SetSprite("bandage  (4)");
			} else if (GameManager.Instance.babyCounter == 5) {
				blinkingPointer (new Vector3 (-0.4719392f, 0.5997216f, 10f));//making the pointer to blink with specfied position
				GameObject.Find("Scene2tool4").GetComponent<tk2dSprite>().SetSprite("bandage  (4)");
			}
		}

	}
	
	void OnMouseDrag()  //to drag the selected object
	{
		// use same distance from camera
		Vector3 currentScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 currentPosition = Camera.main.ScreenToWorldPoint (currentScreenPoint) + offset;
		
			transform.position = currentPosition;
		
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp()  //after dragging the object at the specified position the release of object takes place
	{
		// Every tool snaps back to where it was pressed on release; drop effects must be done by
		// ActionUpEvent listeners, which run after the snap.
		transform.position = new Vector2(initialPos.x,initialPos.y);
		gameObject.GetComponent<Renderer>().sortingOrder = initialSortingOrder;
		Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		// Zoom is cleared on every release, even for tools that never set it.
		GameManager.Instance.isZoom = false;
		//after dragging by source object is released at correct position the further tasks are to be cleared after the task is completed
		if (gameObject == GameObject.Find ("scene2tool1")) {
			disableBlinkingPointer ();//disable the pointer
		}
		if (gameObject == GameObject.Find ("scene2tool2Bottle")) {
			disableBlinkingPointer ();//disable the pointer
		}
		if (gameObject == GameObject.Find ("scene2tool2Injection")) {
			disableBlinkingPointer ();//disable the pointer
		}
		if (gameObject == GameObject.Find ("Scene2tool3")) {
			disableBlinkingPointer ();//disable the pointer
			if (GameManager.Instance.babyCounter == 1) {
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice");
			}else if (GameManager.Instance.babyCounter == 2) {
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice");
			}else if (GameManager.Instance.babyCounter == 3) {
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice");
			}else if (GameManager.Instance.babyCounter == 4) {
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice bowl");
			}else if (GameManager.Instance.babyCounter == 5) {
				GameObject.Find("Scene2tool3").GetComponent<tk2dSprite>().SetSprite("ice bowl");
			}


		}

		if (gameObject == GameObject.Find ("Scene2tool4")) {
			disableBlinkingPointer ();//disable the pointer
			GameObject.Find("Scene2tool4").GetComponent<tk2dSprite>().SetSprite("bandage  (2)");//used to set sprite for samepiece when we are dragging to curvatured body parts
		}

	}

	void blinkingPointer (Vector3 Pos) //used to blink the pointer at particular position
    {
		// Resume first, because disableBlinkingPointer pauses the pointer's tweens and a new
		// ScaleTo would otherwise stay frozen.
		iTween.Resume(GameObject.Find("pointer"));
		GameObject.Find ("pointer").GetComponent<Renderer> ().enabled = true;//pointer is enabled
		GameObject.Find ("pointer").transform.position = new Vector3(Pos.x,Pos.y,Pos.z);//set the position of the pointer with the sent vector values
		// Each call adds another pingPong scale tween to the same pointer, between its current
		// scale and 1.5, one 0.4 second leg at a time.
		iTween.ScaleTo (GameObject.Find ("pointer"),iTween.Hash ("x",1.5f,"y",1.5f,"easeType",iTween.EaseType.linear,"loopType",iTween.LoopType.pingPong,"time", 0.4f,"onComplete","","oncompletetarget",gameObject));//used to make the pointer blink by doing zoom in and zoom out
	}

	void disableBlinkingPointer () //used to disable the blinking pointer
	{
		GameObject.Find ("pointer").GetComponent<Renderer> ().enabled = false ;//does not show the pointer
		iTween.Pause(GameObject.Find("pointer"));//to pause the blinking effect of the pointer
	}

}
