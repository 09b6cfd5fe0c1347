/*
 * Runs the first decoration step: four deco buttons each cycle one sample sprite through numbered
 * variants, and Update shows the next button once all four have been tapped. Start resets the
 * counters and shared GameManager check flags, disables the buttons, slides the dialog in and
 * parents the cone under S8_Deco1; shw_btns and enable follow through iTween callbacks. next
 * detaches the cone and next_up keeps it across the load of scene 10.
 */
using UnityEngine;

public class S8_Deco1 : MonoBehaviour 
{
	/// <summary>
	/// Current variant per button: 0 before the first tap, then 1 up to that button's limit.
	/// </summary>
	int btn1;
	int btn2;
	int btn3;
	int btn4;
	/// <summary>
	/// Set once the next button has been shown so Update does not restart that tween every frame.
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
			// Kept disabled until enable runs at the end of the scale-in.
			GameObject.Find("deco"+i).GetComponent<tk2dButton>().enabled = false;
		}
		// These flags live on the shared GameManager, so they are cleared here; values left from
		// another scene would make Update show the next button at once.
		GameManager.Instance.btn1_check = false;
		GameManager.Instance.btn2_check = false;
		GameManager.Instance.btn3_check = false;
		GameManager.Instance.btn4_check = false;
		all = false;
		GameObject.Find("cone").transform.localPosition = new Vector3(0,-2.28f,0);
		iTween.MoveTo(GameObject.Find("dialog"), iTween.Hash("x", 0f, "y", 2.74f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "shw_btns", "oncompletetarget",this.gameObject));
		GameObject.Find("cone").transform.parent = GameObject.Find("S8_Deco1").transform;
		// Setting transform.parent keeps the world position, so the local position is set again
		// relative to the new parent.
		GameObject.Find("cone").transform.localPosition = new Vector3(0,-3.2f,-1);
	}
	void shw_btns()
	{
		iTween.ScaleTo(GameObject.Find("deco1"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.1f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("deco2"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.3f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("deco3"), iTween.Hash("x",1f,"y",1f,"islocal",true,"delay",0.5f,"time",1f,"easetype",iTween.EaseType.easeOutBounce));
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
			// Strip cycles through three variants, taps giving 1, 2, 3, 1, ..., while the other
			// buttons go up to 4.
			if(btn1>= 3)
				btn1 = 1;
			else btn1++;
			// Opaque white tint so the sprite shows in its own colours.
			GameObject.Find("sample1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample1").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("strip"+btn1));
			// Random.Range(1,7) picks one of voice1 to voice6.
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
		if(num == 2)
		{
			GameManager.Instance.btn2_check = true;
			if(btn2>= 4)
				btn2 = 1;
			else btn2++;
			GameObject.Find("sample2").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample2").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("cone"+btn2));
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
		if(num == 3)
		{
			GameManager.Instance.btn3_check = true;
			if(btn3>= 4)
				btn3 = 1;
			else btn3++;
			GameObject.Find("sample3").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample3").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("top"+btn3));
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
		if(num == 4)
		{
			GameManager.Instance.btn4_check = true;
			if(btn4>= 4)
				btn4 = 1;
			else btn4++;
			GameObject.Find("sample4").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
			GameObject.Find("sample4").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("sample4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("cartoon"+btn4));
			GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
			GameObject.Find("scene_stars").GetComponent<ParticleSystem>().Play();
		}
	}
	void next()
	{
		// Making the cone a root object lets DontDestroyOnLoad in next_up keep it, since Unity
		// keeps only root objects that way.
		GameObject.Find("cone").transform.parent = null;
	}
	void next_up()
	{
		DontDestroyOnLoad(GameObject.Find("cone"));
		Application.LoadLevel(10);
		// If next has run, the cone has no parent, so this local position is also its world
		// position.
		GameObject.Find("cone").transform.localPosition = new Vector3(0,-3.2f,-1);
	}
	// Update is called once per frame
	void Update () 
	{
		if(GameManager.Instance.btn1_check == true && GameManager.Instance.btn2_check==true && GameManager.Instance.btn3_check==true && GameManager.Instance.btn4_check==true && all == false)
		{
			iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1f,"islocal", true, "delay", 0.5f, "time",0.7f, "easetype",iTween.EaseType.easeOutElastic,"oncomplete", "","oncompletetarget",this.gameObject));
			GameObject.Find("final_stars").GetComponent<ParticleSystem>().Play();
			GameObject.Find("final_stars").GetComponent<AudioSource>().Play();
			all = true;
		}
	}
}
