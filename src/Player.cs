using UnityEngine;

// Provides an event interface for the Player.  The Player's movement code raises these events, and
// the game and HUD listen to them.
public class Player : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Delegates
	//--------------------------------------------------------------------------------

	public delegate void OnAction();
	public delegate void OnFloat(float inFloat);
	public delegate void OnVector3(Vector3 inVector3);

	//--------------------------------------------------------------------------------
	//	Events
	//--------------------------------------------------------------------------------

	public event OnVector3 HandlePositionChanged;
	public event OnAction HandleBrake;
	public event OnFloat HandleFuelChanged;
	public event OnFloat HandleBonusFuelChanged;

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	public void FirePositionChanged(Vector3 inPos) { if (HandlePositionChanged != null) { HandlePositionChanged(inPos); } }
	public void FireBrake() { if (HandleBrake != null) { HandleBrake(); } }
	/// <summary>
	/// Fuel is a 0–100 percentage.
	/// </summary>
	public void FireFuelChanged(float inFuel) { if (HandleFuelChanged != null) { HandleFuelChanged(inFuel); } }
	public void FireBonusFuelChanged(float inFuel) { if (HandleBonusFuelChanged != null) { HandleBonusFuelChanged(inFuel); } }
}
