using UnityEngine;
using System.Collections.Generic;

// Metrics reporting relating to Game
public class GameMetrics : MonoBehaviour
{
	void Awake()
	{
		// Listen to events
		Game tGame = GetComponent<Game>();
		// If NoMetrics is absent during Awake, neither handler is subscribed for the lifetime of
		// this object.
		if (NoMetrics.sInstance != null)
		{
			tGame.HandleGameStart += OnGameStart;
			tGame.HandleGameOver += OnGameOver;
		}		
	}

	//--------------------------------------------------------------------------------
	//	Event Handlers
	//--------------------------------------------------------------------------------

	// Called when the game starts
	void OnGameStart()
	{
		// The true flag starts a timed "Game" event, which EndTimedEvent closes when the game is
		// over.
		NoMetrics.LogEvent("Game", true);
	}

	//--------------------------------------------------------------------------------

	// Called when the game is over
	void OnGameOver()
	{
		NoMetrics.EndTimedEvent("Game");

		// Create Event Parameters
		Dictionary<string, string> tParams = new Dictionary<string, string>();

		// Request Game Data
		int tPoints = 0;
		int tDistance = 0;
		int tScore = 0;
		Game.sInstance.RequestPoints(ref tPoints);
		Game.sInstance.RequestDistance(ref tDistance);
		tScore = tPoints + tDistance;

		// Add Event Parameters
		tParams.Add("Points", NoMetrics.GetStringValueRange(tPoints, 1000));
		tParams.Add("Distance", NoMetrics.GetStringValueRange(tDistance, 1000));
		// Values are reported in buckets of 1000 rather than as raw numbers.
		tParams.Add("Score", NoMetrics.GetStringValueRange(tScore, 1000));

		// Log event
		NoMetrics.LogEventWithParameters("Game", tParams, false);
	}
}
