using UnityEngine;

// An achievement of the achievements service; its id is its object's name.
public class NoAchievement : MonoBehaviour
{
	public bool isAchieved;

	//--------------------------------------------------------------------------------
	//	Public Interface
	//--------------------------------------------------------------------------------

	// Reports progress in percent; the achievement is achieved once 100 is reported successfully
	public void Report(double inPercent)
	{
		Social.ReportProgress(name, inPercent, inSuccess =>
		{
			if (inSuccess && inPercent >= 100) { isAchieved = true; }
		});
	}
}
