using UnityEngine;

// Increments the number of deaths each time the player dies.
public class GameDeaths : MonoBehaviour
{
	void Start()
	{
		// Request the Player
		Player tPlayer = null;
		// This runs in Start so that the Game can already provide the Player; a null Player would
		// throw here.
		Game.sInstance.RequestPlayer(ref tPlayer);

		// Listen to Events
		tPlayer.HandleBrake += OnBrake;
	}

	void OnBrake()
	{
		// Request Stats
		Stats tStats = null;
		Game.sInstance.RequestStats(ref tStats);

		// Request Death Stat
		NoStatInt tDeaths = null;
		// The stat name "Deaths" must match the name registered in Stats.
		tStats.RequestIntStat("Deaths", ref tDeaths);

		// Report number of deaths
		tDeaths.SetStat(tDeaths.value + 1);
	}
}
