// Stand-in for Unity's Physics (Unity is the host and is not rebuilt): the gravity setting only;
// nothing is simulated.
namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}
}
