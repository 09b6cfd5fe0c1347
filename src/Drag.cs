/*
 * Lets the player drag this object in the XY plane and raises down, move and up events for
 * listeners.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour 
{
	
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown()
	{
		// The offset between object and pointer keeps the grab point under the pointer, so the
		// object does not jump on the first drag.
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(	Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		if(ActionDownEvent!= null)
			ActionDownEvent();
		
		
	}
	
	
	void OnMouseDrag()
	{
		 Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
    	 Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
    	 this.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y,0);
		 
		 if(ActionMoveEvent!= null)
		ActionMoveEvent();
		
	}
	
	void OnMouseUp()
	{
		// Shows the cursor again after Eating's OnMouseDown hides it.
		Cursor.visible = true;
		
		if(ActionUpEvent!= null)
		ActionUpEvent();
		
	}
}
