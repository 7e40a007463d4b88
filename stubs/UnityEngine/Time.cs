// Stand-in for Unity's Time (Unity is the host and is not rebuilt): set by Engine.Step each frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}
}
