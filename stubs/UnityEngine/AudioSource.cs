// Stand-in for Unity's AudioSource, the sound device (not rebuilt): logs what it was asked to
// play through Debug.Log.
namespace UnityEngine
{
	public class AudioSource : Component
	{
		public void Play() { Debug.Log("AudioSource: played " + name); }
	}
}
