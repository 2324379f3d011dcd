/*
 * Runs a scene script with console output captured and returns what it printed; tests share the
 * static Engine and Console state, so parallel runs are disabled.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	public static string Play(string scene, params string[] commands)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(scene, new StringReader(string.Join("\n", commands)));
		return output.ToString();
	}

	public static GameObject Named(string name) => Engine.Objects.First(o => o.name == name);
}
