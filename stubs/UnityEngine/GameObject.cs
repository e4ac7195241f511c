// Stand-in for the Unity engine (not the engine): GameObject and its components, with the members
// that the game calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public bool activeSelf { get; private set; } = true;

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		/// <summary>
		/// Only the flag changes here; Unity's SetActive also runs OnEnable or OnDisable on the
		/// object's scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour)
			{
				EngineLoop.Add(behaviour);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			EngineLoop.StartCoroutine(routine);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	// No animation runs: Play keeps the name of the state that it was told to play.
	public class Animator : Behaviour
	{
		public string stateName;

		public void Play(string stateName)
		{
			this.stateName = stateName;
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Plain fields here; in Unity these are properties, and eulerAngles reads back normalized
		/// into 0 to 360.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 forward
		{
			get
			{
				float x = eulerAngles.x * MathF.PI / 180f;
				float y = eulerAngles.y * MathF.PI / 180f;
				return new Vector3(MathF.Sin(y) * MathF.Cos(x), -MathF.Sin(x), MathF.Cos(y) * MathF.Cos(x));
			}
		}
	}
}
