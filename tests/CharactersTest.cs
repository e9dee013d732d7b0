/*
 * Tests the Animator states and looping sound that the girl's and man's face methods leave. Smile
 * gives mouth 2 with a looping clip, sad stops the clip and gives 1, speak gives mouth 3, and
 * default brings the mouth back to 0.
 */
using UnityEngine;
using Xunit;

public class CharactersTest : Scene
{
	[Fact]
	public void GirlSmilesSpeaksTurnsSadAndNeutral()
	{
		CharGirlControl girl = Girl();
		girl.Smile();
		Assert.True(girl.audio.isPlaying && girl.audio.loop);
		Assert.Equal(2, girl.MouthAni.GetInteger("state"));
		girl.Sad();
		Assert.False(girl.audio.isPlaying);
		Assert.Equal(1, girl.EyeBrowAni.GetInteger("state"));
		Assert.Equal(1, girl.MouthAni.GetInteger("state"));
		girl.Speak();
		Assert.Equal(3, girl.MouthAni.GetInteger("state"));
		girl.Default();
		Assert.Equal(0, girl.EyeBrowAni.GetInteger("state") + girl.MouthAni.GetInteger("state"));
	}

	[Fact]
	public void GirlWithoutMouthAnimatorStillMovesHerBrows()
	{
		CharGirlControl girl = Girl();
		// With no mouth Animator, every girl method is expected to run and still set the brows.
		girl.MouthAni = null;
		girl.Smile();
		girl.Speak();
		girl.Sad();
		Assert.Equal(1, girl.EyeBrowAni.GetInteger("state"));
		girl.Default();
		Assert.Equal(0, girl.EyeBrowAni.GetInteger("state"));
	}

	[Fact]
	public void ManSmilesSpeaksTurnsSadAndNeutral()
	{
		CharMan man = Man();
		man.Smile();
		Assert.True(man.audio.isPlaying && man.audio.loop);
		Assert.Equal(2, man.MouthAni.GetInteger("state"));
		man.Sad();
		Assert.False(man.audio.isPlaying);
		Assert.Equal(1, man.EyeBrow.GetInteger("state"));
		Assert.Equal(1, man.MouthAni.GetInteger("state"));
		man.Speak();
		// Unlike sad, the man's speak is expected to put his brows back to 0.
		Assert.Equal(0, man.EyeBrow.GetInteger("state"));
		Assert.Equal(3, man.MouthAni.GetInteger("state"));
		man.Default();
		Assert.Equal(0, man.MouthAni.GetInteger("state"));
	}
}
