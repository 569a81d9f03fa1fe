using System.Linq;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// QIYI through the DDYL/QIYI stand-in; QIYI knows its lottery ids only from the server's LotteryPlatformMapping.
[Collection("Platform")]
public class PlatformQiyiTests
{
	private static readonly HttpHost Host = PlatformDdylTests.Start(port => new DdylHost(port, true));

	[Fact]
	public void QiyiLogsInReadsPrizeAndDrawsAndBets()
	{
		// as the server serves it: 1000 + index in Draws
		Class11.scaccountData_0.Configuration.LotteryPlatformMapping["TJSSC"] = (1000 + Draws.Minutes.Keys.ToList().IndexOf("TJSSC")).ToString();
		try
		{
			PlatformDdylTests.Run(PlatformDdylTests.SetUp(Class11.qiyi_0, "QIYI", Host, LotteryType.TJSSC), LotteryType.TJSSC, "百位", 19, "账号或者密码错误");
		}
		finally
		{
			Class11.scaccountData_0.Configuration.LotteryPlatformMapping.Remove("TJSSC");
		}
	}

	[Fact]
	public void QiyiOpensTheCgUpDownGameAtLoginAndBetsOnItsBalance()
	{
		PlatformDdylTests.UpDown(Class11.qiyi_0, "QIYI", Host);
	}
}
