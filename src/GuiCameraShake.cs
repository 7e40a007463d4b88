using UnityEngine;
using System.Collections;

// Shakes the GUI camera.
public class GuiCameraShake : MonoBehaviour 
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	[SerializeField] private float mShakeTime = 1;
	[SerializeField] private Vector2 mTravel;

	private bool mIsShaking;
	private float mElapsedTime;
	private Transform mTransform;
	private Vector3 mStartPos;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Start()
	{
		Game.sInstance.HandleGuiCameraShake += OnGuiCameraShake;
		mStartPos = transform.localPosition;
		mTransform = transform;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when the gui camera should shake
	void OnGuiCameraShake()
	{
		// Just reset time if we're still shaking
		if (mIsShaking)
		{
			// A retrigger restarts the timer and does not start a second coroutine.
			mElapsedTime = 0;
		}
		else
		{
			StartCoroutine(UpdateShake());
		}
	}

	//--------------------------------------------------------------------------------
	//	Implementation
	//--------------------------------------------------------------------------------

	// Causes the camera to shake
	IEnumerator UpdateShake()
	{
		mElapsedTime = 0;
		mIsShaking = true;
		Vector3 tPos = mStartPos;
		
		while (mElapsedTime < mShakeTime)
		{
			mElapsedTime += Time.deltaTime;
			float tT = mElapsedTime / mShakeTime;
			
			// Calculate Shake Value
			tPos.x = Mathfx.Bounce(tT) * mTravel.x;
			// The x and y values replace mStartPos entirely, so the resting offset only comes back
			// once the shake ends.
			tPos.y = Mathfx.Bounce(tT) * mTravel.y;
			
			// Offset it in this way so it doesn't affect the camera's code
			mTransform.localPosition = tPos;
			
			yield return null;
		}
		
		mIsShaking = false;
		
		// Reset the position
		mTransform.localPosition = mStartPos;
	}
}
