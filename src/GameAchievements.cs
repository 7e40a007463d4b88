using UnityEngine;
using System.Collections.Generic;

// Reports a key Game-related Achievements.
public class GameAchievements : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private List<NoAchievement> mAchievements;

	//--------------------------------------------------------------------------------
	//	Startup/Shutdown
	//--------------------------------------------------------------------------------

	void Awake()
	{
		// Cache Achievements
		mAchievements = new List<NoAchievement>();
		// The order here must run from lowest to highest score, because OnGameOver stops at the
		// first achievement that is not yet achieved and whose score was not beaten.
		mAchievements.Add(transform.FindChild("Achievements/babylava.100").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.250").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.500").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.1k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.2.5k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.5k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.10k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.15k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.20k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.25k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.30k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.40k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.50k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.75k").GetComponent<NoAchievement>());
		mAchievements.Add(transform.FindChild("Achievements/babylava.100k").GetComponent<NoAchievement>());

		// Listen to Game Events
		Game tGame = GetComponent<Game>();
		// Achievements are checked only once, when the game ends, not while it is being played.
		tGame.HandleGameOver += OnGameOver;
	}

	//--------------------------------------------------------------------------------
	//	Event handlers
	//--------------------------------------------------------------------------------

	void OnGameOver()
	{
		GameAchievement tAchievement;

		int tPoints = 0;
		int tDistance = 0;
		int tScore = 0;

		// Calculate score
		Game.sInstance.RequestDistance(ref tDistance);
		Game.sInstance.RequestPoints(ref tPoints);
		// Score is distance plus points; for example, 800 distance plus 300 points gives a score
		// of 1100.
		tScore = tDistance + tPoints;

		// Iterate the achievements
		for (int i = 0; i < mAchievements.Count; i++)
		{
			// Get data
			tAchievement = mAchievements[i].GetComponent<GameAchievement>();

			// Check if the score was high enough 
			if (mAchievements[i].isAchieved == false)
			{
				// The score must be strictly greater than the threshold, so a score of exactly 100
				// does not earn the 100 achievement.
				if (tScore > tAchievement.mScore)
				{
					// Reports 100 percent complete
					mAchievements[i].Report(100.0);
				}
				else
				{
					// The achievements are sorted by score from lowest to highest.  
					// So if this one wasn't achieved, none of the others will either.
					break;
				}
			}
		}

	}
}
