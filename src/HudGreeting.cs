using UnityEngine;

// Little greeting that pops up when the game starts
public class HudGreeting : MonoBehaviour 
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private GameObject mSprite;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Listen to pause events
		Hud tHud = transform.Find("/Hud").GetComponent<Hud>();
		// Awake needs a root object named "Hud" with a Hud component.
		tHud.HandlePauseStart += OnPauseStart;
		tHud.HandlePauseEnd += OnPauseEnd;

		mSprite = transform.FindChild("Sprite").gameObject;
		// The greeting shows only while the game is paused.
		mSprite.SetActive(false);
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when the game is un-paused
	void OnPauseEnd()
	{
		mSprite.SetActive(false);
	}

	//--------------------------------------------------------------------------------

	// Called when the game is paused
	void OnPauseStart()
	{
		mSprite.SetActive(true);
	}
}
