// Stand-in for Unity's Mathf (Unity is the host and is not rebuilt).
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		/// <summary>
		/// When inMin exceeds inMax this gives inMax, while Unity's Clamp gives inMin for a value
		/// below inMin.
		/// </summary>
		public static float Clamp(float inValue, float inMin, float inMax) { return Math.Min(Math.Max(inValue, inMin), inMax); }
		public static int Clamp(int inValue, int inMin, int inMax) { return Math.Min(Math.Max(inValue, inMin), inMax); }
		public static float Clamp01(float inValue) { return Clamp(inValue, 0, 1); }
		public static float Lerp(float inFrom, float inTo, float inT) { return inFrom + (inTo - inFrom) * Clamp01(inT); }
		public static float Sin(float inAngle) { return (float)Math.Sin(inAngle); }
	}
}
