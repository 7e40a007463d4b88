// Stand-in for Unity's WaitForSeconds (Unity is the host and is not rebuilt): a coroutine that
// yields it waits that much game time.
namespace UnityEngine
{
	public class WaitForSeconds
	{
		internal float mSeconds;

		public WaitForSeconds(float inSeconds) { mSeconds = inSeconds; }
	}
}
