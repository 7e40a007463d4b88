// Stand-in for Unity's Space (Unity is the host and is not rebuilt).
namespace UnityEngine
{
	public enum Space { World }
}
