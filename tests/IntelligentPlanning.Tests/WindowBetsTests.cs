using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hosts;
using IntelligentPlanning;
using Xunit;
using Xunit.Abstractions;
using static IntelligentPlanning.ConfigurationStatus;

// J9-J11 through the real window, behind the licence check, against the server and FBAO stand-ins (TXFFC: a draw a minute).
[Collection("Window")]
public class WindowBetsTests
{
	private const string Lottery = "TXFFC";

	private readonly WindowFixture f;
	private readonly ITestOutputHelper o;

	public WindowBetsTests(WindowFixture fixture, ITestOutputHelper output) { f = fixture; o = output; }

	private FbaoHost Host => (FbaoHost)WindowFixture.Hosts["FBAOPort"];

	private void LogIn()
	{
		if (Class11.ptbase_0.PTLoginStatus && Class11.configurationStatus_0.Lottery?.ID == Lottery)
		{
			return;
		}
		f.RunAfterLicenceCheck();
		f.OnUi(() =>
		{
			f.Get<ComboBox>("Cbb_LoginPT").Text = "示例十娱乐";
			f.Call("method_61", false);
			f.Get<ComboBox>("Cbb_Lottery").Text = Class11.configurationStatus_0.LotteryDic[Lottery].Name;
			Class11.ptbase_0.LineList = new List<string> { Host.BaseUrl };
			Class11.ptbase_0.LineIndex = 0;
			// the server stand-in serves no LotteryPlatformMapping (FBAO's only source of lottery ids)
			Class11.scaccountData_0.Configuration.LotteryPlatformMapping[Lottery] = (1000 + Draws.Minutes.Keys.ToList().IndexOf(Lottery)).ToString();
			f.Get<TextBox>("Txt_ID").Text = "test01";
			f.Get<TextBox>("Txt_PW").Text = "abc123";
		});
		f.Call("Ckb_Login_Click", null, null);
		Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.PTLoginStatus && Class11.list_0.Count > 0, 20), string.Join("\n", WindowFixture.Messages));
	}

	/// <summary>One selected 定位胆万位 fixed-numbers scheme betting three digits the next draw's 万位 is not (a sure loss).</summary>
	private string AddLosingScheme(out string issue)
	{
		double left = (Draws.Next(Lottery).Item2 - DateTime.Now).TotalSeconds;
		if (left < 8)
		{
			System.Threading.Thread.Sleep((int)(left * 1000) + 500);
		}
		issue = Draws.Next(Lottery).Item1;
		string first = Draws.Code(Lottery, issue).Split(',')[0];
		string numbers = string.Join(",", Enumerable.Range(0, 10).Select(t => t.ToString()).Where(t => t != first).Take(3));
		f.OnUi(() =>
		{
			foreach (Scheme old in Class11.scaccountData_0.SchemeDic.Values)
			{
				old.Selected = false;
			}
			Scheme scheme = new Scheme(true, "测试方案", "固定取码", "", false, false, false, "", "", "");
			FNGDQM fn = (FNGDQM)scheme.fnbase_0;
			fn.PlayType = "定位胆";
			fn.PlayName = "万位";
			fn.GDQMValue = numbers;
			fn.list_0 = new List<string> { "1" };
			Class11.scaccountData_0.SchemeDic[scheme.Name] = scheme;
			if (!Class11.list_8.Contains(scheme.Name))
			{
				Class11.list_8.Add(scheme.Name);
			}
		});
		return numbers;
	}

	private AutoBets Bets => f.OnUi(() => (AutoBets)f.Call("GetAutoBets", ""));

	/// <summary>What the draw worker hands the window when the issue is drawn (newest first).</summary>
	private void Draw(string issue)
	{
		List<string> lines = new[] { issue + "\t" + Draws.Code(Lottery, issue).Replace(",", "") }.Concat(Class11.list_0.Select(t => t.Expect + "\t" + t.Code.Replace(",", ""))).ToList();
		f.Call("RefreshData", lines, LotteryType.TXFFC, lines.Count);
	}

	[Fact]
	public void AutoBets_BetsEachIssueOnThePlatformTracksTheLossAndStopsAtTheLossLimit()
	{
		LogIn();
		string numbers = AddLosingScheme(out string issue);
		decimal balance = Host.Account.Balance;
		f.OnUi(() =>
		{
			f.Get<CheckBox>("Ckb_MNBets").Checked = false;
			f.Get<TextBox>("Txt_KSStopBets").Text = "1";
		});
		WindowFixture.Answer = t => DialogResult.OK;
		f.Call("Btn_Bets_Click", null, null);
		bool ok = WindowFixture.WaitUntil(() => Bets.PlanList.Count == 1, 15);
		AutoBets b = Bets;
		o.WriteLine($"run={b.PlanRun} sb={b.StartBets} err={b.ErrorState} pt={b.PTState} sch={b.BetsSchemeDic.Count} exp={b.Expect} msgs={string.Join("|", WindowFixture.Messages)} thr={(Class11.class24_0.dictionary_0.ContainsKey(b.Name) ? Class11.class24_0.dictionary_0[b.Name].ThreadState.ToString() : "-")} hist={string.Join("|", AppStatus.ErrorMessage.Select(t => t.Message))}");
		Assert.True(ok);
		SCPlan plan = Bets.PlanList[0];
		Assert.Equal(issue, plan.CurrentExpect);
		Assert.Equal(numbers, string.Join(",", plan.NumberList));
		Bet bet = Host.Account.Bets.Last();
		Assert.Equal(issue, bet.Issue);
		Assert.Equal(numbers.Split(','), bet.Positions[0]);
		Assert.Equal(balance - bet.Money, Host.Account.Balance);
		Assert.Equal(1, f.OnUi(() => f.Get<DataGridView>("Egv_PlanList").RowCount));
		Assert.Contains(AppStatus.ErrorMessage, t => t.Message.StartsWith("第" + issue + "期开始"));

		// the draw comes (at most a minute): the plan is settled as lost, the platform pays nothing, the next issue meets the loss limit
		Assert.True(WindowFixture.WaitUntil(() => plan.State == plan.AlreadLottery, 70), plan.State);
		Assert.True(plan.Gain < 0, plan.State);
		Assert.True(Bets.Gain(false) < 0);
		Assert.True(WindowFixture.WaitUntil(() => Bets.ErrorState == "目前总亏损不在设定的投注范围内", 10), Bets.ErrorState);
		Assert.Single(Bets.PlanList);
		Assert.Equal(balance - bet.Money, Host.Account.Balance);

		f.Call("Btn_Bets_Click", null, null);
		WindowFixture.Answer = t => DialogResult.Cancel;
		Assert.False(Bets.PlanRun);
	}
}
