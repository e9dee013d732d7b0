/*
 * Tests how the static AppInAppGetter stores pushed game links in zones AC, ACEnd and B and hands
 * them back. xUnit makes a new instance for each test, so the constructor runs before every test
 * and sets each static non-public field to 0, which keeps one test's state out of the next.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class AppInAppGetterTest
{
	public AppInAppGetterTest()
	{
		foreach (FieldInfo count in typeof(AppInAppGetter).GetFields(BindingFlags.Static | BindingFlags.NonPublic))
		{
			count.SetValue(null, 0);
		}
	}

	[Fact]
	public void PushedGamesAreReadBackFromEachZone()
	{
		AppInAppGetter.SetLengthGameZoneAC(2);
		AppInAppGetter.SetLengthGameZoneACEnd(1);
		AppInAppGetter.SetLengthGameZoneB(4);
		AppInAppGetter.PushGame_ZoneAC("ac0", null);
		AppInAppGetter.PushGame_ZoneAC("ac1", null);
		AppInAppGetter.PushGame_ZoneACEnd("end0", null);
		foreach (string link in new[] { "b0", "b1", "b2", "b3" })
		{
			AppInAppGetter.PushGame_ZoneB(link, null);
		}

		Assert.Equal("ac0", AppInAppGetter.GetGame_ZoneAC().GetLink());
		Assert.Equal("end0", AppInAppGetter.GetGame_ZoneACEnd().GetLink());
		// Expects each ZoneB pick to be one of the four pushed links and never the same as the
		// pick just before it.
		for (int call = 0; call < 50; call++)
		{
			string first = AppInAppGetter.GetGame_ZoneB().GetLink();
			string second = AppInAppGetter.GetGame_ZoneB().GetLink();
			Assert.Contains(first, new[] { "b0", "b1", "b2", "b3" });
			Assert.NotEqual(first, second);
		}
	}

	[Fact]
	public void ZoneBWithFewerThanFourGamesPicksOnlyThoseItHolds()
	{
		AppInAppGetter.SetLengthGameZoneB(2);
		AppInAppGetter.PushGame_ZoneB("b0", null);
		AppInAppGetter.PushGame_ZoneB("b1", null);
		for (int call = 0; call < 50; call++)
		{
			Assert.NotEqual(AppInAppGetter.GetGame_ZoneB().GetLink(), AppInAppGetter.GetGame_ZoneB().GetLink());
		}

		// With one game the no-repeat rule cannot hold, so the same link is expected twice.
		AppInAppGetter.SetLengthGameZoneB(1);
		AppInAppGetter.PushGame_ZoneB("only", null);
		Assert.Equal("only", AppInAppGetter.GetGame_ZoneB().GetLink());
		Assert.Equal("only", AppInAppGetter.GetGame_ZoneB().GetLink());
	}

	[Fact]
	public void EmptyZonesGiveNothingAndFullZonesWrapAsTheCommentsSay()
	{
		AppInAppGetter.SetLengthGameZoneAC(0);
		AppInAppGetter.SetLengthGameZoneB(0);
		Assert.Null(AppInAppGetter.GetGame_ZoneAC());
		Assert.Null(AppInAppGetter.GetGame_ZoneB());

		// Six pushes into three slots are expected to leave the last three in order: D replaces A,
		// E replaces B and F replaces C.
		AppInAppGetter.SetLengthGameZoneAC(3);
		foreach (string link in new[] { "A", "B", "C", "D", "E", "F" })
		{
			AppInAppGetter.PushGame_ZoneAC(link, null);
		}
		Assert.Equal(new[] { "D", "E", "F" }, System.Array.ConvertAll(AppInAppGetter.games_zoneAC, game => game.GetLink()));
	}
}
