// Stand-in for Unity's Vector2 (Unity is the host and is not rebuilt).
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float inX, float inY) { x = inX; y = inY; }

		public override string ToString() { return string.Format("({0:0.00}, {1:0.00})", x, y); }
	}
}
