using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// The program's own code against the server stand-in, started in-process on a free port.
public class ServerTests
{
	private static readonly ServerHost Host = Start();

	private static ServerHost Start()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		ServerHost host = (ServerHost)new ServerHost(port).Start();
		AppInfo.SettingUrl = Class11.string_3648 = host.BaseUrl + "/GJ/";
		AppInfo.OpenCodeUrl = host.BaseUrl;
		Class21.string_0 = Class11.eixmymJvhb();
		Class21.string_1 = Class11.smethod_9();
		return host;
	}

	[Fact]
	public void LicenceCheckRefusesWithTheServersReason()
	{
		string reason = "";
		Assert.NotNull(Host);
		Assert.False(Class1.IsCanUse(ref reason));
		Assert.Contains("授权已到期", reason);
	}

	[Fact]
	public void PlatformListDownloadsAndDecrypts()
	{
		Assert.NotNull(Host);
		string text = Class1.Decrypt(HttpHelper.GetWebData(Class11.smethod_18(""), ""), AppInfo.PtKey);
		Dictionary<string, PTLine> platforms = new Dictionary<string, PTLine>();
		Assert.Contains("示例十娱乐", Class1.smethod_315(ref platforms, text));
		Assert.Equal("FBAO", platforms["示例十娱乐"].ID);
		Assert.StartsWith("http://127.0.0.1:", platforms["示例十娱乐"].LineList[0]);
	}

	[Fact]
	public void SharedPlanComesBackToTheFollower()
	{
		Assert.NotNull(Host);
		Class11.string_3647 = "CXGFB";
		Class11.scaccountData_0.PTID = "user01";
		Class11.ptbase_0 = Class11.fbao_0;
		Class11.ptbase_0.PTID = "FBAO";
		Class11.configurationStatus_0 = new ConfigurationStatus(new List<string> { "CQSSC" });
		AutoBets bets = new AutoBets("自动投注") { LotteryID = "CQSSC", Expect = "20261214-001" };
		SCPlan plan = new SCPlan { LotteryID = "CQSSC", FNName = "方案1", PlayType = "定位胆", PlayName = "第一位", BeginExpect = "20261214-001" };
		string error = "";
		Assert.True(Class21.smethod_31(bets, new List<SCPlan> { plan }, ref error), error);
		Assert.True(plan.addShare);

		bets.ShareBetsInfo.BetsTypeInfo = BetsType.FollowBets;
		bets.ShareBetsInfo.ShareCode = ShareBets.GetEncodeShareCode("user01");
		int count = -1;
		Assert.True(Class21.smethod_33(bets, ref count, ref error), error);
		Assert.Equal(1, count);
		// smethod_35 compares with the platform's current issue (Class11.class24_0.class14_0.ptbase_0)
		Class11.class24_0 = (Class24)FormatterServices.GetUninitializedObject(typeof(Class24));
		Class11.class24_0.class14_0 = (Class14)FormatterServices.GetUninitializedObject(typeof(Class14));
		Class11.class24_0.class14_0.ptbase_0 = Class11.ptbase_0;
		List<SCPlan> followed = new List<SCPlan>();
		Assert.True(Class21.smethod_35(bets, new List<int> { 0 }, ref followed));
		Assert.Equal("方案1", Assert.Single(followed).FNName);
		Assert.Equal("第一位", followed[0].PlayName);
	}
}
