/*
 * Runs the second decoration step with the same flow as the first: four deco buttons cycle the
 * face, spoon, spark and candy sprites on sample5 to sample8, and the next button appears once
 * each has been tapped. Start resets the counters and shared check flags, disables the buttons,
 * slides the dialog in and parents the cone under S9_Deco2; next detaches the cone and next_up
 * keeps it through the load of scene 11.
 */
using UnityEngine;

public class S9_Deco2 : MonoBehaviour {
	/// <summary>
	/// Per-button variant counter: 0 until the first tap, then cycling 1 to 4.
	/// </summary>
	int btn1;
	int btn2;
	int btn3;
	int btn4;
	/// <summary>
	/// Latch so the next button's tween, stars and sound start only once after all four flags are
	/// set.
	/// </summary>
	bool all;
	// Use this for initialization
	void Start () 
	{
		btn1 = 0;
		btn2 = 0;
		btn3 = 0;
		btn4 = 0;
		for(int i = 1; i<= 4; i++)
		{
			GameObject.Find("deco"+i).GetComponent<tk2dButton>().enabled = false;
		}
		// Cleared because S8_Deco1 sets the same GameManager flags; left set, Update would see all
		// four true and show next immediately.
		GameManager.Instance.btn1_check = false;
		GameManager.Instance.btn2_check = false;
		GameManager.Instance.btn3_check = false;
		GameManager.Instance.btn4_check = false;
		all = false;
		GameObject.Find("cone").transform.localPosition = new Vector3(0,-2.28f,0);
		iTween.MoveTo(GameObject.Find("dialog"), iTween.Hash("x", 0f, "y", 2.74f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "shw_btns", "oncompletetarget",this.gameObject));
		// After reparenting under S9_Deco2 the local position is reset, since changing the parent
		// keeps the world position.
		GameObject.Find("cone").transform.parent = GameObject.Find("S9_Deco2").transform;
		GameObject.Find("cone").transform.localPosition = new Vector3(0,-3.2f,-1);
	}
	void shw_btns()
	{
		iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.1f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("deco2"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("deco3"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.5f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		// enable is called when deco4, the last to start (0.7 s delay), finishes scaling.
		iTween.ScaleTo(GameObject.Find("deco4"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.7f,"time",1f,"easetype",iTween.EaseType.easeOutBounce, "oncomplete", "enable", "oncompletetarget",this.gameObject));
	}
	void enable()
	{
		for(int i = 1; i<= 4; i++)
		{
			GameObject.Find("deco"+i).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("deco"+i).AddComponent<ButtonEffect>();
		}
	}
	void tap(int num)
	{
		if(num == 1)
		{
			GameManager.Instance.btn1_check = true;
			// Taps give 1, 2, 3, 4 and then back to 1, choosing face1 to face4.
			if(btn1>= 4)
				btn1 = 1;
			else btn1++;
			GameObject.Find("sample5").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample5").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("face"+btn1));
			// Random.Range with int bounds 1 and 7 yields 1 to 6, so one of voice1 to voice6
			// plays.
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
		if(num == 2)
		{
			GameManager.Instance.btn2_check = true;
			if(btn2>= 4)
				btn2 = 1;
			else btn2++;
			GameObject.Find("sample6").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample6").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample6").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("spoon"+btn2));
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
		if(num == 3)
		{
			GameManager.Instance.btn3_check = true;
			if(btn3>= 4)
				btn3 = 1;
			else btn3++;
			GameObject.Find("sample7").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample7").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample7").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("spark"+btn3));
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
		if(num == 4)
		{
			GameManager.Instance.btn4_check = true;
			if(btn4>= 4)
				btn4 = 1;
			else btn4++;
			GameObject.Find("sample8").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample8").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample8").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("candy"+btn4));
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
	}
	void next()
	{
		// Clearing the parent makes the cone a root object, which DontDestroyOnLoad needs in order
		// to keep it.
		GameObject.Find("cone").transform.parent = null;
	}
	void next_up()
	{
		// Passing the Transform keeps its whole GameObject, as DontDestroyOnLoad does for a
		// component.
		DontDestroyOnLoad(GameObject.Find("cone").transform);
		Application.LoadLevel(11);
		GameObject.Find("cone").transform.localPosition = new Vector3(0,-3.2f,-1);
	}
	// Update is called once per frame
	void Update () 
	{
		// Polled every frame; the all flag ends this check after the first success.
		if(GameManager.Instance.btn1_check == true && GameManager.Instance.btn2_check==true && GameManager.Instance.btn3_check==true && GameManager.Instance.btn4_check==true && all == false)
		{
			iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1f,"islocal", true, "delay", 0.5f, "time",0.7f, "easetype",iTween.EaseType.easeOutElastic,"oncomplete", "","oncompletetarget",this.gameObject));
			GameObject.Find("final_stars").GetComponent<ParticleSystem>().Play();
			GameObject.Find("final_stars").GetComponent<AudioSource>().Play();
			all = true;
		}
	}
}
