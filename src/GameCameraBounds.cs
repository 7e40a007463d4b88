/*
 * Computes the world rectangle the orthographic camera sees, centred on this object's position
 * rather than the child Camera's, so the local shake offset on the child does not move the bounds.
 * Half the height is orthographicSize and half the width is orthographicSize times aspect.
 * OnUpdateBounds pushes the result through FireBoundsUpdated, while OnBoundsRequest writes the
 * same values into the caller's ref parameters.
 */
using UnityEngine;

// Calculates the edges of the camera in game coordinates.
public class GameCameraBounds : MonoBehaviour 
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private Camera mCamera;
	private GameCamera mGameCamera;
	private Transform mTransform;

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------
	
	void Awake()
	{
		mGameCamera = GetComponent<GameCamera>();

		// Components
		mGameCamera.HandleBoundsRequest += OnBoundsRequest;
		mGameCamera.HandleUpdateBounds += OnUpdateBounds;

		// Parent objects
		mCamera = transform.FindChild("Camera").camera;
		mTransform = transform;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when a new Bounds is requested
	void OnUpdateBounds()
	{
		// Calculate bounds
		Vector3 tLowerLeft = Vector3.zero;
		Vector3 tUpperRight = Vector3.zero;
		
		// For example, position (10, 5), size 5 and aspect 1.6 give a lower left of (2, 0) and an
		// upper right of (18, 10).
		tLowerLeft.x = mTransform.position.x - (mCamera.orthographicSize * mCamera.aspect);
		tLowerLeft.y = mTransform.position.y - mCamera.orthographicSize;
		
		tUpperRight.x = mTransform.position.x + (mCamera.orthographicSize * mCamera.aspect);
		tUpperRight.y = mTransform.position.y + mCamera.orthographicSize;
		
		// Notify listeners
		mGameCamera.FireBoundsUpdated(tLowerLeft, tUpperRight);
	}

	//--------------------------------------------------------------------------------
	
	// Called when a value is requested
	void OnBoundsRequest(ref Vector2 inLowerLeft, ref Vector2 inUpperRight)
	{
		// Same formula as OnUpdateBounds; change both together so pushed and requested bounds stay
		// equal.
		inLowerLeft.x = mTransform.position.x - (mCamera.orthographicSize * mCamera.aspect);
		inLowerLeft.y = mTransform.position.y - mCamera.orthographicSize;

		inUpperRight.x = mTransform.position.x + (mCamera.orthographicSize * mCamera.aspect);
		inUpperRight.y = mTransform.position.y + mCamera.orthographicSize;
	}
}
