/*
 * Sets up the decorating step for the shape picked earlier: Start reads GameManager.Instance.btn
 * to choose the outline sprites and a random tiled pattern, stores that pattern's sprite id in
 * GameManager.Instance.pattern, and slides the stick in. When the slide ends, drag_stick adds the
 * drag and effect components to the stick. stick_out slides it away, which leads through shw_next
 * to the next button, stars, sound and an ad, and next_up loads scene 8.
 */
using UnityEngine;

public class S7_Shape : MonoBehaviour 
{
	/// <summary>
	/// Set from the Inspector; this script never looks it up, and every branch for btn 1 to 4
	/// activates it.
	/// </summary>
	public GameObject shape1;
	// Use this for initialization
	void Start () 
	{
		// Only values 1 to 4 set anything. Any other btn leaves shape1 hidden, and the sprites and
		// GameManager.Instance.pattern unchanged, but the stick still moves in.
		if(GameManager.Instance.btn == 1)
		{
			shape1.SetActive(true);
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().dimensions = new Vector2(292.5f,1);
			// The outline sprite is "shape" plus btn, so btn 1 gives "shape1".
			GameObject.Find("dshape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dshape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn));

			// The literal digit is appended after btn, giving "shape11" here; each branch appends
			// its own number, so btn 3 gives "shape33".
			GameObject.Find("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn+"1"));
			// Random.Range with int bounds excludes the upper one, so this picks bunny1 to bunny4.
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("bunny"+Random.Range(1,5)));
			// Read back from the sprite after SetSprite so the stored value is the id the
			// collection resolved for the chosen name.
			GameManager.Instance.pattern = GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().spriteId;
			Debug.Log (GameManager.Instance.pattern);
		}
		if(GameManager.Instance.btn == 2)
		{
			shape1.SetActive(true);
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().dimensions = new Vector2(292.5f,1);
			GameObject.Find("dshape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dshape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn));

			GameObject.Find("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn+"2"));
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("cat"+Random.Range(1,5)));
			GameManager.Instance.pattern = GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().spriteId;
		}
		if(GameManager.Instance.btn == 3)
		{
			shape1.SetActive(true);
			// Branches 3 and 4 use a width of 297.3 for the tiled pattern instead of the 292.5
			// used by 1 and 2.
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().dimensions = new Vector2(297.3f,1);
			GameObject.Find("dshape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dshape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn));

			GameObject.Find("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn+"3"));
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("heart"+Random.Range(1,5)));
			GameManager.Instance.pattern = GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().spriteId;
		}
		if(GameManager.Instance.btn == 4)
		{
			shape1.SetActive(true);
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().dimensions = new Vector2(297.3f,1);
			GameObject.Find("dshape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("dshape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn));

			GameObject.Find("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("shape"+GameManager.Instance.btn+"4"));
			GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("paw"+Random.Range(1,5)));
			GameManager.Instance.pattern = GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().spriteId;
		}
		iTween.MoveTo(GameObject.Find("stick"), iTween.Hash("x", 1.64f, "y", -3.21f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBounce, "oncomplete", "drag_stick", "oncompletetarget",this.gameObject));
	}
	void drag_stick()
	{
		// Added only after the 0.7 s entry move completes, so these components are not on the
		// stick while iTween is still moving it.
		GameObject.Find("stick").AddComponent<s7_drag>();
		GameObject.Find("stick").AddComponent<ScaleBtnEffect>();
	}
	public void stick_out()
	{
		// Slides the stick off to x 7 over 0.7 s; shw_next runs when it arrives.
		iTween.MoveTo(GameObject.Find("stick"), iTween.Hash("x", 7f, "y", -3.43f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "shw_next", "oncompletetarget",this.gameObject));
	}
	void shw_next()
	{
		iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x",1f,"islocal", true, "delay", 0.5f, "time",0.7f, "easetype",iTween.EaseType.easeOutElastic,"oncomplete", "","oncompletetarget",this.gameObject));
		GameObject.Find("final_stars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("final_stars").GetComponent<AudioSource>().Play();
		// An ad is requested on each call, right after the stars and sound start.
		TsAdsManager.ShowUnityAd();
	}
	void next()
	{

	}
	void next_up()
	{
		// Loads scene 8 by build index.
		Application.LoadLevel(8);
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
