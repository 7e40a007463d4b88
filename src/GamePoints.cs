using UnityEngine;

// Keeps track of the Player's points.
public class GamePoints : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private Game mGame;
	private int mPoints;
	/// <summary>
	/// The multiplier starts at 1 and is never reset here, so it carries over between games on the
	/// same object.
	/// </summary>
	private int mMultiplier = 1;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Start()
	{
		// Get Game
		mGame = GetComponent<Game>();

		// Listen to Game Events
		mGame.HandlePointsRequest += OnPointsRequest;
		mGame.HandleAddPoints += AddPoints;
		mGame.HandleMultiplierHit += OnPointMultiplierHit;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when the point multiplier goes up
	void OnPointMultiplierHit()
	{
		// The multiplier runs from 1 to 9; once it reaches 9, further hits are ignored and do not
		// fire any event.
		if (mMultiplier == 9)
		{
			// We're already at max
			return;
		}

		// Increment with clamping multipliers
		mMultiplier++;
		mMultiplier = Mathf.Clamp(mMultiplier, 1, 9);

		// Update Game
		mGame.FireMultiplierStart(mMultiplier);
	}

	//--------------------------------------------------------------------------------

	// Called when points were added or subtracted from the balance
	void AddPoints(int inInt)
	{
		// Nothing to be done
		if (inInt == 0) { return; }

		// Handle points being added or subtracted
		if (inInt > 0)
		{
			// Only gains are multiplied; with a multiplier of 3, adding 10 gives 30, while
			// subtracting 10 takes off exactly 10.
			mPoints += inInt * mMultiplier;
			mGame.FirePointsAdded(inInt * mMultiplier);
		}
		else
		{
			mPoints += inInt;
			// Listeners receive the amount actually applied, which HudMessage shows as "+30" or
			// "-10".
			mGame.FirePointsAdded(inInt);
		}

		// Update the game
		mGame.FirePointsChanged(mPoints);
	}

	//--------------------------------------------------------------------------------

	// Requests the current point total
	void OnPointsRequest(ref int inInt) { inInt = mPoints; }
}
