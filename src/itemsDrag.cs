/*
 * Lets the player drag this object with the mouse, hiding the cursor while held and raising down,
 * move and up events for any listeners. When the object is the one named cookieObj or fruitObj, it
 * sets the matching GameManager flag on press and stores the dropped x and y position on release.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class itemsDrag : MonoBehaviour {

	void OnMouseDown()
	{

		// The gap between the object and the pointer's world position is kept, so OnMouseDrag can
		// add it back and the grabbed point stays under the cursor instead of snapping to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		if (ActionDownEvent != null)
			ActionDownEvent();

		if(gameObject == GameObject.Find("cookieObj"))
		{
			GameManager.Instance.isCookie = true;
		}
		if(gameObject == GameObject.Find("fruitObj"))
		{
			GameManager.Instance.isFruit = true;
		}
	
	}
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		if (ActionMoveEvent != null)
			ActionMoveEvent();
	}
	void OnMouseUp()
	{

		if(gameObject == GameObject.Find("cookieObj"))
		{
			GameManager.Instance.initialPosFinalCookie.x = transform.position.x;
			GameManager.Instance.initialPosFinalCookie.y = transform.position.y;
		}
		if(gameObject == GameObject.Find("fruitObj"))
		{
			GameManager.Instance.initialPosFinalFruit.x = transform.position.x;
			GameManager.Instance.initialPosFinalFruit.y = transform.position.y;
		}

		Cursor.visible = true;
		if (ActionUpEvent != null)
			ActionUpEvent();
	}
	private Vector3 screenPoint;
	private Vector3 offset;
	private float alphaValue;
	private int patchCount = 1;
	private int i=13;

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

}
