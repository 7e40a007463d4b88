// A range of values from min to max.
public class NoRange
{
	public float min;
	public float max;

	public float distance { get { return max - min; } }

	public NoRange() { }

	public NoRange(float inMin, float inMax)
	{
		min = inMin;
		max = inMax;
	}
}
