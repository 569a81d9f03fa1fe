using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// The platform tests share the program's statics with the window tests: whichever runs first, none leaves a platform logged in or current.
[CollectionDefinition("Platform", DisableParallelization = true)]
public class PlatformCollection : ICollectionFixture<PlatformCollection.Restore>
{
	public class Restore : System.IDisposable
	{
		private readonly PTBase platform = Class11.ptbase_0;

		private readonly ConfigurationStatus status = Class11.configurationStatus_0;

		public void Dispose()
		{
			foreach (System.Reflection.FieldInfo field in typeof(Class11).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			{
				if (field.GetValue(null) is PTBase pt)
				{
					pt.PTLoginStatus = false;
				}
			}
			Class11.ptbase_0 = platform;
			Class11.configurationStatus_0 = status;
		}
	}
}

// What the platform tests share: a stand-in on a free port, the program set up as the window does, a plan, the draw worker.
internal static class PlatformSetup
{
	public static T Start<T>(System.Func<int, T> create, PTBase pt, string lottery) where T : HttpHost
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		T host = (T)create(port).Start();
		Class11.configurationStatus_0 = new ConfigurationStatus(new List<string> { lottery });
		Class11.ptbase_0 = pt;
		// one platform a test: no session of the one before
		HttpHelper.CookieContainers = new System.Net.CookieContainer();
		HttpHelper.BetsTokenKey = HttpHelper.BetsTokenValue = "";
		pt.DefaultOption();
		pt.LineList = new List<string> { host.BaseUrl };
		Class11.scaccountData_0.PTID = HttpHost.Setting("PlatformUser", "test01");
		Class11.scaccountData_0.PTPW = HttpHost.Setting("PlatformPassword", "abc123");
		return host;
	}

	/// <summary>Reads the draw history through the family's Class14 worker (method: its private reader, as the timer calls it),
	/// starting from no saved draws (the window tests save theirs); list_0 holds "issue\tcode" lines.</summary>
	public static Class14 ReadDraws(PTBase pt, LotteryType type, string method = "method_3", params object[] args)
	{
		pt.PTLoginStatus = true;
		System.IO.File.Delete(Class1.smethod_59() + Class1.smethod_300(type) + ".txt");
		Class14 worker = new Class14((Class24)FormatterServices.GetUninitializedObject(typeof(Class24)), type, pt, 1, 100);
		Assert.True((bool)typeof(Class14).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance).Invoke(worker, args.Length == 0 ? null : args));
		return worker;
	}

	public static SCPlan Plan(string lottery, string playType, string playName, string expect, params string[] codes) => new SCPlan
	{
		LotteryID = lottery, LotteryName = Class11.configurationStatus_0.Lottery.Name, FNName = "方案1", PlayType = playType, PlayName = playName,
		BeginExpect = expect, UnitType = SCUnitType.Yuan, Money = 2, ZuKeyDic = { ["0"] = new BetsCode(new List<string>(codes)) }, TimesDic = { ["0"] = new List<double> { 1 } }
	};
}

[Collection("Platform")]
public class PlatformFdylTests
{
	[Fact]
	public void FdylLogsInReadsOddsBetsAndDraws()
	{
		FDYL pt = Class11.fdyl;
		FdylHost host = PlatformSetup.Start(port => new FdylHost(port), pt, "CQSSC");
		string hint = "";
		pt.GetPrize(LotteryType.CQSSC, "定位胆万位"); // fails with no session, and is asked again below
		Assert.False(pt.WebLoginMain(host.Account.User, "wrong", ref hint));
		Assert.Equal("用户名或密码错误", hint);
		Assert.True(pt.WebLoginMain(host.Account.User, host.Account.Password, ref hint), hint);
		Assert.Equal("1956", pt.Prize);
		pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
		Assert.Equal(10000, Class11.scaccountData_0.BankBalance);
		Assert.Equal(19.56, double.Parse(pt.GetPrize(LotteryType.CQSSC, "定位胆万位")));

		Class14 worker = PlatformSetup.ReadDraws(pt, LotteryType.CQSSC);
		Assert.Equal(Draws.Recent("CQSSC", 1)[0].Item1.Replace("-", "") + "\t" + Draws.Recent("CQSSC", 1)[0].Item2.Replace(",", ""), worker.list_0[0]);
		Assert.Equal(Draws.Next("CQSSC").Item1.Replace("-", ""), pt.Expect);

		Assert.True(pt.BetsMain(PlatformSetup.Plan("CQSSC", "定位胆", "万位", pt.Expect, "1", "3"), ref hint), hint);
		Assert.Equal("投注成功", hint);
		pt.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
		Assert.Equal(9996, Class11.scaccountData_0.BankBalance);
		Assert.Equal(19.56m / 2 / 2, host.Account.Bets[0].Odds);
	}
}
