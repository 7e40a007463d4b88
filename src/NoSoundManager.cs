using UnityEngine;

// Plays the game's sounds: each is an AudioSource on a child named after it.
public class NoSoundManager : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public static NoSoundManager sInstance;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		sInstance = this;
	}

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	public void Play(string inName)
	{
		transform.FindChild(inName).GetComponent<AudioSource>().Play();
	}
}
