// Stand-in for Unity's Debug (Unity is the host and is not rebuilt): the log is the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object inMessage) { Console.WriteLine(inMessage); }
	}
}
