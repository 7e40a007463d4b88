/*
 * Carries the game's events: each Fire method calls its event only when it has listeners, so with
 * none it does nothing. Each Request method passes one ref argument through every listener in
 * turn, and the value left after the last is the answer; with no listener the caller's value
 * stays. RequestHud, RequestPlayer and RequestStats look their objects up directly, without
 * events. Awake makes this instance reachable through sInstance.
 */
using UnityEngine;

// Acts as the Event Handler for the game.  Game scripts listen to these events and raise them, not
// calling one another directly.
public class Game : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Delegates
	//--------------------------------------------------------------------------------

	public delegate void OnAction();
	/// <summary>
	/// OnInt hands a value to every listener.
	/// </summary>
	public delegate void OnInt(int inInt);
	/// <summary>
	/// Listeners share the one ref, so each sees what the one before it wrote.
	/// </summary>
	public delegate void OnIntRequest(ref int inInt);
	/// <summary>
	/// Fills in the GameCamera the same way.
	/// </summary>
	public delegate void OnGameCameraRequest(ref GameCamera inGameCamera);

	//--------------------------------------------------------------------------------
	//	Events
	//--------------------------------------------------------------------------------

	public event OnAction HandleGameStart;
	/// <summary>
	/// Program sets its game-over flag on this event.
	/// </summary>
	public event OnAction HandleGameOver;
	public event OnAction HandleMultiplierHit;
	public event OnAction HandleCameraShake;
	public event OnAction HandleGuiCameraShake;
	public event OnInt HandleDistanceChanged;
	public event OnInt HandleAddPoints;
	public event OnInt HandlePointsAdded;
	public event OnInt HandlePointsChanged;
	public event OnInt HandleMultiplierChanged;
	/// <summary>
	/// RequestDistance and RequestPoints pass their ref argument through these.
	/// </summary>
	public event OnIntRequest HandleDistanceRequest;
	public event OnIntRequest HandlePointsRequest;
	public event OnGameCameraRequest HandleGameCameraRequest;

	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public static Game sInstance;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Each Game's Awake overwrites it, so the last Game awakened is the one held.
		sInstance = this;
	}

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	public void FireGameStart() { if (HandleGameStart != null) { HandleGameStart(); } }
	/// <summary>
	/// Each Fire method below does nothing when its event has no listener.
	/// </summary>
	public void FireGameOver() { if (HandleGameOver != null) { HandleGameOver(); } }
	public void FireMultiplierHit() { if (HandleMultiplierHit != null) { HandleMultiplierHit(); } }
	public void FireCameraShake() { if (HandleCameraShake != null) { HandleCameraShake(); } }
	public void FireGuiCameraShake() { if (HandleGuiCameraShake != null) { HandleGuiCameraShake(); } }
	public void FireDistanceChanged(int inDistance) { if (HandleDistanceChanged != null) { HandleDistanceChanged(inDistance); } }
	public void FireAddPoints(int inPoints) { if (HandleAddPoints != null) { HandleAddPoints(inPoints); } }
	public void FirePointsAdded(int inPoints) { if (HandlePointsAdded != null) { HandlePointsAdded(inPoints); } }
	public void FirePointsChanged(int inPoints) { if (HandlePointsChanged != null) { HandlePointsChanged(inPoints); } }
	/// <summary>
	/// GamePoints raises this when the multiplier goes up; listeners hear it as HandleMultiplierChanged.
	/// </summary>
	public void FireMultiplierStart(int inMultiplier) { if (HandleMultiplierChanged != null) { HandleMultiplierChanged(inMultiplier); } }

	//--------------------------------------------------------------------------------

	public void RequestDistance(ref int inDistance) { if (HandleDistanceRequest != null) { HandleDistanceRequest(ref inDistance); } }
	/// <summary>
	/// Gives the caller's value back unchanged when no listener answers.
	/// </summary>
	public void RequestPoints(ref int inPoints) { if (HandlePointsRequest != null) { HandlePointsRequest(ref inPoints); } }
	public void RequestGameCamera(ref GameCamera inGameCamera) { if (HandleGameCameraRequest != null) { HandleGameCameraRequest(ref inGameCamera); } }

	//--------------------------------------------------------------------------------

	// The Hud and the Player are root objects of the scene; the Stats sit beside the Game
	public void RequestHud(ref Hud inHud) { inHud = transform.Find("/Hud").GetComponent<Hud>(); }
	/// <summary>
	/// The leading slash searches from the root, so the Player must not be under another object.
	/// </summary>
	public void RequestPlayer(ref Player inPlayer) { inPlayer = transform.Find("/Player").GetComponent<Player>(); }
	/// <summary>
	/// Looks only on this object, so Stats must share the Game's object.
	/// </summary>
	public void RequestStats(ref Stats inStats) { inStats = GetComponent<Stats>(); }
}
