// Stand-in for the Mathfx helper that the scripts call (outside code, not in this project):
// Bounce(t) swings back and forth and dies away to 0 as t runs from 0 to 1.
using UnityEngine;

public static class Mathfx
{
	private const float kSwings = 4;

	public static float Bounce(float inT)
	{
		float tT = Mathf.Clamp01(inT);
		return Mathf.Sin(tT * Mathf.PI * kSwings) * (1 - tT);
	}
}
