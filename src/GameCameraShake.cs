using UnityEngine;
using System.Collections;

// Causes the camera to shake
public class GameCameraShake : MonoBehaviour 
{
	[SerializeField] private float mShakeTime = 1;
	[SerializeField] private Vector2 mTravel;

	private bool mIsShaking;
	private float mElapsedTime;
	private Transform mCameraTransform;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Start()
	{
		// Listen for when to shake
		Game.sInstance.HandleCameraShake += OnCameraShake;
		mCameraTransform = transform.FindChild("Camera");
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when the camera should shake
	void OnCameraShake()
	{
		// Just reset time if we're still shaking
		if (mIsShaking)
		{
			// A new shake while one is running restarts the timer and does not stack a second
			// coroutine.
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
		// The shake moves the child "Camera", while GameCameraPosition moves this rig, so the two
		// do not overwrite each other.
		mElapsedTime = 0;
		mIsShaking = true;
		Vector3 localPos = Vector3.zero;

		while (mElapsedTime < mShakeTime)
		{
			mElapsedTime += Time.deltaTime;
			// tT can go slightly above 1 on the last frame; a zero mShakeTime skips the loop
			// entirely.
			float tT = mElapsedTime / mShakeTime;

			// Calculate Shake Value
			localPos.x = Mathfx.Bounce(tT) * mTravel.x;
			localPos.y = Mathfx.Bounce(tT) * mTravel.y;
			
			// Offset it in this way so it doesn't affect the camera's code
			mCameraTransform.localPosition = localPos;

			yield return null;
		}

		mIsShaking = false;

		// Reset the position
		localPos.x = 0;
		localPos.y = 0;
		// The child is set back to the rig's origin, so any local offset it had at the start is
		// lost.
		mCameraTransform.localPosition = localPos;
	}
}
