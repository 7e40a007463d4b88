using UnityEngine;

// Controls the zoom level of the camera based on Player height
public class GameCameraZoom : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	// The range at which the camera will be allowed to zoom 
	public NoRange mZoomSizeRange = new NoRange(5, 10);

	// How quickly the camera zooms in.  The higher the number, the longer it takes.
	public float mZoomInLag = 1;

	private Camera mCamera;			// The game camera
	private float mFloor;			// The floor that we want to see - usually just bottom of the box collider for Ground
	private GameCamera mGameCamera;
	private NoRange mZoomHeightRange; // The height that will trigger the camera

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Parent objects
		mCamera = transform.FindChild("Camera").camera;

		// Scale Zoom mapping values to aspect ratio
		mZoomSizeRange.min = mZoomSizeRange.min * 0.5f / mCamera.aspect;
		// The inspector values are halved and divided by aspect; for example, 10 at aspect 1.6
		// gives 3.125.
		mZoomSizeRange.max = mZoomSizeRange.max * 0.5f / mCamera.aspect;

		// Cache game camera
		mGameCamera = GetComponent<GameCamera>();
		// Awake runs on every component before any Start, so the scaled ranges are ready when they
		// are requested.
		mGameCamera.HandleIsZoomMaxedRequest += OnIsZoomMaxedRequest;
	}

	//--------------------------------------------------------------------------------

	void Start()
	{
		// Offset zoom trigger height by the value of the Vertical Offset
		float tVerticalOffset = 0;
		mGameCamera.RequestVerticalOffset(ref tVerticalOffset);
		mZoomHeightRange = new NoRange();
		// Zoom trigger heights are the size range grown by the vertical offset; a size of 5 with
		// an offset of 0.75 gives 8.75.
		mZoomHeightRange.min = mZoomSizeRange.min  + (mZoomSizeRange.min * tVerticalOffset);
		mZoomHeightRange.max = mZoomSizeRange.max + (mZoomSizeRange.max * tVerticalOffset);

		// Request Player
		Player tPlayer = null;
		Game.sInstance.RequestPlayer(ref tPlayer);

		// Listen to Game Events
		tPlayer.HandlePositionChanged += OnPlayerPositionChanged;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when a value is requested
	void OnIsZoomMaxedRequest(ref bool inBool)
	{
		// It's maxed when the orthographic size matches the max size
		if (mCamera.orthographicSize == mZoomSizeRange.max)
		{
			// The exact float comparison holds because Lerp with tT clamped to 1 returns the max
			// value exactly.
			inBool = true;
		}
		else
		{
			inBool = false;
		}
	}

	//--------------------------------------------------------------------------------

	// Zooms the camera in response to a change in height
	void OnPlayerPositionChanged(Vector3 inPlayerPos)
	{
		// Map the height
		float tT = (inPlayerPos.y - mZoomHeightRange.min) / mZoomHeightRange.distance;
		// A zero distance in mZoomHeightRange makes tT infinite or NaN.
		float tOrthographicSize = mCamera.orthographicSize;
		float tTargetOrthographicSize = 0;
		float tLerp = 0;
		
		// Clamp the mapped height
		tT = Mathf.Clamp(tT, 0, 1);
		
		// Map to the zoom size range
		tTargetOrthographicSize = Mathf.Lerp(mZoomSizeRange.min, mZoomSizeRange.max, tT);

		// See if we're moving the camera
		if (tTargetOrthographicSize < tOrthographicSize)
		{
			// Calculate Lerp with lag
			tLerp = 1 - (mZoomInLag * Time.deltaTime);
			// Only zooming in is lagged; zooming out jumps straight to the target. With a lag of 1
			// at 60 fps, about 98% of the gap remains after each frame.
			tLerp = Mathf.Clamp(tLerp, 0, 1);
			
			tTargetOrthographicSize += (tOrthographicSize - tTargetOrthographicSize) * tLerp;
		}
		
		// Update camera
		mCamera.orthographicSize = tTargetOrthographicSize;
		
		// Update game
		mGameCamera.FireUpdatePosition(inPlayerPos);
	}
}
