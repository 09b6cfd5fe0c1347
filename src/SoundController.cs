/*
 * Plays or stops the AudioSource of a scene object found by name, through a lazily created static
 * instance. Play is called only when the source is not playing, and Stop only when it is.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	private static SoundController inst;
	
	private SoundController()
	{
	}
	
	public static SoundController Inst
	{
		get
		{	
			if(inst == null)
			{
				inst = new SoundController();
			}
			return inst;
		}
	}

	public void SoundPlaying(string SName)
	{
		if(!GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find(SName).GetComponent<AudioSource>().Play();
		}
	}

	public void SoundStop(string SName)
	{
		if(GameObject.Find(SName).GetComponent<AudioSource>().isPlaying)
		{
			GameObject.Find(SName).GetComponent<AudioSource>().Stop();
		}
	}
}
