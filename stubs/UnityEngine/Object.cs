// Stand-in for the Unity engine, not Unity: the objects, components and messages that the game's
// scripts use, so that they build and run here. See README.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			// The copy is active even when the original is hidden, unlike Unity, whose clone keeps
			// the original's active state.
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component component in source.components.Skip(1))
			{
				copy.components.Add(component.CopyTo(copy));
			}
			copy.transform.position = position;
			return copy;
		}

		/// <summary>
		/// Removes the object and everything below it at once, unlike Unity, which waits until the
		/// current frame ends; passing a component throws here, while Unity removes just that
		/// component.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gone = (GameObject)obj;
			foreach (GameObject go in GameObject.all.ToList())
			{
				for (Transform t = go.transform; t != null; t = t.parent)
				{
					if (t.gameObject == gone)
					{
						go.destroyed = true;
						GameObject.all.Remove(go);
					}
				}
			}
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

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
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return all.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>Calls the method on each of its scripts, private ones too, as a button or an animation event does.</summary>
		public void SendMessage(string methodName, params object[] args)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				script.Call(methodName, args);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject to)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = to;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, params object[] args)
		{
			System.Reflection.MethodInfo method = GetType().GetMethod(methodName,
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (method != null && method.GetParameters().Length == args.Length && !gameObject.destroyed)
			{
				method.Invoke(this, args);
			}
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time);
		}

		internal override Component CopyTo(GameObject to)
		{
			MonoBehaviour copy = (MonoBehaviour)base.CopyTo(to);
			copy.started = false;
			return copy;
		}
	}
}

namespace UnityEngine.UI
{
}
