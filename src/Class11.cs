/*
 * Keeps the program's shared state in static fields: the ConfigurationStatus delegate types that
 * windows and workers use to call into each other, one ready-made instance per platform class,
 * shared lists and dictionaries, colours, and path helpers. The colour and look helpers branch on
 * appType_0 each time they are called, so changing appType_0 changes later results of smethod_2,
 * duTmTxKopf and smethod_14. The path helpers build on string_3648 or on the Data folder beside
 * the executable, and they create folders as they go. MNYZ is a cursor over an expect list that
 * advances up to its last entry. Its CurrentIndex maps the cursor back into Class11.list_0, and an
 * expect missing from that list gives FindIndex's -1 plus 1, which is 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using IntelligentPlanning;

namespace IntelligentPlanning
{
	public partial class ConfigurationStatus
	{
		public delegate void RefreshListDelegate(List<string> pList, LotteryType pType, int pCount);
		public delegate void LoadDelegate();
		public delegate bool BetsMainDelegate(AutoBets pBets);
		public delegate void BetsRefreshDelegate(bool pRefresh);
		public delegate void BankRefreshDelegate();
		public delegate void LoginMainDelegate(bool pSwitch, string pName);
		/// <summary>
		/// pWaitCount is passed by ref, so the callee's changes to the counter are seen by the
		/// caller after the call.
		/// </summary>
		public delegate bool AnalysisVerifyCodeDelegate(string pLineKey, ref int pWaitCount);
		public delegate void RemoveLoginLockDelegate(string pError, string pLineKey);
		public delegate bool GDelegate0();
		public delegate void GDelegate1(string pLineKey);
		public delegate void WebDataDelegate();
		public delegate void CloseAppDelegate();
		public delegate void RefreshUserMainDelegate(bool pRefresh);
		public delegate void RefreshDataDelegate(object pData);
		public delegate void RefreshLaterDelegate();
		public delegate void BTImportDelegate(string pName, List<string> pList);
		public delegate void TBToBTFNDelegate(List<TimesData> pTimesList, TimesCount pCount);
		public delegate void BTToBTFNDelegate(List<TimesData> pTimesList);
		public delegate void AutoBetsMainDelegate(bool pStart);
	}
}

/// <summary>The program's global state: platforms, configuration, lists shared between the window and the workers.</summary>
internal static class Class11
{
	public static Icon icon_0;
	public static Icon icon_1;
	/// <summary>
	/// Prefix of the saved platform list file name that smethod_20 builds.
	/// </summary>
	public static string string_3647 = "";
	/// <summary>
	/// Read once from AppInfo.SettingUrl when the class initialises. smethod_18 appends "PTList"
	/// directly to it, so it needs a trailing '/' for that address to form a separate path segment.
	/// smethod_9 strips trailing slashes instead.
	/// </summary>
	public static string string_3648 = AppInfo.SettingUrl;
	public static string AppCnName = "";
	public static string AppVer = "";
	/// <summary>
	/// With this default, imkmxNjwOq is true, so smethod_2 and duTmTxKopf pick color_5 and
	/// color_18.
	/// </summary>
	public static ConfigurationStatus.AppType appType_0 = ConfigurationStatus.AppType.CXGGJ;

	/// <summary>
	/// Stays null until something assigns it.
	/// </summary>
	public static PTBase ptbase_0;
	/// <summary>
	/// Each field is its own instance even where classes repeat: fdyl and hryl are both FDYL, lszx,
	/// ddyl_0 and olyl are DDYL, and fbao_0, mtyl and ndyl are FBAO. Instance state is therefore
	/// not shared between these fields.
	/// </summary>
	public static SUND sund_0 = new SUND();
	public static FDYL fdyl = new FDYL();
	public static FDYL hryl = new FDYL();
	public static HRYL2 hryl2 = new HRYL2();
	public static XOYL xoyl = new XOYL();
	public static GDYL gdyl_0 = new GDYL();
	public static QIYI qiyi_0 = new QIYI();
	public static DDYL lszx = new DDYL();
	public static DDYL ddyl_0 = new DDYL();
	public static DDYL olyl = new DDYL();
	public static FBAO fbao_0 = new FBAO();
	public static SHYL shyl = new SHYL();
	public static WTYL wtyl = new WTYL();
	public static SJYL sjyl = new SJYL();
	public static FBAO mtyl = new FBAO();
	public static YSYL ysyl = new YSYL();
	public static JDYL jdyl = new JDYL();
	public static JYYL jyyl = new JYYL();
	public static FBAO ndyl = new FBAO();
	public static XHUI xhui = new XHUI();
	public static LGZX lgzx_0 = new LGZX();
	public static TMYL tmyl = new TMYL();
	public static LLYL llyl = new LLYL();
	public static DZYL dzyl = new DZYL();
	public static ZTYL ztyl = new ZTYL();
	public static XBYL xbyl = new XBYL();
	public static YXYL yxyl = new YXYL();

	public static ConfigurationStatus configurationStatus_0;
	public static ConfigurationStatus.SCAccountData scaccountData_0 = new ConfigurationStatus.SCAccountData();
	public static Class24 class24_0;
	/// <summary>
	/// Has no field of its own; reads and writes go to AppInfo.QSGainForm, so both names always see
	/// the same form.
	/// </summary>
	public static FrmQSGain frmQSGain_0 { get => AppInfo.QSGainForm; set => AppInfo.QSGainForm = value; } // FrmQSGain clears it on closing
	public static MNYZ mnyz_0;
	public static DateTime dateTime_0;

	/// <summary>
	/// Searched by Expect in MNYZ.CurrentIndex, which treats index 0 as the newest draw.
	/// </summary>
	public static List<ConfigurationStatus.OpenData> list_0 = new List<ConfigurationStatus.OpenData>();
	public static List<string> list_3 = new List<string>();
	public static List<string> list_4 = new List<string>();
	// lotteries run by a state lottery (the 官方彩 filter)
	public static List<string> list_5 = new List<string> { "重庆时时彩", "新疆时时彩", "天津时时彩", "云南时时彩", "山东11选5", "广东11选5", "江西11选5", "上海11选5", "新疆11选5", "江苏11选5", "辽宁11选5", "河北11选5", "黑龙江11选5", "北京PK10" };
	public static List<string> list_7 = new List<string>();
	public static List<string> list_8 = new List<string>();
	public static List<ConfigurationStatus.FNPH> list_9 = new List<ConfigurationStatus.FNPH>();
	public static List<ConfigurationStatus.FNPH> list_10 = new List<ConfigurationStatus.FNPH>();
	public static List<string> list_11 = new List<string>();

	public static Dictionary<string, Thread> dictionary_0 = new Dictionary<string, Thread>();
	/// <summary>
	/// dictionary_1 and dictionary_2 are inverse maps between the five digit positions 万, 千, 百, 十
	/// and 个 and the indexes 0 to 4. A change to one needs the matching change to the other.
	/// </summary>
	public static Dictionary<string, int> dictionary_1 = new Dictionary<string, int> { { "万", 0 }, { "千", 1 }, { "百", 2 }, { "十", 3 }, { "个", 4 } };
	public static Dictionary<int, string> dictionary_2 = new Dictionary<int, string> { { 0, "万" }, { 1, "千" }, { 2, "百" }, { 3, "十" }, { 4, "个" } };
	public static Dictionary<string, string> dictionary_6 = new Dictionary<string, string>();
	public static Dictionary<string, List<string>> dictionary_7 = new Dictionary<string, List<string>>();
	public static Dictionary<string, string> dictionary_9 = new Dictionary<string, string>();
	public static Dictionary<string, int> dictionary_10 = new Dictionary<string, int>();
	public static Dictionary<string, int> dictionary_11 = new Dictionary<string, int>();
	/// <summary>
	/// Copies the dictionary reference once at class initialisation, so both names share one
	/// dictionary's contents. If AppInfo.QSGainDict is later given a new dictionary, this field
	/// keeps the old one.
	/// </summary>
	public static Dictionary<string, ConfigurationStatus.QSGain> dictionary_13 = AppInfo.QSGainDict; // FrmQSGain reads it as AppInfo.QSGainDict
	public static Dictionary<string, List<ConfigurationStatus.PlayBase>> dictionary_14 = new Dictionary<string, List<ConfigurationStatus.PlayBase>>();
	public static Dictionary<string, ConfigurationStatus.GJBTScheme> dictionary_15 = new Dictionary<string, ConfigurationStatus.GJBTScheme>();
	public static Dictionary<string, int> dictionary_16 = new Dictionary<string, int>();

	/// <summary>Lottery name → lottery ID of the lotteries in configurationStatus_0.</summary>
	public static Dictionary<string, string> dictionary_8
	{
		get
		{
			// Builds a new dictionary on every read, so each caller gets its own snapshot and
			// writes to it are lost. If two configs share a Name, the indexer keeps the ID of the
			// later one. configurationStatus_0 must be set before the first read, or the loop
			// throws NullReferenceException.
			Dictionary<string, string> dic = new Dictionary<string, string>();
			foreach (ConfigurationStatus.LotteryConfig config in configurationStatus_0.LotteryDic.Values)
			{
				dic[config.Name] = config.ID;
			}
			return dic;
		}
	}

	public static bool bool_0, bool_1, bool_2, bool_3, bool_5, bool_6, bool_7, bool_8, bool_9, bool_10, bool_12, bool_14, bool_15, bool_16, bool_17, bool_18, bool_19, bool_20;
	public static int int_5 = 10000;
	public static int int_7 = 15000;
	// the time a line's speed test is given; slower or failed lines show as 延迟
	public static int int_9 = 5000;
	public static int int_10 = -1;
	public static int int_11;

	public static Color color_0 = Color.Green;
	public static Color color_1 = Color.White;
	public static Color color_2 = Color.Black;
	public static Color color_3 = Color.Blue;
	public static Color color_4 = Color.Red;
	public static Color color_5 = Color.FromArgb(0, 122, 204);
	public static Color color_6 = Color.FromArgb(220, 53, 69);
	public static Color color_7 = Color.Red;
	public static Color color_10 = Color.Yellow;
	public static Color color_13 = Color.Gold;
	public static Color color_14 = Color.Silver;
	public static Color color_15 = Color.Peru;
	public static Color color_18 = Color.DarkOrange;

	/// <summary>
	/// Each delegate field is null until assigned, and calling a null delegate throws. Callers need
	/// a null check or ?.Invoke.
	/// </summary>
	public static ConfigurationStatus.RefreshListDelegate refreshListDelegate_0;
	public static ConfigurationStatus.LoadDelegate loadDelegate_0;
	public static ConfigurationStatus.LoadDelegate loadDelegate_1;
	public static ConfigurationStatus.BetsMainDelegate betsMainDelegate_0;
	public static ConfigurationStatus.BetsRefreshDelegate betsRefreshDelegate_0;
	public static ConfigurationStatus.BankRefreshDelegate bankRefreshDelegate_0;
	public static ConfigurationStatus.BankRefreshDelegate bankRefreshDelegate_1;
	public static ConfigurationStatus.LoginMainDelegate loginMainDelegate_0;
	public static ConfigurationStatus.AnalysisVerifyCodeDelegate analysisVerifyCodeDelegate_0;
	public static ConfigurationStatus.RemoveLoginLockDelegate removeLoginLockDelegate_0;
	public static ConfigurationStatus.GDelegate0 gdelegate0_0;
	public static ConfigurationStatus.GDelegate1 gdelegate1_0;
	public static ConfigurationStatus.WebDataDelegate webDataDelegate_0;
	public static ConfigurationStatus.CloseAppDelegate closeAppDelegate_0;
	public static ConfigurationStatus.RefreshUserMainDelegate refreshUserMainDelegate_0;
	public static ConfigurationStatus.RefreshDataDelegate refreshLSDataDelegate_0;
	public static ConfigurationStatus.RefreshLaterDelegate refreshLSDataLaterDelegate_0;
	public static ConfigurationStatus.RefreshDataDelegate refreshTJDataDelegate_0;
	public static ConfigurationStatus.RefreshLaterDelegate refreshTJDataLaterDelegate_0;
	public static ConfigurationStatus.RefreshLaterDelegate loadConfigurationDelegate_0;
	public static ConfigurationStatus.RefreshLaterDelegate loadConfigurationLaterDelegate_0;
	public static ConfigurationStatus.RefreshLaterDelegate refreshLoginHintDelegate_0;
	public static ConfigurationStatus.RefreshLaterDelegate speedLineLaterDelegate_0;
	public static ConfigurationStatus.RefreshFNPHLaterDelegate refreshFNPHLaterDelegate_0;
	public static ConfigurationStatus.BTImportDelegate btimportDelegate_0;
	public static ConfigurationStatus.TBToBTFNDelegate tbtoBTFNDelegate_0;
	public static ConfigurationStatus.BTToBTFNDelegate bttoBTFNDelegate_0;
	public static ConfigurationStatus.AutoBetsMainDelegate autoBetsMainDelegate_0;

	/// <summary>Loss colour.</summary>
	public static Color smethod_0() => color_0;

	/// <summary>Normal state colour (line in use, bet sent).</summary>
	public static Color smethod_1() => color_3;

	/// <summary>Back colour of the current-expect panel and the idle bet button.</summary>
	public static Color smethod_2() => imkmxNjwOq() ? color_5 : color_3;

	/// <summary>Gain / highlight colour.</summary>
	public static Color smethod_4() => color_4;

	/// <summary>Warning colour.</summary>
	public static Color duTmTxKopf() => imkmxNjwOq() ? color_18 : color_4;

	/// <summary>The CXG look (search boxes, CXG images).</summary>
	public static bool imkmxNjwOq() => appType_0 == ConfigurationStatus.AppType.CXGGJ;

	/// <summary>App types that show the expect panel in the draw list instead of the top bar.</summary>
	public static bool smethod_16() => appType_0 == ConfigurationStatus.AppType.SKYGJ || appType_0 == ConfigurationStatus.AppType.TYUEGJ;

	/// <summary>Of those, the ones that search the platform list.</summary>
	public static bool smethod_17() => appType_0 == ConfigurationStatus.AppType.TYUEGJ;

	/// <summary>Ball image behind the draw number labels, in the panel colour.</summary>
	public static Image smethod_14()
	{
		// The 30×30 bitmap uses the default 32bpp ARGB format, so the pixels outside the circle
		// stay transparent. The caller owns the returned bitmap and must dispose it.
		Bitmap bitmap = new Bitmap(30, 30);
		// The Graphics and the brush are disposed here, before the bitmap is returned. The brush
		// colour comes from smethod_2 at call time.
		using (Graphics graphics = Graphics.FromImage(bitmap))
		using (SolidBrush brush = new SolidBrush(smethod_2()))
		{
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The circle starts at 1 and is 27 wide, so it ends at 28. That leaves a margin inside
			// the 30-pixel image so the anti-aliased edge is not clipped.
			graphics.FillEllipse(brush, 1, 1, 27, 27);
		}
		return bitmap;
	}

	/// <summary>The program's server address (no trailing '/'), base of Class21's endpoints.</summary>
	public static string smethod_9() => string_3648.TrimEnd('/');

	/// <summary>Referer sent with Class21's requests.</summary>
	public static string eixmymJvhb() => string_3648;

	/// <summary>Address of the (encrypted) platform list on the program's server.</summary>
	public static string smethod_18(string pName) => string_3648 + "PTList" + pName + ".txt";

	/// <summary>The data folder beside the program (created when missing).</summary>
	public static string smethod_19() => smethod_21(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));

	/// <summary>The saved platform list of this app.</summary>
	public static string smethod_20() => Path.Combine(smethod_19(), string_3647 + "PTList.txt");

	/// <summary>Folder of the downloaded notice images.</summary>
	public static string smethod_10() => smethod_21(Path.Combine(smethod_19(), "Image"));

	/// <summary>
	/// Directory.CreateDirectory creates any missing parent folders and does nothing when the
	/// folder already exists. Because of this, smethod_19, smethod_20 and smethod_10 touch the disk
	/// on every call, and an unwritable location makes them throw.
	/// </summary>
	private static string smethod_21(string pPath)
	{
		Directory.CreateDirectory(pPath);
		return pPath;
	}
}

/// <summary>The expects a simulated replay (模拟验证) steps through, oldest first.</summary>
internal class MNYZ
{
	/// <summary>
	/// Holds the caller's list by reference, so later changes the caller makes to that list show
	/// here.
	/// </summary>
	private readonly List<string> list_0;

	/// <summary>
	/// Cursor into list_0. It starts at 0 and CountNextExpect never moves it past Count - 1.
	/// </summary>
	private int int_0;

	public MNYZ(List<string> pExpectList)
	{
		list_0 = pExpectList;
	}

	/// <summary>
	/// With an empty list, Count is 0 and both CurrentExpect and EndExpect throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	public int Count => list_0.Count;

	public string CurrentExpect => list_0[int_0];

	public string EndExpect => list_0[list_0.Count - 1];

	/// <summary>Index in Class11.list_0 (newest first) of the latest draw before CurrentExpect.</summary>
	public int CurrentIndex => Class11.list_0.FindIndex(t => t.Expect == CurrentExpect) + 1;

	/// <summary>
	/// The cursor stops at the last entry. For example, with Count 3 it moves 0 → 1 → 2, and
	/// further calls leave it at 2. CurrentExpect equal to EndExpect therefore marks the end of the
	/// replay.
	/// </summary>
	public void CountNextExpect()
	{
		if (int_0 < list_0.Count - 1)
		{
			int_0++;
		}
	}
}
