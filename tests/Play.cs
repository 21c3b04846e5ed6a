using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helper: starts a level the player's way and keeps what the game prints.
/// </summary>
static class Play
{
	static StringWriter output;

	public static void Level(int level)
	{
		Engine.Up();
		output = new StringWriter();
		Console.SetOut(output);
		Engine.Load(level);
	}

	public static string Output
	{
		get { return output.ToString(); }
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}
}
