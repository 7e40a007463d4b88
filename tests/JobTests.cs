/*
 * Each test loads a fresh scene through Session.Load, fires events and requests on the game,
 * player, HUD and camera objects, advances time with GameScene.Frames, and checks the positions,
 * sizes, texts, visibility, stats and log lines that result. Handlers are attached before the
 * action, so they record only what that action raises. Session.Log captures console output for
 * sounds, achievement reports and metrics. AssertMeter holds the checks the two fuel meters share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job of the scripts.  The scene's camera has aspect 1.5, so the zoom sizes run
// from 5/3 to 10/3 and the zoom heights from 35/12 to 35/6.
public class JobTests
{
	[Fact]
	public void CameraFollowsPlayer()
	{
		GameScene tScene = Session.Load();
		int tBoundsUpdates = 0;
		Vector3 tUpdated = Vector3.zero;
		tScene.mGameCamera.HandleUpdateBounds += () => tBoundsUpdates++;
		tScene.mGameCamera.HandlePositionUpdated += inPos => tUpdated = inPos;

		// The offset is fired before the move, and both expected coordinates below include its 1
		// and 2.
		tScene.mGameCamera.FireOffsetPosition(new Vector3(1, 2, 0));
		tScene.MovePlayer(4, 0);

		// Half-width 5/3 * 1.5 = 2.5, led by half of it, plus the offset; the ground shows
		Vector3 tPos = tScene.mGameCamera.transform.position;
		Assert.Equal(4 + 1.25f + 1, tPos.x, 4);
		// 5/3 is the zoom size at height 0, so the rig's y is that size plus the offset's 2, about
		// 3.6667.
		Assert.Equal(5 / 3f + 2, tPos.y, 4);
		// The counter starts after Load's first frame, so this is one bounds update across the
		// offset and the move.
		Assert.Equal(1, tBoundsUpdates);
		Assert.Equal(tPos.y, tUpdated.y);
	}

	[Fact]
	public void CameraZoomsWithHeight()
	{
		GameScene tScene = Session.Load();
		// Starting at true makes the first check prove that the request writes false rather than
		// leaving the value alone.
		bool tIsMaxed = true;

		// 35/8 lies halfway between the zoom heights 35/12 and 35/6, so the size is halfway from
		// 5/3 to 10/3: 5/3 + 5/6 = 2.5.
		tScene.MovePlayer(0, 35 / 8f);
		tScene.mGameCamera.RequestIsZoomMaxed(ref tIsMaxed);
		Assert.Equal(2.5f, tScene.mCamera.orthographicSize, 4);
		Assert.False(tIsMaxed);

		// Height 10 is past 35/6, so the size stops at 10/3 and the request now reports the zoom
		// as maxed.
		tScene.MovePlayer(0, 10);
		tScene.mGameCamera.RequestIsZoomMaxed(ref tIsMaxed);
		Assert.Equal(10 / 3f, tScene.mCamera.orthographicSize, 5);
		Assert.True(tIsMaxed);
	}

	[Fact]
	public void CameraBoundsAreTheViewEdges()
	{
		GameScene tScene = Session.Load();
		Vector3 tLowerLeft = Vector3.zero;
		Vector3 tUpperRight = Vector3.zero;
		tScene.mGameCamera.HandleBoundsUpdated += (inLowerLeft, inUpperRight) => { tLowerLeft = inLowerLeft; tUpperRight = inUpperRight; };

		tScene.MovePlayer(4, 0);

		// The rig stands at (5.25, 5/3), seeing 2.5 to each side and 5/3 up and down
		Assert.Equal(2.75f, tLowerLeft.x, 4);
		// Lower left is (5.25 - 2.5, 5/3 - 5/3) = (2.75, 0), upper right (5.25 + 2.5, 5/3 + 5/3) =
		// (7.75, 10/3).
		Assert.Equal(0, tLowerLeft.y, 4);
		Assert.Equal(7.75f, tUpperRight.x, 4);
		Assert.Equal(10 / 3f, tUpperRight.y, 4);
		// RequestBounds fills two Vector2 refs, which must agree with the last bounds event.
		Vector2 tRequestedLowerLeft = new Vector2();
		Vector2 tRequestedUpperRight = new Vector2();
		tScene.mGameCamera.RequestBounds(ref tRequestedLowerLeft, ref tRequestedUpperRight);
		Assert.Equal(tLowerLeft.x, tRequestedLowerLeft.x);
		Assert.Equal(tUpperRight.y, tRequestedUpperRight.y);
	}

	[Fact]
	public void CameraShakesAndRestartsItsTime()
	{
		GameScene tScene = Session.Load();
		Transform tCamera = tScene.mCamera.transform;

		// 6 frames of the 30 that a shake of 0.5 s lasts
		tScene.mGame.FireCameraShake();
		GameScene.Frames(5);
		// Bounce(0.2) is the curve at 6/30 of the shake, scaled by 0.25 on x.
		Assert.Equal(Mathfx.Bounce(0.2f) * 0.25f, tCamera.localPosition.x, 4);

		// A second shake comes 26 frames into the first; 20 frames later the first would be 46
		// frames old and over, so a nonzero x shows the second restarted the time.
		GameScene.Frames(20);
		tScene.mGame.FireCameraShake();
		GameScene.Frames(20);
		Assert.NotEqual(0, tCamera.localPosition.x);
		// 12 more frames take the second shake past its 30, back to rest on both axes.
		GameScene.Frames(12);
		Assert.Equal(0, tCamera.localPosition.x);
		Assert.Equal(0, tCamera.localPosition.y);
	}

	[Fact]
	public void GuiCameraShakesAndReturns()
	{
		GameScene tScene = Session.Load();

		tScene.mGame.FireGuiCameraShake();
		GameScene.Frames(5);
		// Same point on the curve as the game camera, but scaled by 0.1 and on y.
		Assert.Equal(Mathfx.Bounce(0.2f) * 0.1f, tScene.mGuiCamera.localPosition.y, 4);

		GameScene.Frames(30);
		Assert.Equal(new Vector3(0, 0, -10), tScene.mGuiCamera.position);
	}

	[Fact]
	public void GameAnswersWithTheGameCamera()
	{
		GameScene tScene = Session.Load();
		GameCamera tGameCamera = null;

		// Starting from null, Assert.Same checks that the request hands back the very instance the
		// scene holds.
		tScene.mGame.RequestGameCamera(ref tGameCamera);

		Assert.Same(tScene.mGameCamera, tGameCamera);
	}

	[Fact]
	public void DistanceRunsFromThePlayersStart()
	{
		GameScene tScene = Session.Load();
		int tChanged = 0;
		int tDistance = 0;
		tScene.mGame.HandleDistanceChanged += inDistance => tChanged = inDistance;

		tScene.MovePlayer(2, 0);
		tScene.mGame.FireGameStart();
		// The player stands at x = 2 when the game starts, so 14.9 gives 12.9, truncated to 12 in
		// both the event and the request.
		tScene.MovePlayer(14.9f, 0);

		tScene.mGame.RequestDistance(ref tDistance);
		Assert.Equal(12, tChanged);
		Assert.Equal(12, tDistance);
	}

	[Fact]
	public void PointsAreMultiplied()
	{
		GameScene tScene = Session.Load();
		List<int> tMultipliers = new List<int>();
		List<int> tAdded = new List<int>();
		List<int> tChanged = new List<int>();
		int tPoints = 0;
		tScene.mGame.HandleMultiplierChanged += tMultipliers.Add;
		tScene.mGame.HandlePointsAdded += tAdded.Add;
		tScene.mGame.HandlePointsChanged += tChanged.Add;

		// One hit raises the multiplier from 1 to 2, so 10 and 5 are added as 20 and 10 and the
		// total runs 20, 30.
		tScene.mGame.FireMultiplierHit();
		tScene.mGame.FireAddPoints(10);
		tScene.mGame.FireAddPoints(5);

		tScene.mGame.RequestPoints(ref tPoints);
		Assert.Equal(new[] { 2 }, tMultipliers);
		Assert.Equal(new[] { 20, 10 }, tAdded);
		Assert.Equal(new[] { 20, 30 }, tChanged);
		Assert.Equal(30, tPoints);
	}

	[Fact]
	public void EachBrakeIsADeath()
	{
		GameScene tScene = Session.Load();
		NoStatInt tDeaths = null;

		tScene.mPlayer.FireBrake();
		tScene.mPlayer.FireBrake();

		tScene.mStats.RequestIntStat("Deaths", ref tDeaths);
		Assert.Equal(2, tDeaths.value);
	}

	[Fact]
	public void GameIsOverThreeSecondsAfterABrake()
	{
		GameScene tScene = Session.Load();
		int tGameOvers = 0;
		tScene.mGame.HandleGameOver += () => tGameOvers++;

		tScene.mPlayer.FireBrake();
		// 170 frames of 1/60 s are about 2.83 s, short of three; 185 frames are about 3.08 s, and
		// the game over fires just once.
		GameScene.Frames(170);
		Assert.Equal(0, tGameOvers);
		GameScene.Frames(15);
		Assert.Equal(1, tGameOvers);
	}

	[Fact]
	public void GameOverReportsTheAchievementsEarned()
	{
		GameScene tScene = Session.Load();

		tScene.mGame.FireGameStart();
		tScene.MovePlayer(60, 0);
		// Distance 60 plus these 240 points make the score of 300.
		tScene.mGame.FireAddPoints(240);
		string tLog = Session.Log(tScene.mGame.FireGameOver);

		// A score of 300 is above 100 and 250, not 500
		Assert.Contains("reported babylava.100 at 100%", tLog);
		Assert.Contains("reported babylava.250 at 100%", tLog);
		// Achievements 0, 1 and 2 are the 100, 250 and 500 marks.
		Assert.True(tScene.mAchievements[0].isAchieved);
		Assert.True(tScene.mAchievements[1].isAchieved);
		Assert.False(tScene.mAchievements[2].isAchieved);
	}

	[Fact]
	public void MetricsTimeTheGameAndReportRanges()
	{
		GameScene tScene = Session.Load();

		string tLog = Session.Log(() =>
		{
			tScene.mGame.FireGameStart();
			// Ranges are buckets of 1000: points 1100 fall in 1000-1999, distance 999 in 0-999,
			// and score 1100 + 999 = 2099 in 2000-2999.
			tScene.MovePlayer(999, 0);
			tScene.mGame.FireAddPoints(1100);
			tScene.mGame.FireGameOver();
		});

		// Trimming also drops a carriage return left by splitting on newline; the Metrics lines
		// keep their logged order.
		string[] tMetrics = tLog.Split('\n').Select(inLine => inLine.Trim()).Where(inLine => inLine.StartsWith("Metrics")).ToArray();
		Assert.Equal(new[] {
			"Metrics: timed event Game",
			"Metrics: end of timed event Game",
			"Metrics: event Game Points=1000-1999 Distance=0-999 Score=2000-2999" }, tMetrics);
	}

	[Fact]
	public void GravityIsSet()
	{
		// Gravity is zeroed first so the check proves that loading sets it.
		Physics.gravity = Vector3.zero;

		Session.Load();

		Assert.Equal(new Vector3(0, -9.8f, 0), Physics.gravity);
	}

	[Fact]
	public void OdometerShowsTheDistanceWhilePlaying()
	{
		GameScene tScene = Session.Load();
		Assert.False(tScene.mOdometer.activeSelf);

		tScene.mGame.FireGameStart();
		tScene.MovePlayer(42.5f, 0);
		Assert.True(tScene.mOdometer.activeSelf);
		// 42.5 shows as six zero-padded digits with the fraction dropped.
		Assert.Equal("000042", tScene.OdometerDigits());

		tScene.mHud.FirePauseStart();
		Assert.False(tScene.mOdometer.activeSelf);
		tScene.mHud.FirePauseEnd();
		Assert.True(tScene.mOdometer.activeSelf);
		tScene.mGame.FireGameOver();
		Assert.False(tScene.mOdometer.activeSelf);
	}

	[Fact]
	public void FuelMeterFollowsFuel()
	{
		GameScene tScene = Session.Load();
		AssertMeter(tScene, tScene.mFuel, tScene.mFuelMeter, tScene.mPlayer.FireFuelChanged);
	}

	[Fact]
	public void BonusFuelMeterFollowsBonusFuel()
	{
		GameScene tScene = Session.Load();
		AssertMeter(tScene, tScene.mBonusFuel, tScene.mBonusFuelMeter, tScene.mPlayer.FireBonusFuelChanged);
	}

	[Fact]
	public void GreetingShowsWhilePaused()
	{
		GameScene tScene = Session.Load();
		Assert.False(tScene.mGreeting.activeSelf);

		tScene.mHud.FirePauseStart();
		Assert.True(tScene.mGreeting.activeSelf);
		tScene.mHud.FirePauseEnd();
		Assert.False(tScene.mGreeting.activeSelf);
	}

	[Fact]
	public void MessagesShowForTheirTime()
	{
		GameScene tScene = Session.Load();

		tScene.mHud.FireShowMessage("Hi");
		Assert.Equal("Hi", tScene.mMessage.text);
		// Added points replace the text with a signed number.
		tScene.mGame.FireAddPoints(30);
		Assert.Equal("+30", tScene.mMessage.text);
		tScene.mGame.FireAddPoints(-10);
		Assert.Equal("-10", tScene.mMessage.text);
		Assert.True(tScene.mMessage.gameObject.activeSelf);

		// 62 frames, a little over a second at 1/60 s, hide the message.
		GameScene.Frames(62);
		Assert.False(tScene.mMessage.gameObject.activeSelf);
	}

	[Fact]
	public void BadgeShowsTheMultiplier()
	{
		GameScene tScene = Session.Load();

		tScene.mGame.FireMultiplierHit();
		tScene.mGame.FireMultiplierHit();
		// Two hits take the multiplier from 1 to 3.
		Assert.Equal("x3", tScene.ShownBadges());

		tScene.mHud.FirePauseStart();
		Assert.Equal("", tScene.ShownBadges());
		tScene.mHud.FirePauseEnd();
		Assert.Equal("x3", tScene.ShownBadges());
		tScene.mGame.FireGameOver();
		Assert.Equal("", tScene.ShownBadges());
	}

	[Fact]
	public void PowerUpMessageShowsAndSounds()
	{
		GameScene tScene = Session.Load();

		string tLog = Session.Log(tScene.mGame.FireMultiplierHit);
		Assert.True(tScene.mPowerUp.activeSelf);
		Assert.Contains("played Multiplier", tLog);

		// Still shown after 55 frames, hidden by 61.
		GameScene.Frames(55);
		Assert.True(tScene.mPowerUp.activeSelf);
		GameScene.Frames(6);
		Assert.False(tScene.mPowerUp.activeSelf);
	}

	//--------------------------------------------------------------------------------

	private static void AssertMeter(GameScene inScene, GameObject inMeter, tk2dSlicedSprite inSprite, Action<float> inFireFuel)
	{
		Assert.False(inMeter.activeSelf);
		inScene.mGame.FireGameStart();
		Assert.True(inMeter.activeSelf);

		// The art is 150 high
		inFireFuel(50);
		// Fuel 50 gives 50/100 of the 150-high art: 75, with the renderer on.
		Assert.Equal(75, inSprite.dimensions.y);
		Assert.True(inSprite.renderer.enabled);

		// Pause, pause end and game over toggle the meter as they do the odometer.
		inScene.mHud.FirePauseStart();
		Assert.False(inMeter.activeSelf);
		inScene.mHud.FirePauseEnd();
		Assert.True(inMeter.activeSelf);
		inScene.mGame.FireGameOver();
		Assert.False(inMeter.activeSelf);
	}
}
