/*
 * Covers how a plan prices and scores one bet group, how auto-betting steps through the times
 * list, and how share codes, scheme files and plan text round-trip.
 */
using System.Collections.Generic;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

public class ModelBetsTests
{
	// One group "0" of 3 numbers on step 2 (times 2) of 1,2,4 at Jiao (0.2 a bet, odds 1.95).
	private static SCPlan Plan()
	{
		SCPlan plan = new SCPlan { LotteryName = "", PlayType = "定位胆", PlayName = "第一位", Money = 0.2, Mode = 1.95, FNName = "方案1", State = SCPlan.WaitLotteryString };
		plan.TimesDic["0"] = new List<double> { 1, 2, 4 };
		plan.ZuKeyDic["0"] = new BetsCode(new List<string> { "1", "3", "5" });
		plan.FNBTIndexDic["0"] = 1;
		return plan;
	}

	[Fact]
	public void PlanMoneyIsUnitByTimesByBets_GainIsOddsByTimesLessMoney()
	{
		SCPlan plan = Plan();
		// FNBTIndexDic points at index 1 of 1,2,4, so the times is 2.
		Assert.Equal(2.0, plan.AutoTimes("0", true));
		// 0.2 a bet × times 2 × 3 numbers = 1.2.
		Assert.Equal(1.2, plan.AutoTotalMoney(), 6);
		Assert.Equal(-1.2, plan.GetFNAutoGain("0"), 6);
		plan.ZuKeyDic["0"].IsWin = true;
		// A win pays 1.95 × 2 = 3.9 less the 1.2 staked, 2.7.
		Assert.Equal(1.95 * 2 - 1.2, plan.GetFNAutoGain("0"), 6);
		plan.ZuKeyDic["0"].IsCancel = true;
		// Cancel outweighs IsWin: the gain is 0 though IsWin is still true.
		Assert.Equal(0.0, plan.GetFNAutoGain("0"));
	}

	[Fact]
	public void LostGroupsStepOnAndRestartPastTheLastStep()
	{
		AutoBets bets = new AutoBets("自动投注");
		BetsScheme scheme = new BetsScheme();
		bets.BetsSchemeDic["方案1"] = scheme;
		SCPlan plan = Plan();
		plan.FBDic["0"] = FBType.BZFB;
		// Two calls leave the scheme on index 2, the last of 1,2,4; a third goes past it, so the
		// index restarts at 0 and IsBD is set.
		bets.CountAutoTimes(plan);
		bets.CountAutoTimes(plan);
		Assert.Equal(2, scheme.FNBTIndexDic["0"]);
		Assert.False(scheme.IsBD);
		bets.CountAutoTimes(plan);
		Assert.Equal(0, scheme.FNBTIndexDic["0"]);
		Assert.True(scheme.IsBD);
	}

	[Fact]
	public void ShareCodeRoundTripsAndRejectsChangedCodes()
	{
		string code = ShareBets.GetEncodeShareCode("user01");
		Assert.NotEqual("user01", code);
		Assert.Equal("user01", ShareBets.GetDecodeShareCode(code));
		// Changing only the first character must make decoding give an empty string, as for text
		// that was never encoded.
		Assert.Equal("", ShareBets.GetDecodeShareCode((code[0] == '0' ? "1" : "0") + code.Substring(1)));
		Assert.Equal("", ShareBets.GetDecodeShareCode("xyz"));
	}

	[Fact]
	public void SchemeFileKeepsItsKindAndFNData()
	{
		Scheme scheme = new Scheme(true, "方案1", "遗漏出号", "", false, false, false, "", "", "");
		Assert.IsType<FNYLCH>(scheme.fnbase_0);
		scheme.fnbase_0.PlayName = "第二位";
		// The copy keeps the scheme kind, the edited PlayName and Selected, but takes the name
		// given here.
		Scheme copy = Scheme.GetSchemeByFileValue(scheme.GetFileValue(true, false), "方案2");
		Assert.Equal(SchemeCHType.YLCH, copy.FNCHType);
		Assert.Equal("第二位", Assert.IsType<FNYLCH>(copy.fnbase_0).PlayName);
		Assert.True(copy.Selected);
		Assert.Equal("方案2", copy.Name);
		// A file value whose fnbase_0 names a $type outside the scheme types gives null.
		Assert.Null(Scheme.GetSchemeByFileValue("{\"fnbase_0\":{\"$type\":\"System.IO.FileInfo\"}}", "x"));
	}

	[Fact]
	public void PlanTextAndGainStringsRoundTrip()
	{
		SCPlan plan = Plan();
		plan.dictionary_0["方案1"] = -3.5;
		// Copying LoadPlanListData carries over the -3.5 gain, which GetSingleFNGain then returns
		// as a decimal.
		SCPlan copy = new SCPlan { LoadPlanListData = plan.LoadPlanListData };
		Assert.Equal(plan.LoadPlanListData, copy.LoadPlanListData);
		Assert.Equal(-3.5m, copy.GetSingleFNGain);
		Assert.Equal(-3.5, new SCPlan { FNGainString = plan.FNGainString }.GetTotalFNGain(false));
	}
}
