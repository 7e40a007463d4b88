using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's scene and Game.sInstance, so they run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's scene and plays its first frame, as a running game would
public static class Session
{
	public static GameScene Load()
	{
		GameScene tScene = new GameScene();
		Engine.Load();
		GameScene.Frames(1);
		return tScene;
	}

	// What the action wrote to the log
	public static string Log(Action inAction)
	{
		TextWriter tOut = Console.Out;
		StringWriter tLog = new StringWriter();
		Console.SetOut(tLog);
		try { inAction(); }
		finally { Console.SetOut(tOut); }
		return tLog.ToString();
	}
}
