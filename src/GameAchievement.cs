using UnityEngine;

// The score that the NoAchievement on the same object needs.
public class GameAchievement : MonoBehaviour
{
	public int mScore;
}
