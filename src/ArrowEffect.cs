using UnityEngine;

/// <summary>
/// Idle breathing effect for any object it is attached to.
/// </summary>
public class ArrowEffect : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Ping-pong on x between the current scale and 0.98, at constant speed, forever.
		iTween.ScaleTo(gameObject, iTween.Hash("x",0.98,"loopType",iTween.LoopType.pingPong, "speed", 0.1f, "easeType", iTween.EaseType.linear));
	}
	// Update is called once per frame
	void Update () 
	{
		
	}
}
