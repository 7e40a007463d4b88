using UnityEngine;
using System.Collections.Generic;

// Holds the player's stats by name.
public class Stats : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	//	Member Data
	//--------------------------------------------------------------------------------

	private Dictionary<string, NoStatInt> mIntStats = new Dictionary<string, NoStatInt>()
	{
		{ "Deaths", new NoStatInt() },
	};

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	// Leaves the ref argument unchanged when no stat has that name
	public void RequestIntStat(string inName, ref NoStatInt inStat)
	{
		NoStatInt tStat;
		if (mIntStats.TryGetValue(inName, out tStat)) { inStat = tStat; }
	}
}
