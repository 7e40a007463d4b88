// Stand-in for Unity's MonoBehaviour (Unity is the host and is not rebuilt): a script component
// that can run and stop coroutines.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		public Coroutine StartCoroutine(IEnumerator inRoutine) { return Engine.StartCoroutine(this, inRoutine); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this); }
	}
}
