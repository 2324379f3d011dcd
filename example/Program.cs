/*
 * Drives a scene from a text script. Run resets the engine, installs Scenes.Build as the scene
 * builder, loads the named scene and runs one frame, then runs one command per input line until
 * input ends or the game quits. It runs a final frame unless the game has quit. Command dispatches
 * on the first word: press, release, click and key each run one frame, move runs one frame per
 * step, and wait runs whole frames. Find, Show and Describe look objects up by name in
 * Engine.Objects and print their state.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args) => Run(args.Length > 0 ? args[0] : "Main Menu", Console.In);

	public static void Run(string scene, TextReader input)
	{
		Engine.Reset();
		Engine.SceneBuilder = Scenes.Build;
		Engine.Load(scene);
		Engine.Frame();
		string line;
		while (!Engine.HasQuit && (line = input.ReadLine()) != null)
			Command(line.Trim());
		if (!Engine.HasQuit)
			Engine.Frame();
	}

	static void Command(string line)
	{
		string[] words = line.Split(' ');
		// rest is everything after the first word, so names that contain spaces, such as Main
		// Menu, stay whole.
		string rest = line.Substring(words[0].Length).Trim();
		switch (words[0])
		{
			case "press": Press(rest); break;
			case "move": Move(float.Parse(words[1]), float.Parse(words[2]), words.Length > 3 ? float.Parse(words[3]) : 0); break;
			case "release": Release(); break;
			// The release happens only when the press found its object.
			case "click": if (Press(rest)) Release(); break;
			case "key": Key(rest); break;
			case "wait": Engine.Run(float.Parse(rest)); break;
			case "load": Application.LoadLevel(rest); break;
			case "show": Show(rest); break;
			case "": break;
			default: Debug.Log("unknown command: " + line); break;
		}
	}

	static GameObject Find(string name)
	{
		var found = Engine.Objects.FirstOrDefault(o => o.name == name);
		if (found == null)
			Debug.Log("no object named " + name);
		return found;
	}

	static bool Press(string name)
	{
		var found = Find(name);
		if (found == null)
			return false;
		Engine.Press(found.transform.position);
		Engine.Frame();
		return true;
	}

	static void Release()
	{
		Engine.Release();
		Engine.Frame();
	}

	static void Key(string name)
	{
		if (!Enum.TryParse(name, out KeyCode key))
		{
			Debug.Log("unknown key: " + name);
			return;
		}
		Engine.Key(key);
		Engine.Frame();
	}

	static void Move(float x, float y, float seconds)
	{
		var from = Input.mousePosition;
		// Example: 0.5 seconds gives 30 steps, and step i puts the mouse i/30 of the way from
		// where it was to (x, y); 0 seconds still gives one step, which is a jump.
		int steps = Math.Max(1, (int)Math.Round(seconds * 60));
		for (int i = 1; i <= steps && !Engine.HasQuit; i++)
		{
			Engine.Move(from + (new Vector3(x, y, 0) - from) * ((float)i / steps));
			Engine.Frame();
		}
	}

	static void Show(string name)
	{
		var found = Find(name);
		if (found != null)
			Debug.Log(Describe(found) + string.Concat(Enumerable.Range(0, found.transform.childCount).Select(i => " | " + Describe(found.transform.GetChild(i).gameObject))));
	}

	static string Describe(GameObject gameObject)
	{
		var sprite = gameObject.GetComponent<tk2dSprite>();
		return $"{gameObject.name} {(gameObject.activeSelf ? "active" : "inactive")} {gameObject.transform.position} scale {gameObject.transform.localScale}" + (sprite == null ? "" : $" alpha {sprite.color.a:F2}");
	}
}
