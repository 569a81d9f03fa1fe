using System.Linq;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// SUND through the program's own platform code, against its stand-in started in-process.
[Collection("Platform")]
public class PlatformSundTests
{
	[Fact]
	public void SundLogsInWithItsTokenBetsAndReadsDraws()
	{
		SundHost host = (SundHost)new SundHost(PlatformFbaoTests.FreePort()).Start();
		try
		{
			PTBase sund = PlatformFbaoTests.SetUp(Class11.sund_0, host.BaseUrl, "CQSSC");
			// no server mapping: SUND's own lottery id (CQSSC = 1)
			Class11.scaccountData_0.Configuration.LotteryPlatformMapping.Remove("CQSSC");
			string hint = "";
			Assert.False(sund.WebLoginMain("test01", "wrong", ref hint));
			Assert.Contains("挂机令牌不正确", hint);
			Assert.True(sund.WebLoginMain("test01", "abc123", ref hint), hint);
			sund.GetAccountsMem(LotteryType.CQSSC, Class11.scaccountData_0);
			Assert.Equal(10000.0, Class11.scaccountData_0.BankBalance);
			Assert.Equal("1960.0", sund.GetPrize(LotteryType.CQSSC, "前三直选复式"));

			Class14 worker = PlatformSetup.ReadDraws(sund, LotteryType.CQSSC, "sund_opencode", 1);
			System.Tuple<string, string, System.DateTime> last = Draws.Recent("CQSSC", 1)[0];
			Assert.Equal(last.Item1.Replace("-", "") + "\t" + last.Item2.Replace(",", ""), worker.list_0[0]);

			// the issue after the newest draw; 前三直选复式 2 x 1 x 2 numbers = 4 bets x 2 times x 2 yuan
			sund.Expect = Class1.smethod_285(worker.method_439(), "");
			SCPlan plan = PlatformFbaoTests.Plan(sund, "CQSSC", "前三", "直选复式", 2, "12", "3", "45");
			Assert.True(sund.BetsMain(plan, ref hint), hint);
			Assert.Equal(9984.0, Class11.scaccountData_0.BankBalance);
			Assert.Equal(new[] { 0, 1, 2 }, host.Account.Bets.Single().Positions.Keys);
		}
		finally
		{
			host.Stop();
		}
	}
}
