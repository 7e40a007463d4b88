// Stand-in for Unity's Transform (Unity is the host and is not rebuilt): a position under a
// parent, without rotation or scale, and lookups of children by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		private List<Transform> mChildren = new List<Transform>();
		private Transform mParent;

		public Vector3 localPosition { get; set; }
		public int childCount { get { return mChildren.Count; } }

		public Vector3 position
		{
			get { return mParent == null ? localPosition : mParent.position + localPosition; }
			set { localPosition = mParent == null ? value : value - mParent.position; }
		}

		// Setting the parent keeps the world position
		public Transform parent
		{
			get { return mParent; }
			set
			{
				Vector3 tPosition = position;
				if (mParent != null) { mParent.mChildren.Remove(this); }
				mParent = value;
				if (mParent != null) { mParent.mChildren.Add(this); }
				position = tPosition;
			}
		}

		// "/Name/Child" starts at the scene's roots, "Child/Grandchild" at this transform
		public Transform Find(string inPath)
		{
			if (inPath.StartsWith("/") == false) { return FindChild(inPath); }

			string[] tNames = inPath.Substring(1).Split(new char[] { '/' }, 2);
			foreach (GameObject tGameObject in Engine.gameObjects)
			{
				if (tGameObject.transform.mParent == null && tGameObject.name == tNames[0])
				{
					return tNames.Length == 1 ? tGameObject.transform : tGameObject.transform.FindChild(tNames[1]);
				}
			}
			return null;
		}

		public Transform FindChild(string inPath)
		{
			Transform tTransform = this;
			foreach (string tName in inPath.Split('/'))
			{
				tTransform = tTransform.mChildren.Find(inChild => inChild.name == tName);
				if (tTransform == null) { return null; }
			}
			return tTransform;
		}

		public Transform GetChild(int inIndex) { return mChildren[inIndex]; }

		public void Translate(float inX, float inY, float inZ, Space inRelativeTo)
		{
			position = position + new Vector3(inX, inY, inZ);
		}
	}
}
