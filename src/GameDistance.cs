using UnityEngine;

// Calculate the distance from the Player's position
public class GameDistance : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private float mStartX;
	private Game mGame;
	private int mDistance;

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------

	void Awake()
	{ 
		// Cache Game
		mGame = GetComponent<Game>();

		// Listen to Game Events
		mGame.HandleGameStart += OnGameStart;
		// Other scripts read the distance through Game.RequestDistance, which fills its ref
		// argument from here.
		mGame.HandleDistanceRequest += OnDistanceRequest;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	void OnDistanceRequest(ref int inInt) { inInt = mDistance; }

	//--------------------------------------------------------------------------------

	void OnGameStart()
	{
		// Request Player
		Player tPlayer = null;
		mGame.RequestPlayer(ref tPlayer);

		// Listen to Player events
		tPlayer.HandlePositionChanged += OnPositionChanged;

		// Cache starting position
		mStartX = tPlayer.transform.position.x;
	}

	//--------------------------------------------------------------------------------

	// Called when the Player moves
	void OnPositionChanged(Vector3 inVector3)
	{
		int tLastDistance = mDistance;

		// The cast truncates toward zero, so 12.9 units gives 12 and -0.5 gives 0; moving left of
		// the start gives a negative distance.
		mDistance = (int)(inVector3.x - mStartX);
		if (mDistance != tLastDistance)
		{
			// Listeners are notified only when the whole-number distance changes, not on every
			// single move.
			mGame.FireDistanceChanged(mDistance);
		}
	}
}
