// Stand-in for Unity's GameObject (Unity is the host and is not rebuilt): a named object with a
// Transform, components and an active flag.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private List<Component> mComponents = new List<Component>();

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject(string inName)
		{
			name = inName;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			Engine.Register(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T tComponent = new T();
			Add(tComponent);
			return tComponent;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component tComponent in mComponents)
			{
				if (tComponent is T) { return (T)tComponent; }
			}
			return null;
		}

		public void SetActive(bool inValue) { activeSelf = inValue; }

		// Copies this object at its world position as a new root, with copies of its components and children
		internal GameObject Copy()
		{
			GameObject tCopy = new GameObject(name);
			tCopy.activeSelf = activeSelf;
			tCopy.transform.position = transform.position;
			foreach (Component tComponent in mComponents)
			{
				tCopy.Add(tComponent.CopyFor(tCopy));
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				transform.GetChild(i).gameObject.Copy().transform.parent = tCopy.transform;
			}
			return tCopy;
		}

		private void Add(Component inComponent)
		{
			inComponent.gameObject = this;
			mComponents.Add(inComponent);
			Engine.Register(inComponent);
		}
	}
}
