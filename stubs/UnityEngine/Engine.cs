// Stand-in for the part of the Unity engine that sets scripts going (Unity is the host and is not
// rebuilt): the example and the tests build a scene, then call Load once and Step each frame.
// No rendering and no physics simulation.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private const BindingFlags kMessageFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		private static List<GameObject> sGameObjects = new List<GameObject>();
		private static List<Component> sComponents = new List<Component>();
		private static List<Coroutine> sCoroutines = new List<Coroutine>();
		private static double sTime;

		internal static List<GameObject> gameObjects { get { return sGameObjects; } }

		// Forgets the scene, so that a new one can be built
		public static void Reset()
		{
			sGameObjects.Clear();
			sComponents.Clear();
			sCoroutines.Clear();
			sTime = 0;
			Time.deltaTime = 0;
		}

		// Awake on every component of an active object in the order they were made, then Start on each
		public static void Load()
		{
			List<Component> tAwake = new List<Component>();
			for (int i = 0; i < sComponents.Count; i++)
			{
				if (sComponents[i].gameObject.activeSelf == false) { continue; }
				SendMessage(sComponents[i], "Awake");
				tAwake.Add(sComponents[i]);
			}
			foreach (Component tComponent in tAwake)
			{
				SendMessage(tComponent, "Start");
			}
		}

		// One frame: sets Time.deltaTime and steps the running coroutines
		public static void Step(float inDeltaTime)
		{
			Time.deltaTime = inDeltaTime;
			sTime += inDeltaTime;
			foreach (Coroutine tCoroutine in sCoroutines.ToArray())
			{
				if (tCoroutine.Step(sTime) == false) { sCoroutines.Remove(tCoroutine); }
			}
		}

		internal static void Register(GameObject inGameObject) { sGameObjects.Add(inGameObject); }
		internal static void Register(Component inComponent) { sComponents.Add(inComponent); }

		// Runs the routine to its first yield at once, as Unity does
		internal static Coroutine StartCoroutine(MonoBehaviour inOwner, IEnumerator inRoutine)
		{
			Coroutine tCoroutine = new Coroutine(inOwner, inRoutine);
			if (tCoroutine.Step(sTime)) { sCoroutines.Add(tCoroutine); }
			return tCoroutine;
		}

		internal static void StopCoroutines(MonoBehaviour inOwner) { sCoroutines.RemoveAll(inCoroutine => inCoroutine.mOwner == inOwner); }

		private static void SendMessage(Component inComponent, string inMessage)
		{
			MethodInfo tMethod = inComponent.GetType().GetMethod(inMessage, kMessageFlags, null, System.Type.EmptyTypes, null);
			if (tMethod != null) { tMethod.Invoke(inComponent, null); }
		}
	}
}
