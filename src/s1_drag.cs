using UnityEngine;

/// <summary>
/// Lets the player carry the jug to the tray. A drop near the tray pours into the next mould; a
/// drop anywhere else sends the jug back to where it waits.
/// </summary>
public class s1_drag : Drag 
{
	void Awake () 
	{
		ActionDownEvent += pick_up;
		ActionUpEvent += drop;
	}
	void pick_up()
	{
		// drag_jug resumes the jug's tweens for the next round.
		iTween.Pause(this.gameObject);
	}
	void drop()
	{
		if(Vector3.Distance(this.gameObject.transform.position, GameObject.Find("tray").transform.position) <= 2f)
		{
			Destroy(this);
			GameObject.Find("S1_Icemaking").GetComponent<S1_Icemaking>().pour_water();
		}
		else
		{
			this.gameObject.transform.position = new Vector3(1.55f, -0.03f, 0);
			iTween.Resume(this.gameObject);
		}
	}
}
