/*
 * Builds the scene, runs Load, then drives the game through its events, as Player and the game
 * scripts would, and prints the state with Show after each step. Show gets points, distance and
 * camera bounds through the Request events, and reads the HUD straight from GameScene's fields.
 * The session ends once something fires HandleGameOver.
 */
using UnityEngine;

// The start: loads the scene and plays a short session the way the rest of the game would drive
// it, stepping frames of 1/60 s, and prints what shows after each step.
public static class Program
{
	private static GameScene sScene;
	private static bool sIsGameOver;

	public static void Main()
	{
		sScene = new GameScene();
		Engine.Load();
		// This handler sets the flag that ends the last loop.
		sScene.mGame.HandleGameOver += () => sIsGameOver = true;
		Show("scene loaded");

		sScene.mHud.FirePauseStart();
		Show("paused");
		sScene.mHud.FirePauseEnd();
		Show("resumed");

		sScene.mGame.FireGameStart();
		sScene.mPlayer.FireFuelChanged(100);
		Show("game start");

		// Run forward, climb high and come down again, one move a frame
		for (int i = 1; i <= 120; i++) { Frame(i * 0.1f, 0); }
		Show("ran forward");
		for (int i = 1; i <= 60; i++) { Frame(12 + i * 0.1f, i * 0.15f); }
		Show("climbed high");
		for (int i = 59; i >= 0; i--) { Frame(18 + (60 - i) * 0.1f, i * 0.15f); }
		Show("came down");

		sScene.mPlayer.FireFuelChanged(40);
		sScene.mPlayer.FireBonusFuelChanged(5);
		Show("fuel 40%, bonus fuel 5%");

		sScene.mGame.FireAddPoints(50);
		Show("50 points gained");
		// 70 frames at 1/60 s put about 1.17 s between the gain and the loss.
		GameScene.Frames(70);
		sScene.mGame.FireAddPoints(-20);
		Show("20 points lost");

		sScene.mGame.FireMultiplierHit();
		sScene.mGame.FireMultiplierHit();
		sScene.mGame.FireAddPoints(30);
		Show("two multiplier hits, 30 points gained");

		sScene.mGame.FireCameraShake();
		sScene.mGame.FireGuiCameraShake();
		GameScene.Frames(10);
		Show("camera and GUI shake, 10 frames in");
		GameScene.Frames(60);
		Show("70 frames later");

		sScene.mHud.FireShowMessage("Watch out!");
		Show("HUD message");

		sScene.mPlayer.FireBrake();
		Show("brake");
		// One frame at a time until a listener fires game over after the brake.
		while (sIsGameOver == false) { GameScene.Frames(1); }
		Show("game over");
	}

	//--------------------------------------------------------------------------------

	private static void Frame(float inX, float inY)
	{
		// The frame runs before the move, so each move is seen at the next frame's coroutines.
		GameScene.Frames(1);
		sScene.MovePlayer(inX, inY);
	}

	//--------------------------------------------------------------------------------

	private static void Show(string inStep)
	{
		Vector2 tLowerLeft = new Vector2();
		Vector2 tUpperRight = new Vector2();
		// Request events fill the ref arguments; a value no listener answers stays at its start,
		// 0.
		sScene.mGameCamera.RequestBounds(ref tLowerLeft, ref tUpperRight);
		int tPoints = 0;
		int tDistance = 0;
		sScene.mGame.RequestPoints(ref tPoints);
		sScene.mGame.RequestDistance(ref tDistance);
		NoStatInt tDeaths = null;
		// Stats always holds "Deaths", so tDeaths is not null below.
		sScene.mStats.RequestIntStat("Deaths", ref tDeaths);
		string tBadge = sScene.ShownBadges();

		Debug.Log("== " + inStep);
		// A meter counts as shown only when its object is active and its renderer enabled.
		Debug.Log(string.Format("   odometer {0} ({1}) | fuel {2} ({3}) | bonus fuel {4} ({5}) | greeting {6}",
			sScene.OdometerDigits(), Shown(sScene.mOdometer.activeSelf),
			sScene.mFuelMeter.dimensions.y, Shown(sScene.mFuel.activeSelf && sScene.mFuelMeter.renderer.enabled),
			sScene.mBonusFuelMeter.dimensions.y, Shown(sScene.mBonusFuel.activeSelf && sScene.mBonusFuelMeter.renderer.enabled),
			Shown(sScene.mGreeting.activeSelf)));
		Debug.Log(string.Format("   message {0} | badge {1} | power-up {2}",
			sScene.mMessage.gameObject.activeSelf ? "\"" + sScene.mMessage.text + "\"" : "none", tBadge == "" ? "none" : tBadge, Shown(sScene.mPowerUp.activeSelf)));
		Debug.Log(string.Format("   camera {0} size {1:0.00} bounds {2}-{3} shake {4} | GUI camera {5}",
			sScene.mGameCamera.transform.position, sScene.mCamera.orthographicSize, tLowerLeft, tUpperRight,
			sScene.mCamera.transform.localPosition, sScene.mGuiCamera.position));
		Debug.Log(string.Format("   points {0} distance {1} deaths {2}", tPoints, tDistance, tDeaths.value));
	}

	private static string Shown(bool inIsShown) { return inIsShown ? "shown" : "hidden"; }
}
