using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the pieces of a scene in code, as the Unity scene would hold them. Each test starts on
/// a new engine.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Reset();
	}

	protected static T Make<T>(string name, float x = 0) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, 0);
		return go.AddComponent<T>();
	}

	protected static AudioClip Clip(string name, float length = 1)
	{
		return new AudioClip { name = name, length = length };
	}

	/// <summary>A target that a tool fades: a blank sprite with a collider.</summary>
	protected static SpriteRenderer Target(string name, float x)
	{
		SpriteRenderer target = Make<SpriteRenderer>(name, x);
		target.gameObject.AddComponent<Collider2D>();
		return target;
	}

	protected static CharGirlControl Girl(bool withMouth = true)
	{
		CharGirlControl girl = Make<CharGirlControl>("Girl");
		girl.gameObject.AddComponent<AudioSource>();
		girl.EyeBrowAni = Make<Animator>("EyeBrow");
		girl.MouthAni = withMouth ? Make<Animator>("Mouth") : null;
		girl.HandAni = Make<Animator>("Hand");
		girl.MomSmileAudio = Clip("smile");
		return girl;
	}
}
