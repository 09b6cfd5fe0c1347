/*
 * Rotates the object on a named axis to a given angle through iTween after a half-second wait,
 * then removes this component once the given time has passed.
 */
using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour {

	float angle;
	float time;
	float speed;
	string axis;
	/// <summary>
	/// The flag is static, so all instances share it; the coroutine clears it and rotateDone sets
	/// it again.
	/// </summary>
	public static bool isSlideEffectDone = true;

	public SlideEffect(float angle,float time,float speed,string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}
	// Use this for initialization
	void Start () {
	
	}

	IEnumerator slideEffect(float angle,float time,float speed,string axis)
	{
		isSlideEffectDone = false;

		yield return new WaitForSeconds(0.5f);

		iTween.RotateTo(this.gameObject,iTween.Hash(axis,angle,"time",time,"speed",speed,"onComplete","rotateDone","onCompleteTarget",this.gameObject));

		yield return new WaitForSeconds(time);

		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone()
	{
		isSlideEffectDone = true;
	}

	~SlideEffect()
	{
		angle = 0;
		speed = 0;
		time = 0;
		axis = null;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
