// Stand-in for 2D Toolkit's tk2dSlicedSprite (outside code): the size it is drawn at; building
// its mesh belongs to the renderer and is not done.
using UnityEngine;

public class tk2dSlicedSprite : MonoBehaviour
{
	public Vector2 dimensions;
}
