using UnityEngine;

// Provides an event interface for the HUD.  I.e., GUI code should be put in response to Game events, not
// provided in-line.
public class Hud : MonoBehaviour
{
	/// <summary>
	/// GUI scripts subscribe to these events, not calling one another directly.
	/// </summary>
	public delegate void OnAction();
	public delegate void OnString(string inString);

	public event OnAction HandlePauseStart;
	public event OnAction HandlePauseEnd;
	public event OnString HandleShowMessage;

	public void FirePauseStart() { if (HandlePauseStart != null) { HandlePauseStart(); } }
	public void FirePauseEnd() { if (HandlePauseEnd != null) { HandlePauseEnd(); } }
	/// <summary>
	/// Messages are dropped when no HudMessage is listening.
	/// </summary>
	public void FireShowMessage(string inMessage) { if (HandleShowMessage != null) { HandleShowMessage(inMessage); } }
}
