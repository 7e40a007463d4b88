/*
 * Drives a sliced-sprite meter whose height tracks the player's bonus fuel as a percentage of the
 * sprite's starting height. The meter is hidden between games and while paused.
 */
using UnityEngine;

// Update Bonus Fuel Meter
public class HudBonusFuel : MonoBehaviour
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
		mSprite = transform.FindChild("Sprite").GetComponent<tk2dSlicedSprite>();
		// The starting size is cached before the first OnBonusFuelChanged call, since every later
		// height is scaled from it.
		mStartDimensions = mSprite.dimensions;
		mDimensions = mStartDimensions;
		
		// Listen to events
		Hud tHud = transform.Find("/Hud").GetComponent<Hud>();
		tHud.HandlePauseEnd += TurnOn;
		tHud.HandlePauseStart += TurnOff;
		
		Player tPlayer = null;
		Game.sInstance.RequestPlayer(ref tPlayer);
		tPlayer.HandleBonusFuelChanged += OnBonusFuelChanged;
		
		Game.sInstance.HandleGameStart += TurnOn;
		Game.sInstance.HandleGameOver += TurnOff;
		
		// Deactivating does not remove the event subscriptions, so the meter keeps resizing while
		// hidden.
		TurnOff();
		OnBonusFuelChanged(0);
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
	void OnBonusFuelChanged(float inFloat)
	{
		// Zero or negative fuel hides the renderer instead of shrinking the sprite.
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
		
		// inFloat is read as a percentage: a start height of 200 and inFloat 50 give 100, while
		// inFloat 5 gives 10, which the check below raises to kMinYDimension.
		mDimensions.y = (int)(mStartDimensions.y * inFloat * 0.01f);
		
		if (mDimensions.y < kMinYDimension)
		{
			mDimensions.y = kMinYDimension;
		}
		
		mSprite.dimensions = mDimensions;
	}
}
