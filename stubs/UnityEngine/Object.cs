// Stand-in for Unity's UnityEngine.Object (Unity is the host and is not rebuilt): a name, and
// Instantiate, which copies a GameObject with its children and components.
namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object inOriginal)
		{
			return ((GameObject)inOriginal).Copy();
		}
	}
}
