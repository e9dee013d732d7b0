// Stand-in for the Unity engine, not Unity: the host's side, which plays frames, touches colliders
// and moves the player's finger. Only the example and the tests call it. See README.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;

		class Invocation
		{
			public MonoBehaviour script;
			public string method;
			public double due;
			public int frame;
		}

		static readonly List<Invocation> invocations = new List<Invocation>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static GameObject held;
		static double time;
		static int frame;

		/// <summary>Plays frames of 0.02 s of game time each.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)System.Math.Round(seconds / FrameTime); i > 0; i--)
			{
				Frame();
			}
		}

		static void Frame()
		{
			frame++;
			time += FrameTime * Time.timeScale;
			Time.time = (float)time;

			foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}

			List<Collider2D> colliders = Active<Collider2D>();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					if (Vector3.Distance(colliders[i].transform.position, colliders[j].transform.position) <= colliders[i].radius + colliders[j].radius)
					{
						now.Add((colliders[i], colliders[j]));
						Touch(colliders[i], colliders[j], touching.Contains((colliders[i], colliders[j])) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
					}
				}
			}
			foreach ((Collider2D a, Collider2D b) in touching.Where(pair => !now.Contains(pair)))
			{
				Touch(a, b, "OnTriggerExit2D");
			}
			touching = now;

			foreach (MonoBehaviour script in Active<MonoBehaviour>().Where(s => s.gameObject.activeInHierarchy))
			{
				script.Call("Update");
			}

			foreach (Invocation due in invocations.Where(inv => inv.due <= time + 1e-4 && inv.frame < frame).ToList())
			{
				invocations.Remove(due);
				due.script.Call(due.method);
			}
		}

		/// <summary>The enabled components of that kind on the objects that are active now.</summary>
		static List<T> Active<T>() where T : Behaviour
		{
			return GameObject.all.Where(go => go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<T>()).Where(c => c.enabled).ToList();
		}

		static void Touch(Collider2D a, Collider2D b, string message)
		{
			if (!a.gameObject.destroyed && !b.gameObject.destroyed)
			{
				a.gameObject.SendMessage(message, b);
				b.gameObject.SendMessage(message, a);
			}
		}

		internal static void Schedule(MonoBehaviour script, string method, float delay)
		{
			invocations.Add(new Invocation { script = script, method = method, due = time + delay, frame = frame });
		}

		/// <summary>The finger touches the screen: OnMouseDown goes to the object whose collider holds the point.</summary>
		public static void Press(Vector3 point)
		{
			Input.mousePosition = point;
			Collider2D hit = Active<Collider2D>().FirstOrDefault(c => Vector3.Distance(c.transform.position, point) <= c.radius);
			held = hit == null ? null : hit.gameObject;
			if (held != null)
			{
				held.SendMessage("OnMouseDown");
			}
		}

		public static void DragTo(Vector3 point)
		{
			Input.mousePosition = point;
			if (held != null)
			{
				held.SendMessage("OnMouseDrag");
			}
		}

		public static void Release()
		{
			if (held != null)
			{
				held.SendMessage("OnMouseUp");
			}
			held = null;
		}

		/// <summary>For tests: forgets every object, timer, setting and touch.</summary>
		public static void Reset()
		{
			GameObject.all.Clear();
			invocations.Clear();
			touching.Clear();
			PlayerPrefs.ints.Clear();
			held = null;
			time = 0;
			frame = 0;
			Time.time = 0;
			Time.timeScale = 1;
			Input.mousePosition = new Vector3();
		}
	}
}
