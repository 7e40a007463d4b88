// Stand-in for Unity's Component (Unity is the host and is not rebuilt): a part of a GameObject,
// with Unity 4's shortcuts to the camera and renderer on the same object.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CopyFor(GameObject inGameObject)
		{
			Component tCopy = (Component)MemberwiseClone();
			tCopy.gameObject = inGameObject;
			return tCopy;
		}
	}
}
