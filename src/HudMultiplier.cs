/*
 * Shows one of eight multiplier sprites, found as children named x2 through x9, for the current
 * multiplier, and hides them at game over and while paused. A multiplier value maps to array index
 * value minus 2. mMultiplierIndex remembers that index so OnPauseEnd can restore the right sprite.
 */
using UnityEngine;

// Displays/Hides multiplier sprites
public class HudMultiplier : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private Renderer[] mRenderers;
	/// <summary>
	/// A value of -1 means no multiplier has been shown yet, which keeps OnPauseEnd from enabling
	/// anything.
	/// </summary>
	private int mMultiplierIndex = -1;

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------

	// Caches Renderers on awake
	void Awake()
	{
		mRenderers = new Renderer[8];
		for (int i = 0; i < mRenderers.Length; i++)
		{
			// Each child lookup must succeed, because a missing child throws when its renderer is
			// read.
			mRenderers[i] = transform.FindChild("x" + (i + 2).ToString()).renderer;
			mRenderers[i].enabled = false;
		}
	}

	//--------------------------------------------------------------------------------

	void Start()
	{
		// Listen to Game Events
		Game.sInstance.HandleMultiplierChanged += OnMultiplierChanged;
		Game.sInstance.HandleGameOver += OnGameOver;

		// Listen to Pause
		Hud tHud = null;
		Game.sInstance.RequestHud(ref tHud);
		tHud.HandlePauseStart += OnPauseStart;
		tHud.HandlePauseEnd += OnPauseEnd;
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Hide all sprites when game is over
	void OnGameOver()
	{
		// mMultiplierIndex is not reset here, so a later OnPauseEnd shows the last multiplier
		// sprite again.
		for (int i = 0; i < mRenderers.Length; i++)
		{
			mRenderers[i].enabled = false;
		}
	}

	//--------------------------------------------------------------------------------

	// Display sprite when un-paused
	void OnPauseEnd()
	{
		if (mMultiplierIndex == -1) { return; }

		for (int i = 0; i < mRenderers.Length; i++)
		{
			if (i == mMultiplierIndex)
			{
				mRenderers[i].enabled = true;
			}
			else
			{
				mRenderers[i].enabled = false;
			}
		}
	}

	//--------------------------------------------------------------------------------

	// Hide sprite when paused
	void OnPauseStart()
	{
		for (int i = 0; i < mRenderers.Length; i++)
		{
			mRenderers[i].enabled = false;
		}
	}

	//--------------------------------------------------------------------------------

	// Called when multiplier value changes
	void OnMultiplierChanged(int inInt)
	{
		// A multiplier of 9 maps to index 7. A value of 10 or more maps past the array and is
		// ignored, while 1 maps to -1 and hides every sprite.
		inInt -= 2;
		if (inInt >= mRenderers.Length) { return; }

		mMultiplierIndex = inInt;

		for (int i = 0; i < mRenderers.Length; i++)
		{
			if (i == mMultiplierIndex)
			{
				mRenderers[i].enabled = true;
			}
			else
			{
				mRenderers[i].enabled = false;
			}
		}
	}
}
