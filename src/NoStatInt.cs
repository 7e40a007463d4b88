// A whole-number stat.
public class NoStatInt
{
	public int value { get; private set; }

	public void SetStat(int inValue) { value = inValue; }
}
