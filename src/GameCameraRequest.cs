using UnityEngine;

// Provides the request method for GameCamera
public class GameCameraRequest : MonoBehaviour 
{
	// The GameCamera
	private GameCamera mGameCamera;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Cache Game Camera
		mGameCamera = GetComponent<GameCamera>();

		// Listen to Game events
		Game tGame = transform.Find("/Game").GetComponent<Game>();
		// This needs a root object named "Game" with a Game component present when Awake runs.
		tGame.HandleGameCameraRequest += OnGameCameraRequest;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when a GameCamera is requested
	void OnGameCameraRequest(ref GameCamera inGameCamera) { inGameCamera = mGameCamera; }

}
