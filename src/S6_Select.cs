/*
 * Runs the shape-choice screen: it clears GameManager.Instance.btn, then chains iTween animations
 * through oncomplete callbacks, from the title to the four shape buttons to an endless squash
 * loop. tap stores the chosen number in GameManager.Instance.btn and loads scene 7, where S7_Shape
 * reads it.
 */
using UnityEngine;

public class S6_Select : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.btn = 0;
		// shw_btns runs only when this scale tween finishes, sent to this object through
		// oncompletetarget.
		iTween.ScaleTo(GameObject.Find("title"), iTween.Hash("y",1f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutElastic,"oncomplete","shw_btns","oncompletetarget",this.gameObject));
		iTween.RotateTo(GameObject.Find("title"), iTween.Hash("x",1080f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
	}
	void shw_btns()
	{
		iTween.ScaleTo(GameObject.Find("shape1"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.1f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("shape2"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("shape3"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.5f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("shape4"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.7f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));

		iTween.RotateTo(GameObject.Find("shape1"), iTween.Hash("y",1080f,"islocal",true,"delay",0.1f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.RotateTo(GameObject.Find("shape2"), iTween.Hash("y",1080f,"islocal",true,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.RotateTo(GameObject.Find("shape3"), iTween.Hash("y",1080f,"islocal",true,"delay",0.5f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		// Only this tween triggers scaleBtns: shape4 ends last (0.7 s delay plus 1 s, about 1.7 s
		// after shw_btns), so the loop starts after all four have finished.
		iTween.RotateTo(GameObject.Find("shape4"), iTween.Hash("y",1080f,"islocal",true,"delay",0.7f,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","scaleBtns","oncompletetarget",this.gameObject));
	}
	void scaleBtns()
	{
		for(int i = 1; i <= 4; i++)
		{
			// Ping-pong looping swings each shape between its current scale and x 1.1, y 0.9 and
			// never stops on its own.
			iTween.ScaleTo(GameObject.Find("shape"+i), iTween.Hash("x",1.1f,"y",0.9f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		}
	}
	void tap(int num)
	{
		GameManager.Instance.btn = num;
		Application.LoadLevel(7);
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
