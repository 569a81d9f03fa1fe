using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// 涨跌 bets through the real window, behind the licence check: 币安比特币涨跌 of the server's list (drawn as TXFFC), played through the CG game the FBAO login opens (CgHost),
// and through ZTYL's own 涨跌 games (DzylHost) in a window of that brand.
[Collection("Window")]
public class WindowUpDownTests
{
	private readonly WindowFixture f;

	public WindowUpDownTests(WindowFixture fixture) => f = fixture;

	private static string Plain(string issue) => issue.Replace("-", "");

	/// <summary>Logs in to the platform with 币安比特币涨跌, waits for its draws and auto-bets a 定码轮换 scheme of 涨 once (clear of the issue's close); the plan and the platform's bet.</summary>
	public static Tuple<SCPlan, Bet> BetUp(WindowFixture f, string platform, Account account)
	{
		if (Class11.ptbase_0.PTLoginStatus)
		{
			f.Call("Ckb_Login_Click", null, null);
		}
		System.IO.File.Delete(Class1.smethod_59() + Class1.smethod_300(LotteryType.BNBTCUPDOWN) + ".txt");
		f.OnUi(() =>
		{
			Class1.smethod_385(f.Get<ComboBox>("Cbb_LoginPT"), platform);
			f.Call("Cbb_LoginPT_SelectionChangeCommitted", null, null);
			Class1.smethod_385(f.Get<ComboBox>("Cbb_Lottery"), "币安比特币涨跌");
			f.Get<TextBox>("Txt_ID").Text = "test01";
			f.Get<TextBox>("Txt_PW").Text = "abc123";
			f.Get<DataGridView>("Egv_PTLineList").Rows[0].Selected = true;
		});
		Assert.Equal("BNBTCUPDOWN", Class11.configurationStatus_0.Lottery.ID);
		f.Call("Ckb_Login_Click", null, null);
		// its draws show: 涨 when the TXFFC code begins with 5-9; the next issue is open
		Tuple<string, string, DateTime> last = Draws.Recent("TXFFC", 1)[0];
		Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.PTLoginStatus && Class11.list_0.Any(t => Plain(t.Expect) == Plain(last.Item1)), 30), string.Join("\n", WindowFixture.Messages));
		Assert.StartsWith(last.Item2[0] >= '5' ? "涨" : "跌", Class11.list_0.First(t => Plain(t.Expect) == Plain(last.Item1)).Code);
		Assert.True(WindowFixture.WaitUntil(() => f.OnUi(() => f.Get<DataGridView>("Egv_DataList").RowCount == Class11.list_0.Count && f.Get<Label>("lbl_currentOpenCode").Text == Class11.list_0[0].Code), 5));
		if ((Draws.Next("TXFFC").Item2 - DateTime.Now).TotalSeconds < 10)
		{
			System.Threading.Thread.Sleep(12000);
		}
		string issue = Draws.Next("TXFFC").Item1;
		Assert.True(WindowFixture.WaitUntil(() => Plain(Class11.ptbase_0.Expect) == Plain(issue), 10), Class11.ptbase_0.Expect);

		f.OnUi(() =>
		{
			foreach (Scheme old in Class11.scaccountData_0.SchemeDic.Values)
			{
				old.Selected = false;
			}
			Scheme scheme = new Scheme(true, "涨跌方案", "定码轮换", "", false, false, false, "", "", "");
			FNDMLH fn = (FNDMLH)scheme.fnbase_0;
			fn.PlayType = fn.PlayName = "涨跌";
			fn.DMLHValue = "涨";
			fn.list_0 = new List<string> { "1" };
			Class11.scaccountData_0.SchemeDic[scheme.Name] = scheme;
			if (!Class11.list_8.Contains(scheme.Name))
			{
				Class11.list_8.Add(scheme.Name);
			}
		});
		decimal balance = account.Balance;
		int placed = account.Bets.Count;
		Switch(f);
		AutoBets bets = f.OnUi(() => (AutoBets)f.Call("GetAutoBets", ""));
		Assert.True(WindowFixture.WaitUntil(() => bets.PlanList.Count == 1 && account.Bets.Count > placed, 10), bets.ErrorState);
		Bet bet = account.Bets.Last();
		Assert.Equal(Plain(issue), Plain(bets.PlanList[0].CurrentExpect));
		Assert.Equal(issue, bet.Issue);
		Assert.Equal("56789", string.Concat(bet.Positions[0]));
		Assert.Equal(balance - bet.Money, account.Balance);
		return Tuple.Create(bets.PlanList[0], bet);
	}

	private static void Switch(WindowFixture f) => new WindowBetsTests(f).Switch();

	public class Probe : MarshalByRefObject
	{
		/// <summary>A ZTYL-brand window: no 下载, then BetUp; the failure, or null.</summary>
		public string Ztyl()
		{
			AppInfo.Biaoshi = "ZTYL";
			WindowFixture f = new WindowFixture();
			try
			{
				f.RunAfterLicenceCheck();
				Assert.False((bool)WindowSchemeTests.Field(f.Get<CheckBox>("Ckb_DownMore"), "is_visible")); // the server offers 下载 to the FBAO family alone
				BetUp(f, "示例二十四娱乐", ((DzylHost)WindowFixture.Hosts["DZYLPort"]).Account);
				return null;
			}
			catch (Exception ex)
			{
				return ex.ToString();
			}
			finally
			{
				f.Dispose();
			}
		}
	}

	[Fact]
	public void UpDown_OpensTheCgGameAtLoginShowsItsDrawsAndBetsUpOnThePlatformsBalance()
	{
		f.RunAfterLicenceCheck();
		string before = f.OnUi(() => f.Get<ComboBox>("Cbb_Lottery").Text);
		Account account = ((FbaoHost)WindowFixture.Hosts["FBAOPort"]).Account;
		try
		{
			Tuple<SCPlan, Bet> placed = BetUp(f, "示例十娱乐", account);
			Assert.Equal(WindowFixture.Hosts["CGPort"].BaseUrl, HttpHelper.CgUrl);
			SCPlan plan = placed.Item1;
			Bet bet = placed.Item2;
			// the draw comes: settled against the CG draw at CG's odds, on the platform and in the window alike
			Assert.True(WindowFixture.WaitUntil(() => plan.State == plan.AlreadLottery, 80), plan.State);
			bool up = Draws.Code("TXFFC", bet.Issue)[0] >= '5';
			Assert.Equal((double)(up ? bet.Money * (CgHost.Odds - 1) : -bet.Money), plan.Gain, 4);
			f.Call("method_51");
			Assert.True(bet.Settled);
			Assert.Equal(up, bet.Won);
			Assert.Equal((double)account.Balance, Class11.scaccountData_0.BankBalance);
			Switch(f);
		}
		finally
		{
			WindowFixture.Answer = t => DialogResult.Cancel;
			if (f.OnUi(() => (AutoBets)f.Call("GetAutoBets", "")).PlanRun)
			{
				Switch(f);
			}
			f.OnUi(() => Class11.scaccountData_0.SchemeDic.Remove("涨跌方案") && Class11.list_8.Remove("涨跌方案"));
			if (Class11.ptbase_0.PTLoginStatus)
			{
				f.Call("Ckb_Login_Click", null, null);
			}
			f.OnUi(() => Class1.smethod_385(f.Get<ComboBox>("Cbb_Lottery"), before));
		}

		// ZTYL's 涨跌 games in a window of that brand, in a domain of its own
		AppDomain domain = AppDomain.CreateDomain("Window", null, AppDomain.CurrentDomain.SetupInformation);
		try
		{
			string failure = ((Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName)).Ztyl();
			Assert.True(failure == null, failure);
		}
		finally
		{
			AppDomain.Unload(domain);
			System.IO.File.Delete(Class11.smethod_20()); // its platform list names the ports of its stand-ins
		}
	}
}
