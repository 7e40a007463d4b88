using UnityEngine;
using System.Collections;

// Displays "Power-Up" message on HUD
public class HudMultiplierMessage : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public float mDelay = 1.0f;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// The message child starts hidden.
		transform.GetChild(0).gameObject.SetActive(false);
	}

	//--------------------------------------------------------------------------------

	void Start()
	{
		Game.sInstance.HandleMultiplierChanged += OnMultiplierStart;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Starts the message
	void OnMultiplierStart(int inInt)
	{
		// Fires on every multiplier change; a change during the message shows it for mDelay again.
		StopAllCoroutines();
		StartCoroutine(TurnOff());
		NoSoundManager.sInstance.Play("Multiplier");
	}

	//--------------------------------------------------------------------------------
	//	Helpers
	//--------------------------------------------------------------------------------

	// Display message for mDelay seconds, then turn it off to minimize overdraw of transparency
	IEnumerator TurnOff()
	{
		transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(mDelay);
		transform.GetChild(0).gameObject.SetActive(false);
	}
}
