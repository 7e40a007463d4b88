// Stand-in for Unity's Renderer (Unity is the host and is not rebuilt): whether the object is
// drawn; nothing is rendered.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}
}
