// Stand-in for the Unity engine, not Unity: the values, renderers, sound, settings and input that
// the game's scripts use, so that they build and run here. See README.md.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity = new Quaternion();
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

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			values[name] = value;
		}

		public int GetInteger(string name)
		{
			int value;
			values.TryGetValue(name, out value);
			return value;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		float startTime;

		/// <summary>From Play until Stop, or, when it does not loop, until the clip's length has passed.</summary>
		public bool isPlaying
		{
			get { return playing && (loop || clip == null || Time.time - startTime < clip.length); }
		}

		public void Play()
		{
			playing = true;
			startTime = Time.time;
		}

		public void Stop()
		{
			playing = false;
		}
	}

	/// <summary>A circle around its object's position; two touch when their circles meet.</summary>
	public class Collider2D : Behaviour
	{
		public float radius = 0.5f;
	}

	public class Camera
	{
		public static readonly Camera main = new Camera();

		/// <summary>One screen unit is one world unit.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			ints.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time { get; internal set; }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random();

		/// <summary>The top is excluded.</summary>
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int Min(int a, int b)
		{
			return System.Math.Min(a, b);
		}
	}
}
