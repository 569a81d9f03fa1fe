using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

/// <summary>
/// Tests in this collection run one at a time because they share the Class11 and AppStatus statics.
/// </summary>
[Collection("Platform")]
public class PlatformDzylTests
{
	[Fact]
	public void DzylLogsInReadsOddsBetsFromATokenWalletAndDraws()
	{
		DZYL pt = Class11.dzyl;
		DzylHost host = PlatformSetup.Start(port => new DzylHost(port), pt, "CQSSC");
		// the id the server's settings map CQSSC to
		Class11.scaccountData_0.Configuration.LotteryPlatformMapping["CQSSC"] = DzylHost.IdOf("CQSSC");
		try
		{
			string hint = "";
			Assert.False(pt.WebLoginMain(host.Account.User, "wrong", ref hint));
			Assert.Equal("账号或密码错误", hint);
			Assert.True(pt.WebLoginMain(host.Account.User, host.Account.Password, ref hint), hint);
			// the window's balance type box: tokens from /app/base, then the RMB wallet chosen
			Assert.Equal("人民币", pt.GetBalanceTypeDic().data.tokens["15"]);
			AppStatus.BalanceType = "15";
			Class14 worker = PlatformSetup.ReadDraws(pt, LotteryType.CQSSC);
			// The newest draw must head the worker's list as "issue\tcode", with the dashes and
			// commas removed.
			Assert.Equal(Draws.Recent("CQSSC", 1)[0].Item1.Replace("-", "") + "\t" + Draws.Recent("CQSSC", 1)[0].Item2.Replace(",", ""), worker.list_0[0]);
			Assert.Equal(Draws.Next("CQSSC").Item1.Replace("-", ""), pt.Expect);
			Assert.Equal(0.14m, AppStatus.CurrencyExchangeRate["15"]);

			pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
			double before = Class11.scaccountData_0.BankBalance;
			// The host holds 10000 tokens at 0.14 per RMB, so the program shows about 71428.571
			// RMB.
			Assert.Equal(10000 / 0.14, before, 3);
			Assert.Equal(9.83, double.Parse(pt.GetPrize(LotteryType.CQSSC, "定位胆万位")));
			SCPlan plan = PlatformSetup.Plan("CQSSC", "定位胆", "万位", pt.Expect, "1", "3");
			plan.Money = 1;
			Assert.True(pt.BetsMain(plan, ref hint), hint);
			Assert.Equal("投注成功", hint);
			pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
			// Two codes at 1 RMB a note cost 2 RMB, which the host charges as 2 × 0.14 = 0.28
			// tokens.
			Assert.Equal(before - 2, Class11.scaccountData_0.BankBalance, 3);
			Assert.Equal(10000 - 0.28m, host.Account.Balance);
			// from the platform-coin wallet: the plan's 2 RMB a note, turned into coins
			AppStatus.BalanceType = "11";
			plan.Money = 2;
			Assert.True(pt.BetsMain(plan, ref hint), hint);
			// Two notes at 2 RMB make 4 RMB, or 0.56 more tokens.
			Assert.Equal(10000 - 0.28m - 0.56m, host.Account.Balance);
		}
		finally
		{
			// Clears the wallet choice so that later tests do not bet through a token wallet.
			AppStatus.BalanceType = "";
		}
	}

	[Fact]
	public void XbylReadsItsOneWallet()
	{
		XBYL pt = Class11.xbyl;
		DzylHost host = PlatformSetup.Start(port => new DzylHost(port, true), pt, "CQSSC");
		string hint = "";
		Assert.True(pt.WebLoginMain(host.Account.User, host.Account.Password, ref hint), hint);
		pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
		Assert.Equal((double)host.Account.Balance, Class11.scaccountData_0.BankBalance, 3);
	}
}
