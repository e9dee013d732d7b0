using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays level 1 on the stand-in engine: builds the scene in code, as the Unity scene holds it,
/// then plays it as a player would and prints what the player sees after each step.
/// </summary>
public static class Program
{
	static CharGirlControl girl;
	static GameObject[] items;
	static AudioSource[] sounds;
	static readonly string[] cleanables = { "NailClean2", "BubbleHead", "BubbleBody" };

	/// <summary>
	/// With shown false the object starts inactive, so Engine calls neither its Start nor its
	/// Update, and Press cannot hit its collider until something shows it.
	/// </summary>
	static T Make<T>(string name, float x, float y, bool shown = true) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.SetActive(shown);
		return go.AddComponent<T>();
	}

	static void Main()
	{
		girl = Make<CharGirlControl>("Girl", 0, 0);
		// The audio property looks up an AudioSource on the same object, so without this
		// girl.audio in sounds would be null and Show would throw.
		girl.gameObject.AddComponent<AudioSource>();
		girl.EyeBrowAni = Make<Animator>("EyeBrow", 0, 0);
		girl.MouthAni = Make<Animator>("Mouth", 0, 0);
		girl.HandAni = Make<Animator>("Hand", 0, 0);
		girl.MomSmileAudio = new AudioClip { name = "smile", length = 1 };

		Level1Control level = Make<Level1Control>("Level1", 0, 0);
		level.gameObject.AddComponent<AudioSource>();
		level.audioBegin = new AudioClip { name = "intro", length = 1.5f };
		level.CharGir = girl;

		SoundEffect soundManager = Make<SoundEffect>("SoundManager", 0, 0);
		soundManager.gameObject.AddComponent<AudioSource>();
		soundManager.audioFinishAction = new AudioClip { name = "finish", length = 1 };
		EffDoneAction effManager = Make<EffDoneAction>("EffManager", 0, 0);
		effManager.eff = new GameObject("Star");
		effManager.eff.SetActive(false);

		// DrapItem.Start records the start position on the first frame after the cleaner is shown,
		// so a release brings it back to (-5, 0), which is where the first Drag presses.
		CleanNail cleaner = Make<CleanNail>("NailCleaner", -5, 0, false);
		cleaner.gameObject.AddComponent<DrapItem>();
		cleaner.gameObject.AddComponent<Collider2D>();
		cleaner.gameObject.AddComponent<AudioSource>();
		cleaner.audioeff = new AudioClip { name = "clean", length = 0.5f };
		cleaner.effDone = effManager.eff;
		cleaner.Parent = cleaner.gameObject;
		cleaner.SoundPlay = soundManager;
		cleaner.effManager = effManager;
		cleaner.effTransform = girl.transform;
		cleaner.CharGirl = girl;
		level.ItemFirstActive = cleaner.gameObject.AddComponent<ActiveToPlay>();
		// The nail target sits where the first Drag leaves the cleaner; two colliders of radius
		// 0.5 touch when their centres are at most 1 apart.
		Make<SpriteRenderer>("NailClean2", 0, 0).gameObject.AddComponent<Collider2D>();

		CleanBubble_NoAuto sponge = Make<CleanBubble_NoAuto>("Sponge", -5, -3, false);
		sponge.IsCleanHead = true;
		sponge.myDrap = sponge.gameObject.AddComponent<DrapItem>();
		sponge.gameObject.AddComponent<Collider2D>();
		sponge.SoundPlay = soundManager;
		sponge.effManager = effManager;
		sponge.effTransformHead = sponge.effTransformBody = girl.transform;
		sponge.CharGirl = girl;
		cleaner.NextItem = sponge.gameObject.AddComponent<ActiveToPlay>();
		foreach (string name in new[] { "BubbleHead", "BubbleBody" })
		{
			// The head bubble is at y 3 and the body bubble at y -3, the points where the second
			// and third Drag hold the sponge.
			SpriteRenderer bubble = Make<SpriteRenderer>(name, 0, name == "BubbleHead" ? 3 : -3);
			bubble.gameObject.AddComponent<Collider2D>();
			bubble.gameObject.AddComponent<SoapDestroy>();
		}
		sponge.WaterHeadShow = Make<SpriteRenderer>("WaterHead", 0, 3, false).gameObject;
		sponge.WaterBodyShow = Make<SpriteRenderer>("WaterBody", 0, -3, false).gameObject;
		sponge.HelpNext = Make<SpriteRenderer>("HelpBody", 0, -3, false).gameObject;
		sponge.NextItem = Make<ActiveToPlay>("NextItem", 5, 0, false);
		sponge.NextItem2 = Make<ActiveToPlay>("NextItem2", 5, -3, false);

		items = new[] { cleaner.gameObject, sponge.gameObject, sponge.WaterHeadShow, sponge.WaterBodyShow,
			sponge.NextItem.gameObject, sponge.NextItem2.gameObject };
		sounds = new[] { girl.audio, level.audio, soundManager.audio, cleaner.audio };

		Engine.Run(0.1f);
		Show("The level starts");
		Engine.Run(1.5f);
		Show("The intro is over");

		Drag(new Vector3(-5, 0, 0), new Vector3(0, 0, 0), "The cleaner is held on the nail");
		Engine.Run(2);
		Show("Two seconds later");

		Drag(new Vector3(-5, -3, 0), new Vector3(0, 3, 0), "The sponge is held on the head");
		Engine.Run(2);
		Show("Two seconds later");

		Drag(new Vector3(-5, -3, 0), new Vector3(0, -3, 0), "The sponge is held on the body");
		Engine.Run(2);
		Show("Two seconds later");
	}

	/// <summary>
	/// Presses at from, so it grabs only a tool whose collider holds that point, holds it at to for
	/// 1.3 s, then lets go. 1.3 s is longer than the 59 frames (1.18 s) SoapDestroy needs to fade a
	/// bubble from alpha 1 to 0.3 at 0.012 a frame. OnMouseUp then returns a DrapItem to its start,
	/// unless StopMove has already ended the drag.
	/// </summary>
	static void Drag(Vector3 from, Vector3 to, string step)
	{
		Engine.Press(from);
		Engine.DragTo(to);
		Engine.Run(1.3f);
		Engine.Release();
		Show(step);
	}

	static void Show(string step)
	{
		// Time.time is the engine's game time, so it reads 0.10 after the first five-frame run.
		Console.WriteLine(step + " (" + Time.time.ToString("0.00") + " s)");
		Console.WriteLine("  girl: brows " + girl.EyeBrowAni.GetInteger("state") + ", mouth " + girl.MouthAni.GetInteger("state"));
		Console.WriteLine("  playing: " + string.Join(", ", sounds.Where(s => s.isPlaying).Select(s => s.clip.name)));
		Console.WriteLine("  shown: " + string.Join(", ", items.Where(i => i.activeInHierarchy).Select(i => i.name)));
		Console.WriteLine("  gone: " + string.Join(", ", cleanables.Where(n => GameObject.Find(n) == null)));
	}
}
