using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// GDYL and LGZX (same API, LGZX reads its odds in another form) through the GDYL stand-in; lottery id = the LotteryType number.
[Collection("Platform")]
public class PlatformGdylTests
{
	private static readonly HttpHost Host = PlatformDdylTests.Start(port => new GdylHost(port));

	[Fact]
	public void GdylLogsInReadsPrizeAndDrawsAndBets()
	{
		PlatformDdylTests.Run(PlatformDdylTests.SetUp(Class11.gdyl_0, "GAODE", Host, LotteryType.XJSSC), LotteryType.XJSSC, "千位", 19, "账号或密码错误");
	}

	[Fact]
	public void LgzxLogsInReadsPrizeAndDrawsAndBets()
	{
		PlatformDdylTests.Run(PlatformDdylTests.SetUp(Class11.lgzx_0, "LGZX", Host, LotteryType.CQSSC), LotteryType.CQSSC, "个位", 19, "账号或密码错误");
	}
}
