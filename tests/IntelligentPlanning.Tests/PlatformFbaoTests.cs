/*
 * Runs the FBAO platform class end to end against an FbaoHost server started on a free local port:
 * a wrong and a right login, balance and odds reads, draw reading, a bet and a logout. SetUp
 * resets the shared static session state before a platform is used: cookies, bet token, selected
 * platform, account and lottery mapping. Plan builds a one-issue plan from the platform's current
 * issue, so SetUp and a draw read must come before it. Tests in the Platform collection do not run
 * in parallel with each other, so these statics are not shared between concurrent tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// The FBAO family through the program's own platform code, against the stand-in started in-process (its CG up/down games: WindowUpDownTests).
[Collection("Platform")]
public class PlatformFbaoTests
{
	/// <summary>
	/// Binding to port 0 makes the operating system choose an unused loopback port; the listener is
	/// stopped at once so the host can bind that number.
	/// </summary>
	internal static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>As the window does before logging in: platform, its line, lottery, account and the server's lottery mapping.</summary>
	internal static PTBase SetUp(PTBase platform, string line, string lottery)
	{
		Class11.ptbase_0 = platform;
		// one platform a test: no session of the one before
		HttpHelper.CookieContainers = new System.Net.CookieContainer();
		HttpHelper.BetsTokenKey = HttpHelper.BetsTokenValue = "";
		platform.DefaultOption();
		platform.LineList = new List<string> { line };
		platform.LineIndex = 0;
		platform.LoginUrl = platform.GetLine();
		// The configuration is rebuilt with only this lottery, so nothing from an earlier test's
		// lottery list carries over.
		Class11.configurationStatus_0 = new ConfigurationStatus(new List<string> { lottery });
		Class11.scaccountData_0.PTID = platform.UserID = "test01";
		Class11.scaccountData_0.PTPW = "abc123";
		// The platform id is 1000 plus the lottery's position among Draws.Minutes keys, so a
		// lottery at index 2 maps to "1002".
		Class11.scaccountData_0.Configuration.LotteryPlatformMapping[lottery] = (1000 + Draws.Minutes.Keys.ToList().IndexOf(lottery)).ToString();
		return platform;
	}

	internal static SCPlan Plan(PTBase platform, string lottery, string playType, string playName, double money, params string[] codes)
	{
		// Begin and end issue are both the platform's current Expect, so the plan covers one issue
		// and must be built after the draws have been read.
		SCPlan plan = new SCPlan { LotteryName = lottery, LotteryID = lottery, PlayType = playType, PlayName = playName, BeginExpect = platform.Expect, EndExpect = platform.Expect, CurrentExpectId = platform.ExpectID, UnitType = SCUnitType.Yuan, Money = money, State = SCPlan.WaitLotteryString };
		plan.ZuKeyDic["0"] = new BetsCode { CodeList = codes.ToList() };
		// Group "0" is bet at a multiplier of 2, so with Money 1 each note costs 2.
		plan.TimesDic["0"] = new List<double> { 2 };
		return plan;
	}

	[Fact]
	public void FbaoLogsInBetsAndReadsDraws()
	{
		FbaoHost host = (FbaoHost)new FbaoHost(FreePort()).Start();
		try
		{
			PTBase fbao = SetUp(Class11.fbao_0, host.BaseUrl, "CQSSC");
			string hint = "";
			// A failed login returns false and leaves the platform's message in hint.
			Assert.False(fbao.WebLoginMain("test01", "wrong", ref hint));
			Assert.Equal("账号或密码错误", hint);
			Assert.True(fbao.WebLoginMain("test01", "abc123", ref hint), hint);
			fbao.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
			Assert.Equal(10000.0, Class11.scaccountData_0.BankBalance);
			Assert.Equal("19.6", fbao.GetPrize(LotteryType.CQSSC, "定位胆万位"));

			// Draws come back as "issue<TAB>code" with the code's commas removed, which the next
			// assertion rebuilds from the host's newest draw.
			Class14 worker = PlatformSetup.ReadDraws(fbao, LotteryType.CQSSC, "fbao_opencode", 0);
			Tuple<string, string, System.DateTime> last = Draws.Recent("CQSSC", 1)[0];
			Assert.Contains(last.Item1 + "\t" + last.Item2.Replace(",", ""), worker.list_0);
			Assert.Equal(Draws.Next("CQSSC").Item1, fbao.Expect);

			// 3 numbers x 2 times x 1 yuan
			Assert.True(fbao.BetsMain(Plan(fbao, "CQSSC", "定位胆", "万位", 1, "1", "3", "5"), ref hint), hint);
			fbao.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
			// Three notes at 2 each take 6 from the starting 10000, leaving 9994.
			Assert.Equal(9994.0, Class11.scaccountData_0.BankBalance);
			Assert.Equal(new[] { "1", "3", "5" }, host.Account.Bets.Single().Positions[0]);
			// after logging out the platform's answer marks the session as dropped
			fbao.QuitPT();
			fbao.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
			Assert.True(fbao.bool_0);
		}
		finally
		{
			// The host is stopped in finally, so a failed assertion still frees the port.
			host.Stop();
		}
	}
}
