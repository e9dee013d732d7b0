using UnityEngine;
using Xunit;

public class Level1ControlTest : Scene
{
	[Fact]
	public void GirlSpeaksDuringTheIntroThenTurnsSadAndTheFirstItemCanBeDragged()
	{
		CharGirlControl girl = Girl();
		Level1Control level = Make<Level1Control>("Level");
		AudioSource intro = level.gameObject.AddComponent<AudioSource>();
		level.audioBegin = Clip("intro", 1.5f);
		level.CharGir = girl;
		level.ItemFirstActive = Make<ActiveToPlay>("Cleaner", 5);
		level.ItemFirstActive.gameObject.AddComponent<DrapItem>();
		level.ItemFirstActive.gameObject.AddComponent<Collider2D>();
		level.ItemFirstActive.gameObject.SetActive(false);

		Engine.Run(1.4f);
		Assert.Equal(3, girl.MouthAni.GetInteger("state"));
		Assert.True(intro.isPlaying);
		Assert.False(level.ItemFirstActive.gameObject.activeSelf);

		Engine.Run(0.2f);
		Assert.Equal(1, girl.EyeBrowAni.GetInteger("state"));
		Assert.Equal(1, girl.MouthAni.GetInteger("state"));
		Assert.True(level.ItemFirstActive.gameObject.activeSelf);
		Engine.Run(0.02f);
		Engine.Press(new Vector3(5, 0, 0));
		Engine.DragTo(new Vector3(1, 2, 0));
		Assert.Equal(new Vector3(1, 2, 0), level.ItemFirstActive.transform.position);
	}
}
