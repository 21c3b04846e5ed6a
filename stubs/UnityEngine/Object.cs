// Stand-in for the Unity engine (not the engine itself): the objects, components and scripts that
// the game's scripts use, with only the members they call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// Removes an object (with its children) from the scene, or a component from its object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				go.destroyed = true;
				Engine.objects.Remove(go);
				foreach (GameObject child in Engine.objects.ToArray())
					if (child.transform.parent == go.transform)
						Destroy(child);
			}
			else if (obj is Component part)
			{
				part.destroyed = true;
				part.gameObject.components.Remove(part);
			}
		}

		/// <summary>
		/// A copy of the object, named NAME(Clone), at the position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A script: Start before its first Update, Update every frame while enabled.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		/// <summary>
		/// A new object in the loaded scene at (0, 0), with one of each engine and tk2d part.
		/// </summary>
		internal GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			AddComponent<Renderer>();
			AddComponent<Collider>();
			AddComponent<Animator>();
			AddComponent<AudioSource>();
			AddComponent<ParticleEmitter>();
			AddComponent<tk2dSprite>();
			AddComponent<tk2dSpriteAnimator>();
			AddComponent<tk2dButton>();
			Engine.objects.Add(this);
		}

		/// <summary>
		/// The live object of that name, or a blank placeholder for art the scene does not hold.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name) ?? new GameObject(name);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component part)
		{
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	/// <summary>
	/// Position in world units; a child keeps its offset as its parent moves.
	/// </summary>
	public class Transform : Component
	{
		Vector3 localPosition;

		public Transform parent { get; internal set; }
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}
	}
}
