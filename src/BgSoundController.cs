/*
 * Keeps a single copy alive across scene loads; any later copy destroys its own GameObject before
 * reaching DontDestroyOnLoad.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{
	private static BgSoundController instance = null;
	public static BgSoundController Instance { get { return instance; } }

	void Awake()
	{
		if (instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		else
		{
			instance = this;
		}

		DontDestroyOnLoad(this.gameObject);
	}
}
