/*
 * Checks each FNBase scheme kind's CountNumber against a fixed six-draw history, with no platform
 * involved. Numbers runs a scheme at a history index and joins the codes of one group key, WW puts
 * every scheme on the 定位胆/万位 play, and Kinds pairs each configured scheme with the index and the
 * codes it must give. The remaining facts cover behaviour that carries state: code rotation after
 * hits and misses held in a BetsScheme, external plan files, monitoring patterns and grouped
 * schemes whose turn depends on recorded results. AddWWPlay writes the shared play table under its
 * lock before schemes that look that play up.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

public class SchemeTests
{
	// Newest first. 万位 (position 0) reads 1,6,1,2,3,9; issues end in 0,9,8,7,6,5.
	private static readonly List<OpenData> History = new[] { "12345", "67890", "13579", "24680", "33333", "99999" }
		.Select((c, i) => new OpenData("20240101-0" + (20 - i), c)).ToList();

	private static string Numbers(FNBase fn, BetsScheme scheme = null, int index = 0, string key = "0")
	{
		// A null scheme becomes a fresh BetsScheme, so a call without one carries no rotation
		// state from earlier calls.
		Dictionary<string, BetsCode> dic = fn.CountNumber(scheme ?? new BetsScheme(), History, index);
		// "-" marks a missing group key, which is different from a present group with no codes
		// (joined as "").
		return dic.ContainsKey(key) ? string.Join(",", dic[key].CodeList) : "-";
	}

	private static T WW<T>(T fn) where T : FNBase
	{
		fn.PlayType = "定位胆";
		fn.PlayName = "万位";
		return fn;
	}

	/// <summary>
	/// Index 0 starts from 12345 (万位 1) and index 1 from 67890 (万位 6). Across the whole history 万位
	/// never showed 0, 4, 5, 7 or 8. The KMTM rows bet 5,6 at index 0 because 1 is among the opened
	/// values 1,2, and bet nothing at index 1 because 6 is not.
	/// </summary>
	public static IEnumerable<object[]> Kinds() => new[]
	{
		new object[] { WW(new FNYLCH { YLType = 0, YLCount = 3 }), 0, "0,4,5" },
		new object[] { WW(new FNYLCH { YLType = 1, YLCount = 2 }), 0, "1,6" },
		new object[] { WW(new FNLRWCH { LRWExpect = 4, LRWType = 0, LRWCount = 2 }), 0, "1,2" },
		new object[] { WW(new FNLRWCH { LRWExpect = 4, LRWType = 1, LRWCount = 2 }), 0, "3,4" },
		new object[] { WW(new FNLRWCH { LRWExpect = 4, LRWType = 2, LRWCount = 2 }), 0, "8,9" },
		new object[] { WW(new FNZJCH { ZJCount = "3" }), 0, "1,6,2" },
		new object[] { WW(new FNZJCH { zjchType = ZJCHType.Odd, ZJCount = "2" }), 0, "6,2" },
		new object[] { WW(new FNKMTM { KCIndex = 0, KCValue = "1,2", BetsValue = "5,6" }), 0, "5,6" },
		new object[] { WW(new FNKMTM { KCIndex = 0, KCValue = "1,2", BetsValue = "5,6" }), 1, "-" },
		new object[] { WW(new FNLHKMTM { KCIndex = 1, KCValue = "2", LHKMTMValue = "3\r\n4" }), 0, "3" },
		new object[] { WW(new FNDMLH { DMLHValue = "1,2\n3,4" }), 0, "1,2" },
		new object[] { WW(new FNGJDMLH { GJDMLHValue = "7|2\n8" }), 0, "7" },
		new object[] { WW(new FNGDQM { GDQMValue = "0,9" }), 3, "0,9" },
	};

	[Theory]
	[MemberData(nameof(Kinds))]
	public void EachKindCountsItsNumbersFromTheHistory(FNBase fn, int index, string expected)
	{
		Assert.Equal(expected, Numbers(fn, null, index));
	}

	[Fact]
	public void GJKMTM_EveryRuleWhoseCodeShowedIsItsOwnGroup()
	{
		// The rules read "opened=bet" per line. Within the newest two draws 万位 showed 1 and 6, so
		// the rules at positions 0 (6=1) and 2 (1=3) match and become groups "0" and "2", while
		// 5=2 gives no group.
		FNGJKMTM fn = WW(new FNGJKMTM { KCIndex = 0, KCExpect = 2, GJKMTMValue = "6=1\n5=2\n1=3" });
		Dictionary<string, BetsCode> dic = fn.CountNumber(new BetsScheme(), History, 0);
		Assert.Equal(new[] { "0", "2" }, dic.Keys.OrderBy(t => t));
		Assert.Equal("3", dic["2"].CodeList.Single());
	}

	[Fact]
	public void SJCH_DrawsTheAskedNumberOfDifferentCodes()
	{
		List<string> list = Numbers(WW(new FNSJCH { SJCount = 4 })).Split(',').ToList();
		Assert.Equal(4, list.Distinct().Count());
		// Single-digit strings compare by character, so the range check from "0" to "9" holds for
		// any one digit.
		Assert.All(list, t => Assert.InRange(t, "0", "9"));
	}

	[Fact]
	public void WJJH_BetsTheLastLineOfThePlanUnlessItsIssueIsDrawn()
	{
		string path = Path.GetTempFileName();
		FNWJJH fn = WW(new FNWJJH { WJJHPath = path });
		File.WriteAllText(path, "20240101-020:1\r\n20240101-021:2,3\r\n");
		// The newest drawn issue is 020, so the last line, 021, is still open and its codes 2,3
		// are bet.
		Assert.Equal("2,3", Numbers(fn));
		File.WriteAllText(path, "20240101-020:1\r\n");
		// Once the last line's issue 020 has been drawn, the group exists but has no codes, so the
		// result is "" rather than "-".
		Assert.Equal("", Numbers(fn));
		File.Delete(path);
	}

	[Fact]
	public void ChangeRule_GHHH_KeepsTheCodesUntilAMiss()
	{
		FNDMLH fn = WW(new FNDMLH { DMLHValue = "1\n2\n3", Mode = SchemeMode.GHHH });
		BetsScheme scheme = new BetsScheme();
		Assert.Equal("1", Numbers(fn, scheme, 3));
		fn.CountZuKeyList("0", scheme, true);
		Assert.Equal("1", Numbers(fn, scheme, 2));
		fn.CountZuKeyList("0", scheme, false);
		Assert.Equal("2", Numbers(fn, scheme, 1));
		Assert.Equal("2", Numbers(fn, scheme, 1));
	}

	private static void AddWWPlay()
	{
		// dictionary_14 is shared by the whole program, so it is replaced under its own lock.
		lock (Class11.dictionary_14)
		{
			Class11.dictionary_14["定位胆"] = new List<PlayBase> { new PlayBase { PlayType = "定位胆", PlayName = "万位", CodeCount = 1, IndexList = { 0 } } };
		}
	}

	[Fact]
	public void CJKMTM_BetsWhenTheNewestDrawHitsTheOpenedNumbers()
	{
		AddWWPlay();
		FNCJKMTM fn = WW(new FNCJKMTM { cjkmtm_0 = { CJKMTMKCPlayType = "定位胆", CJKMTMKCPlayName = "万位", CJKMTMKCValue = "1,2", CJKMTMBetsValue = "6,5" } });
		// The opened values 1,2 contain the newest 万位 digit 1, so the bet codes are given, sorted
		// as "5,6" although configured as "6,5".
		Assert.Equal("5,6", Numbers(fn));
		// From index 1 the newest 万位 is 6, outside 1,2, so no group is made.
		Assert.Equal("-", Numbers(fn, null, 1));
	}

	[Fact]
	public void Monitoring_BetsOnlyAfterTheResultsMatchThePattern()
	{
		AddWWPlay();
		// 万位 "1" missed the draw at index 1 and hit the one at index 0.
		Assert.Equal("1", Numbers(WW(new FNGDQM { GDQMValue = "1", BetsJKSelect = true, string_3 = "01" })));
		// With the same hit and miss, the pattern "01" lets the bet through and "10" does not.
		Assert.Equal("-", Numbers(WW(new FNGDQM { GDQMValue = "1", BetsJKSelect = true, string_3 = "10" })));
	}

	[Fact]
	public void ZHFNLT_GroupMovesByItsChildrensWins()
	{
		// The first group bets A and B and gives way after two results while no hit comes in; the
		// second bets C and gives way after one result.
		FNZHFNLT fn = new FNZHFNLT { ZHFNLTValueList = { new ZHFNLT(1) { FNName = "A,B", NoAfter = 2 }, new ZHFNLT(2) { FNName = "C", ZJ = "1", YesAfter = 1 } } };
		BetsScheme scheme = new BetsScheme();
		Assert.Equal(new[] { "A", "B" }, fn.GetZHFNNameList(scheme));
		// Recording a result for one issue moves the turn to group 2 (C); a second recorded result
		// moves it back to A and B.
		scheme.dictionary_0["20240101-001"] = 1;
		Assert.Equal(new List<int> { 2 }, fn.GetZHFNZJList(scheme));
		Assert.Equal(new[] { "C" }, fn.GetZHFNNameList(scheme));
		scheme.dictionary_0["20240101-002"] = 1;
		Assert.Equal(new[] { "A", "B" }, fn.GetZHFNNameList(scheme));
		// A range such as "2-3" expands to every number in it.
		Assert.Equal(new List<int> { 2, 3 }, new FNZHFNCH { ZHFNCHZJ = "2-3" }.GetZHFNZJList(scheme));
	}

}
