/*
 * The tests push the scripts to their edges: zero, negative and capped inputs, thresholds that
 * need strictly more, a scene loaded without its metrics object, fractional and backward moves,
 * lagging zoom, and timers that a second call must not extend. Each checks the events, texts,
 * sizes and positions that result.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules, branches and edges that the jobs rest on
public class RuleTests
{
	[Fact]
	public void PointsIgnoreZeroDoNotMultiplyLossesAndStopTheMultiplierAtNine()
	{
		GameScene tScene = Session.Load();
		List<int> tMultipliers = new List<int>();
		List<int> tAdded = new List<int>();
		List<int> tChanged = new List<int>();
		tScene.mGame.HandleMultiplierChanged += tMultipliers.Add;
		tScene.mGame.HandlePointsAdded += tAdded.Add;
		tScene.mGame.HandlePointsChanged += tChanged.Add;

		tScene.mGame.FireMultiplierHit();
		// Zero raises no event at all, and -10 stays -10 although the multiplier is 2.
		tScene.mGame.FireAddPoints(0);
		tScene.mGame.FireAddPoints(-10);
		Assert.Equal(new[] { -10 }, tAdded);
		Assert.Equal(new[] { -10 }, tChanged);

		// Ten more hits would reach 12, but the values stop at 9 and no event fires past it, so
		// the list holds eight entries.
		for (int i = 0; i < 10; i++) { tScene.mGame.FireMultiplierHit(); }
		Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8, 9 }, tMultipliers);
	}

	[Fact]
	public void AchievementsNeedMoreThanTheirScoreAndPassOverThoseAchieved()
	{
		GameScene tScene = Session.Load();

		// With no game start between the game overs, the score reads 100, then 101, then 251: 100
		// is not above the 100 mark, 101 is, and 251 passes 250 but not 500.
		tScene.mGame.FireAddPoints(100);
		tScene.mGame.FireGameOver();
		Assert.False(tScene.mAchievements[0].isAchieved);

		tScene.mGame.FireAddPoints(1);
		tScene.mGame.FireGameOver();
		Assert.True(tScene.mAchievements[0].isAchieved);

		tScene.mGame.FireAddPoints(150);
		tScene.mGame.FireGameOver();
		Assert.True(tScene.mAchievements[1].isAchieved);
		Assert.False(tScene.mAchievements[2].isAchieved);
	}

	[Fact]
	public void MetricsSayNothingWithoutNoMetrics()
	{
		// The scene is built by hand so that Engine.Load runs with NoMetrics.sInstance cleared and
		// the metrics object inactive.
		NoMetrics.sInstance = null;
		GameScene tScene = new GameScene();
		tScene.mMetrics.SetActive(false);
		Engine.Load();

		string tLog = Session.Log(() => { tScene.mGame.FireGameStart(); tScene.mGame.FireGameOver(); });

		Assert.DoesNotContain("Metrics", tLog);
	}

	[Fact]
	public void DistanceChangesOnlyByWholeUnits()
	{
		GameScene tScene = Session.Load();
		List<int> tChanged = new List<int>();
		tScene.mGame.HandleDistanceChanged += tChanged.Add;
		tScene.mGame.FireGameStart();

		// 2.5 raises 2, 2.9 stays at 2 and raises nothing, and 3 raises 3.
		tScene.MovePlayer(2.5f, 0);
		tScene.MovePlayer(2.9f, 0);
		tScene.MovePlayer(3, 0);

		Assert.Equal(new[] { 2, 3 }, tChanged);
	}

	[Fact]
	public void CameraNeverGoesLeftAndWhenZoomedOutFollowsOnlyAHighPlayer()
	{
		GameScene tScene = Session.Load();
		Transform tRig = tScene.mGameCamera.transform;

		tScene.MovePlayer(4, 0);
		// Moving back to x = 2 leaves the rig at 5.25, where x = 4 put it.
		tScene.MovePlayer(2, 0);
		Assert.Equal(5.25f, tRig.position.x, 4);

		// Zoomed fully out at size 10/3: y = 10 - 0.75 * 10/3
		tScene.MovePlayer(4, 10);
		Assert.Equal(7.5f, tRig.position.y, 4);
		// 5.8 is below 35/6, so the rig falls back to resting at the current size.
		tScene.MovePlayer(4, 5.8f);
		Assert.Equal(tScene.mCamera.orthographicSize, tRig.position.y);
	}

	[Fact]
	public void ZoomOutIsAtOnceAndZoomInLags()
	{
		GameScene tScene = Session.Load();

		tScene.MovePlayer(0, 0);
		Assert.Equal(5 / 3f, tScene.mCamera.orthographicSize, 5);
		tScene.MovePlayer(0, 10);
		Assert.Equal(10 / 3f, tScene.mCamera.orthographicSize, 5);

		// A lag of 1 closes 1/60 of the gap in a frame of 1/60 s
		tScene.MovePlayer(0, 0);
		// That is 10/3 - 5/180, about 3.3056.
		Assert.Equal(10 / 3f - 5 / 3f / 60, tScene.mCamera.orthographicSize, 4);
	}

	[Fact]
	public void FuelMeterHidesAtZeroAndShowsAtLeastThirteen()
	{
		GameScene tScene = Session.Load();
		tScene.mGame.FireGameStart();

		tScene.mPlayer.FireFuelChanged(1);
		// Fuel 1 would be 1.5 of the 150 height, raised to 13.
		Assert.Equal(13, tScene.mFuelMeter.dimensions.y);
		Assert.True(tScene.mFuelMeter.renderer.enabled);

		tScene.mPlayer.FireFuelChanged(0);
		Assert.False(tScene.mFuelMeter.renderer.enabled);
	}

	[Fact]
	public void SecondMessageReplacesTheTextWithoutMoreTime()
	{
		GameScene tScene = Session.Load();

		tScene.mHud.FireShowMessage("A");
		GameScene.Frames(30);
		tScene.mHud.FireShowMessage("B");
		Assert.Equal("B", tScene.mMessage.text);

		// 55 frames after A it still shows and by 62 it is gone, as for a single message, so B did
		// not restart the time.
		GameScene.Frames(25);
		Assert.True(tScene.mMessage.gameObject.activeSelf);
		GameScene.Frames(7);
		Assert.False(tScene.mMessage.gameObject.activeSelf);
	}

	[Fact]
	public void MultiplierOfOneHidesBadgesAndAboveNineKeepsTheBadge()
	{
		GameScene tScene = Session.Load();

		tScene.mGame.FireMultiplierHit();
		// A start of 10, above nine, leaves the x2 badge; a start of 1 hides every badge.
		tScene.mGame.FireMultiplierStart(10);
		Assert.Equal("x2", tScene.ShownBadges());

		tScene.mGame.FireMultiplierStart(1);
		Assert.Equal("", tScene.ShownBadges());
	}
}
