using UnityEngine;

public class Rotation : MonoBehaviour
	{
	    // Use this for initialization
    	void Start () 
		{
			this.gameObject.transform.Rotate(new Vector3(0,0,5));
			// With no loop type the spin runs once; at 20 degrees per second reaching -15000 takes
			// about 750 seconds.
			iTween.RotateTo(this.gameObject,iTween.Hash("z",-15000f,"speed",20f,"easeType",iTween.EaseType.linear));
		}
   	 // Update is called once per frame
    void Update () {
	}
}
