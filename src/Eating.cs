/*
 * Puts the final scene's cone and samples in place. On a click it takes a bite at the pointer: it
 * tweens the home, replay and rate buttons in one after another, plays the final star particles
 * and sound, passes the pointer's world position to S11_Final.AddMask and hides the cursor. When
 * the rate button's tween ends, it plays the scene stars.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Eating : MonoBehaviour {

	
	
	private Vector3 screenPoint;
	private Vector3 worldPoint;

	private int i;

	S11_Final fsScript = new S11_Final();

	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	// Use this for initialization
	void Start () 
	{
		// The cone is reparented under S11_Final first, so the localPosition that follows is
		// relative to that object.
		GameObject.Find("cone").transform.parent = GameObject.Find("S11_Final").transform;
		GameObject.Find("cone").transform.localPosition = new Vector3(-0.65f, -2.13f, -1f);

		GameObject.Find("sample1").transform.localPosition = new Vector3(-0.01f, 1.66f, 0f);
		GameObject.Find("sample2").transform.localPosition = new Vector3(0f, -0.07f, 0f);
		GameObject.Find("sample3").transform.localPosition = new Vector3(-0.13f, -0.2f, 0f);
		GameObject.Find("sample4").transform.localPosition = new Vector3(-0.05f, 0.43f, 0f);
	}
	
	void OnMouseDown()
	{
		// Delays of 0.1, 0.3 and 0.5 seconds, with y stepping down about 1.4 each time, make the
		// three buttons arrive in sequence.
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",2.12f,"y",-0.44f,"islocal",true,"delay",0.1f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",2.12f,"y",-1.82f,"islocal",true,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(GameObject.Find("rate"),iTween.Hash("x",2.12f,"y",-3.22f,"islocal",true,"delay",0.5f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","shw_stars","oncompletetarget",this.gameObject));

		GameObject.Find("final_stars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("final_stars").GetComponent<AudioSource>().Play();

		i = Random.Range(0,2);

		switch(i)
		{
			case 0:

				break;
			case 1:
				break;
			case 2:
				break;
		}

		// The bite is drawn where the pointer is.
		worldPoint = Camera.main.ScreenToWorldPoint(new Vector3(	Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		fsScript.AddMask(worldPoint.x,worldPoint.y);
		Debug.Log("value of x is "+worldPoint.x );
		Cursor.visible = false;
		if(ActionDownEvent!= null)
			ActionDownEvent();
	}

	void shw_stars()
	{
		GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
	}
	
}
