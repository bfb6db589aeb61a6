using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the start's scene and runs the start's commands, with the output kept.</summary>
public abstract class GameTest
{
	protected readonly StringWriter Output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(Output);
	}

	protected static void Load(int mode = 1, int level = 1)
	{
		PlayerPrefs.DeleteAll();
		Scene.Load(mode, level);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands) Program.Run(command);
	}

	protected static T Get<T>(string name)
	{
		return Engine.Find(name).GetComponent<T>();
	}

	protected static bool Active(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected int Count(string text)
	{
		return Output.ToString().Split(text).Length - 1;
	}
}
