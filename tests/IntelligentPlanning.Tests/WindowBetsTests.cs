using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Hosts;
using IntelligentPlanning;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

// Auto, simulated and shared bets through the real window, behind the licence check, against the server and FBAO stand-ins (TXFFC: a draw a minute).
[Collection("Window")]
public class WindowBetsTests
{
	private const string Lottery = "TXFFC";

	private readonly WindowFixture f;

	public WindowBetsTests(WindowFixture fixture) => f = fixture;

	private FbaoHost Host => (FbaoHost)WindowFixture.Hosts["FBAOPort"];

	private void LogIn()
	{
		if (Class11.ptbase_0.PTLoginStatus && Class11.ptbase_0 == Class11.fbao_0 && Class11.configurationStatus_0.Lottery?.ID == Lottery)
		{
			return;
		}
		if (Class11.ptbase_0.PTLoginStatus)
		{
			f.Call("Ckb_Login_Click", null, null);
		}
		f.RunAfterLicenceCheck();
		f.OnUi(() =>
		{
			f.Get<ComboBox>("Cbb_LoginPT").Text = "示例十娱乐";
			f.Call("method_61", false);
			f.Get<ComboBox>("Cbb_Lottery").Text = Class11.configurationStatus_0.LotteryDic[Lottery].Name;
			Class11.ptbase_0.LineList = new List<string> { Host.BaseUrl };
			Class11.ptbase_0.LineIndex = 0;
			f.Get<TextBox>("Txt_ID").Text = "test01";
			f.Get<TextBox>("Txt_PW").Text = "abc123";
		});
		f.Call("Ckb_Login_Click", null, null);
		Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.PTLoginStatus && Class11.list_0.Count > 0, 20), string.Join("\n", WindowFixture.Messages));
	}

	/// <summary>One selected 定位胆万位 fixed-numbers scheme betting three digits the next draw's 万位 is not (a sure loss).</summary>
	internal string AddLosingScheme(out string issue, int seconds = 8, Action<FNGDQM> edit = null)
	{
		double left = (Draws.Next(Lottery).Item2 - DateTime.Now).TotalSeconds;
		if (left < seconds)
		{
			System.Threading.Thread.Sleep((int)(left * 1000) + 500);
		}
		issue = Draws.Next(Lottery).Item1;
		string first = Draws.Code(Lottery, issue).Split(',')[0];
		string numbers = string.Join(",", Enumerable.Range(0, 10).Select(t => t.ToString()).Where(t => t != first).Take(3));
		f.OnUi(() =>
		{
			f.Get<RadioButton>("Rdb_CGBets").Checked = true;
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
			edit?.Invoke(fn);
			Class11.scaccountData_0.SchemeDic[scheme.Name] = scheme;
			if (!Class11.list_8.Contains(scheme.Name))
			{
				Class11.list_8.Add(scheme.Name);
			}
		});
		return numbers;
	}

	/// <summary>Clears the bet list (as 清空投注列表 does), sets the options and switches auto bets on or off (hints answered OK).</summary>
	internal void Switch(bool mn = false, string lossStop = "")
	{
		f.OnUi(() =>
		{
			// the bets tab is the one shown (its panel refreshes only then)
			f.Get<TabControl>("Tab_Main").SelectedTab = f.Get<TabPage>("Tap_ZDBets");
			f.Call("Tab_Main_SelectedIndexChanged", null, null);
			if (!Bets.PlanRun)
			{
				f.Call("method_105", false);
				f.Get<CheckBox>("Ckb_MNBets").Checked = mn;
				f.Call("Ckb_MNBets_CheckedChanged", null, null);
				f.Get<TextBox>("Txt_KSStopBets").Text = lossStop;
				f.Get<NumericUpDown>("Nm_BetsTime").Value = 1;
			}
		});
		WindowFixture.Answer = t => DialogResult.OK;
		f.Call("Btn_Bets_Click", null, null);
		WindowFixture.Answer = t => DialogResult.Cancel;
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
		Switch(false, "1");
		Assert.True(WindowFixture.WaitUntil(() => Bets.PlanList.Count == 1, 10), Bets.ErrorState);
		SCPlan plan = Bets.PlanList[0];
		Assert.Equal(issue, plan.CurrentExpect);
		Assert.Equal(numbers, string.Join(",", plan.NumberList));
		Bet bet = Host.Account.Bets.Last();
		Assert.Equal(issue, bet.Issue);
		Assert.Equal(numbers.Split(','), bet.Positions[0]);
		Assert.Equal(balance - bet.Money, Host.Account.Balance);
		Assert.Equal(1, f.OnUi(() => f.Get<DataGridView>("Egv_PlanList").RowCount));
		Assert.Contains(AppStatus.ErrorMessage, t => t.Message.StartsWith("第" + issue + "期开始"));
		Assert.Equal(AppStatus.ErrorMessage.Count, f.OnUi(() => f.Get<DataGridView>("egv_ExecutionHistory").RowCount));

		// the draw comes (at most a minute): the plan is settled as lost, the platform pays nothing, the next issue meets the loss limit
		Assert.True(WindowFixture.WaitUntil(() => plan.State == plan.AlreadLottery, 70), plan.State);
		Assert.True(plan.Gain < 0, plan.State);
		Assert.True(Bets.Gain(false) < 0);
		Assert.True(WindowFixture.WaitUntil(() => Bets.ErrorState == "目前总亏损不在设定的投注范围内", 10), Bets.ErrorState);
		Assert.Single(Bets.PlanList);
		f.Call("method_51");
		Assert.Equal((double)(balance - bet.Money), Class11.scaccountData_0.BankBalance);

		Switch();
		Assert.False(Bets.PlanRun);
		// the plan list is saved on stop and read back at the next login
		f.Call("method_100");
		Assert.Equal(issue, Bets.PlanList.Single().CurrentExpect);
		// also without a plan-list key (the default): saved and read back as plain text
		string key = Class11.scaccountData_0.Configuration.FNEncryptKey;
		Class11.scaccountData_0.Configuration.FNEncryptKey = "";
		try
		{
			f.Call("method_101", true);
			f.Call("method_100");
			Assert.Equal(issue, Bets.PlanList.Single().CurrentExpect);
		}
		finally
		{
			Class11.scaccountData_0.Configuration.FNEncryptKey = key;
		}
	}

	[Fact]
	public void AutoBets_ASchemePastItsEndTimeBetsNothing()
	{
		LogIn();
		AddLosingScheme(out _, 0, fn => { fn.BetsTimeType = TimeType.FW; fn.FWEndSelect = true; fn.FWEndTime = "00:00"; fn.EndType = StopBetsType.StopBets; });
		f.OnUi(() => { f.Get<CheckBox>("Ckb_DFNYLHT").Checked = true; f.Get<TextBox>("Txt_DFNYLHT").Text = "500"; });
		Switch(true);
		Assert.True(WindowFixture.WaitUntil(() => Bets.ErrorState.EndsWith("【测试方案】没有符合条件的投注"), 10), Bets.ErrorState);
		Assert.Empty(Bets.PlanList);
		f.Call("method_103"); // a draw comes while the set, with 单方案盈亏回头 on, has no plan yet
		f.OnUi(() => f.Get<CheckBox>("Ckb_DFNYLHT").Checked = false);
		Switch();
	}

	[Fact]
	public void SimulatedBets_AreCountedAndSettledWithoutReachingThePlatform()
	{
		LogIn();
		string numbers = AddLosingScheme(out string issue);
		int placed = Host.Account.Bets.Count;
		decimal balance = Host.Account.Balance;
		Switch(true);
		Assert.True(WindowFixture.WaitUntil(() => Bets.PlanList.Count == 1, 10), Bets.ErrorState);
		SCPlan plan = Bets.PlanList[0];
		Assert.True(plan.IsMNBets);
		Assert.Equal(numbers, string.Join(",", plan.NumberList));
		Draw(issue);
		Assert.Equal(plan.AlreadLottery, plan.State);
		Assert.True(Bets.Gain(true) < 0);
		Assert.Equal(0, Bets.Gain(false));
		Switch();
		Assert.Equal(placed, Host.Account.Bets.Count);
		Assert.Equal(balance, Host.Account.Balance);
	}

	[Fact]
	public void MNYZ_ReplaysTheChosenIssuesAndSettlesEachAgainstItsDraw()
	{
		LogIn();
		AddLosingScheme(out _);
		List<OpenData> draws = Class11.list_0.ToList();
		f.OnUi(() =>
		{
			f.Get<CheckBox>("Ckb_MNYZ").Checked = true;
			f.Call("RefreshMNYZCurrentCount", true);
			f.Get<ComboBox>("Cbb_MNYZExpect1").Text = draws[5].Expect;
			f.Get<ComboBox>("Cbb_MNYZExpect2").Text = draws[1].Expect;
			Assert.Equal("5", f.Get<Label>("Lbl_MNYZCountValue").Text);
		});
		int placed = Host.Account.Bets.Count;
		Switch();
		// the replay switches auto bets off after its last issue
		Assert.True(WindowFixture.WaitUntil(() => Class11.mnyz_0.CurrentExpect == draws[1].Expect && !Bets.PlanRun, 20), Bets.ErrorState);
		f.OnUi(() => f.Get<CheckBox>("Ckb_MNYZ").Checked = false);
		List<SCPlan> plans = Bets.PlanList;
		Assert.Equal(new[] { 5, 4, 3, 2, 1 }.Select(i => draws[i].Expect), plans.Select(t => t.CurrentExpect));
		string numbers = string.Join(",", plans[0].NumberList);
		foreach (SCPlan plan in plans)
		{
			Assert.True(plan.IsMNBets);
			Assert.Equal(plan.AlreadLottery, plan.State);
			Assert.Equal(numbers.Split(',').Contains(draws.First(t => t.Expect == plan.CurrentExpect).CodeList[0]), plan.Gain > 0);
		}
		Assert.Equal(placed, Host.Account.Bets.Count);
	}

	/// <summary>The sender's (IsSendUserID) or the follower's side of the window.</summary>
	private void Side(bool sender)
	{
		f.OnUi(() =>
		{
			Class11.scaccountData_0.Configuration.IsSendUserID = sender;
			f.Call("method_122");
			f.Call("method_123");
			f.Get<RadioButton>("Rdb_ShareBets").Checked = true;
		});
	}

	private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(o);

	private static void Click(Control control, string handler) => control.GetType().GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { null, null });

	[Fact]
	public void ShareAndFollow_PlansAndSchemesGoThroughTheServerToTheFollower()
	{
		LogIn();
		string numbers = AddLosingScheme(out string issue, 20);
		string code = ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID);
		string config = f.Get<string>("string_6");
		// the sender lets test01 follow (FrmSendBets), shares this issue's plan (simulated) and uploads its schemes
		Side(true);
		f.OnUi(() =>
		{
			using (FrmSendBets form = new FrmSendBets(true, config, ClientManageMode.Default))
			{
				Field<TextBox>(form, "Txt_User").Text = "test01";
				Field<CheckBox>(form, "Ckb_JoinFNPH").Checked = true;
				Click(form, "Ckb_AddUser_Click");
				Click(form, "Ckb_Ok_Click");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
		});
		Assert.Equal("test01", Class21.smethod_36());
		// the users of its encrypted schemes, read back the way a follower's login reads them (by the share code's user)
		f.OnUi(() =>
		{
			using (FrmSendBets form = new FrmSendBets(true, config, ClientManageMode.CJEncrypt))
			{
				Field<TextBox>(form, "Txt_User").Text = "test02";
				Click(form, "Ckb_AddUser_Click");
				Click(form, "Ckb_Ok_Click");
			}
		});
		Assert.Equal("test02", Class21.getCJEncrypt(ShareBets.GetDecodeShareCode(code)));
		Switch(true);
		Assert.True(WindowFixture.WaitUntil(() => Bets.ShareBetsInfo.SendPlanCountDic.ContainsKey(issue), 10), Bets.ShareBetsInfo.SendErrorHint + Bets.ErrorState);
		Switch();
		WindowFixture.Answer = t => DialogResult.OK;
		f.Call("Ckb_ShareScheme_Click", null, null);
		WindowFixture.Answer = t => DialogResult.Cancel;

		// the follower: share code (FrmFollowBets), follows the plan of the same issue, downloads the schemes
		Side(false);
		f.OnUi(() =>
		{
			using (FrmFollowBets form = new FrmFollowBets(config, code))
			{
				Field<RadioButton>(form, "Rdb_Follow").Checked = true;
				Click(form, "Ckb_Ok_Click");
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}
			Class11.scaccountData_0.SchemeDic.Remove("测试方案");
			Class11.list_8.Remove("测试方案");
		});
		Switch(true);
		Assert.True(WindowFixture.WaitUntil(() => Bets.PlanList.Count == 1, 10), Bets.ErrorState + Bets.ShareBetsInfo.FollowErrorHint);
		Assert.Equal(issue, Bets.PlanList[0].CurrentExpect);
		Assert.Equal(numbers, string.Join(",", Bets.PlanList[0].NumberList));
		Switch();
		// following the scheme ranking (方案排行跟单) with no ranked user followed points to 【方案排行】
		f.OnUi(() =>
		{
			Class1.smethod_13(config, "FollowFNPHKey", "");
			using (FrmFollowBets form = new FrmFollowBets(config, code))
			{
				Field<RadioButton>(form, "Rdb_FNPH").Checked = true;
				Click(form, "Ckb_Ok_Click");
			}
		});
		Switch(true);
		Assert.True(WindowFixture.WaitUntil(() => Bets.ErrorState == "上级为空，请在【方案排行】设置跟单的上级！", 10), Bets.ErrorState);
		Switch();
		// the window's 方案排行 page lists the sender, who joined the ranking; a user ranked later shows on 刷新排行
		IntelligentPlanning.CustomControls.FNPHLine fnph = f.Get<IntelligentPlanning.CustomControls.FNPHLine>("FNPH_Main");
		f.OnUi(() => f.Window.Visible = true);
		f.Call("method_22", f.Get<TabPage>("Tap_FNPH").Text);
		Assert.True(WindowFixture.WaitUntil(() => f.OnUi(() => Field<DataGridView>(fnph, "Egv_FNPHList").RowCount) == 1, 10), "方案排行");
		FNPH sender = Class11.list_10[0];
		Assert.Equal("test01", sender.UserID);
		f.OnUi(() => f.Window.Visible = false);
		Assert.True(Class21.smethod_45(new FNPH(Bets) { UserID = "zz9988", BetsGain = (sender.SortBetsGain - 1).ToString(), ZQL = (sender.SortZQL + 1) + "%" }));
		f.OnUi(() => Click(fnph, "Ckb_RefreshFNPHList_Click"));
		Assert.True(WindowFixture.WaitUntil(() => f.OnUi(() => Field<DataGridView>(fnph, "Egv_FNPHList").RowCount) == 2, 10));
		// sort (the other user is behind on gain, ahead on accuracy) and search change the list
		List<string> Users() => f.OnUi(() => Class11.list_10.Select(t => t.UserID).ToList());
		f.OnUi(() => Field<ComboBox>(fnph, "Cbb_Sort").Text = "准确率");
		Assert.Equal(new[] { "zz9988", "test01" }, Users());
		f.OnUi(() => Field<ComboBox>(fnph, "Cbb_Sort").Text = "真实盈亏");
		Assert.Equal(new[] { "test01", "zz9988" }, Users());
		f.OnUi(() => { Field<CheckBox>(fnph, "Ckb_Search").Checked = true; Field<TextBox>(fnph, "Txt_Search").Text = "zz"; });
		Assert.Equal(new[] { "zz9988" }, Users());
		f.OnUi(() => Field<TextBox>(fnph, "Txt_Search").Text = "");
		Assert.Equal(new[] { "test01", "zz9988" }, Users());
		// 【跟随】 on the sender's row: the ranking follow takes the sender's plan
		f.OnUi(() => { Field<DataGridView>(fnph, "Egv_FNPHList").Rows[0].Selected = true; Click(fnph, "Ckb_Follow_Click"); });
		Switch(true);
		Assert.True(WindowFixture.WaitUntil(() => Bets.PlanList.Count == 1, 10), Bets.ErrorState + Bets.ShareBetsInfo.FollowErrorHint);
		Assert.Equal(numbers, string.Join(",", Bets.PlanList[0].NumberList));
		Switch();
		WindowFixture.Answer = t => t.Contains("清空") ? DialogResult.Cancel : DialogResult.OK;
		f.Call("Ckb_ShareScheme_Click", null, null);
		WindowFixture.Answer = t => DialogResult.Cancel;
		Assert.Equal(numbers, ((FNGDQM)Class11.scaccountData_0.SchemeDic["测试方案"].fnbase_0).GDQMValue);
	}
}
