/*
 * Covers the main window's start: platforms, lotteries and draws after the licence check, platform
 * login with a wrong password and with a verify code, settings and the encrypted platform list,
 * line timing and editing, the draw countdown, the balance, tab and option persistence, and the
 * tray icon. WindowStartTests share the collection's window and log in through the same Login
 * helper that other classes call. WindowAppDomainTests build a Probe, a MarshalByRefObject, in a
 * new AppDomain, so App.Main and per-brand windows (AppInfo.Biaoshi) start with fresh statics. The
 * probes hand results back as string arrays.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Hosts;
using IntelligentPlanning;
using Xunit;

[Collection("Window")]
public class WindowStartTests
{
	private readonly WindowFixture f;

	public WindowStartTests(WindowFixture fixture)
	{
		f = fixture;
		// Unlike the scheme tests, this runs the licence-check start on every construction.
		f.RunAfterLicenceCheck();
	}

	private int Rows(string grid) => f.OnUi(() => f.Get<DataGridView>(grid).RowCount);

	private string Text(string control) => f.OnUi(() => f.Get<Control>(control).Text);

	private string Login(string password) => Login(f, "示例十娱乐", password);

	/// <summary>Picks a platform and logs in through the login button as a user does; the login hint.</summary>
	public static string Login(WindowFixture f, string platform, string password)
	{
		string Hint() => f.OnUi(() => f.Get<Label>("Lbl_LoginHint").Text);
		// A logged-in window is logged out first, so the login below really runs again.
		if (Class11.ptbase_0.PTLoginStatus)
		{
			f.Call("Ckb_Login_Click", null, null); // logs out
		}
		f.OnUi(() =>
		{
			Class1.smethod_385(f.Get<ComboBox>("Cbb_LoginPT"), platform);
			f.Call("Cbb_LoginPT_SelectionChangeCommitted", null, null);
			f.Get<TextBox>("Txt_ID").Text = "test01";
			f.Get<TextBox>("Txt_PW").Text = password;
			// The first line row is selected to log in through.
			f.Get<DataGridView>("Egv_PTLineList").Rows[0].Selected = true;
		});
		f.Call("Ckb_Login_Click", null, null);
		// Ends on success or on a hint starting with 登录失败; a timeout shows the hint.
		Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.PTLoginStatus || Hint().StartsWith("登录失败"), 60), Hint());
		return Hint();
	}

	[Fact]
	public void AfterTheLicenceCheckThePlatformsLotteriesAndDrawsFill()
	{
		Assert.Contains("示例十娱乐", f.OnUi(() => f.Get<ComboBox>("Cbb_LoginPT").Items.Cast<object>().Select(t => t.ToString()).ToList()));
		Assert.True(f.OnUi(() => f.Get<ComboBox>("Cbb_Lottery").Items.Count) > 0);
		if (!Class11.ptbase_0.PTLoginStatus)
		{
			Login("abc123");
		}
		// Draws fill only after a login, so one is made if none is active.
		Assert.True(WindowFixture.WaitUntil(() => Rows("Egv_DataList") > 0, 30), "draw list");
		Assert.NotEqual("", Text("Lbl_NextExpect"));
	}

	[Fact]
	public void PlatformLoginRefusesAWrongPasswordAndTakesTheRightOne()
	{
		// A wrong password is refused with a hint naming 密码.
		Assert.Contains("密码", Login("wrong"));
		Assert.False(Class11.ptbase_0.PTLoginStatus);
		Login("abc123");
		Assert.True(Class11.ptbase_0.PTLoginStatus);
		Assert.Equal("FBAO", Class11.ptbase_0.PTID);
	}

	[Fact]
	public void PlatformLoginAsksForTheVerifyCodeWhenThePlatformWantsOne()
	{
		FbaoHost host = (FbaoHost)WindowFixture.Hosts["FBAOPort"];
		bool picture = false;
		// With Captcha on, the host asks for a verify code; the dialog handler checks that a
		// picture is shown and types the code the host issued.
		host.Captcha = true;
		WindowFixture.Dialog = form =>
		{
			picture = form.Controls.OfType<PictureBox>().Any(t => t.Image != null);
			lock (host.Captchas)
			{
				// Single() expects exactly one outstanding code; the lock keeps the host from
				// changing the dictionary during the read.
				form.Controls.OfType<TextBox>().Single().Text = host.Captchas.Values.Single(); // read off the picture
			}
			form.DialogResult = DialogResult.OK;
		};
		try
		{
			Login("abc123");
			Assert.True(picture);
			Assert.True(Class11.ptbase_0.PTLoginStatus);
		}
		finally
		{
			// Turned off and the default cancel restored even when the login fails.
			host.Captcha = false;
			WindowFixture.Dialog = form => form.DialogResult = DialogResult.Cancel;
		}
	}

	[Fact]
	public void SettingsVersionAndTheDecryptedPlatformListLoad()
	{
		Assert.Equal(Class11.scaccountData_0.Configuration.AppTag, Text("Txt_AppName"));
		Assert.False(Class1.IsNewAppVer());
		// A higher version from the settings makes IsNewAppVer true; it is removed so other tests
		// see none.
		HttpHost.Settings["AppVer"] = "9.0.0";
		try
		{
			Assert.True(Class1.IsNewAppVer());
		}
		finally
		{
			HttpHost.Settings.Remove("AppVer");
		}
		var platforms = f.Get<Dictionary<string, ConfigurationStatus.PTLine>>("dictionary_0");
		Assert.Equal(WindowFixture.Hosts["FBAOPort"].BaseUrl, platforms["示例十娱乐"].LineList[0]);
		Assert.Contains("示例十娱乐", Class1.Decrypt(File.ReadAllText(Class11.smethod_20()), AppInfo.PtKey)); // kept encrypted
		File.WriteAllText(Class11.smethod_20(), Class1.Encrypt("X 示例\r\nhttp://127.0.0.1:1\r\n", "OtherKey")); // a list the key can't read is downloaded again
		f.Call("method_59", "");
		Assert.Contains("示例十娱乐", Class1.Decrypt(File.ReadAllText(Class11.smethod_20()), AppInfo.PtKey));
		Assert.Equal(Class11.configurationStatus_0.LotteryDic.Count, f.OnUi(() => f.Get<ComboBox>("Cbb_Lottery").Items.Count));
		Assert.Subset(new HashSet<string>(Class11.scaccountData_0.Configuration.LotteryList), new HashSet<string>(Class11.configurationStatus_0.LotteryDic.Keys));
	}

	[Fact]
	public void LinesAreTimedAddedAndDeleted()
	{
		if (Class11.ptbase_0.PTLoginStatus)
		{
			f.Call("Ckb_Login_Click", null, null);
		}
		f.OnUi(() =>
		{
			Class1.smethod_385(f.Get<ComboBox>("Cbb_LoginPT"), "示例十娱乐");
			f.Call("Cbb_LoginPT_SelectionChangeCommitted", null, null);
		});
		DataGridView grid = f.Get<DataGridView>("Egv_PTLineList");
		Assert.True(WindowFixture.WaitUntil(() => f.OnUi(() => grid.Rows[0].Cells[1].Value as string).EndsWith("ms"), 20), "line speed");
		// Three answers for the add-line prompt. The bare host is refused and asked again, the
		// address with a path is stored without it, and the second call adds the last one.
		string own = WindowFixture.Hosts["FBAOPort"].BaseUrl, first = "http://127.0.0.1:9", second = "http://127.0.0.1:7";
		Queue<string> typed = new Queue<string>(new[] { "127.0.0.1", first + "/path", second });
		WindowFixture.Dialog = form => { form.Controls.OfType<TextBox>().Single().Text = typed.Dequeue(); form.DialogResult = DialogResult.OK; };
		WindowFixture.Answer = text => DialogResult.OK;
		try
		{
			f.Call("Ckb_AddLine_Click", null, null); // a line that is no full address is asked for again
			Assert.Equal("线路【127.0.0.1】格式错误，请重新输入！", WindowFixture.Messages.Last());
			f.Call("Ckb_AddLine_Click", null, null);
			// New lines go to the front: second, then first, then the platform's own line.
			Assert.Equal(new[] { second, first, own }, Class11.ptbase_0.LineList);
			Assert.Equal(3, Rows("Egv_PTLineList"));
			Assert.Contains(first, Class1.Decrypt(File.ReadAllText(Class11.smethod_20()), AppInfo.PtKey));
			// as after a restart: the added lines are read back, timed again (the platform's own line first) and shown by address
			f.OnUi(() => AppStatus.NewLines.Clear());
			f.Call("method_59", "");
			Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.SpeedLineDic.Count == 3 && Class11.ptbase_0.LineList[0] == own, 20), "line speed");
			// a line with the priority keyword goes first, slow as it is
			AppInfo.FirstPriorityLineKeyword = first;
			f.Call("method_59", "");
			Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.SpeedLineDic.Count == 3 && Class11.ptbase_0.LineList[0] == first, 20), "priority line");
			AppInfo.FirstPriorityLineKeyword = "";
			f.Call("method_59", "");
			Assert.True(WindowFixture.WaitUntil(() => Class11.ptbase_0.SpeedLineDic.Count == 3 && Class11.ptbase_0.LineList[0] == own, 20), "line speed");
			int row = Class11.ptbase_0.LineList.IndexOf(second);
			Assert.Equal(second, f.OnUi(() => grid.Rows[row].Cells[0].Value));
			f.OnUi(() => grid.Rows[row].Selected = true);
			f.Call("Ckb_DeleteLine_Click", null, null);
			// The deleted line leaves LineList, the platform dictionary and the encrypted file.
			Assert.Equal(new[] { own, first }, Class11.ptbase_0.LineList);
			Assert.Equal(new[] { first, own }, f.Get<Dictionary<string, ConfigurationStatus.PTLine>>("dictionary_0")["示例十娱乐"].LineList);
			Assert.Equal(2, Rows("Egv_PTLineList"));
			Assert.DoesNotContain(second, Class1.Decrypt(File.ReadAllText(Class11.smethod_20()), AppInfo.PtKey));
			f.Call("Ckb_RrfreshPTLine_Click", null, null); // downloads the list again: added lines go
			Assert.Contains("平台线路更新成功！", WindowFixture.Messages);
			Assert.Equal(new[] { own }, Class11.ptbase_0.LineList);
			// Refreshing from the server drops every added line and the newlines file.
			Assert.False(File.Exists("PTLine/newlines.txt"));
		}
		finally
		{
			AppInfo.FirstPriorityLineKeyword = "";
			WindowFixture.Dialog = form => form.DialogResult = DialogResult.Cancel;
			WindowFixture.Answer = text => DialogResult.Cancel;
		}
	}

	[Fact]
	public void DrawsFillTheListTheCurrentAndNextIssueAndTheCountdown()
	{
		if (!Class11.ptbase_0.PTLoginStatus)
		{
			Login("abc123");
		}
		string id = Class11.configurationStatus_0.Lottery.ID;
		// Waits until the newest stored issue is the host's newest.
		Assert.True(WindowFixture.WaitUntil(() => Class11.list_0.Count > 0 && Class11.list_0[0].Expect == Draws.Recent(id, 1)[0].Item1, 30), "latest draw");
		Assert.Contains(Class11.list_0[0].Expect, Text("Lbl_CurrentExpect"));
		Assert.Equal(Class11.list_0.Count, Rows("Egv_DataList"));
		Assert.Contains(Draws.Next(id).Item1, Text("Lbl_NextExpect"));
		string countdown = Text("Lbl_NextTime");
		// The countdown label must change within five of WaitUntil's units.
		Assert.True(WindowFixture.WaitUntil(() => Text("Lbl_NextTime") != countdown, 5), "countdown");
	}

	[Fact]
	public void BalanceShowsAndRefreshes()
	{
		if (!Class11.ptbase_0.PTLoginStatus)
		{
			Login("abc123");
		}
		FbaoHost host = (FbaoHost)WindowFixture.Hosts["FBAOPort"];
		// The host's balance is changed so the refresh has a new value to show.
		host.Account.Balance = 1234.5m;
		f.Call("Ckb_RefreshUser_Click", null, null);
		Assert.Equal(1234.5, Class11.scaccountData_0.BankBalance);
		Assert.Contains("1234.5", Text("Lbl_BankBalanceValue"));
	}

	[Fact]
	public void TabVisibilityIsAppliedSavedAndRestored()
	{
		// Picks the first tab not shown and its page, found by the page's Tag.
		var taps = f.Get<List<ConfigurationStatus.ShowTap>>("list_14");
		int row = taps.FindIndex(t => !t.Selected);
		TabPage page = f.Get<List<TabPage>>("list_16").Single(t => t.Tag.ToString() == taps[row].Name);
		// Pushing true into the grid's first cell shows the tab.
		f.Call("Egv_ShowTapList_CellValuePushed", null, new DataGridViewCellValueEventArgs(0, row) { Value = true });
		Assert.True(f.OnUi(() => f.Get<TabControl>("Tab_Main").TabPages.Contains(page)));
		f.Call("SaveShowTapList");
		// Clearing and reloading the list must restore the saved selection.
		f.OnUi(() => taps.Clear());
		f.Call("LoadShowTapList");
		Assert.True(taps[row].Selected);
		f.Call("Egv_ShowTapList_CellValuePushed", null, new DataGridViewCellValueEventArgs(0, row) { Value = false });
		Assert.False(f.OnUi(() => f.Get<TabControl>("Tab_Main").TabPages.Contains(page)));
		// the tab of the highest Index (设置), shown again, goes back to the end
		f.Call("Egv_ShowTapList_CellValuePushed", null, new DataGridViewCellValueEventArgs(0, taps.Count - 1) { Value = false });
		f.Call("Egv_ShowTapList_CellValuePushed", null, new DataGridViewCellValueEventArgs(0, taps.Count - 1) { Value = true });
		Assert.Equal(f.Get<TabPage>("Tap_Setting"), f.OnUi(() => f.Get<TabControl>("Tab_Main").TabPages.Cast<TabPage>().Last()));
		// Saved again so the shown tabs stay as they were before.
		f.Call("SaveShowTapList");
	}

	[Fact]
	public void OptionCheckBoxesAreSavedAndRestored()
	{
		CheckBox box = f.Get<CheckBox>("Ckb_SaveLog");
		NumericUpDown number = f.Get<NumericUpDown>("Nm_BetsTime");
		bool was = f.OnUi(() => box.Checked);
		decimal value = f.OnUi(() => number.Value);
		// Both options are changed, saved, put back and then reloaded, so the reload must bring
		// the changed values.
		f.OnUi(() => { box.Checked = !was; number.Value = value + 1; });
		f.Call("SaveControlInfoByReg");
		f.OnUi(() => { box.Checked = was; number.Value = value; f.Get<List<ConfigurationStatus.ShowTap>>("list_14").Clear(); }); // as after a restart
		f.Call("SetControlInfoByReg");
		Assert.Equal(!was, f.OnUi(() => box.Checked));
		Assert.Equal(value + 1, f.OnUi(() => number.Value));
		f.OnUi(() => { box.Checked = was; number.Value = value; });
		// The original values are saved again, leaving the stored settings as they were found.
		f.Call("SaveControlInfoByReg");
	}

	[Fact]
	public void TrayIconHidesShowsAndClosesOnlyWhenConfirmed()
	{
		NotifyIcon icon = f.Get<NotifyIcon>("notifyIcon_0");
		f.OnUi(() => f.Window.Visible = true);
		// method_29 hides the window and shows the tray icon; Tsm_Vis_Click does the reverse.
		f.Call("method_29");
		Assert.True(icon.Visible);
		Assert.False(f.OnUi(() => f.Window.Visible));
		f.Call("Tsm_Vis_Click", null, null);
		Assert.False(icon.Visible);
		Assert.True(f.OnUi(() => f.Window.Visible));
		f.Call("Tsm_Colse_Click", null, null); // asks first; the answer is No
		Assert.Contains("是否要退出软件？", WindowFixture.Messages);
		Assert.False(f.Window.IsDisposed);
	}
}

/// <summary>Windows in an AppDomain of their own (own statics, forms and stand-ins): the start through App.Main, and a DZYL-brand window.</summary>
public class WindowAppDomainTests
{
	/// <summary>
	/// Created in the new domain, so calls through the proxy run there, with that domain's statics,
	/// forms and hosts.
	/// </summary>
	public class Probe : MarshalByRefObject
	{
		public string[] RunMain()
		{
			// The dialog watcher is started in this domain, because the default domain's watcher
			// cannot see its forms.
			WindowFixture.StartWatcher();
			// App.Main runs on its own STA thread, since Windows Forms needs a single-threaded
			// apartment.
			Thread main = new Thread(() => typeof(App).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }));
			main.SetApartmentState(ApartmentState.STA);
			main.Start();
			// Waits at most 60 seconds for Main to return.
			bool ended = main.Join(60000);
			return WindowFixture.Messages.Concat(new[] { "ended=" + ended, "disposed=" + App.MainForm?.IsDisposed }).ToArray();
		}

		/// <summary>A DZYL-brand window behind the licence check, logged in: the balance types offered, and the type and balance after picking the last.</summary>
		public string[] DzylBalanceTypes()
		{
			AppInfo.Biaoshi = "DZYL";
			WindowFixture f = new WindowFixture();
			try
			{
				f.RunAfterLicenceCheck();
				WindowStartTests.Login(f, "示例二十三娱乐", "abc123");
				ComboBox types = f.Get<ComboBox>("Cbb_BalanceType");
				WindowFixture.WaitUntil(() => f.OnUi(() => types.Items.Count) > 1, 20);
				string first = AppStatus.BalanceType;
				f.OnUi(() => types.SelectedIndex = types.Items.Count - 1);
				WindowFixture.WaitUntil(() => AppStatus.BalanceType != first, 10);
				return f.OnUi(() => types.Items.Cast<object>().Select(t => t.ToString()).Concat(new[] { first, AppStatus.BalanceType, f.Get<Label>("Lbl_BankBalanceValue").Text }).ToArray());
			}
			finally
			{
				f.Dispose(); // the window and its workers end before the domain is unloaded
			}
		}

		/// <summary>An XBYL-brand window (one wallet) behind the licence check, logged in: 开启自动投注 with one scheme; the bets the stand-in took and the balance before and after.</summary>
		public string[] XbylAutoBets()
		{
			AppInfo.Biaoshi = "XBYL";
			WindowFixture f = new WindowFixture();
			try
			{
				f.RunAfterLicenceCheck();
				WindowStartTests.Login(f, "示例二十五娱乐", "abc123");
				Account account = ((DzylHost)WindowFixture.Hosts["XBYLPort"]).Account;
				decimal balance = account.Balance;
				// The bets test's helpers are reused against this domain's fixture.
				WindowBetsTests bets = new WindowBetsTests(f);
				bets.AddLosingScheme(out _);
				string issue = Draws.Next(Class11.configurationStatus_0.Lottery.ID).Item1;
				// Switched on, left until the host takes a bet, then switched off.
				bets.Switch();
				WindowFixture.WaitUntil(() => account.Bets.Count > 0, 15);
				bets.Switch();
				// Bet issues, then the issue expected, the balance before and the balance after.
				return account.Bets.Select(t => t.Issue).Concat(new[] { issue, balance.ToString(), account.Balance.ToString() }).ToArray();
			}
			finally
			{
				f.Dispose();
			}
		}

		/// <summary>The tray menu's exit, confirmed: whether the window closed, and the last platform it saved.</summary>
		public string[] TrayExit()
		{
			WindowFixture f = new WindowFixture();
			f.RunAfterLicenceCheck();
			// The saved platform value under the key in string_6 is emptied first, so a non-empty
			// value afterwards shows the exit wrote it.
			string key = f.Get<string>("string_6");
			Class1.smethod_13(key, "PTNameValue", "");
			WindowFixture.Answer = text => DialogResult.OK;
			// The exit runs on the window's thread, while this thread waits for the window to be
			// disposed.
			f.Window.BeginInvoke((Action)(() => f.Call("Tsm_Colse_Click", null, null)));
			bool closed = WindowFixture.WaitUntil(() => f.Window.IsDisposed, 20);
			return WindowFixture.Messages.Concat(new[] { "closed=" + closed, Class1.smethod_10(key, "PTNameValue", "") }).ToArray();
		}
	}

	private static T InDomain<T>(Func<Probe, T> run)
	{
		// The new domain gets the current setup, so it resolves the same assemblies.
		AppDomain domain = AppDomain.CreateDomain("Window", null, AppDomain.CurrentDomain.SetupInformation);
		try
		{
			return run((Probe)domain.CreateInstanceAndUnwrap(typeof(Probe).Assembly.FullName, typeof(Probe).FullName));
		}
		finally
		{
			// Unloaded even when the probe throws, so no window survives into other tests.
			AppDomain.Unload(domain);
		}
	}

	[Fact]
	public void DzylOffersItsBalanceTypesAfterLogin()
	{
		string[] seen = InDomain(p => p.DzylBalanceTypes());
		Assert.True(seen.Length >= 5, string.Join(",", seen));
		// The third-last entry is the balance type before picking, "1"; the second-last, after
		// picking the last type, must differ.
		Assert.Equal("1", seen[seen.Length - 3]);
		Assert.NotEqual("1", seen[seen.Length - 2]);
	}

	[Fact]
	public void XbylBetsFromItsOneWallet()
	{
		string[] seen = InDomain(p => p.XbylAutoBets());
		// Four entries mean exactly one bet, and it was placed on the issue that was next when
		// betting started.
		Assert.True(seen.Length == 4, string.Join(",", seen));
		Assert.Equal(seen[1], seen[0]);
		Assert.True(decimal.Parse(seen[3]) < decimal.Parse(seen[2]), string.Join(",", seen));
	}

	[Fact]
	public void TrayExitAsksSavesAndCloses()
	{
		string[] seen = InDomain(p => p.TrayExit());
		Assert.Contains("是否要退出软件？", seen);
		Assert.Contains("closed=True", seen);
		// The last entry is the platform value the confirmed exit saved.
		Assert.NotEqual("", seen.Last());
	}

	[Fact]
	public void StartShowsTheServersLicenceRefusalAndCloses()
	{
		string[] seen = InDomain(p => p.RunMain());
		// The licence server's refusal is shown, Main returns, and the main form ends disposed.
		Assert.Contains(seen, t => t.Contains("授权已到期"));
		Assert.Contains("ended=True", seen);
		Assert.Contains("disposed=True", seen);
	}
}
