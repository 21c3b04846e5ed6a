using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helper: starts a level and drags the player's way, keeps what the game prints, and reads
/// an object's state.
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

	public static void DragTo(string name, float x, float y)
	{
		Engine.Down(name);
		Engine.Move(x, y);
		Engine.Play(0.1f);
		Engine.Up();
	}

	public static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	public static bool Shown(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().enabled;
	}

	public static bool On(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dButton>().enabled;
	}

	public static tk2dSprite Sprite(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>();
	}
}
