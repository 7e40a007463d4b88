// Stand-in for 2D Toolkit's tk2dTextMesh (outside code): the text it shows; building its mesh
// belongs to the renderer and is not done.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = string.Empty;

	public void Commit() { }
}
