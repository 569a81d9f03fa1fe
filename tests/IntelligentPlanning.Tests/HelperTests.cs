/*
 * Checks issue-number stepping and bet counting and hit checking per play, through Class1 and the
 * static lottery settings in Class11.
 */
using System.Collections.Generic;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// Class1: issue arithmetic and play rules.
public class HelperTests
{
	/// <summary>
	/// Class11 holds static state shared by every test, so the caller removes the two dictionary_14
	/// keys this adds in a finally block.
	/// </summary>
	private static void SetLottery()
	{
		Class11.configurationStatus_0 = new ConfigurationStatus(new List<string> { "CQSSC" });
		Class11.dictionary_14["前三"] = new List<PlayBase>
		{
			new PlayBase { PlayType = "前三", PlayName = "直选复式", CodeCount = 3, IndexList = new List<int> { 0, 1, 2 } },
			new PlayBase { PlayType = "前三", PlayName = "组六复式", CodeCount = 3, IndexList = new List<int> { 0, 1, 2 } }
		};
		Class11.dictionary_14["任选"] = new List<PlayBase> { new PlayBase { PlayType = "任选", PlayName = "任二直选复式", CodeCount = 2, IndexList = new List<int> { 3, 4 } } };
	}

	/// <summary>
	/// Rows cover a plain step, a day's last issue rolling to the next day's 001, a year-end
	/// rollover, and a number without a date that keeps its four-digit width.
	/// </summary>
	[Theory]
	[InlineData("20240101071", "CQSSC", "20240101072")]
	[InlineData("20240101072", "CQSSC", "20240102001")]
	[InlineData("20241231412", "JNDSSC", "20250101001")]
	[InlineData("20240101411", "JNDSSC", "20240101412")]
	[InlineData("0999", "PK10", "1000")]
	public void NextExpectFollowsTheDaysDraws(string expect, string id, string next)
	{
		Assert.Equal(next, Class1.smethod_285(expect, id));
		// The hyphen is dropped from the issue number; this runs again for every row.
		Assert.Equal("20240101001", Class1.smethod_301("20240101-001", LotteryType.CQSSC));
	}

	[Fact]
	public void BetsAreCountedAndCheckedByPlay()
	{
		SetLottery();
		try
		{
			Bets();
		}
		finally
		{
			Class11.dictionary_14.Remove("前三");
			Class11.dictionary_14.Remove("任选");
		}
	}

	private static void Bets()
	{
		List<string> open = new List<string> { "1", "2", "3", "4", "5" };
		string text = "";
		// {1,2} × {2} × {3,4} gives 2 × 1 × 2 = 4 front-three numbers; the draw 1,2,3 is among
		// them, so one hit, while 2,2,3 misses on the first place.
		Assert.Equal(4, Class1.GetBetsCodeCount(new List<string> { "12", "2", "34" }, "前三直选复式", null));
		Assert.Equal(1, Class1.VerificationCode("前三直选复式", Class1.smethod_293("前三", "直选复式", null, null), open, new List<string> { "12", "2", "34" }, ref text, out string state));
		Assert.Equal(0, Class1.VerificationCode("前三直选复式", Class1.smethod_293("前三", "直选复式", null, null), open, new List<string> { "2", "2", "3" }, ref text, out state));
		// Four chosen digits give C(4,3) = 4 group-six bets, and 1,2,3 is one of them.
		Assert.Equal(4, Class1.GetBetsCodeCount(new List<string> { "1", "2", "3", "4" }, "前三组六复式", null));
		Assert.Equal(1, Class1.VerificationCode("前三组六复式", Class1.smethod_293("前三", "组六复式", null, null), open, new List<string> { "1", "2", "3", "9" }, ref text, out state));
		// 任二 over 3 chosen places: 3 pairs, all hit by 万=1 千=2 百=3; 中奖个数 2 asks for exactly 2.
		List<List<int>> wz = Class1.smethod_293("任选", "任二直选复式", new List<int> { 0, 1, 2 }, null);
		Assert.Equal(3, wz.Count);
		Assert.Equal(3, Class1.VerificationCode("任选任二直选复式", wz, open, new List<string> { "1", "2", "35", "*", "*" }, ref text, out state));
		// The pairs over places 0,1,2 give 1×1 + 1×2 + 1×2 = 5 bets, which is 2 more than the 3
		// asserted.
		Assert.Equal(3, Class1.GetBetsCodeCount(new List<string> { "1", "2", "35", "*", "*" }, "任选任二直选复式", new List<int> { 0, 1, 2 }) - 2);
		Assert.False(Class1.smethod_297(3, "任选任二直选复式", new List<int> { 2 }));
		Assert.True(Class1.smethod_297(2, "任选任二直选复式", new List<int> { 2 }));
		// With no drawn numbers the check returns 0 and sets state to "撤".
		Assert.Equal(0, Class1.VerificationCode("前三直选复式", wz, new List<string>(), new List<string> { "1" }, ref text, out state));
		Assert.Equal("撤", state);
		// 120 equals C(10,3) and 90 equals 10 × 9, the counts for these two types over three
		// places.
		Assert.Equal(120, Class1.smethod_247(CombinaType.ZX6, 3, -1, -1).Count);
		Assert.Equal(90, Class1.smethod_247(CombinaType.ZX3, 3, -1, -1).Count);
		Assert.Equal(new[] { "龙", "虎", "和" }, Class1.smethod_105("龙虎和"));
		string error = "";
		// The full-width comma is accepted as a separator; the unusable "x" is dropped and
		// reported in error.
		Assert.Equal(new[] { "12", "3" }, Class1.BetContentValidate(Class1.smethod_144("12，3;x", Class1.smethod_289("前三", "直选复式"), true), 3, "前三直选复式", ref error));
		Assert.Contains("x", error);
	}
}
