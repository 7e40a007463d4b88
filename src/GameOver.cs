using UnityEngine;
using System.Collections;

// Enables gameplay to stop after a certain amount of time after the player has died.
public class GameOver : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public float mDelay = 3f;

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------

	void Start()
	{
		// Request Player
		Player tPlayer = null;
		// This runs in Start, not Awake, so the Game can already answer the player request.
		Game tGame = GetComponent<Game>();
		tGame.RequestPlayer(ref tPlayer);

		// Listen to Events
		tPlayer.HandleBrake += OnBrake;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when the player is brought to a stop
	void OnBrake()
	{
		// Each brake starts its own coroutine, so two brakes fire game over twice.
		StartCoroutine(DelayGameOver());
	}

	//--------------------------------------------------------------------------------

	// Small delay before calling Game Over
	IEnumerator DelayGameOver()
	{
		// This is scaled time, so the delay stretches while timeScale is low and never ends while
		// it is zero.
		yield return new WaitForSeconds(mDelay);

		GetComponent<Game>().FireGameOver();
	}
}
