/*
 * Scrolls the material's main texture sideways over time and restores its starting offset when
 * disabled. Start also raises two named particle systems to sorting order 50 and plays them.
 */
using UnityEngine;

public class bgScrollling : MonoBehaviour {
public float speed;
private Vector2 savedOffset;
	// Use this for initialization
	void Start () {
		savedOffset =  GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		GameObject.Find("collision").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

		GameObject.Find("partical1").GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 50;
		GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();
	}
	
	// Update is called once per frame
	void Update () {
		// The offset wraps into the range 0 to 1: speed 0.25 at 5 seconds gives 1.25, which
		// becomes 0.25.
		float x = Mathf.Repeat (Time.time * speed, 1);
		Debug.Log("X1 :" + x);
		Vector2 offset = new Vector2 (x, 0);
		// Because sharedMaterial is changed, every renderer using this material scrolls too.
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", offset);
	}
	
	void OnDisable()
	{
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
