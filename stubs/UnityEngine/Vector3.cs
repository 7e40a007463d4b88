// Stand-in for Unity's Vector3 (Unity is the host and is not rebuilt).
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public Vector3(float inX, float inY, float inZ) { x = inX; y = inY; z = inZ; }

		public static Vector3 operator +(Vector3 inA, Vector3 inB) { return new Vector3(inA.x + inB.x, inA.y + inB.y, inA.z + inB.z); }
		public static Vector3 operator -(Vector3 inA, Vector3 inB) { return new Vector3(inA.x - inB.x, inA.y - inB.y, inA.z - inB.z); }

		public override string ToString() { return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
	}
}
