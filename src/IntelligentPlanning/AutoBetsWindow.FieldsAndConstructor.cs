/*
 * Sets up the main auto-betting window. The constructor reads the brand key AppInfo.Biaoshi and
 * fills shared static state on Class11: icons, names, the platform object ptbase_0 and, for some
 * brands, the bet interval. It then registers this form's methods as Class11 delegates so code
 * elsewhere can call back into the window. Login runs as a polled step: method_3 watches for a
 * message and the login flags, and on success invokes method_2, which unlocks the main tab.
 * Timeouts hand over to the next line, while verify-code errors are retried twice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IntelligentPlanning.CustomControls;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Read once when the form is built; the constructor's branches compare it against exact
		/// upper-case keys.
		/// </summary>
		private string Biaoshi = AppInfo.Biaoshi;

		private IContainer icontainer_0 = null;

		/// <summary>
		/// Counts verify-code retries in method_3; it is reset to 0 when a login succeeds.
		/// </summary>
		private int int_0 = 0;

		private bool bool_0 = false;

		private List<CheckBox> list_0 = null;

		private List<Button> list_1 = null;

		private List<CheckBox> list_2 = null;

		private List<RadioButton> list_3 = null;

		private List<Label> list_4 = null;

		private List<ComboBox> list_6 = null;

		private Dictionary<string, ConfigurationStatus.PTLine> dictionary_0 = new Dictionary<string, ConfigurationStatus.PTLine>();

		Dictionary<string, ConfigurationStatus.AutoBets> dictionary_1 = new Dictionary<string, ConfigurationStatus.AutoBets>();

		private List<string> list_7 = null;

		/// <summary>
		/// Cleared by method_3 on every successful login.
		/// </summary>
		private Dictionary<string, string> dictionary_2 = new Dictionary<string, string>();

		private List<ConfigurationStatus.LSDataView> list_8 = new List<ConfigurationStatus.LSDataView>();

		private List<ConfigurationStatus.TJDataView1> list_9 = new List<ConfigurationStatus.TJDataView1>();

		private List<ConfigurationStatus.TJDataView2> list_10 = new List<ConfigurationStatus.TJDataView2>();

		private Dictionary<string, string> dictionary_3 = new Dictionary<string, string>();

		private Dictionary<string, int> dictionary_4 = new Dictionary<string, int>();

		private List<string> list_11 = new List<string>();

		private string string_0 = "";

		private bool bool_1 = false;

		private string string_1 = "";

		private string string_2 = "";

		private List<ConfigurationStatus.ShowTap> list_14 = new List<ConfigurationStatus.ShowTap>();

		/// <summary>
		/// Holds the constructor's pArgs, stored as the constructor's last step.
		/// </summary>
		private string[] string_3 = null;

		private string string_4 = "";

		private List<TabPage> list_15 = new List<TabPage>();

		private List<TabPage> list_16 = new List<TabPage>();

		private List<string> PhgVqSkfry = null;

		private string string_5 = "";

		private string string_6 = "";

		private List<Control> list_17 = null;

		private List<Control> list_18 = null;

		/// <summary>
		/// These three controls are created here and hidden by the constructor.
		/// </summary>
		private TextBox Nm_fixSec = new TextBox();

		private Label label1 = new Label();

		private Label label2 = new Label();

		/// <summary>
		/// Platform display name set by the matching brand branch; it stays "" when Biaoshi matches
		/// no branch.
		/// </summary>
		private string LotteryPT = "";

		/// <summary>
		/// Brand setup must come before InitializeComponent and method_0, because Icon and
		/// notifyIcon_0.Icon are read from Class11.icon_0 afterwards. When Biaoshi matches no
		/// branch, this constructor assigns none of the Class11 brand fields.
		/// </summary>
		public AutoBetsWindow(string[] pArgs)
		{
			Nm_fixSec.Visible = false;
			label1.Visible = false;
			label2.Visible = false;
			// Next(100000, 999999) excludes its upper bound, so the stored string is always six
			// digits, from "100000" to "999998".
			AppStatus.Rnd = (new Random().Next(100000, 999999).ToString());
			// For example, "SHUNDA" becomes "shunda".
			WebLog.WebLogAgent.ProductName = Biaoshi.ToLower();
			// Only some branches set AppInfo.BetInterval (500 or 300); every other brand keeps
			// whatever value AppInfo already holds.
			if (Biaoshi == "SHUNDA")
			{
				Class11.icon_0 = Resources.SD48;
				Class11.icon_1 = Resources.SD48;
				Class11.string_3647 = "CXGSD";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例一娱乐挂机";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.sund_0;
				LotteryPT = "示例一";
			}
			else if (Biaoshi == "FDYL")
			{
				Class11.icon_0 = Resources.FDYL;
				Class11.icon_1 = Resources.FDYL;
				Class11.string_3647 = "CXGFD";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二挂机";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.fdyl;
				LotteryPT = "示例二";
			}
			else if (Biaoshi == "HRYL")
			{
				Class11.icon_0 = Resources.HRYL;
				Class11.icon_1 = Resources.HRYL;
				Class11.string_3647 = "CXGHR";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例三挂机";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.hryl;
				LotteryPT = "示例三";
			}
			else if (Biaoshi == "HRYL2")
			{
				Class11.icon_0 = Resources.HRYL2;
				Class11.icon_1 = Resources.HRYL2;
				Class11.string_3647 = "CXGHR";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例三2挂机";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.hryl2;
				LotteryPT = "示例三2";
			}
			else if (Biaoshi == "XOYL")
			{
				Class11.icon_0 = Resources.XOYL;
				Class11.icon_1 = Resources.XOYL;
				Class11.string_3647 = "CXGXO";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例四挂机";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.xoyl;
				LotteryPT = "示例四";
			}
			else if (Biaoshi == "GAODE")
			{
				Class11.icon_0 = Resources.GD48;
				Class11.icon_1 = Resources.GD48;
				Class11.string_3647 = "CXGGD";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例五娱乐挂机";
				LotteryPT = "示例五娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.gdyl_0;
			}
			else if (Biaoshi == "QIYI")
			{
				Class11.icon_0 = Resources.QY48;
				Class11.icon_1 = Resources.QY48;
				Class11.string_3647 = "CXGQY";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例六娱乐挂机";
				LotteryPT = "示例六娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.qiyi_0;
			}
			else if (Biaoshi == "LSZX")
			{
				Class11.icon_0 = Resources.LSZX;
				Class11.icon_1 = Resources.LSZX;
				Class11.string_3647 = "CXGLS";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例七在线挂机";
				LotteryPT = "示例七在线";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.lszx;
			}
			else if (Biaoshi == "DDYL")
			{
				Class11.icon_0 = Resources.DD48;
				Class11.icon_1 = Resources.DD48;
				Class11.string_3647 = "CXGDD";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例八娱乐挂机";
				LotteryPT = "示例八娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.ddyl_0;
			}
			else if (Biaoshi == "OLYL")
			{
				Class11.icon_0 = Resources.OLYL;
				Class11.icon_1 = Resources.OLYL;
				Class11.string_3647 = "CXGOL";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例九娱乐挂机";
				LotteryPT = "示例九娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.olyl;
			}
			else if (Biaoshi == "FBAO")
			{
				Class11.icon_0 = Resources.FBAO48;
				Class11.icon_1 = Resources.FBAO48;
				Class11.string_3647 = "CXGFB";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十娱乐";
				LotteryPT = "示例十娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.fbao_0;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "SHYL")
			{
				Class11.icon_0 = Resources.SHYL;
				Class11.icon_1 = Resources.SHYL;
				Class11.string_3647 = "CXGSH";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十一娱乐";
				LotteryPT = "示例十一娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.shyl;
				AppInfo.BetInterval = 300;
			}
			else if (Biaoshi == "WTYL")
			{
				Class11.icon_0 = Resources.WTYL;
				Class11.icon_1 = Resources.WTYL;
				Class11.string_3647 = "CXGWT";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十二娱乐";
				LotteryPT = "示例十二娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.wtyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "SJYL")
			{
				Class11.icon_0 = Resources.SJYL;
				Class11.icon_1 = Resources.SJYL;
				Class11.string_3647 = "CXGSJ";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十三娱乐";
				LotteryPT = "示例十三娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.sjyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "MTYL")
			{
				Class11.icon_0 = Resources.MTYL;
				Class11.icon_1 = Resources.MTYL;
				Class11.string_3647 = "CXGMT";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十四娱乐";
				LotteryPT = "示例十四娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.mtyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "YSYL")
			{
				Class11.icon_0 = Resources.YSYL;
				Class11.icon_1 = Resources.YSYL;
				Class11.string_3647 = "CXGYS";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十五娱乐";
				LotteryPT = "示例十五娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.ysyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "JDYL")
			{
				Class11.icon_0 = Resources.JDYL;
				Class11.icon_1 = Resources.JDYL;
				Class11.string_3647 = "CXGJD";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十六娱乐";
				LotteryPT = "示例十六娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.jdyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "JYYL")
			{
				Class11.icon_0 = Resources.JYYL;
				Class11.icon_1 = Resources.JYYL;
				Class11.string_3647 = "CXGJY";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十七娱乐";
				LotteryPT = "示例十七娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.jyyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "NDYL")
			{
				Class11.icon_0 = Resources.NDYL;
				Class11.icon_1 = Resources.NDYL;
				Class11.string_3647 = "CXGND";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十八娱乐挂机";
				LotteryPT = "示例十八娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.ndyl;
			}
			else if (Biaoshi == "XHUI")
			{
				Class11.icon_0 = Resources.XH48;
				Class11.icon_1 = Resources.XH48;
				Class11.string_3647 = "CXGXH";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例十九娱乐挂机";
				LotteryPT = "示例十九娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.xhui;
			}
			else if (Biaoshi == "LGZX")
			{
				Class11.icon_0 = Resources.LG48;
				Class11.icon_1 = Resources.LG48;
				Class11.string_3647 = "CXGLG";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十在线挂机";
				LotteryPT = "示例二十在线";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.lgzx_0;
			}
			else if (Biaoshi == "TMYL")
			{
				Class11.icon_0 = Resources.TMYL;
				Class11.icon_1 = Resources.TMYL;
				Class11.string_3647 = "CXGTM";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十一娱乐挂机";
				LotteryPT = "示例二十一娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.tmyl;
			}
			else if (Biaoshi == "LLYL")
			{
				Class11.icon_0 = Resources.LLYL;
				Class11.icon_1 = Resources.LLYL;
				Class11.string_3647 = "CXGTM";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十二娱乐挂机";
				LotteryPT = "示例二十二娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.llyl;
			}
			else if (Biaoshi == "DZYL")
			{
				Class11.icon_0 = Resources.DZYL;
				Class11.icon_1 = Resources.DZYL;
				Class11.string_3647 = "CXGDZ";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十三娱乐挂机";
				LotteryPT = "示例二十三娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.dzyl;
			}
			else if (Biaoshi == "ZTYL")
			{
				Class11.icon_0 = Resources.ZTYL;
				Class11.icon_1 = Resources.ZTYL;
				Class11.string_3647 = "CXGZT";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十四娱乐挂机";
				LotteryPT = "示例二十四娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.ztyl;
			}
			else if (Biaoshi == "XBYL")
			{
				Class11.icon_0 = Resources.XBYL;
				Class11.icon_1 = Resources.XBYL;
				Class11.string_3647 = "CXGXB";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十五娱乐挂机";
				LotteryPT = "示例二十五娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.xbyl;
				AppInfo.BetInterval = 500;
			}
			else if (Biaoshi == "YXYL")
			{
				Class11.icon_0 = Resources.YXYL;
				Class11.icon_1 = Resources.YXYL;
				Class11.string_3647 = "CXGYX";
				Class11.string_3648 = AppInfo.SettingUrl;
				Class11.AppCnName = "示例二十六娱乐挂机";
				LotteryPT = "示例二十六娱乐";
				Class11.AppVer = AppInfo.AppVer;
				Class11.ptbase_0 = Class11.yxyl;
			}
			// The scheme line controls are created before InitializeComponent but added to
			// Pnl_SchemeInfo only after it, once the form's controls exist. All fourteen share the
			// same panel.
			FN_KMTM = new FNKMTMLine();
			FN_YLCH = new FNYLCHLine();
			FN_ZJCH = new FNZJCHLine();
			FN_GJDMLH = new FNGJDMLHLine();
			FN_SJCH = new FNSJCHLine();
			FN_WJJH = new FNWJJHLine();
			FN_LRWCH = new FNLRWCHLine();
			FN_GJKMTM = new FNGJKMTMLine();
			FN_LHKMTM = new FNLHKMTMLine();
			FN_DMLH = new FNDMLHLine();
			FN_GDQM = new FNGDQMLine();
			FN_CJKMTM = new FNCJKMTMLine();
			FN_ZHFNCH = new FNZHFNCHLine();
			FN_ZHFNLT = new FNZHFNLTLine();
			InitializeComponent();
			Pnl_SchemeInfo.Controls.Add(FN_KMTM);
			Pnl_SchemeInfo.Controls.Add(FN_YLCH);
			Pnl_SchemeInfo.Controls.Add(FN_ZJCH);
			Pnl_SchemeInfo.Controls.Add(FN_GJDMLH);
			Pnl_SchemeInfo.Controls.Add(FN_SJCH);
			Pnl_SchemeInfo.Controls.Add(FN_WJJH);
			Pnl_SchemeInfo.Controls.Add(FN_LRWCH);
			Pnl_SchemeInfo.Controls.Add(FN_GJKMTM);
			Pnl_SchemeInfo.Controls.Add(FN_LHKMTM);
			Pnl_SchemeInfo.Controls.Add(FN_DMLH);
			Pnl_SchemeInfo.Controls.Add(FN_GDQM);
			Pnl_SchemeInfo.Controls.Add(FN_CJKMTM);
			Pnl_SchemeInfo.Controls.Add(FN_ZHFNCH);
			Pnl_SchemeInfo.Controls.Add(FN_ZHFNLT);
			// The main tab stays disabled and the next-time label hidden until method_2 runs after
			// a successful login.
			Lbl_NextTime.Visible = false;
			Tab_Main.Enabled = false;
			Icon = Class11.icon_0;
			notifyIcon_0.Icon = Class11.icon_0;
			method_0();
			Class1.smethod_192();
			string_3 = pArgs;
		}

		/// <summary>
		/// Publishes form methods through static delegate fields on Class11. Each assignment
		/// overwrites the previous one, so callbacks reach only the most recently constructed
		/// window.
		/// </summary>
		private void method_0()
		{
			Class11.refreshListDelegate_0 = RefreshData;
			Class11.loadDelegate_0 = ThreadStart;
			Class11.loadDelegate_1 = ThreadEnd;
			Class11.betsMainDelegate_0 = method_98;
			Class11.betsRefreshDelegate_0 = method_96;
			Class11.bankRefreshDelegate_0 = method_51;
			Class11.bankRefreshDelegate_1 = method_52;
			Class11.loginMainDelegate_0 = SwitchNextLine;
			Class11.analysisVerifyCodeDelegate_0 = method_3;
			Class11.removeLoginLockDelegate_0 = method_12;
			Class11.gdelegate0_0 = method_4;
			Class11.webDataDelegate_0 = method_5;
			Class11.closeAppDelegate_0 = method_8;
			Class11.refreshUserMainDelegate_0 = method_50;
			Class11.refreshLSDataDelegate_0 = method_129;
			Class11.refreshLSDataLaterDelegate_0 = method_130;
			Class11.refreshTJDataDelegate_0 = method_142;
			Class11.refreshTJDataLaterDelegate_0 = method_143;
			Class11.gdelegate1_0 = method_2;
			Class11.loadConfigurationDelegate_0 = LoadConfigurationLater;
			Class11.loadConfigurationLaterDelegate_0 = InitConfigurationLater;
			Class11.refreshLoginHintDelegate_0 = method_7;
			Class11.btimportDelegate_0 = method_36;
			Class11.tbtoBTFNDelegate_0 = method_37;
			Class11.bttoBTFNDelegate_0 = method_38;
			Class11.autoBetsMainDelegate_0 = SwitchAutoBets;
			Class11.speedLineLaterDelegate_0 = CcBucYrOit;
		}

		/// <summary>
		/// The PTLoginStatus guard makes this a one-shot. The flag is set first, so a second
		/// invocation during or after a successful login does nothing. It then refreshes the views,
		/// enables the UI and loads the scheme list from SchemePath.
		/// </summary>
		private void method_2(string lineKey = "")
		{
			if (!Class11.ptbase_0.PTLoginStatus)
			{
				Class11.ptbase_0.PTLoginStatus = true;
				method_58(false, "");
				method_96(true);
				method_68();
				method_46();
				SetPTLoginCountData();
				SetLotteryLoginCountData();
				Class1.smethod_168("登录成功");
				Lbl_NextTime.Visible = true;
				Tab_Main.Enabled = true;
				// AnalysisVerifyCode is turned back on here; method_3 clears it again on its next
				// pass once it sees PTLoginStatus.
				Class11.ptbase_0.AnalysisVerifyCode = true;
				method_43();
				method_113(SchemePath, true);
				// method_118("") may return null, in which case no scheme details are shown.
				ConfigurationStatus.Scheme scheme = method_118("");
				if (scheme != null)
				{
					ShowSchemeInfo(scheme);
				}
			}
		}

		/// <summary>
		/// Called repeatedly while a login is in progress; waitCount is passed by ref so the count
		/// survives between calls. It returns true only on the pass where PTLoginStatus is found
		/// set. An empty message text means nothing has arrived yet.
		/// </summary>
		private bool method_3(string lineKey, ref int waitCount)
		{
			bool result = false;
			try
			{
				List<string> list = new List<string>();
				string text = Class1.smethod_138(Text, "来自网页的消息", list, true);
				// A pending user cancel replaces the message and clears bool_5. The cancel text
				// therefore reaches the final else branch at 549 and resets the login like any
				// other failure.
				if (Class11.bool_5)
				{
					text = "用户取消登录";
					Class11.bool_5 = false;
				}
				if (Class11.ptbase_0.IsLoginRun || Class11.ptbase_0.AnalysisVerifyCode)
				{
					// The web login is attempted only when no message is pending and LoginMain,
					// AnalysisVerifyCode and IsHTLoginMain are all true. On success method_2 runs
					// on the UI thread, and LoginMain is cleared so the attempt is not repeated.
					if (text == "" && Class11.ptbase_0.LoginMain && Class11.ptbase_0.AnalysisVerifyCode)
					{
						if (Class11.ptbase_0.IsHTLoginMain)
						{
							if (Class11.ptbase_0.WebLoginMain(Class11.scaccountData_0.PTID, Class11.scaccountData_0.PTPW, ref text))
							{
								Invoke(Class11.gdelegate1_0, lineKey);
								Class11.ptbase_0.LoginMain = false;
								InitCbbBalanceType();
							}
							else if (text == "")
							{
								text = "登录超时";
							}
						}
					}
					// Each silent pass adds one. For example, a waitCount of 29 becomes 30, which
					// turns the text into the timeout message and resets the counter to 0.
					if (text == "")
					{
						waitCount++;
						if (waitCount >= 30)
						{
							text = "登录超时";
							waitCount = 0;
						}
					}
					// After a successful login, the cookie for the current line URL is captured,
					// stored on ptbase_0 and saved. The retry counter and dictionary_2 are cleared
					// first.
					if (Class11.ptbase_0.PTLoginStatus)
					{
						Class11.ptbase_0.AnalysisVerifyCode = false;
						dictionary_2.Clear();
						int_0 = 0;
						string cookieInternal = HttpHelper.GetCookieInternal(Class11.ptbase_0.GetUrlLine());
						Class11.ptbase_0.WebCookie = cookieInternal;
						HttpHelper.SaveCookies(cookieInternal, "");
						Class11.ptbase_0.GetSite(Class11.configurationStatus_0.Lottery.Type, "");
						result = true;
					}
					if (text != "" && !Class11.bool_5)
					{
						// On timeout, all login flags are dropped and loginMainDelegate_0
						// (SwitchNextLine) is invoked with true and the same lineKey to move to
						// another line.
						if (text == "登录超时")
						{
							Invoke(Class11.removeLoginLockDelegate_0, text, lineKey);
							Class11.ptbase_0.AnalysisVerifyCode = false;
							Class11.ptbase_0.LoginMain = false;
							Class11.ptbase_0.PTLoginStatus = false;
							Class1.smethod_168("登录失败");
							Invoke(Class11.loginMainDelegate_0, true, lineKey);
							waitCount = 0;
						}
						else if (text.Contains("验证码") && int_0 < 2)
						{
							SaveErrorVerifyCode(VerifyCodeFile);
							Class11.ptbase_0.LoginMain = true;
							int_0++;
						}
						else
						{
							// Any message mentioning 用户名 is normalised to one fixed text. This
							// path passes string_2, not lineKey, to removeLoginLockDelegate_0.
							if (text.Contains("用户名"))
							{
								text = "用户名或者密码错误";
							}
							Class11.ptbase_0.DefaultOption();
							Class11.class24_0.class14_0.method_448();
							Invoke(Class11.removeLoginLockDelegate_0, text, string_2);
							Class11.ptbase_0.AnalysisVerifyCode = false;
							Class11.ptbase_0.LoginMain = false;
							Class1.smethod_168("登录失败");
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions are passed to Class10.smethod_5, and the method returns false.
				Class10.smethod_5(ex, "");
			}
			return result;
		}

		/// <summary>
		/// Returns false on every path; its effect lies in the calls it makes. It runs only while
		/// logged in: the user refresh goes through Invoke, while the bank refresh delegate is
		/// called on the current thread.
		/// </summary>
		private bool method_4()
		{
			bool result = false;
			try
			{
				if (Class11.ptbase_0.PTLoginStatus)
				{
					Invoke(Class11.refreshUserMainDelegate_0, false);
					Class11.bankRefreshDelegate_0();
					Class11.ptbase_0.GetSite(Class11.configurationStatus_0.Lottery.Type, "");
				}
				return result;
			}
			catch
			{
				return result;
			}
		}

		/// <summary>
		/// Does nothing for IsWJApp configurations. When GetLoginInfo is enabled, login info is
		/// gathered only while Class1.smethod_8 returns false for the "GetLoginInfo" key in
		/// string_6. After gathering, that key is written as "True"; on later calls LoginInfo is
		/// set to "".
		/// </summary>
		private void method_5()
		{
			try
			{
				if (Class11.scaccountData_0.Configuration.IsWJApp)
				{
					return;
				}
				if (Class11.scaccountData_0.Configuration.GetLoginInfo)
				{
					if (!Class1.smethod_8(string_6, "GetLoginInfo", "False"))
					{
						// The collected entries are joined with "," into a single LoginInfo
						// string.
						List<string> list = Class1.smethod_149();
						Class11.scaccountData_0.LoginInfo = Class1.smethod_95(list, ",");
						Class1.smethod_13(string_6, "GetLoginInfo", "True");
					}
					else
					{
						Class11.scaccountData_0.LoginInfo = "";
					}
				}
				method_6();
			}
			catch
			{
			}
		}

		/// <summary>
		/// The static bool_6 blocks re-entry. It is set before the work and cleared afterwards; the
		/// catch ensures it is still cleared when the Invoke throws.
		/// </summary>
		private void method_6()
		{
			if (Class11.bool_6)
			{
				return;
			}

			Class11.bool_6 = true;
			try
			{
				if (Class11.scaccountData_0.Configuration.bool_0)
				{
					Invoke(Class11.refreshLoginHintDelegate_0);
				}
			}
			catch
			{
				// ignored
			}

			Class11.bool_6 = false;
		}

		/// <summary>
		/// The hint label and its key label are shown only while the platform is logged in;
		/// otherwise both are hidden and the text is emptied.
		/// </summary>
		private void method_7()
		{
			if (Class11.ptbase_0.PTLoginStatus)
			{
				ToolStripStatusLabel toolStripStatusLabel = Tsp_HintKey;
				Tsp_Hint.Visible = true;
				toolStripStatusLabel.Visible = true;
				Tsp_Hint.Text = Class11.scaccountData_0.PTLoginHintString;
			}
			else
			{
				ToolStripStatusLabel toolStripStatusLabel2 = Tsp_HintKey;
				Tsp_Hint.Visible = false;
				toolStripStatusLabel2.Visible = false;
				Tsp_Hint.Text = "";
			}
		}

		private void method_8()
		{
			method_30(false, true);
		}

		/// <summary>
		/// lineKey is ignored; the status text becomes, for example, "登录失败-登录超时".
		/// </summary>
		private void method_12(string errorMessage, string lineKey = "")
		{
			method_58(false, "登录失败-" + errorMessage);
		}

		/// <summary>
		/// With close-to-minimize checked, method_29 runs and the close is cancelled. Otherwise the
		/// window takes the same method_30(false, true) path as the close-app delegate.
		/// </summary>
		private void AutoBetsWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (Ckb_CloseMin.Checked)
				{
					method_29();
					e.Cancel = true;
				}
				else
				{
					method_30(false, true);
				}
			}
			catch
			{
				//ignored
			}
		}
	}
}
