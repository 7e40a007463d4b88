// Stand-in for Unity's Coroutine (Unity is the host and is not rebuilt): a running IEnumerator,
// the script that runs it and the game time at which it goes on.
using System.Collections;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour mOwner;
		private IEnumerator mRoutine;
		private double mWakeTime;

		internal Coroutine(MonoBehaviour inOwner, IEnumerator inRoutine) { mOwner = inOwner; mRoutine = inRoutine; }

		// Runs to the next yield; false when the routine has ended
		internal bool Step(double inTime)
		{
			if (inTime < mWakeTime) { return true; }
			if (mRoutine.MoveNext() == false) { return false; }

			WaitForSeconds tWait = mRoutine.Current as WaitForSeconds;
			mWakeTime = inTime + (tWait == null ? 0 : tWait.mSeconds);
			return true;
		}
	}
}
