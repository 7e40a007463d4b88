using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's scene and Game.sInstance, so they run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads the example's scene and steps frames, as the example does
public static class Session
{
	public static GameScene Load()
	{
		GameScene tScene = new GameScene();
		Engine.Load();
		Frames(1);
		return tScene;
	}

	public static void Frames(int inCount)
	{
		for (int i = 0; i < inCount; i++) { Engine.Step(1 / 60f); }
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
