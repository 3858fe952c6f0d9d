// Stand-in for the Unity engine (a host program, not rebuilt): Object, GameObject, Component,
// Behaviour and MonoBehaviour, with only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal static int last_id;
		internal int id = ++last_id;
		string own_name;

		public virtual string name { get { return own_name; } set { own_name = value; } }

		/// <summary>Copies a GameObject, with its children and components, into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be passed here; any other Object fails the cast. Unity also
			// accepts a component and returns the clone's matching component.
			GameObject copy = Engine.copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			return copy;
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			// Only GameObjects can be destroyed here; a component fails the cast. Unity also
			// removes a single component.
			Engine.destroy((GameObject)obj, t);
		}

		public override string ToString()
		{
			// Gives the bare name, where Unity adds the type in brackets after it.
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Animation animation { get { return GetComponent<Animation>(); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component component in components)
				if (component is T)
					found.Add((T)component);
			return found.ToArray();
		}

		public T GetComponentInParent<T>() where T : Component
		{
			T found = null;
			for (Transform t = transform; t != null && found == null; t = t.parent)
				found = t.GetComponent<T>();
			return found;
		}

		/// <summary>An active object by name, or by a path "a/b/c" matched against the end of its ancestry.</summary>
		public static GameObject Find(string name)
		{
			return find(name, false);
		}

		internal static GameObject find(string name, bool inactive_too)
		{
			string[] path = name.Split('/');
			foreach (GameObject obj in Engine.objects.ToArray())
			{
				if (!inactive_too && !obj.activeInHierarchy)
					continue;
				Transform t = obj.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.name == path[i])
				{
					t = t.parent;
					i--;
				}
				if (i < 0)
					return obj;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject obj in Engine.objects)
				if (obj.activeInHierarchy && obj.tag == tag)
					return obj;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return gameObject.GetComponents<T>();
		}

		public T GetComponentInParent<T>() where T : Component
		{
			return gameObject.GetComponentInParent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		/// <summary>Calls the method of that name, of any access, after time seconds of scaled time.</summary>
		public void Invoke(string methodName, float time)
		{
			Engine.invoke(this, methodName, time);
		}

		/// <summary>Drops every pending Invoke of this behaviour.</summary>
		public void CancelInvoke()
		{
			Engine.cancel_invokes(this);
		}
	}
}
