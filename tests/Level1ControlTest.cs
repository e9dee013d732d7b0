/*
 * Tests the level's start. The intro clip is 1.5 s long, and the first item, hidden at first, is
 * expected to appear between 1.4 s and 1.6 s and then be draggable.
 */
using UnityEngine;
using Xunit;

public class Level1ControlTest : Scene
{
	Level1Control level;
	CharGirlControl girl;
	ActiveToPlay cleaner;

	public Level1ControlTest()
	{
		level = Make<Level1Control>("Level");
		level.gameObject.AddComponent<AudioSource>();
		girl = Wire(level).CharGir;
		level.audioBegin.length = 1.5f;
		level.ItemFirstActive = cleaner = Tool<ActiveToPlay>();
		cleaner.gameObject.SetActive(false);
	}

	[Fact]
	public void GirlSpeaksDuringTheIntroThenTurnsSadAndTheFirstItemCanBeDragged()
	{
		Engine.Run(1.4f);
		Assert.Equal(3, girl.MouthAni.GetInteger("state"));
		Assert.True(level.audio.isPlaying);
		Assert.False(cleaner.gameObject.activeSelf);

		Engine.Run(0.2f);
		Assert.Equal(1, girl.EyeBrowAni.GetInteger("state"));
		Assert.Equal(1, girl.MouthAni.GetInteger("state"));
		Hold(1, 0);
		Assert.Equal(1, cleaner.transform.position.x);
	}

	[Fact]
	public void WithSoundOffNothingPlaysAndTheItemComesAtTheSameMoment()
	{
		// IsSound 1 turns sound off, since SoundEffect plays only at 0; the item is still expected
		// at the same time.
		PlayerPrefs.SetInt("IsSound", 1);
		Engine.Run(1.4f);
		Assert.False(level.audio.isPlaying);
		Assert.False(cleaner.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.True(cleaner.gameObject.activeSelf);
	}

	[Fact]
	public void WithNoIntroClipTheItemComesOnTheNextFrameAndTheGirlMayStayNeutral()
	{
		level.audioBegin = null;
		level.IsDefaultWhenSpeak = true;
		// Each run here is one frame. The item is expected on the second frame, which fits Engine
		// running an Invoke no earlier than the frame after the one that scheduled it.
		Engine.Run(Engine.FrameTime);
		Assert.False(cleaner.gameObject.activeSelf);
		Engine.Run(Engine.FrameTime);
		Assert.True(cleaner.gameObject.activeSelf);
		Assert.Equal(0, girl.MouthAni.GetInteger("state"));
	}
}
