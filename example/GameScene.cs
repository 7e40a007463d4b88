/*
 * Builds the object tree the scripts find by name, parenting each object through Make, and sets
 * the inspector values, some by reflection through SetShake. Engine.Load later awakens components
 * in the order they were added here, so the creation order is also the Awake order. The public
 * fields keep handles on the objects whose state Program prints. Frames advances game time, and
 * MovePlayer plays the Player's part in the game.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

// Does the host's part that a Unity scene file would: builds the objects that the scripts look up
// by name, with their components and inspector values, in the order their Awakes need.  Call
// Engine.Load once it is built.
public class GameScene
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private const float kFrameTime = 1 / 60f;

	// The achievement ids that GameAchievements looks up, each ending in the score it needs
	private const string kAchievementPrefix = "babylava.";
	/// <summary>
	/// Each entry gives one achievement: its object is named prefix plus entry and its score comes
	/// from Score, so "2.5k" makes "babylava.2.5k" with mScore 2500.
	/// </summary>
	private static readonly string[] kAchievementScores = { "100", "250", "500", "1k", "2.5k", "5k", "10k", "15k", "20k", "25k", "30k", "40k", "50k", "75k", "100k" };

	public Game mGame;
	public Stats mStats;
	public Player mPlayer;
	public GameCamera mGameCamera;
	public Camera mCamera;
	public Transform mGuiCamera;
	public GameObject mMetrics;
	/// <summary>
	/// Sized from kAchievementScores so that index i holds the achievement for entry i.
	/// </summary>
	public NoAchievement[] mAchievements = new NoAchievement[kAchievementScores.Length];
	public Hud mHud;
	public GameObject mOdometer;
	public GameObject mFuel;
	public tk2dSlicedSprite mFuelMeter;
	public GameObject mBonusFuel;
	public tk2dSlicedSprite mBonusFuelMeter;
	public GameObject mGreeting;
	public tk2dTextMesh mMessage;
	/// <summary>
	/// Eight badges, named x2 to x9 by the loop below.
	/// </summary>
	public Renderer[] mBadges = new Renderer[8];
	public GameObject mPowerUp;

	//--------------------------------------------------------------------------------
	//	Startup
	//--------------------------------------------------------------------------------

	public GameScene()
	{
		// Must come before the first Make, since each new GameObject and component registers with
		// Engine; without it Load would awaken objects of an earlier scene again.
		Engine.Reset();

		// Services first: GameMetrics looks for NoMetrics in its Awake
		mMetrics = Make("Metrics", null);
		mMetrics.AddComponent<NoMetrics>();
		GameObject tSounds = Make("SoundManager", null);
		tSounds.AddComponent<NoSoundManager>();
		// NoSoundManager.Play finds a sound by its child's name, so this child is what
		// Play("Multiplier") plays; it is not the HUD's Multiplier object, which has another
		// parent.
		Make("Multiplier", tSounds.transform).AddComponent<AudioSource>();

		// Game
		GameObject tGame = Make("Game", null);
		// The game scripts share one object, so Game.RequestStats, which uses GetComponent, finds
		// Stats here; Game is added first, so its Awake sets Game.sInstance before the others
		// awaken.
		mGame = tGame.AddComponent<Game>();
		mStats = tGame.AddComponent<Stats>();
		tGame.AddComponent<GameDistance>();
		tGame.AddComponent<GamePoints>();
		tGame.AddComponent<GameOver>();
		tGame.AddComponent<GameDeaths>();
		tGame.AddComponent<GameAchievements>();
		tGame.AddComponent<GameMetrics>();
		tGame.AddComponent<GamePhysics>();
		Transform tAchievements = Make("Achievements", tGame.transform).transform;
		for (int i = 0; i < kAchievementScores.Length; i++)
		{
			// The object's name is the id that NoAchievement.Report sends.
			GameObject tAchievement = Make(kAchievementPrefix + kAchievementScores[i], tAchievements);
			mAchievements[i] = tAchievement.AddComponent<NoAchievement>();
			tAchievement.AddComponent<GameAchievement>().mScore = Score(kAchievementScores[i]);
		}

		// A root object, since Game.RequestPlayer looks it up by the path "/Player".
		mPlayer = Make("Player", null).AddComponent<Player>();

		// Camera rig
		GameObject tRig = Make("GameCamera", null);
		mGameCamera = tRig.AddComponent<GameCamera>();
		tRig.AddComponent<GameCameraBounds>();
		// A public field, set directly; the shake values are private and need SetShake.
		tRig.AddComponent<GameCameraPosition>().mHorizontalOffset = 0.5f;
		tRig.AddComponent<GameCameraZoom>();
		tRig.AddComponent<GameCameraRequest>();
		SetShake(tRig.AddComponent<GameCameraShake>(), 0.25f);
		// A child of the rig, so Show reads its localPosition as the shake offset; with aspect 1.5
		// and orthographic size 1 the view is 2 high and 3 wide.
		mCamera = Make("Camera", tRig.transform).AddComponent<Camera>();
		mCamera.aspect = 1.5f;
		mCamera.orthographicSize = 1;

		GameObject tGuiCamera = Make("GuiCamera", null);
		tGuiCamera.AddComponent<Camera>();
		SetShake(tGuiCamera.AddComponent<GuiCameraShake>(), 0.1f);
		mGuiCamera = tGuiCamera.transform;
		// Show prints this position to show the GUI shake.
		mGuiCamera.position = new Vector3(0, 0, -10);

		// HUD
		GameObject tHud = Make("Hud", null);
		// The Hud object is a root, as Game.RequestHud looks for "/Hud".
		mHud = tHud.AddComponent<Hud>();

		mOdometer = Make("Distance", tHud.transform);
		mOdometer.AddComponent<HudDistance>();
		// Child 0 of Distance, the model digit; OdometerDigits skips it and reads only the
		// children after it.
		GameObject tDigit = Make("Odometer", mOdometer.transform);
		tDigit.transform.position = new Vector3(4, 2, 0);
		Make("Text", tDigit.transform).AddComponent<tk2dTextMesh>().text = "0";

		mFuel = Make("Fuel", tHud.transform);
		mFuel.AddComponent<HudFuel>();
		// Show prints this meter's height as the fuel shown.
		mFuelMeter = MakeMeter("MeterFuel", mFuel.transform);

		mBonusFuel = Make("BonusFuel", tHud.transform);
		mBonusFuel.AddComponent<HudBonusFuel>();
		mBonusFuelMeter = MakeMeter("Sprite", mBonusFuel.transform);

		GameObject tGreeting = Make("Greeting", tHud.transform);
		tGreeting.AddComponent<HudGreeting>();
		// mGreeting is the child sprite, and Show reports whether it is active, not whether
		// HudGreeting's own object is.
		mGreeting = Make("Sprite", tGreeting.transform);

		GameObject tMessage = Make("Message", tHud.transform);
		tMessage.AddComponent<HudMessage>();
		mMessage = Make("Text", tMessage.transform).AddComponent<tk2dTextMesh>();

		GameObject tMultiplier = Make("Multiplier", tHud.transform);
		tMultiplier.AddComponent<HudMultiplier>();
		for (int i = 0; i < mBadges.Length; i++)
		{
			// i from 0 to 7 gives names x2 to x9, the text ShownBadges reports.
			mBadges[i] = Make("x" + (i + 2), tMultiplier.transform).AddComponent<Renderer>();
		}

		GameObject tMultiplierMessage = Make("MultiplierMessage", tHud.transform);
		tMultiplierMessage.AddComponent<HudMultiplierMessage>();
		mPowerUp = Make("PowerUp", tMultiplierMessage.transform);
	}

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	// Plays frames of 1/60 s
	public static void Frames(int inCount)
	{
		// Engine.Step only sets Time.deltaTime and steps coroutines, so scripts advance only
		// through coroutines; Frames(60) adds one second of game time.
		for (int i = 0; i < inCount; i++) { Engine.Step(kFrameTime); }
	}

	//--------------------------------------------------------------------------------

	// Moves the Player and tells the game, as the Player's movement code would
	public void MovePlayer(float inX, float inY)
	{
		// The position is set before the event, so a listener reading the transform sees the same
		// position as the argument.
		mPlayer.transform.position = new Vector3(inX, inY, 0);
		mPlayer.FirePositionChanged(mPlayer.transform.position);
	}

	//--------------------------------------------------------------------------------

	// The six digits that the odometer shows; its first child is the hidden model of a digit
	public string OdometerDigits()
	{
		string tDigits = string.Empty;
		// Starts at 1 to skip the model digit; each digit is put in front, so child 1 ends
		// rightmost: children 1 and 2 showing "1" and "2" give "21".
		for (int i = 1; i < mOdometer.transform.childCount; i++)
		{
			tDigits = mOdometer.transform.GetChild(i).FindChild("Text").GetComponent<tk2dTextMesh>().text + tDigits;
		}
		return tDigits;
	}

	//--------------------------------------------------------------------------------

	// The multiplier badges that show, e.g. "x3"
	public string ShownBadges()
	{
		List<string> tShown = new List<string>();
		foreach (Renderer tBadge in mBadges)
		{
			if (tBadge.enabled) { tShown.Add(tBadge.name); }
		}
		// Gives an empty string when no badge shows, which Show prints as "none".
		return string.Join(",", tShown.ToArray());
	}

	//--------------------------------------------------------------------------------
	//	Helpers
	//--------------------------------------------------------------------------------

	private static GameObject Make(string inName, Transform inParent)
	{
		GameObject tGameObject = new GameObject(inName);
		// A null parent leaves the object at the root.
		tGameObject.transform.parent = inParent;
		return tGameObject;
	}

	//--------------------------------------------------------------------------------

	// A meter as the art draws it: 20 wide and 150 high
	private static tk2dSlicedSprite MakeMeter(string inName, Transform inParent)
	{
		GameObject tMeter = Make(inName, inParent);
		tMeter.AddComponent<Renderer>();
		tk2dSlicedSprite tSprite = tMeter.AddComponent<tk2dSlicedSprite>();
		// Show prints dimensions.y, so 150 is the height before any HUD script changes it.
		tSprite.dimensions = new Vector2(20, 150);
		return tSprite;
	}

	//--------------------------------------------------------------------------------

	// "2.5k" gives 2500
	private static int Score(string inScore)
	{
		bool tIsThousands = inScore.EndsWith("k");
		// TrimEnd drops the trailing k and InvariantCulture reads the dot as a decimal point
		// whatever the locale: "2.5k" gives 2.5, then 2500; "100" gives 100.
		float tScore = float.Parse(inScore.TrimEnd('k'), CultureInfo.InvariantCulture);
		return (int)(tIsThousands ? tScore * 1000 : tScore);
	}

	//--------------------------------------------------------------------------------

	// Sets the private [SerializeField] values by reflection, as Unity's scene loading does
	private static void SetShake(MonoBehaviour inShake, float inTravel)
	{
		BindingFlags tFlags = BindingFlags.Instance | BindingFlags.NonPublic;
		// Both fields are private, so they need NonPublic; the travel is the same on both axes,
		// 0.25 for the game camera and 0.1 for the GUI camera, and the shake time is 0.5 for both.
		inShake.GetType().GetField("mTravel", tFlags).SetValue(inShake, new Vector2(inTravel, inTravel));
		inShake.GetType().GetField("mShakeTime", tFlags).SetValue(inShake, 0.5f);
	}
}
