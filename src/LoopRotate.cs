using UnityEngine;

public class LoopRotate : MonoBehaviour
	{
	    // Use this for initialization
    	void Start () 
		{
			this.gameObject.transform.Rotate(new Vector3(0,0,0));
			// At 45 degrees per second one pass to -1080, which is three full turns, takes 24
			// seconds before looping.
			iTween.RotateTo(this.gameObject,iTween.Hash("z",-1080f,"loopType",iTween.LoopType.loop,"speed",45f,"easeType",iTween.EaseType.linear));
		}
   	 // Update is called once per frame
    void Update () {
	}
}
