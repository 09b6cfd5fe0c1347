/*
 * Runs a juice-pouring step in which each press of one of four flavour buttons adds a new coloured
 * layer to a cup and grows it frame by frame until the cup is full. Start picks a cup shape and a
 * pattern sprite from GameManager.btn, then starts an iTween chain (cone, then dialog, then
 * buttons) whose last completion enables the flavour buttons. tap clones the hidden template
 * sprite "sample9" into a new layer named "Ba" plus the layer count, and sets one of GameManager's
 * fill flags. Update grows the newest layer while any fill flag is set, and tap_up clears the
 * flags. When the layer reaches the cup's full height, the buttons are locked and the "next"
 * control appears; next and then next_up carry the cone into scene 9.
 */
using UnityEngine;

/// <summary>
/// Layer state lives in the three fields below together with GameManager's btn, pattern,
/// SortingorderFruit and fill1 to fill4 flags, which Start, tap, tap_up and Update all read and
/// write.
/// </summary>
public class S10_Juice : MonoBehaviour {
	/// <summary>
	/// Number of layers poured so far; it goes up by one on every tap with a flavour 1 to 4, and
	/// "Ba" plus this value names the layer that Update grows.
	/// </summary>
	int layerCount;
	/// <summary>
	/// Height shared by every layer, raised by 1 per frame while pouring and never lowered, so
	/// growth speed follows the frame rate.
	/// </summary>
	float layerHeight=3;
	/// <summary>
	/// Sorting order of the most recent layer; "sample9" is kept at the same value so tap can
	/// compare the two.
	/// </summary>
	int last;
	/// <summary>
	/// Sets up the cup for the shape chosen in GameManager.btn (1 to 4). For any other value the
	/// cup keeps the stored pattern and no shape sprite is set.
	/// </summary>
	void Start () {
		// The buttons stay off until push runs at the end of the entry animation, so no layer can
		// start before the cup is in place.
		for (int i=1;i<=4;i++) {
			GameObject.Find ("flav" + i).GetComponent<tk2dButton> ().enabled = false;
		}
		// Restores the stored pattern first; each btn branch below then replaces it with a fresh
		// random pick.
		GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().spriteId = GameManager.Instance.pattern;
		// Marks the next tap as the first pour, so tap sets the template's order to 199 instead of
		// stepping it down.
		GameManager.Instance.SortingorderFruit = true;
		// Opaque white leaves the shape sprite's own colours untinted.
		GameObject.Find("ashape").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		if (GameManager.Instance.btn == 1) {
			// Shapes 1 and 2 use a template width of 292.5, and shapes 3 and 4 use 297.3. Height 1
			// is the size every new layer has when it is cloned, until Update resizes it.
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().dimensions = new Vector2(292.5f,1);
			// The name repeats the shape number, so btn 1 gives "shape11", and btn 2 gives
			// "shape22" on the next branch.
			GameObject.Find ("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("shape" + GameManager.Instance.btn + "1"));
			// With int arguments Random.Range excludes the upper bound, so this picks one of
			// "bunny1" to "bunny4".
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny" + Random.Range(1, 5)));
			// Stores the chosen sprite id in GameManager; the next Start reads it back before the
			// branches run.
			GameManager.Instance.pattern = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().spriteId;
			Debug.Log (GameManager.Instance.pattern);
		}
		if (GameManager.Instance.btn == 2) {
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().dimensions = new Vector2(292.5f,1);
			GameObject.Find ("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("shape" + GameManager.Instance.btn + "2"));
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat" + Random.Range(1, 5)));
			GameManager.Instance.pattern = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().spriteId;
		}
		if (GameManager.Instance.btn == 3) {
			// Shapes 3 and 4 use the wider 297.3 template; the rest of these branches match shape
			// 1 apart from the sprite names.
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().dimensions = new Vector2(297.3f,1);
			GameObject.Find ("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("shape" + GameManager.Instance.btn + "3"));
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart" + Random.Range(1, 5)));
			GameManager.Instance.pattern = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().spriteId;
		}
		if (GameManager.Instance.btn == 4) {
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().dimensions = new Vector2(297.3f,1);
			GameObject.Find ("ashape").GetComponent<tk2dSprite>().SetSprite(GameObject.Find ("ashape").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("shape" + GameManager.Instance.btn + "4"));
			GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw" + Random.Range(1, 5)));
			GameManager.Instance.pattern = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().spriteId;
		}
		// Parenting the cone under this scene object lets the positions below and the "islocal"
		// tween work in this object's space.
		GameObject.Find ("cone").transform.parent = GameObject.Find ("S10_Juice").transform;
		// Starts the cone off to the left, at local x -7, so the tween can slide it to x 0.
		GameObject.Find ("cone").transform.localPosition = new Vector3 (-7,-3.2f,0);
		// The "oncomplete" entry makes iTween call shw_slider on this object when the slide ends,
		// which is the first link of the Start, shw_slider, shw_btns, push chain.
		iTween.MoveTo (GameObject.Find ("cone"), iTween.Hash ("x",0, "y",-3.2, "islocal",true,"time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "shw_slider", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Slides the dialog to world position (0, 2.27) and then hands on to shw_btns.
	/// </summary>
	void shw_slider(){
		iTween.MoveTo (GameObject.Find ("dialog"), iTween.Hash ("x", 0, "y",2.27, "time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "shw_btns", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Staggers the four flavour buttons into a row at y 2.65 using delays of 0.1, 0.3, 0.5 and 0.7
	/// seconds.
	/// </summary>
	void shw_btns(){
		iTween.MoveTo (GameObject.Find ("flav1"), iTween.Hash ("x", -2.17, "y",2.65, "delay", 0.1f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo (GameObject.Find ("flav2"), iTween.Hash ("x", -0.76, "y",2.65, "delay", 0.3f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic));
		iTween.MoveTo (GameObject.Find ("flav3"), iTween.Hash ("x", 0.71, "y",2.65, "delay",  0.5f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic));
		// flav4 has the longest delay and finishes at 0.7 + 0.7 = 1.4 s, after flav1 (0.8 s),
		// flav2 and flav3. Putting the callback on flav4 means push runs only once all four
		// buttons have arrived.
		iTween.MoveTo (GameObject.Find ("flav4"), iTween.Hash ("x", 2.13, "y",2.65, "delay",  0.7f, "time", 0.7f, "easetype", iTween.EaseType.easeInOutCubic, "oncomplete", "push", "oncompletetarget", gameObject));
	}
	/// <summary>
	/// Last link of the entry chain: turns the flavour buttons on.
	/// </summary>
	void push(){
		for (int i=1;i<=4;i++) {
			GameObject.Find ("flav" + i).GetComponent<tk2dButton> ().enabled = true;
			// A new ButtonEffect is added on each call, and push runs once for each Start chain.
			GameObject.Find ("flav" + i).AddComponent<ButtonEffect>();
		}
	}
	/// <summary>
	/// Pours flavour num (1 to 4), and each flavour has its own particle system and GameManager
	/// fill flag. The first pour after Start turns "sample9" into the first layer, and every later
	/// pour clones it into a new layer one sorting step lower. Any other num does nothing.
	/// </summary>
	void tap(int num){
		if (num == 1) {
			// Counted before cloning, so the first pour makes "Ba1" and the second makes "Ba2".
			layerCount++;
			GameObject.Find ("green").GetComponent<ParticleSystem>().Play();
			// Update grows the current layer while this flag is set, and tap_up or the full-cup
			// check clears it.
			GameManager.Instance.fill1 = true;
			// First pour only: the template itself is given this flavour's sprite, so the clone
			// made below inherits it.
			if (GameManager.Instance.SortingorderFruit) {
				if (GameManager.Instance.btn == 1) {
					// The sprite name is the shape's pattern plus the flavour number; for example
					// btn 2 with flavour 1 gives "cat1".
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny1"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat1"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart1"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw1"));
				}
				// 199 is the top of the layer stack; each later layer is drawn one order lower.
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				// The clone copies the template's current sprite, order 199 and height of 1, and
				// its z is set to 1.
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				// Update and the lines below find the layer by this name through GameObject.Find,
				// so each name must be unique; the increasing layerCount keeps it unique.
				adupe.name = "Ba" + layerCount;
				// Clearing the flag sends all later pours in this scene to the else-if branch.
				GameManager.Instance.SortingorderFruit = false;
				// Assigning transform.parent keeps the clone's world position, so the layer stays
				// where it was cloned but moves with "shape1".
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			}
			else if(GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().SortingOrder == last){
				// Later pours: the template keeps its first sprite, so the new clone is given this
				// flavour's sprite on the following lines.
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("bunny1"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("cat1"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("heart1"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().SetSprite(GameObject.Find ("Ba"+layerCount).GetComponent<tk2dTiledSprite>().Collection.GetSpriteIdByName ("paw1"));
				}
				// The template and the new layer both step down by one. For example, with last 199
				// the second layer gets 198 and the third gets 197, so each newer layer sits
				// behind the older ones.
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				// The clone starts with the template's old order, which equals last, so it has to
				// be lowered here as well.
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				// Keeping last equal to the template's order is what lets the else-if test above
				// pass on the next pour.
				last = GameObject.Find("sample9").GetComponent<tk2dTiledSprite>().SortingOrder;
				// Every layer is parented to "shape1", whatever the chosen shape is.
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			}
		}
		// Flavour 2 follows the same steps as flavour 1, using the blue particles, fill2 and
		// sprites ending in 2.
		if (num == 2) {
			layerCount++;
			GameObject.Find ("blue").GetComponent<ParticleSystem> ().Play ();
			GameManager.Instance.fill2 = true;
			if (GameManager.Instance.SortingorderFruit) {
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny2"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat2"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart2"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw2"));
				}
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				GameManager.Instance.SortingorderFruit = false;
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			} else if (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder == last) {
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny2"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat2"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart2"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw2"));
				}
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder;
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			}
		}
		// Flavour 3 follows the same steps, using the red particles, fill3 and sprites ending in
		// 3.
		if (num == 3) {
			layerCount++;
			GameObject.Find ("red").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.fill3 = true;
			if (GameManager.Instance.SortingorderFruit) {
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny3"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat3"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart3"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw3"));
				}
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				GameManager.Instance.SortingorderFruit = false;
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			} else if (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder == last) {
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny3"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat3"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart3"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw3"));
				}
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder;
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			}
		}
		// Flavour 4 follows the same steps, using the pink particles, fill4 and sprites ending in
		// 4.
		if (num == 4) {
			layerCount++;
			GameObject.Find ("pink").GetComponent<ParticleSystem>().Play();
			GameManager.Instance.fill4 = true;
			if (GameManager.Instance.SortingorderFruit) {
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny4"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat4"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart4"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw4"));
				}
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = 199;
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				GameManager.Instance.SortingorderFruit = false;
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			} else if (GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder == last) {
				GameObject adupe = Instantiate (GameObject.Find ("sample9"), new Vector3 (GameObject.Find ("sample9").transform.position.x, GameObject.Find ("sample9").transform.position.y, 1), Quaternion.identity) as GameObject;
				adupe.name = "Ba" + layerCount;
				if (GameManager.Instance.btn == 1) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("bunny4"));
				}
				if (GameManager.Instance.btn == 2) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("cat4"));
				}
				if (GameManager.Instance.btn == 3) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("heart4"));
				}
				if (GameManager.Instance.btn == 4) {
					GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SetSprite (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().Collection.GetSpriteIdByName ("paw4"));
				}
				GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().SortingOrder = last - 1;
				last = GameObject.Find ("sample9").GetComponent<tk2dTiledSprite> ().SortingOrder;
				GameObject.Find ("Ba" + layerCount).transform.parent = GameObject.Find ("shape1").transform;
			}
		}

	}
	/// <summary>
	/// Ends a pour: stops all four particle systems and clears every fill flag, whichever flavour
	/// was pressed.
	/// </summary>
	void tap_up(){
		GameObject.Find ("green").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("blue").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("red").GetComponent<ParticleSystem>().Stop();
		GameObject.Find ("pink").GetComponent<ParticleSystem>().Stop();
		// With every flag false, Update stops raising layerHeight, so the current layer keeps its
		// height until the next pour.
		GameManager.Instance.fill1 = false;
		GameManager.Instance.fill2 = false;
		GameManager.Instance.fill3 = false;
		GameManager.Instance.fill4 = false;
	}
	/// <summary>
	/// Plays the final star burst and its sound, and is called by iTween when the "next" control
	/// finishes scaling in.
	/// </summary>
	void prtcs(){
		GameObject.Find ("final_stars").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("final_stars").GetComponent<AudioSource> ().Play();
	}
	/// <summary>
	/// Detaches the cone from this scene object, leaving it as a root object.
	/// </summary>
	void next(){
		GameObject.Find ("cone").transform.parent = null;
	}

	/// <summary>
	/// Keeps the cone when scene 9 loads. Unity's DontDestroyOnLoad applies to root objects, which
	/// is why next clears the cone's parent first.
	/// </summary>
	void next_up(){
		DontDestroyOnLoad(GameObject.Find ("cone"));
		Application.LoadLevel (9);
		// The cone has no parent after next, so this local position is also its world position.
		GameObject.Find ("cone").transform.localPosition = new Vector3 (0,-3.2f,-1);
	}
	/// <summary>
	/// While any fill flag is set, grows the newest layer by one unit of height per frame. The four
	/// btn blocks differ only in the full-cup height, and the first layer to reach it ends the pour
	/// and shows the "next" control.
	/// </summary>
	void Update () {
		// Cup shape 1 uses a full height of 275.
		if (GameManager.Instance.btn == 1) {
			if (GameManager.Instance.fill1 || GameManager.Instance.fill2 || GameManager.Instance.fill3 || GameManager.Instance.fill4) {
				// If all four flags are false, nothing grows, so holding no button leaves
				// layerHeight unchanged.
				layerHeight = layerHeight + 1;
				// layerHeight is shared by all layers and never reset, so each new layer
				// starts at the height the previous one reached. For example, if the first layer
				// grows from 3 to 100, the next layer begins at 101 and keeps growing. The visible
				// bands come from the older, shorter layers drawn in front of the newer, taller
				// ones.
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions = new Vector2 (297, 0 + layerHeight);
				// Logs the layer name on every frame of pouring.
				Debug.Log ("Ba" + layerCount);
				// The full-cup height differs per cup shape: 275 here, 246, 273 and 279 for the
				// other shapes. With layerHeight starting at 3 and rising 1 per frame while poured,
				// this cup fills after 272 poured frames in total, however they are split across
				// layers.
				if (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions.y >= 275) {
					// Clearing the flags stops this block from running again on later frames, so
					// the code inside runs once.
					GameManager.Instance.fill1 = false;
					GameManager.Instance.fill2 = false;
					GameManager.Instance.fill3 = false;
					GameManager.Instance.fill4 = false;
					GameObject.Find ("green").GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("blue").GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("red").GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("pink").GetComponent<ParticleSystem> ().Stop ();
					// Disables every flavour button so no new layer can be started once the cup is
					// full.
					for (int i=1;i<=4;i++) {
						GameObject.Find ("flav" + i).GetComponent<tk2dButton> ().enabled = false;
						// Pauses any running iTween on each button object so they stay still.
						iTween.Pause (GameObject.Find ("flav" + i));
					}
					// Random.Range(1,7) picks one of "voice1" to "voice6".
					GameObject.Find ("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
					GameObject.Find ("scene_stars").GetComponent<ParticleSystem> ().Play ();
					// Scales "next" to local x 1 after a 0.5 s delay with an elastic ease. About
					// 1.2 s later prtcs plays the final stars.
					iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1, "islocal", true, "delay", 0.5f, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "prtcs", "oncompletetarget", gameObject));
				}
			}
		}

		// Cup shape 2 is full at 246; starting from 3, that takes 243 poured frames in total.
		if (GameManager.Instance.btn == 2) {
			if (GameManager.Instance.fill1 || GameManager.Instance.fill2 || GameManager.Instance.fill3 || GameManager.Instance.fill4) {
				layerHeight = layerHeight + 1;
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions = new Vector2 (297, 0 + layerHeight);
				Debug.Log ("Ba" + layerCount);
				// The same comparison as in shape 1: the height of the newest layer alone decides,
				// because layerHeight carries over between layers.
				if (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions.y >= 246) {
					GameManager.Instance.fill1 = false;
					GameManager.Instance.fill2 = false;
					GameManager.Instance.fill3 = false;
					GameManager.Instance.fill4 = false;
					GameObject.Find ("green").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("blue").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("red").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("pink").GetComponent<ParticleSystem>().Stop();
					for (int i=1;i<=4;i++) {
						GameObject.Find ("flav" + i).GetComponent<tk2dButton> ().enabled = false;
						iTween.Pause (GameObject.Find ("flav" + i));
					}
					GameObject.Find ("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
					GameObject.Find ("scene_stars").GetComponent<ParticleSystem> ().Play ();
					iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1, "islocal", true, "delay", 0.5f, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "prtcs", "oncompletetarget", gameObject));	
				}
			}
		}

		// Cup shape 3 is full at 273, which takes 270 poured frames from the starting height of 3.
		if (GameManager.Instance.btn == 3) {
			if (GameManager.Instance.fill1 || GameManager.Instance.fill2 || GameManager.Instance.fill3 || GameManager.Instance.fill4) {
				layerHeight = layerHeight + 1;
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions = new Vector2 (297, 0 + layerHeight);
				Debug.Log ("Ba" + layerCount);
				if (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions.y >= 273) {
					GameManager.Instance.fill1 = false;
					GameManager.Instance.fill2 = false;
					GameManager.Instance.fill3 = false;
					GameManager.Instance.fill4 = false;
					GameObject.Find ("green").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("blue").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("red").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("pink").GetComponent<ParticleSystem>().Stop();
					for (int i=1;i<=4;i++) {
						GameObject.Find ("flav" + i).GetComponent<tk2dButton> ().enabled = false;
						iTween.Pause (GameObject.Find ("flav" + i));
					}
					GameObject.Find ("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
					GameObject.Find ("scene_stars").GetComponent<ParticleSystem> ().Play ();
					iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1, "islocal", true, "delay", 0.5f, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "prtcs", "oncompletetarget", gameObject));	
				}
			}
		}

		// Cup shape 4 is full at 279, which takes 276 poured frames from the starting height of 3.
		if (GameManager.Instance.btn == 4) {
			if (GameManager.Instance.fill1 || GameManager.Instance.fill2 || GameManager.Instance.fill3 || GameManager.Instance.fill4) {
				layerHeight = layerHeight + 1;
				GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions = new Vector2 (297, 0 + layerHeight);
				Debug.Log ("Ba" + layerCount);
				if (GameObject.Find ("Ba" + layerCount).GetComponent<tk2dTiledSprite> ().dimensions.y >= 279) {
					GameManager.Instance.fill1 = false;
					GameManager.Instance.fill2 = false;
					GameManager.Instance.fill3 = false;
					GameManager.Instance.fill4 = false;
					GameObject.Find ("green").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("blue").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("red").GetComponent<ParticleSystem>().Stop();
					GameObject.Find ("pink").GetComponent<ParticleSystem>().Stop();
					for (int i=1;i<=4;i++) {
						GameObject.Find ("flav" + i).GetComponent<tk2dButton> ().enabled = false;
						iTween.Pause (GameObject.Find ("flav" + i));
					}
					GameObject.Find ("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
					GameObject.Find ("scene_stars").GetComponent<ParticleSystem> ().Play ();
					iTween.ScaleTo (GameObject.Find ("next"), iTween.Hash ("x", 1, "islocal", true, "delay", 0.5f, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "prtcs", "oncompletetarget", gameObject));	
				}
			}
		}
	}
}
