/*
 * Tests each of the man's cleaning tools held on its target: the razor, the towel, the face and
 * body showers, and the acne tool. Each test brackets when the target disappears, expects the step
 * to finish, and waits for whatever opens next.
 */
using UnityEngine;
using Xunit;

public class ManCleaningTest : Scene
{
	[Fact]
	public void ShavingRemovesTheBeardLeavesTheFoamDoneAndOpensTheNextItem()
	{
		CleanRau razor = Tool<CleanRau>();
		razor.CharMan.Sad();
		Animator beard = Target("Ria").gameObject.AddComponent<Animator>();
		SpriteRenderer foam = Target("Bot");

		// After 0.9 s the beard's Animator is expected to be off and the foam renamed Bot_Done and
		// half faded, while the beard itself goes only within the next 0.2 s.
		Hold(0, 0.9f);
		Assert.False(beard.enabled);
		Assert.True(razor.audio.isPlaying);
		Assert.Equal("Bot_Done", foam.gameObject.name);
		Assert.InRange(foam.color.a, 0.3f, 0.6f);
		Assert.NotNull(GameObject.Find("Ria"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Ria"));
		AssertStepDone(razor);

		Wait(0.5f, razor.NextItem.gameObject);
		Assert.Equal(0, razor.CharMan.MouthAni.GetInteger("state"));
	}

	[Fact]
	public void WipingTheFoamShowsTheWaterAndOpensTheNextItem()
	{
		CharMan_CleanBotcaorau towel = Tool<CharMan_CleanBotcaorau>();
		Target("Bot_Done");

		Hold(0, 1.1f);
		Assert.NotNull(GameObject.Find("Bot_Done"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Bot_Done"));
		AssertStepDone(towel);
		Assert.True(towel.GrWater.activeSelf);
		Wait(0.5f, towel.NextItem.gameObject);
	}

	[Fact]
	public void RinsingTheFaceMakesHimSmileThenShowsTheFinishScreen()
	{
		CharMan_CleanWaterBotcaurau shower = Tool<CharMan_CleanWaterBotcaurau>();
		Target("WaterClean");

		Hold(0, 1.1f);
		Assert.True(shower.audio.isPlaying);
		Assert.NotNull(GameObject.Find("WaterClean"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("WaterClean"));
		AssertStepDone(shower);
		Assert.Equal(2, shower.charMan.MouthAni.GetInteger("state"));

		Wait(2, shower.finish.gameObject);
		Assert.Equal(0, shower.charMan.MouthAni.GetInteger("state"));
	}

	[Fact]
	public void RinsingTheBodyOpensTheNextGroupAndRemovesThisOne()
	{
		CharMan_CleanWaterBody shower = Tool<CharMan_CleanWaterBody>();
		// The current group is expected to be destroyed once the next group opens.
		shower.CurrentGr = new GameObject("Group1");
		Target("WaterClean");

		// The body shower is expected to clear its target between 0.8 s and 1 s, sooner than the
		// face shower's 1.1 s to 1.3 s.
		Hold(0, 0.8f);
		Assert.True(shower.audio.isPlaying);
		Assert.NotNull(GameObject.Find("WaterClean"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("WaterClean"));
		AssertStepDone(shower);
		Assert.Equal(2, shower.CharMan.MouthAni.GetInteger("state"));

		Wait(2, shower.NextGr);
		Assert.Equal(1, shower.CharMan.MouthAni.GetInteger("state"));
		Assert.Null(GameObject.Find("Group1"));
	}

	[Fact]
	public void ClearingAcneMarksEachSpotDoneAndHidesItsHelpByTag()
	{
		CharMan_ClearMun tool = Tool<CharMan_ClearMun>();
		GameObject[] helps = { new GameObject("Help1"), new GameObject("Help2"), new GameObject("Help3") };
		// The tool gets a copy, so the test keeps all three markers while the tool nulls out
		// finished entries in its own array.
		tool.gameObject.AddComponent<ShowHelpMulti>().HelpEnds = (GameObject[])helps.Clone();
		tool.IsStep1 = true;
		SpriteRenderer first = Target("Mun");
		first.gameObject.tag = "1";
		// A second spot with tag 3 sits at x 0.5, close enough to the hold to be touched too. Both
		// spots are expected to be done, so markers 1 and 3 are hidden and marker 2 is still
		// shown.
		Target("Mun", 0.5f).gameObject.tag = "3";

		Hold(0.25f, 1.1f);
		Assert.Equal("Mun", first.gameObject.name);
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Mun"));
		Assert.Equal("Mun_Done", first.gameObject.name);
		Assert.Same(tool.Mun_Done, first.sprite);
		Assert.Equal(1, first.color.a);
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(helps, help => help.activeSelf));
		Assert.Null(tool.GetComponent<ShowHelpMulti>().HelpEnds[0]);
		Assert.NotNull(GameObject.Find("effDone(Clone)"));
		Assert.Equal(-5, tool.transform.position.x);
		Assert.True(Sound.audio.isPlaying);
		Assert.True(tool.NextItem1.gameObject.activeSelf);
	}

	[Fact]
	public void ClearingTheDoneSpotsZoomsOutThenShowsTheFinishScreen()
	{
		CharMan_ClearMun tool = Tool<CharMan_ClearMun>();
		Target("Mun_Done");

		Hold(0, 1.2f);
		Assert.NotNull(GameObject.Find("Mun_Done"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("Mun_Done"));
		Assert.NotNull(GameObject.Find("effDone(Clone)"));
		Assert.True(Sound.audio.isPlaying);
		// Finishing the last spots is expected to zoom out (state 2) and make him smile before the
		// finish screen opens.
		Assert.Equal(2, tool.Zoom.GetInteger("state"));
		Assert.Equal(2, tool.CharMan.MouthAni.GetInteger("state"));

		Wait(2, tool.Finish.gameObject);
		Assert.Equal(0, tool.CharMan.MouthAni.GetInteger("state"));
	}
}
