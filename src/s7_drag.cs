using UnityEngine;

/// <summary>
/// Lets the player put the stick in the shape. A drop near the shape slides the stick out; a drop
/// anywhere else sends the stick back to where it waits.
/// </summary>
public class s7_drag : Drag 
{
	void Awake () 
	{
		ActionDownEvent += pick_up;
		ActionUpEvent += drop;
	}
	void pick_up()
	{
		iTween.Pause(this.gameObject);
	}
	void drop()
	{
		if(Vector3.Distance(this.gameObject.transform.position, GameObject.Find("dshape").transform.position) <= 2f)
		{
			Destroy(this);
			GameObject.Find("S7_Shape").GetComponent<S7_Shape>().stick_out();
		}
		else
		{
			this.gameObject.transform.position = new Vector3(1.64f, -3.21f, 0);
			iTween.Resume(this.gameObject);
		}
	}
}
