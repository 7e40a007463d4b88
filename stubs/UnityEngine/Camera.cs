// Stand-in for Unity's Camera (Unity is the host and is not rebuilt): the values that an
// orthographic camera is seen through; nothing is rendered.
namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5;
		public float aspect = 1;
	}
}
