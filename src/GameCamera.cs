/*
 * Acts as the shared event hub for the camera rig. Sibling components such as GameCameraBounds,
 * GameCameraPosition and GameCameraZoom subscribe to its events in Awake. Other code calls the
 * Fire methods to broadcast, or the Request methods to query. Each Fire method forwards its
 * arguments to every subscriber. Each Request method passes its ref arguments through, so a
 * subscriber writes the answer into the caller's variables. With no subscriber, either kind of
 * call does nothing.
 */
using UnityEngine;

// Acts as an Event Handler around tk2dCamera.  
public class GameCamera : MonoBehaviour 
{
	//--------------------------------------------------------------------------------
	//	Delegates
	//--------------------------------------------------------------------------------
	
	public delegate void OnAction();
	public delegate void OnVector3(Vector3 inVector3);
	public delegate void OnFloat(float inFloat);
	public delegate void OnBoundsChanged(Vector3 inLowerLeft, Vector3 inUpperRight);
	/// <summary>
	/// Request delegates return values by ref, so with several subscribers each one sees what the
	/// one before it wrote, and the last writer wins.
	/// </summary>
	public delegate void OnBoundsRequest(ref Vector2 inLowerLeft, ref Vector2 inUpperRight);
	public delegate void OnBoolRequest(ref bool inBool);
	public delegate void OnFloatRequest(ref float inFloat);

	//--------------------------------------------------------------------------------
	//	Events
	//--------------------------------------------------------------------------------

	public event OnAction HandleUpdateBounds;
	public event OnBoundsChanged HandleBoundsUpdated;
	public event OnBoundsRequest HandleBoundsRequest;
	public event OnBoolRequest HandleIsZoomMaxedRequest;
	public event OnFloatRequest HandleVerticalOffsetRequest;
	public event OnVector3 HandleOffsetPosition;
	public event OnVector3 HandleUpdatePosition;
	public event OnVector3 HandlePositionUpdated;

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------
	
	public void FireBoundsUpdated(Vector3 inLowerLeft, Vector3 inUpperRight) 
	{ 
		if (HandleBoundsUpdated != null) { HandleBoundsUpdated(inLowerLeft, inUpperRight); } 
	}

	//--------------------------------------------------------------------------------

	public void FireOffsetPosition(Vector3 inVector3) 
	{ 
		if (HandleOffsetPosition != null) { HandleOffsetPosition(inVector3); } 
	}

	//--------------------------------------------------------------------------------

	public void FirePositionUpdated(Vector3 inPos) 
	{
		if (HandlePositionUpdated != null) { HandlePositionUpdated(inPos); } 
	}

	//--------------------------------------------------------------------------------

	public void FireUpdateBounds() 
	{ 
		if (HandleUpdateBounds != null) { HandleUpdateBounds(); } 
	}

	//--------------------------------------------------------------------------------
	
	public void FireUpdatePosition(Vector3 inPlayerPos) 
	{ 
		if (HandleUpdatePosition != null) { HandleUpdatePosition(inPlayerPos); } 
	}

	//--------------------------------------------------------------------------------

	public void RequestBounds(ref Vector2 inLowerLeft, ref Vector2 inUpperRight) 
	{ 
		// The caller must seed inLowerLeft and inUpperRight, because they come back unchanged when
		// no handler is attached.
		if (HandleBoundsRequest != null) { HandleBoundsRequest(ref inLowerLeft, ref inUpperRight); } 
	}

	//--------------------------------------------------------------------------------

	public void RequestIsZoomMaxed(ref bool inBool) 
	{ 
		// GameCameraPosition starts this flag at false, so an unanswered request reads as not
		// zoomed to the maximum.
		if (HandleIsZoomMaxedRequest != null) { HandleIsZoomMaxedRequest(ref inBool); } 
	}

	//--------------------------------------------------------------------------------

	public void RequestVerticalOffset(ref float inFloat) 
	{ 
		// GameCameraZoom reads the vertical offset once, in its Start, so a handler must be
		// attached by Awake to be seen.
		if (HandleVerticalOffsetRequest != null) { HandleVerticalOffsetRequest(ref inFloat); } 
	}
}
