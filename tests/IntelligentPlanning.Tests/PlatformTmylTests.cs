/*
 * Runs the TMYL platform class through login, balance, site odds, draw reading and betting against
 * a TmylHost started by PlatformSetup.Start, ending with a bet on a long-closed issue that must be
 * refused.
 */
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

[Collection("Platform")]
public class PlatformTmylTests
{
	[Fact]
	public void TmylLogsInReadsOddsBetsAndDraws()
	{
		TMYL pt = Class11.tmyl;
		TmylHost host = PlatformSetup.Start(port => new TmylHost(port), pt, "CQSSC");
		// the id the server's settings map CQSSC to
		Class11.scaccountData_0.Configuration.LotteryPlatformMapping["CQSSC"] = TmylHost.IdOf("CQSSC");
		string hint = "";
		Assert.False(pt.WebLoginMain(host.Account.User, "wrong", ref hint));
		Assert.Equal("账号或者密码错误", hint);
		Assert.True(pt.WebLoginMain(host.Account.User, host.Account.Password, ref hint), hint);
		pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
		Assert.Equal(10000, Class11.scaccountData_0.BankBalance);
		pt.GetSite(LotteryType.CQSSC);
		// The site bonus "1956" is read back as the 定位胆万位 prize 19.56.
		Assert.Equal("1956", pt.Bonus);
		Assert.Equal(19.56, double.Parse(pt.GetPrize(LotteryType.CQSSC, "定位胆万位")));

		Class14 worker = PlatformSetup.ReadDraws(pt, LotteryType.CQSSC);
		// This platform's issues have their dashes removed, so both the draw line and the next
		// issue are compared without them.
		Assert.Equal(Draws.Recent("CQSSC", 1)[0].Item1.Replace("-", "") + "\t" + Draws.Recent("CQSSC", 1)[0].Item2.Replace(",", ""), worker.list_0[0]);
		Assert.Equal(Draws.Next("CQSSC").Item1.Replace("-", ""), pt.Expect);

		Assert.True(pt.BetsMain(PlatformSetup.Plan("CQSSC", "前三", "直选复式", pt.Expect, "12", "3", "45"), ref hint), hint);
		pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
		// The codes 12, 3 and 45 make 2×1×2 = 4 notes, and 4 × 2 = 8 leaves the balance at 9992.
		Assert.Equal(10000 - 4 * 2, Class11.scaccountData_0.BankBalance);
		Assert.Equal(new[] { 0, 1, 2 }, host.Account.Bets[0].Positions.Keys);
		// The issue is far in the past, so the server refuses it and its message lands in hint.
		Assert.False(pt.BetsMain(PlatformSetup.Plan("CQSSC", "前三", "直选复式", "20200101001", "1", "2", "3"), ref hint));
		Assert.Equal("该期已截止投注", hint);
	}
}
