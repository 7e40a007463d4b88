using UnityEngine;

// Updates Camera position based on Player position
public class GameCameraPosition : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	public float mHorizontalOffset = 0f;

	/// <summary>
	/// This is a fraction of orthographicSize; GameCameraZoom reads it in Start to shift the height
	/// at which zoom triggers.
	/// </summary>
	public float mVerticalOffset = 0.75f;

	private Camera mCamera;
	private GameCamera mGameCamera;
	private Transform mTransform;
	private Vector3 mPos;
	private Vector3 mOffset;

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------

	void Awake()
	{
		mTransform = transform;
		mCamera = transform.FindChild("Camera").camera;
		mGameCamera = GetComponent<GameCamera>();

		mGameCamera.HandleUpdatePosition += UpdatePos;
		mGameCamera.HandleVerticalOffsetRequest += OnVerticalOffsetRequest;
		mGameCamera.HandleOffsetPosition += OnOffsetPosition;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Offsets where the camera is looking by this vector
	void OnOffsetPosition(Vector3 inVector3) { mOffset = inVector3; }

	//--------------------------------------------------------------------------------

	// Called when a value is requested
	void OnVerticalOffsetRequest(ref float inFloat) { inFloat = mVerticalOffset; }

	//--------------------------------------------------------------------------------

	// Called when Player posotion is updated
	void UpdatePos(Vector3 inVector3)
	{
		// Update the camera position
		bool tIsZoomMaxed = false;
		// This captures the previous target before mPos is overwritten, so that the camera only
		// ever moves forward.
		float tLastPosX = mPos.x;
		// Horizontal offset is scaled by the half-width; with a half-width of 8 and an offset of
		// 0.5, the camera leads the player by 4.
		float tOrthographicOffset = mCamera.orthographicSize * mCamera.aspect;
		mPos = mTransform.position;

		// Get Zoom Status
		mGameCamera.RequestIsZoomMaxed(ref tIsZoomMaxed);

		// Calculate Position
		mPos.x = inVector3.x + (tOrthographicOffset * mHorizontalOffset);

		// We never want to go to the left (back in time)
		if (mPos.x < tLastPosX) { mPos.x = tLastPosX; }

		// Calculate Vertical Position
		if (tIsZoomMaxed)
		{
			// If the player is at a height less than or equal to the zoomed-out orthographic size, 
			// then we want the camera to show the ground.
			if (inVector3.y <= mCamera.orthographicSize + (mCamera.orthographicSize * mVerticalOffset))
			{
				// Setting y to orthographicSize puts the bottom edge of the view at y = 0.
				mPos.y = mCamera.orthographicSize;
			}
			else // Player is high, so camera position needs to update
			{
				// With a size of 10 and an offset of 0.75, a player at y = 20 puts the camera at
				// 12.5; the switch happens at 17.5.
				mPos.y = inVector3.y - (mVerticalOffset * mCamera.orthographicSize);
			}
		}
		else // We're not zoomed out, so we just need to show the ground
		{
			mPos.y = mCamera.orthographicSize;
		}

		// Offset the position
		mTransform.position = mPos + mOffset;

		// Notify listeners that the bounds have updated
		mGameCamera.FireUpdateBounds();

		// Notify listeners that position was updated
		mGameCamera.FirePositionUpdated(mTransform.position);
	}
}
