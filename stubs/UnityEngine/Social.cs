// Stand-in for Unity's Social, the achievements service (not rebuilt): logs each report through
// Debug.Log and answers success.
using System;

namespace UnityEngine
{
	public static class Social
	{
		public static void ReportProgress(string inAchievementId, double inProgress, Action<bool> inCallback)
		{
			Debug.Log("Social: reported " + inAchievementId + " at " + inProgress + "%");
			inCallback(true);
		}
	}
}
