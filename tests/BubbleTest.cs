/*
 * Tests the man's and the girl's sponges on a head bubble washed at x 0 and a body bubble at x 3,
 * both carrying SoapDestroy. It also tests the rules DrapItem keeps for a held tool.
 */
using UnityEngine;
using Xunit;

public class BubbleTest : Scene
{
	SpriteRenderer head, body;

	public BubbleTest()
	{
		head = Target("BubbleHead");
		head.gameObject.AddComponent<SoapDestroy>();
		body = Target("BubbleBody", 3);
		body.gameObject.AddComponent<SoapDestroy>();
	}

	/// <summary>Washes the part at x, checking that it is there until the last 0.2 s.</summary>
	static void Wash(float x, string part)
	{
		// 1.1 s is short of the 59 frames (1.18 s) SoapDestroy takes to fade alpha from 1 to 0.3,
		// and 0.2 s more passes it, so the fade has to begin within the first few frames of the
		// hold.
		Hold(x, 1.1f);
		Assert.NotNull(GameObject.Find(part));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find(part));
	}

	[Fact]
	public void WashingTheMansHeadThenBodyShowsTheWaterAndOpensBothNextItems()
	{
		CharMan_CleanBubble sponge = Tool<CharMan_CleanBubble>();
		sponge.IsCleanHead = true;

		Wash(0, "BubbleHead");
		AssertStepDone(sponge);
		Assert.True(sponge.WaterHeadShow.activeSelf);
		Wait(0.5f, sponge.NextItem.gameObject);
		Assert.False(sponge.NextItem2.gameObject.activeSelf);

		Wash(3, "BubbleBody");
		Assert.True(sponge.WaterBodyShow.activeSelf);
		Wait(0.5f, sponge.NextItem2.gameObject);
	}

	[Fact]
	public void WashingTheGirlMakesHerSmileAfterEachPartAndSadWhenTheNextItemOpens()
	{
		CleanBubble_NoAuto sponge = Tool<CleanBubble_NoAuto>();
		sponge.IsCleanHead = true;

		Wash(0, "BubbleHead");
		AssertStepDone(sponge);
		Assert.True(sponge.WaterHeadShow.activeSelf);
		// After the head, the girl's sponge is expected to hand its help marker to its DrapItem,
		// so dragging it shows the body's help.
		Assert.Same(sponge.HelpNext, sponge.myDrap.Help2);
		Assert.Equal(2, sponge.CharGirl.MouthAni.GetInteger("state"));
		Wait(2, sponge.NextItem.gameObject);
		Assert.Equal(1, sponge.CharGirl.MouthAni.GetInteger("state"));

		Wash(3, "BubbleBody");
		Assert.True(sponge.WaterBodyShow.activeSelf);
		Assert.Equal(2, sponge.CharGirl.MouthAni.GetInteger("state"));
		Wait(2, sponge.NextItem2.gameObject);
		Assert.Equal(1, sponge.CharGirl.MouthAni.GetInteger("state"));
	}

	[Fact]
	public void RubbingTheMansBodyBeforeHisHeadStillFinishesTheBody()
	{
		CharMan_CleanBubble sponge = Tool<CharMan_CleanBubble>();
		sponge.IsCleanHead = true;

		// The body is washed first while IsCleanHead is still set, and Release ends that hold
		// before the head is washed.
		Wash(3, "BubbleBody");
		Engine.Release();
		Wash(0, "BubbleHead");
		Wait(0.5f, sponge.NextItem2.gameObject);
		Assert.True(sponge.WaterBodyShow.activeSelf);
	}

	[Fact]
	public void RubbingTheGirlsBodyBeforeHerHeadStillFinishesTheBody()
	{
		CleanBubble_NoAuto sponge = Tool<CleanBubble_NoAuto>();
		sponge.IsCleanHead = true;

		Wash(3, "BubbleBody");
		Engine.Release();
		Wash(0, "BubbleHead");
		Wait(2, sponge.NextItem2.gameObject);
		Assert.True(sponge.WaterBodyShow.activeSelf);
	}

	[Fact]
	public void LeavingTheSoapStopsItsRemoval()
	{
		Tool<CharMan_CleanBubble>();
		Hold(0, 0.3f);
		// Once the tool is released it is no longer on the soap, and the alpha is expected to stay
		// where it stopped.
		Engine.Release();
		float left = head.color.a;
		Assert.True(left < 1);
		Engine.Run(2);
		Assert.Equal(left, head.color.a);
	}

	[Fact]
	public void TheToolFollowsTheFingerUnlessStoppedUntilItIsOpenedAgain()
	{
		DrapItem tool = Tool<ActiveToPlay>().GetComponent<DrapItem>();
		tool.Help2 = Item("Help").gameObject;
		Hold(-2, 0);
		Assert.Equal(-2, tool.transform.position.x);
		Assert.True(tool.Help2.activeSelf);
		// StopMove(true) ends the drag and sets the stop, so Help2 is hidden and the next DragTo
		// is ignored.
		tool.StopMove(true);
		Assert.False(tool.Help2.activeSelf);
		Engine.DragTo(new Vector3(-1, 0, 0));
		Assert.Equal(-2, tool.transform.position.x);

		tool.SetPosDefault_NotMoveEff();
		// While the stop is set, OnMouseDown returns early, so a new hold leaves the tool at its
		// start, -5; Active clears the stop.
		Hold(-1, 0);
		Assert.Equal(-5, tool.transform.position.x);
		tool.GetComponent<ActiveToPlay>().Active();
		Hold(-1, 0);
		Assert.Equal(-1, tool.transform.position.x);

		tool.StopMove(false);
		Engine.DragTo(new Vector3(-2, 0, 0));
		Assert.Equal(-1, tool.transform.position.x);
		tool.SetPosDefault_NotMoveEff();
		Hold(-3, 0);
		Assert.Equal(-3, tool.transform.position.x);
		Engine.Release();
		Assert.Equal(-5, tool.transform.position.x);
	}
}
