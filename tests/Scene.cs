using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the pieces of a scene in code, as the Unity scene would hold them. Each test starts on
/// a new engine, with the sound manager and the effect manager in place.
/// </summary>
public abstract class Scene
{
	protected readonly SoundEffect Sound;
	protected readonly EffDoneAction Effects;

	protected Scene()
	{
		Engine.Reset();
		Sound = Make<SoundEffect>("Sound");
		Sound.gameObject.AddComponent<AudioSource>();
		Sound.audioFinishAction = Clip("finish");
		Effects = Make<EffDoneAction>("Effects");
		Effects.eff = new GameObject("Star");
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

	/// <summary>What a tool fades: a blank sprite with a collider.</summary>
	protected static SpriteRenderer Target(string name, float x = 0)
	{
		SpriteRenderer target = Make<SpriteRenderer>(name, x);
		target.gameObject.AddComponent<Collider2D>();
		return target;
	}

	/// <summary>A tool that the player drags, at home at x = -5, wired as the scene would wire it.</summary>
	protected T Tool<T>() where T : MonoBehaviour, new()
	{
		DrapItem drap = Make<DrapItem>("Tool", -5);
		drap.gameObject.AddComponent<Collider2D>();
		drap.gameObject.AddComponent<AudioSource>();
		return Wire(drap.gameObject.AddComponent<T>());
	}

	/// <summary>
	/// Fills the script's inspector fields: the managers, its own object as Parent and its own
	/// position for effects, its DrapItem, hidden items named after the field, and new characters,
	/// clips and sprites.
	/// </summary>
	protected T Wire<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			Type type = field.FieldType;
			field.SetValue(script, type == typeof(SoundEffect) ? Sound
				: type == typeof(EffDoneAction) ? Effects
				: type == typeof(Transform) ? script.transform
				: type == typeof(DrapItem) ? script.GetComponent<DrapItem>()
				: field.Name == "Parent" ? script.gameObject
				: type == typeof(GameObject) ? Item(field.Name).gameObject
				: type == typeof(ActiveToPlay) ? Item(field.Name)
				: type == typeof(FinishScreen) ? Item(field.Name).gameObject.AddComponent<FinishScreen>()
				: type == typeof(CharMan) ? Man()
				: type == typeof(CharGirlControl) ? Girl()
				: type == typeof(AudioClip) ? Clip(field.Name)
				: type == typeof(Animator) ? Make<Animator>(field.Name)
				: type == typeof(Sprite) ? new Sprite()
				: field.GetValue(script));
		}
		return script;
	}

	protected static ActiveToPlay Item(string name)
	{
		ActiveToPlay item = Make<ActiveToPlay>(name, 9);
		item.gameObject.SetActive(false);
		return item;
	}

	/// <summary>The player picks the tool up at home and holds it at x for that long.</summary>
	protected static void Hold(float x, float seconds)
	{
		Engine.Run(Engine.FrameTime);
		Engine.Press(new Vector3(-5, 0, 0));
		Engine.DragTo(new Vector3(x, 0, 0));
		Engine.Run(seconds);
	}

	/// <summary>A step that ended in the last 0.2 s shows what comes next that many seconds later.</summary>
	protected static void Wait(float delay, GameObject next)
	{
		Engine.Run(delay - 0.2f);
		Assert.False(next.activeSelf);
		Engine.Run(0.2f);
		Assert.True(next.activeSelf);
	}

	protected void AssertStepDone(Component tool)
	{
		Assert.Equal(-5, tool.transform.position.x);
		Assert.Equal("finish", Sound.audio.clip.name);
		Assert.True(Sound.audio.isPlaying);
		Assert.NotNull(GameObject.Find("Star(Clone)"));
	}

	protected CharGirlControl Girl()
	{
		CharGirlControl girl = Make<CharGirlControl>("Girl");
		girl.gameObject.AddComponent<AudioSource>();
		return Wire(girl);
	}

	protected CharMan Man()
	{
		CharMan man = Make<CharMan>("Man");
		man.gameObject.AddComponent<AudioSource>();
		return Wire(man);
	}
}
