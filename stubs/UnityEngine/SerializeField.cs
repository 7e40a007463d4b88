// Stand-in for Unity's SerializeField (Unity is the host and is not rebuilt): marks a private
// field that the scene sets.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
