// Stand-in for the Unity engine's objects and components (not Unity): only what the scripts, the tween and the host use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed, kept;

		/// <summary>
		/// In this stub the object is removed at once, whereas Unity delays actual destruction
		/// until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			else if (obj is GameObject gameObject && !gameObject.destroyed)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(c => c.destroyed = true);
				gameObject.transform.SetParent(null);
				Engine.Objects.Remove(gameObject);
				foreach (var child in gameObject.transform.children.ToList())
					Destroy(child.gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull == bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => this == other as Object;
		public override int GetHashCode() => base.GetHashCode();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class BoxCollider : Behaviour
	{
		public Vector3 size = Vector3.one;
		public Bounds bounds => new Bounds(transform.position, size);
	}

	public class AudioSource : Behaviour { }
	public class Animator : Behaviour { }
	public class MeshRenderer : Behaviour { }

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored in this stub, whereas Unity adds the required component when the
		/// script is added.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class Transform : Component
	{
		public Vector3 localPosition, eulerAngles, localScale = Vector3.one;
		public Transform parent { get; private set; }
		internal List<Transform> children = new List<Transform>();
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public Vector3 position
		{
			get => parent is null ? localPosition : parent.position + localPosition;
			set => localPosition = parent is null ? value : value - parent.position;
		}

		public void SetParent(Transform newParent)
		{
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}
	}

	public class GameObject : Object
	{
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		internal bool live => activeSelf && (transform.parent is null || transform.parent.gameObject.live);

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.Objects.Add(this);
		}

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>
		/// A message that no component handles is silently dropped here, whereas Unity's default
		/// logs an error for a missing receiver.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (var component in components.ToList())
				Engine.Call(component, methodName);
		}
	}
}
