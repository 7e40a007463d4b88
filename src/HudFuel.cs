/*
 * Resizes a sliced-sprite fuel gauge in proportion to the player's fuel, and shows or hides the
 * whole meter on game start, game over and pause.
 */
using UnityEngine;

// Update the Fuel Meter
public class HudFuel : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private const int kMinYDimension = 13;

	private tk2dSlicedSprite mSprite;
	private Vector2 mDimensions;
	private Vector2 mStartDimensions;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Start()
	{
		// Listen to events
		Hud tHud = transform.Find("/Hud").GetComponent<Hud>();
		tHud.HandlePauseEnd += TurnOn;
		tHud.HandlePauseStart += TurnOff;
		
		// The sprite and its start size must be cached before OnFuelChanged(0) below, which reads
		// both.
		mSprite = transform.FindChild("MeterFuel").GetComponent<tk2dSlicedSprite>();
		mStartDimensions = mSprite.dimensions;
		mDimensions = mStartDimensions;

		Player tPlayer = null;
		Game.sInstance.RequestPlayer(ref tPlayer);
		tPlayer.HandleFuelChanged += OnFuelChanged;

		Game.sInstance.HandleGameStart += TurnOn;
		Game.sInstance.HandleGameOver += TurnOff;

		// A zero reading hides the renderer before the meter is deactivated, so the meter starts
		// empty and stays hidden until the game starts.
		OnFuelChanged(0);
		gameObject.SetActive(false);
	}

	//--------------------------------------------------------------------------------

	// Turns off fuel meter
	void TurnOff()
	{
		gameObject.SetActive(false);
	}

	// Turns on fuel meter
	void TurnOn()
	{
		gameObject.SetActive(true);
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Update the meter
	void OnFuelChanged(float inFloat)
	{
		if (inFloat <= 0)
		{
			if (mSprite.renderer.enabled)
			{
				mSprite.renderer.enabled = false;
			}
			return;
		}
		else
		{
			if (mSprite.renderer.enabled == false)
			{
				mSprite.renderer.enabled = true;
			}
		}

		// The height is the start height scaled by inFloat percent and truncated to a whole
		// number: a start height of 120 at 7.5 gives 9, which is raised to 13 below.
		mDimensions.y = (int)(mStartDimensions.y * inFloat * 0.01f);

		// This floor keeps any positive reading at least kMinYDimension tall.
		if (mDimensions.y < kMinYDimension)
		{
			mDimensions.y = kMinYDimension;
		}

		mSprite.dimensions = mDimensions;
	}
}
