using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// The platform classes against their stand-ins, started in-process on a free port, set up as the window does.
[Collection("Platform")]
public class PlatformDdylTests
{
	private static readonly HttpHost Host = Start(port => new DdylHost(port));

	internal static HttpHost Start(Func<int, HttpHost> host)
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return host(port).Start();
	}

	internal static PTBase SetUp(PTBase pt, string ptID, HttpHost host, LotteryType type)
	{
		Class11.ptbase_0 = pt;
		// one platform a test: no session of the one before
		HttpHelper.CookieContainers = new System.Net.CookieContainer();
		HttpHelper.BetsTokenKey = HttpHelper.BetsTokenValue = "";
		pt.DefaultOption();
		pt.PTID = ptID;
		pt.LineList = new List<string> { host.BaseUrl };
		Class11.configurationStatus_0 = new ConfigurationStatus(new List<string> { type.ToString() });
		Class11.scaccountData_0.PTID = "test01";
		Class11.scaccountData_0.PTPW = "abc123";
		return pt;
	}

	/// <summary>A 元-unit plan as the window builds it (2 a bet, 1 where the platform bets by 1 元) for the current issue, times 1.</summary>
	internal static SCPlan Plan(string playType, string playName, params string[] codes)
	{
		SCPlan plan = new SCPlan { PlayType = playType, PlayName = playName, UnitType = SCUnitType.Yuan, Money = Class11.ptbase_0.IsBetsMoney1(SCUnitType.Yuan) ? 1 : 2, BeginExpect = Class11.ptbase_0.Expect };
		plan.ZuKeyDic["0"] = new BetsCode(codes.ToList());
		plan.TimesDic["0"] = new List<double> { 1 };
		return plan;
	}

	/// <summary>Login, balance, prize, draws (Class14 worker), a bet moving the balance, and a refused password.</summary>
	internal static void Run(PTBase pt, LotteryType type, string play, double prize, string wrongHint)
	{
		string hint = "";
		pt.GetPrize(type, "定位胆" + play); // fails with no session, and is asked again below
		Assert.False(pt.WebLoginMain("test01", "wrong", ref hint));
		Assert.Equal(wrongHint, hint);
		Assert.True(pt.WebLoginMain("test01", "abc123", ref hint), hint);
		pt.PTLoginStatus = true;
		pt.GetAccountsMem(type, Class11.scaccountData_0);
		double balance = Class11.scaccountData_0.BankBalance;
		Assert.True(balance > 0);
		Assert.Equal(prize, Convert.ToDouble(pt.GetPrize(type, "定位胆" + play)));

		Class14 worker = PlatformSetup.ReadDraws(pt, type);
		Tuple<string, string, DateTime> last = Draws.Recent(type.ToString(), 1)[0];
		// LGZX keeps issues without their "-"
		Assert.Equal(last.Item1 + "\t" + last.Item2.Replace(",", ""), worker.list_0[0].Replace("-", "").Insert(8, "-"));
		Assert.Equal(Draws.Next(type.ToString()).Item1.Replace("-", ""), pt.Expect.Replace("-", ""));

		SCPlan plan = Plan("定位胆", play, "1", "3", "5");
		Assert.True(pt.BetsMain(plan, ref hint), hint);
		pt.GetAccountsMem(type, Class11.scaccountData_0);
		Assert.Equal(balance - plan.Money * 3, Class11.scaccountData_0.BankBalance);
	}

	/// <summary>涨跌 (比特币K线一分涨跌, CG's game 2 as the server maps it): the login opens the CG game, its draws come through the Class14 worker,
	/// and a 涨 bet (1 元 x 2) is paid from the platform's balance.</summary>
	internal static void UpDown(PTBase pt, string ptID, HttpHost host)
	{
		HttpHost cg = Start(port => new CgHost(port));
		string cgPort = HttpHost.Setting("CGPort", null);
		HttpHost.Settings["CGPort"] = cg.Port.ToString();
		Class11.scaccountData_0.Configuration.LotteryPlatformMapping["BABTLINE1FC"] = "2";
		try
		{
			SetUp(pt, ptID, host, LotteryType.BABTLINE1FC);
			string hint = "";
			Assert.True(pt.WebLoginMain("test01", "abc123", ref hint), hint);
			Assert.Equal(cg.BaseUrl, HttpHelper.CgUrl);
			pt.GetAccountsMem(LotteryType.BABTLINE1FC, Class11.scaccountData_0);
			double balance = Class11.scaccountData_0.BankBalance;
			Assert.Equal("1.95:1.95", pt.GetPrize(LotteryType.BABTLINE1FC, "涨跌涨跌"));
			// a one-minute game: keep clear of the turn of the minute
			while ((Draws.Next("TXFFC").Item2 - DateTime.Now).TotalSeconds < 5)
			{
				System.Threading.Thread.Sleep(500);
			}
			Class14 worker = PlatformSetup.ReadDraws(pt, LotteryType.BABTLINE1FC);
			Tuple<string, string, DateTime> last = Draws.Recent("TXFFC", 1)[0];
			Assert.Contains(worker.list_0, t => t.StartsWith(last.Item1 + "\t" + (last.Item2[0] >= '5' ? "涨 +" : "跌 -")));
			Assert.Equal(Draws.Next("TXFFC").Item1, pt.Expect);
			Assert.True(pt.BetsMain(PlatformFbaoTests.Plan(pt, "BABTLINE1FC", "涨跌", "涨跌", 1, "涨"), ref hint), hint);
			pt.GetAccountsMem(LotteryType.BABTLINE1FC, Class11.scaccountData_0);
			Assert.Equal(balance - 2, Class11.scaccountData_0.BankBalance);
			Class11.scaccountData_0.Configuration.LotteryPlatformMapping["BABTLINE1FC"] = "99"; // a game CG does not list
			Assert.False(pt.BetsMain(PlatformFbaoTests.Plan(pt, "BABTLINE1FC", "涨跌", "涨跌", 1, "涨"), ref hint));
		}
		finally
		{
			Class11.scaccountData_0.Configuration.LotteryPlatformMapping.Remove("BABTLINE1FC");
			HttpHost.Settings.Remove("CGPort");
			if (cgPort != null)
			{
				HttpHost.Settings["CGPort"] = cgPort;
			}
			cg.Stop();
		}
	}

	[Fact]
	public void DdylOpensTheCgUpDownGameAtLoginAndBetsOnItsBalance()
	{
		UpDown(Class11.xhui, "XHUI", Host);
	}

	[Fact]
	public void DdylLogsInReadsPrizeAndDrawsAndBets()
	{
		Run(SetUp(Class11.ddyl_0, "DDYL", Host, LotteryType.CQSSC), LotteryType.CQSSC, "万位", 19, "账号或者密码错误");
	}
}
