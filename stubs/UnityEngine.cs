// Stand-in for the Unity engine: a plain object model with only the members that the actions,
// the example and the tests call. It renders nothing and runs no frames of its own.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly Transform transform;
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Awake();
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			T[] found = GetComponents<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// Called once when the component is added to its GameObject.
		protected internal virtual void Awake()
		{
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		private Transform _parent;
		private readonly List<Transform> children = new List<Transform>();
		private Vector3 _up = new Vector3(0f, 1f, 0f);

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (_parent != null) _parent.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		// The direction of the object's Y axis; setting it turns the object to point that way.
		public Vector3 up
		{
			get { return _up; }
			set
			{
				float length = (float)Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z);
				_up = new Vector3(value.x / length, value.y / length, value.z / length);
			}
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play(bool withChildren)
		{
			SetPlaying(true, withChildren);
		}

		public void Stop(bool withChildren)
		{
			SetPlaying(false, withChildren);
		}

		private void SetPlaying(bool playing, bool withChildren)
		{
			isPlaying = playing;
			if (!withChildren) return;
			for (int i = 0; i < transform.childCount; i++)
			{
				ParticleSystem child = transform.GetChild(i).GetComponent<ParticleSystem>();
				if (child != null) child.SetPlaying(playing, true);
			}
		}
	}

	// The host sets deltaTime before each frame.
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Mathf
	{
		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
