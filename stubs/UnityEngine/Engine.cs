// Stand-in for the Unity engine's host loop and services (not Unity): frames, mouse and keys, level loads, printed lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		public static Action<string> SceneBuilder;
		public static bool HasQuit;
		internal static bool inFrame;
		internal static string pendingLevel;
		static BoxCollider target;
		static bool down, held, up;
		static List<KeyCode> nextKeys = new List<KeyCode>();

		public static void Reset()
		{
			foreach (var gameObject in Objects.ToList())
				Object.Destroy(gameObject);
			pendingLevel = null;
			HasQuit = down = held = up = false;
			nextKeys.Clear();
		}

		public static void Frame()
		{
			Input.keys = nextKeys;
			nextKeys = new List<KeyCode>();
			inFrame = true;
			foreach (var behaviour in Behaviours().Where(b => !b.started && Running(b)))
			{
				behaviour.started = true;
				Call(behaviour, "Awake");
				Call(behaviour, "Start");
			}
			Mouse();
			foreach (var behaviour in Behaviours().Where(b => b.started && Running(b)))
				Call(behaviour, "Update");
			inFrame = false;
			string level = pendingLevel;
			pendingLevel = null;
			if (level != null)
				Load(level);
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60); i++)
				Frame();
		}

		public static void Press(Vector3 point)
		{
			bool onScreen = Math.Abs(point.x) <= 2.8f && Math.Abs(point.y) <= 5;
			target = Objects.Where(o => o.live && onScreen).Select(o => o.GetComponent<BoxCollider>()).LastOrDefault(c => c != null && c.enabled && c.bounds.Contains(point));
			Input.mousePosition = point;
			down = true;
		}

		public static void Move(Vector3 point) => Input.mousePosition = point;
		public static void Release() => up = true;
		public static void Key(KeyCode key) => nextKeys.Add(key);

		public static void Load(string level)
		{
			foreach (var gameObject in Objects.Where(o => !o.kept).ToList())
				Object.Destroy(gameObject);
			SceneBuilder?.Invoke(level);
		}

		internal static void Call(Component component, string method)
		{
			if (component != null)
				component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(component, null);
		}

		static List<MonoBehaviour> Behaviours() => Objects.Where(o => o.live).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		static bool Running(MonoBehaviour behaviour) => behaviour != null && behaviour.enabled && behaviour.gameObject.live;

		static void Mouse()
		{
			if (down)
			{
				down = false;
				held = true;
				Send("OnMouseDown");
			}
			else if (up)
			{
				up = held = false;
				Send("OnMouseUp");
			}
			else if (held)
				Send("OnMouseDrag");
		}

		static void Send(string message)
		{
			if (target != null)
				target.gameObject.SendMessage(message);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static List<KeyCode> keys = new List<KeyCode>();
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);

		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			if (Engine.inFrame)
				Engine.pendingLevel = name;
			else
				Engine.Load(name);
		}

		public static void Quit()
		{
			Debug.Log("Quit");
			// In this stub Quit only sets a flag that stops the script runner, whereas Unity's
			// closes the player.
			Engine.HasQuit = true;
		}
	}

	public class Camera
	{
		public static Camera main { get; } = new Camera();
		public Vector3 WorldToScreenPoint(Vector3 point) => point;
		/// <summary>
		/// Both conversions return the point unchanged in this stub, unlike Unity, which maps
		/// between world units and screen pixels.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 point) => point;
	}

	public static class Time
	{
		/// <summary>
		/// It is fixed at a sixtieth of a second here, unlike Unity, where it is the measured
		/// length of the last frame.
		/// </summary>
		public static float deltaTime => 1 / 60f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
