/*
 * Tests the nail steps (a clipping action, a spray action and a cleaning tool), each built with
 * the Scene helpers and driven by simulated Engine time. Each test sets up its pieces, advances
 * time or calls a step method, then checks which items are active, where the tool sits, what audio
 * plays and which effects appear.
 */
using UnityEngine;
using Xunit;

public class NailTest : Scene
{
	/// <summary>
	/// Builds the clipping action at x = 2 and wires its MyItem to the clipper. It runs one frame,
	/// moves the clipper onto the action and swaps which one is active, then runs a second frame so
	/// the action starts with the clipper hidden and playing audio.
	/// </summary>
	ActionBammongtay Clipping(ActiveToPlay clipper)
	{
		ActionBammongtay clipping = Make<ActionBammongtay>("Clipping", 2);
		clipping.gameObject.AddComponent<AudioSource>();
		clipping.gameObject.SetActive(false);
		Wire(clipping).MyItem = clipper.gameObject;
		// The first help marker is a real object so the first test can check it gets switched off;
		// the second is null.
		clipper.gameObject.AddComponent<ShowHelpMulti>().HelpEnds = new[] { new GameObject("Help1"), null };
		Engine.Run(Engine.FrameTime);
		clipper.transform.position = clipping.transform.position;
		clipper.gameObject.SetActive(false);
		clipping.gameObject.SetActive(true);
		Engine.Run(Engine.FrameTime);
		return clipping;
	}

	[Fact]
	public void ClippingTheLastNailOpensTheNextItemAndSendsTheClipperHome()
	{
		ActiveToPlay clipper = Tool<ActiveToPlay>();
		ActionBammongtay clipping = Clipping(clipper);
		Assert.False(clipper.GetComponent<ShowHelpMulti>().HelpEnds[0].activeSelf);
		Assert.True(clipping.audio.isPlaying);

		clipping.gameObject.SendMessage("DoneAction");
		Assert.True(clipping.NextItem.gameObject.activeSelf);
		Assert.True(clipper.gameObject.activeSelf);
		AssertStepDone(clipper);
		Assert.Equal(2, GameObject.Find("effDone(Clone)").transform.position.x);
		Assert.Null(GameObject.Find("Clipping"));
	}

	[Fact]
	public void ClippingWhileANailRemainsOnlyOpensTheClipperAgain()
	{
		// An object named NailClean stands for a nail still left, so DoneAction puts the clipper
		// back at x = 2 and leaves the next item hidden.
		new GameObject("NailClean");
		ActiveToPlay clipper = Tool<ActiveToPlay>();
		ActionBammongtay clipping = Clipping(clipper);

		clipping.DoneAction();
		Assert.True(clipper.gameObject.activeSelf);
		Assert.Equal(2, clipper.transform.position.x);
		Assert.False(clipping.NextItem.gameObject.activeSelf);
		Assert.False(Sound.audio.isPlaying);
		Assert.NotNull(GameObject.Find("effDone(Clone)"));
		Assert.Null(GameObject.Find("Clipping"));
	}

	[Fact]
	public void SprayLoopsUntilStoppedThenFinishesAndGoes()
	{
		ActionSprayNail spray = Make<ActionSprayNail>("Spray");
		spray.gameObject.AddComponent<AudioSource>();
		Wire(spray).PlayAudio();
		// Two seconds of play with no stop show that the spray sound loops.
		Engine.Run(2);
		Assert.True(spray.audio.isPlaying);
		spray.StopAudio();
		Assert.False(spray.audio.isPlaying);
		spray.PlayAudio();
		spray.Finish();
		Assert.False(spray.audio.isPlaying);
		Assert.True(Sound.audio.isPlaying);
		Assert.NotNull(GameObject.Find("Star(Clone)"));
		Assert.True(spray.myItem.activeSelf);
		Assert.True(spray.NextItem.gameObject.activeSelf);
		Assert.Null(GameObject.Find("Spray"));
	}

	[Fact]
	public void CleaningTheNailFadesItAwayThenTheGirlSmilesAndTheNextItemOpens()
	{
		CleanNail cleaner = Tool<CleanNail>();
		SpriteRenderer nail = Target("NailClean2");

		// The cleaner is dragged from x = -5 onto the nail at x = 0; after 0.7 s its alpha is only
		// partly faded, and 0.2 s more removes it.
		Hold(0, 0.7f);
		Assert.True(cleaner.audio.isPlaying);
		Assert.InRange(nail.color.a, 0.45f, 0.9f);
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("NailClean2"));
		Assert.NotNull(GameObject.Find("effDone(Clone)"));
		AssertStepDone(cleaner);
		Assert.Equal(2, cleaner.CharGirl.MouthAni.GetInteger("state"));

		// The next item stays hidden at 1.8 s and opens at 2 s.
		Wait(2, cleaner.NextItem.gameObject);
		Assert.Equal(0, cleaner.CharGirl.MouthAni.GetInteger("state"));
	}

	[Fact]
	public void WhilePausedNoStepFinishesAndNoInvokeRuns()
	{
		CleanNail cleaner = Tool<CleanNail>();
		Target("NailClean2");
		SpriteRenderer soap = Target("BubbleHead", 9);
		soap.gameObject.AddComponent<SoapDestroy>().IsDestroy = true;

		// With time stopped, holding for 1 s plays no sound and leaves the soap's alpha at 1.
		Time.timeScale = 0;
		Hold(0, 1);
		Engine.Release();
		Assert.Null(Sound.audio.clip);
		Assert.Equal(1, soap.color.a);
		Time.timeScale = 1;
		Engine.Run(Engine.FrameTime);
		Assert.True(Sound.audio.isPlaying);
		// The 3 paused seconds don't count toward the 2 s delay, so the next item opens only after
		// 2 unpaused seconds.
		Time.timeScale = 0;
		Engine.Run(3);
		Assert.False(cleaner.NextItem.gameObject.activeSelf);
		Time.timeScale = 1;
		Engine.Run(2);
		Assert.True(cleaner.NextItem.gameObject.activeSelf);
	}
}
