/*
 * Holds the main window's designer control fields together with helper properties that build
 * storage folder paths and find the current and next expect. Every path starts from the string
 * returned by Class1.smethod_58() and is rebuilt on each read, so it follows whatever that call
 * and the Class11 state return at that moment. The expect properties branch on Class11.bool_20:
 * when it is set they read Class11.mnyz_0, and otherwise they fall back to the Lbl_NextExpect
 * label text or to index 0 of Class11.list_0. SaveErrorVerifyCode moves a verification image into
 * the error folder under a name built from the current time.
 */
using IntelligentPlanning.CustomControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// None of the control fields below has an initializer here, so each one stays null until
		/// something else assigns it. Any code that touches a control before then throws a
		/// NullReferenceException.
		/// </summary>
		private Panel Pnl_Main;

		private Panel Pnl_OpenData;

		private Panel Pnl_DataMain;

		private Panel Pnl_UserLogin1;

		private Label Lbl_BetsExpectValue;

		private Label Lbl_BetsExpectKey;

		private Panel Pnl_DataTop;

		private Label Lbl_BankBalanceValue;

		private Label Lbl_BankBalanceKey;

		private Label Lbl_SelectBalanceType;

		private Label Lbl_IDValue;

		private Label Lbl_IDKey;

		private Label Lbl_KSStopBets;

		private Label Lbl_YLStopBets;

		private Label Lbl_StopBets;

		private Panel Pnl_DataBottom1;

		private Panel Pnl_UserLogin2;

		private Label Lbl_PW;

		private Label Lbl_ID;

		private Panel Pnl_Bets;

		/// <summary>
		/// NumTextBox comes from the IntelligentPlanning.CustomControls namespace imported above,
		/// not from System.Windows.Forms.
		/// </summary>
		private NumTextBox Txt_KSStopBets;

		private NumTextBox Txt_YLStopBets;

		/// <summary>
		/// The type is written out in full because both System.Threading and System.Windows.Forms
		/// are imported and each defines a Timer, so the bare name would be ambiguous. A Forms
		/// timer raises its Tick event on the UI thread.
		/// </summary>
		private System.Windows.Forms.Timer timer_0;

		private Panel Pnl_Bets1;

		private Panel Pnl_Bets2;

		private Panel Pnl_PlanList;

		/// <summary>
		/// This is the only public field in the list, so any code holding a reference to the window
		/// can read or replace the progress form.
		/// </summary>
		public FrmRunProgress runProgress;

		/// <summary>
		/// The grids use the CustomDataGridView type from the welteno namespace rather than the
		/// standard DataGridView.
		/// </summary>
		private welteno.CustomDataGridView Egv_PlanList;

		private Panel Pnl_PlanListTop;

		private Label Lbl_BetsGainPlanValue;

		private Label Lbl_BetsGainPlanKey;

		private Panel Pnl_BetsInfoTop2;

		private Button Btn_Bets;

		private Label Lbl_LoginHint;

		private Label Lbl_ContactHint;

		private Panel Pnl_Top;

		private ToolTip toolTip_0;

		private NotifyIcon notifyIcon_0;

		private ContextMenuStrip Cms_Menu;

		private ToolStripMenuItem Tsm_Vis;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem Tsm_Colse;

		private Panel Pnl_BetsLeft;

		private Panel Pnl_BetsRight;

		private Panel Pnl_BetsInfoMain;

		private Label Lbl_LoginPT;

		private TabControl Tab_Main;

		private TabPage Tap_ZDBets;

		private DateTimePicker Dtp_BetsBeginTime;

		private CheckBox Ckb_BetsBeginTime;

		private DateTimePicker Dtp_BetsEndTime;

		private CheckBox Ckb_BetsEndTime;

		private Panel Pnl_BetsInfoTop1;

		private NumTextBox Txt_MN1;

		private CheckBox Ckb_MN1;

		private NumTextBox Txt_MN2;

		private CheckBox Ckb_MN2;

		private Panel Pnl_RrfreshPT;

		private welteno.CustomDataGridView Egv_PTLineList;

		private Panel Pnl_PTRefresh;

		private CheckBox Ckb_PlaySound;

		private Label Lbl_BetsKey;

		private Label Lbl_BetsValue;

		private TabPage Tap_Scheme;

		private Panel Pnl_Scheme;

		private Panel Pnl_SchemeLeft;

		private Panel Pnl_SchemeMain;

		private welteno.CustomDataGridView Egv_SchemeList;

		private Panel Pnl_SchemeTop2;

		private Panel Pnl_SchemeTop1;

		private Panel Pnl_SchemeInfo;

		private Label Lbl_FNName;

		private Label Lbl_FNCHType;

		private ComboBox Cbb_FNCHType;

		private TextBox Txt_FNName;

		private NumTextBox Txt_MN4;

		private CheckBox Ckb_MN4;

		private NumTextBox Txt_MN3;

		private CheckBox Ckb_MN3;

		private Panel Pnl_BetsInfoTop;

		private Panel Pnl_BetsInfoTopLeft;

		private Panel Pnl_BetsInfoTopMain;

		private Panel Pnl_BetsInfoTopRight;

		private Label Lbl_MNBetsGainPlanValue;

		private Label Lbl_MNBetsGainPlanKey;

		private Label Lbl_MNBets;

		private Label Lbl_MNBetsMoneyPlanValue;

		private Label Lbl_MNBetsMoneyPlanKey;

		private Label Lbl_BetsMoneyPlanValue;

		private Label Lbl_BetsMoneyPlanKey;

		private TabPage Tap_LSData;

		private Panel Pnl_LSData;

		private Panel Pnl_LSDataTop;

		private Label Lbl_LSDate;

		private DateTimePicker Dtp_LSDataRange;

		private Label Lbl_LSLotteryKey;

		private ComboBox Cbb_LSFN;

		private Label Lbl_LSFN;

		private Button Btn_LSRefresh;

		private Panel Pnl_LSDataMain;

		private welteno.CustomDataGridView Egv_LSDataList;

		private Panel Pnl_BetsInfoMN;

		private CheckBox Ckb_LSBJ;

		private ComboBox Cbb_LSBJType;

		private NumericUpDown Nm_LSBJExpect;

		private Label Lbl_LSBJExpect2;

		private ComboBox Cbb_BetsEndType;

		private RadioButton Rdb_LSBJExpect;

		private RadioButton Rdb_LSBJType;

		private Panel Pnl_BetsInfoTopRight1;

		private CheckBox Ckb_LSAutoRefresh;

		private TabPage Tap_BTCount;

		private TabPage Tap_TJData;

		private Panel Pnl_TJData;

		private Panel Pnl_TJDataMain;

		private welteno.CustomDataGridView Egv_TJDataList1;

		private Panel Pnl_TJDataTop;

		private DateTimePicker Dtp_TJDataRange1;

		private Label Lbl_TJDataRange;

		private Label Lbl_TJData;

		private Label Lbl_TJFN;

		private ComboBox Cbb_TJFN;

		private Label Lbl_TJLotteryKey;

		private Label Lbl_TJPrizeKey;

		private NumTextBox Txt_TJPrize;

		private DateTimePicker Dtp_TJTimeRange2;

		private Label Lbl_TJTime;

		private DateTimePicker Dtp_TJTimeRange1;

		private CheckBox Ckb_TJTimeRange;

		private CheckBox Ckb_TJReset;

		private DateTimePicker Dtp_TJDataRange2;

		private Panel Pnl_TJRight1;

		private Button Btn_TJRefresh;

		private Panel Pnl_TJDataTop1;

		private Label Pnl_TJDataHint;

		private Panel Pnl_TJDataTop2;

		private Panel Pnl_TJDataFind;

		private welteno.CustomDataGridView Egv_TJDataList2;

		private Label Lbl_TJFindXS;

		private Label Lbl_LSRefreshHint;

		private CheckBox Ckb_ViewTop;

		private Panel Pnl_TJRight3;

		private Label Lbl_TJRefreshHint;

		private Label Lbl_BetsCountValue;

		private Label Lbl_BetsCountKey;

		private TextBox Txt_ID;

		private TextBox Txt_PW;

		private CheckBox Ckb_TJTop;

		private Label Lbl_Lottery;

		private Panel Pnl_LTUserInfo;

		private CheckBox Ckb_RrfreshPT;

		private CheckBox Ckb_LeftInfo;

		private Panel Pnl_AppName;

		private TextBox Txt_AppName;

		private Label Lbl_AppName;

		private CheckBox Ckb_Data;

		private CheckBox Ckb_OpenHint;

		private FNDMLHLine FN_DMLH;

		private Label Lbl_BetsTime2;

		private Label Lbl_BetsTime1;

		private NumericUpDown Nm_BetsTime;

		private TabPage Tap_BTFN;

		private Panel Pnl_BTFN;

		private Panel Pnl_BTFNMain;

		private welteno.CustomDataGridView Egv_BTFNTimesList;

		private Panel Pnl_TimesBottom;

		private Panel Pnl_BTFNList;

		private welteno.CustomDataGridView Egv_BTFNMain;

		private Panel Pnl_FNBottom;

		private Label Lbl_ZQLValue;

		private Label Lbl_ZQLKey;

		private Label Lbl_LGMaxValue;

		private Label Lbl_LGMaxKey;

		private Label Lbl_LZMaxValue;

		private Label Lbl_LZMaxKey;

		private ComboBox Cbb_TJPrize;

		private Label Lbl_TJPlayValue;

		private NumericUpDown Nm_TJFindXS;

		private Label Lbl_LSLotteryValue;

		private Label Lbl_TJLotteryValue;

		private Label Lbl_TJPlayKey;

		private FNGJKMTMLine FN_GJKMTM;

		private StatusStrip Stp_Hint;

		private ToolStripStatusLabel Tsp_PeopleKey;

		private ToolStripStatusLabel Tsp_PeopleValue;

		private ToolStripStatusLabel Tsp_LoginKey;

		private ToolStripStatusLabel Tsp_LoginValue;

		private CheckBox Ckb_CloseMin;

		private ToolStripStatusLabel Tsp_QQKey;

		private ToolStripStatusLabel Tsp_QQValue;

		private Panel Pnl_LSDataTop1;

		private Panel Pnl_LSDataRight;

		private Panel Pnl_LSDataLeft;

		private Label Lbl_LSPlayKey;

		private Label Lbl_LSPlayValue;

		private FNLRWCHLine FN_LRWCH;

		private FNWJJHLine FN_WJJH;

		private CheckBox Ckb_BetsSort;

		private Panel Pnl_BetsInfoTop2Left;

		private CheckBox Ckb_BTFNEditSkip;

		private NumericUpDown Nm_BTFNEdit;

		private ComboBox Cbb_BTFNEdit;

		private Label Lbl_BTFNEdit;

		private Label Lbl_IDHint;

		private ToolStripStatusLabel Tsp_QQGroupKey;

		private ToolStripStatusLabel Tsp_QQGroupValue;

		private FNSJCHLine FN_SJCH;

		private Panel Pnl_DataBottom;

		private welteno.CustomDataGridView Egv_DataList;

		private Panel Pnl_GG;

		private PictureSwitch Piw_Main;

		private CheckBox Ckb_FNLT;

		private ErrorProvider errorProvider_0;

		private FNGJDMLHLine FN_GJDMLH;

		private ToolStripStatusLabel Tsp_HintKey;

		private ToolStripStatusLabel Tsp_Hint;

		private FNYLCHLine FN_YLCH;

		private FNZJCHLine FN_ZJCH;

		private FNKMTMLine FN_KMTM;

		private Label Lbl_FNEncrypt;

		private CheckBox Ckb_PlanShowHide;

		private Panel Pnl_BetsInfoExpect;

		private CheckBox Ckb_MNBets;

		private CheckBox Ckb_DQStopBets;

		private CheckBox Ckb_SBStopBets;

		private Panel Pnl_LTUserInfoTop;

		private Panel Pnl_BetsInfoMNRight;

		private Panel Pnl_PlanListBottom;

		private CheckBox Ckb_DeleteExpect;

		private NumericUpDown Nm_DeleteExpect;

		private Panel Pnl_Info;

		private Panel Pnl_InfoRight;

		private Panel Pnl_Scroll;

		private ScrollingText Sct_Notice;

		private Panel Pnl_NoticeLeft;

		private PictureBox Pic_Notice;

		private BTCount BT_Main;

		private TabPage Tap_TBCount;

		private TBCount TB_Main;

		private Label Lbl_GJFNEncrypt;

		private FNGDQMLine FN_GDQM;

		private Label Lbl_BetsHint;

		private Panel Pnl_CurrentExpect;

		private Panel Pnl_CurrentCode1;

		private Label Lbl_CurrentCode2;

		private Label Lbl_CurrentCode1;

		private Label Lbl_CurrentCode5;

		private Label Lbl_CurrentCode4;

		private Label Lbl_CurrentCode3;

		private Panel Pnl_CurrentCode2;

		private PK10CodeLineSmall PK_CodeSmall;

		private PK6CodeLineSmall PK6CodeSmall;

		private Label Lbl_NextExpect;

		private Label Lbl_NextTime;

		private Label Lbl_CurrentExpect;

		private CheckBox Ckb_DeleteLine;

		private CheckBox Ckb_AddLine;

		private CheckBox Ckb_RrfreshPTLine;

		private CheckBox Ckb_RefreshUser;

		private CheckBox Ckb_Login;

		private CheckBox Ckb_ClearBetsList;

		private CheckBox Ckb_AddScheme;

		private CheckBox Ckb_CopyScheme;

		private CheckBox Ckb_DeleteScheme;

		private CheckBox Ckb_EditScheme;

		private CheckBox Ckb_BatchEdit;

		private CheckBox Ckb_SaveScheme;

		private CheckBox Ckb_CancelScheme;

		private CheckBox Ckb_LSStop;

		private CheckBox Ckb_TJStop;

		private CheckBox Ckb_TJFindXS;

		private CheckBox Ckb_AutoSizeTJ;

		private CheckBox Ckb_DeleteBTFN;

		private CheckBox Ckb_AddBTFN;

		private CheckBox Ckb_BTFNEdit;

		private CheckBox Ckb_SaveTimes;

		private CheckBox Ckb_DeleteTimes;

		private CheckBox Ckb_AddTimes;

		private CheckBox Ckb_EditTimes;

		private CheckBox Ckb_ClearTimes;

		private CheckBox Ckb_TBCount;

		private CheckBox Ckb_AppName;

		private CheckBox Ckb_PWPaste;

		private CheckBox Ckb_PWClear;

		private Label Lbl_AppHint;

		private TabPage Tap_ZBJ;

		private CheckBox Ckb_ShowHideUser;

		private Panel Pnl_SchemeBottom;

		private CheckBox Ckb_ShareSchemeManage;

		private CheckBox Ckb_ShareScheme;

		private CheckBox Ckb_SuperEncrypt;

		private CheckBox Ckb_ExportScheme;

		private CheckBox Ckb_ImportScheme;

		private CheckBox Ckb_ClearScheme;

		private ToolTip toolTip_Hint;

		private Panel Pnl_BetsType;

		private RadioButton Rdb_ShareBets;

		private RadioButton Rdb_CGBets;

		private CheckBox Ckb_ShareBetsManage;

		private Label Lbl_ShareBetsHint;

		private TabPage Tap_Setting;

		private Panel Pnl_Setting;

		private welteno.CustomDataGridView Egv_ShowTapList;

		private TabPage Tap_HJFG;

		private HJFGCount HJFG_Main;

		private TabPage Tap_TrendView;

		private TrendView TV_Main;

		private TabPage Tap_FNPH;

		private FNPHLine FNPH_Main;

		private TabPage Tap_ShrinkEX;

		private ShrinkEX SK_EX;

		private TabPage Tap_ShrinkSX;

		private ShrinkSX SK_SX;

		private Panel Pnl_SchemeShare;

		private FNLHKMTMLine FN_LHKMTM;

		private Panel Pnl_PlanListExTop;

		private NumericUpDown Nm_ZTTimes;

		private CheckBox Ckb_ZTTimes;

		private Label Lbl_ZTYLHTValue;

		private Label Lbl_ZTYLHTKey;

		private NumTextBox Txt_ZTYLHT;

		private CheckBox Ckb_ZTYLHT;

		private Label Lbl_ZTYLHTGainValue;

		private Label Lbl_ZTYLHTGainKey;

		private Label Lbl_ZTTimes;

		private ComboBox Cbb_ZTTimes;

		private CheckBox Ckb_DownMore;

		private CheckBox Ckb_TJPT;

		private ImageComboBox Cbb_LoginPT;

		private ImageComboBox Cbb_BalanceType;

		private Label Lbl_FNZJHTValue;

		private Label Lbl_FNZJHTKey;

		private CheckBox Ckb_FNZJHT;

		private NumTextBox Txt_SLTT;

		private CheckBox Ckb_SLTT;

		private NumTextBox Txt_XYPT;

		private NumTextBox Txt_FNZJHT;

		private CheckBox Ckb_XYPT;

		private Panel Pnl_Expect;

		private CheckBox Ckb_HMBG;

		private ComboBox Cbb_MNBets;

		private FNCJKMTMLine FN_CJKMTM;

		private CheckBox Ckb_CJKMTM;

		private Label Lbl_GBQKCKGainValue;

		private Label Lbl_GBQKCKGainKey;

		private Label Lbl_GBQKCKValue;

		private Label Lbl_GBQKCKKey;

		private NumTextBox Txt_GBQKCK;

		private CheckBox Ckb_GBQKCK;

		private CheckBox Ckb_GFCP;

		private CheckBox Ckb_PCRFDatePlanBets;

		private FNZHFNCHLine FN_ZHFNCH;

		private NumTextBox Txt_ZTCJHT;

		private Label Lbl_ZTCJHTValue;

		private Label Lbl_ZTCJHTKey;

		private CheckBox Ckb_ZTCJHT;

		private Label Lbl_MNYZExpect;

		private ImageComboBox Cbb_MNYZExpect1;

		private CheckBox Ckb_MNYZ;

		private Label Lbl_MNYZCountValue;

		private Label Lbl_MNYZCountKey;

		private ImageComboBox Cbb_MNYZExpect2;

		private Panel Pnl_MNYZ;

		private Panel Pnl_DeleteExpect;

		private FNZHFNLTLine FN_ZHFNLT;

		private CheckBox Ckb_CombinaBets;

		private NumericUpDown Nm_MTTZExpect;

		private CheckBox Ckb_MTTZExpect;

		private DateTimePicker Dtp_MTTZTime;

		private Label Lbl_MTTZExpect;

		private Panel Pnl_TJRight2;

		private CheckBox Ckb_ImportCXG;

		private CheckBox Ckb_SaveLog;

		private CheckBox Ckb_QSGain;

		private TabControl Tab_PlanListExTop;

		private TabPage Tap_ExHT;

		private TabPage Tap_ExTT;

		private TabPage Tap_ExMain;

		private CheckBox Ckb_LHBT;

		private Label Lbl_DQYLHTValue;

		private Label Lbl_DQYLHTKey;

		private CheckBox Ckb_DQYLHT;

		private NumTextBox Txt_DQYLHT;

		private Label Lbl_BDHTValue;

		private Label Lbl_BDHTKey;

		private CheckBox Ckb_BDHT;

		private Label Lbl_DFNYLHTValue;

		private Label Lbl_DFNYLHTKey;

		private CheckBox Ckb_DFNYLHT;

		private NumTextBox Txt_DFNYLHT;

		private CheckBox Ckb_BQKJ;

		private CheckBox Ckb_DownMore1;

		private CheckBox Ckb_BDQKCK;

		private CheckBox Ckb_MultiDevice;

		private ImageComboBox Cbb_Lottery;

		private TabPage Tap_ExecutionHistory;

		/// <summary>
		/// Holds an IContainer, which in WinForms usually collects designer-created components such
		/// as timers, tooltips and notify icons so they can be disposed together.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Declared without an initializer, so the list is null until it is assigned. Adding to it
		/// before then throws.
		/// </summary>
		private List<CheckBox> checkBoxList;

		private welteno.CustomDataGridView egv_ExecutionHistory;
		private Panel Pnl_CurrentOpenCode;
		private Label lbl_currentOpenCode;
		private Panel Pnl_PK6OpenCode;
		private Label lbl_pk6OpenCode;
		private GroupBox gb_currency;
		private RadioButton rb_currency_usd;
		private RadioButton rb_currency_rmb;

        /// <summary>
        /// The result always ends with a backslash, so callers can append a file name directly, as
        /// VerifyCodeFile does.
        /// </summary>
        public static string VerifyCodePath
		{
			get
			{
				return Class1.smethod_58() + "\\VerifyCode\\";
			}
		}

		/// <summary>
		/// The file name is fixed, so only one verification image can sit at this path at any time.
		/// </summary>
		public static string VerifyCodeFile
		{
			get
			{
				return AutoBetsWindow.VerifyCodePath + "VerifyCode.png";
			}
		}

		/// <summary>
		/// This error folder lives under VerifyCodePath. SaveErrorVerifyCode moves rejected images
		/// here.
		/// </summary>
		public static string VerifyCodeErrorPath
		{
			get
			{
				return AutoBetsWindow.VerifyCodePath + "\\ErrorList\\";
			}
		}

		/// <summary>
		/// This folder sits beside the VerifyCode folder under the same base directory returned by
		/// Class1.smethod_58().
		/// </summary>
		public static string BTFNPath
		{
			get
			{
				return Class1.smethod_58() + "\\GJBTScheme\\";
			}
		}

		public string NextExpect
		{
			get
			{
				string result = "";
				// When Class11.bool_20 is set, the next expect comes from Class11.mnyz_0 and the
				// label is ignored. Otherwise the value is parsed from the on-screen label text.
				bool bool_ = Class11.bool_20;
				string result2;
				if (bool_)
				{
					result = Class11.mnyz_0.CurrentExpect;
					result2 = result;
				}
				else
				{
					result = this.Lbl_NextExpect.Text;
					bool flag = result != "";
					bool flag2 = flag;
					if (flag2)
					{
						// Takes the second space-separated token, so a label reading "abc 123"
						// yields "123". Any non-empty label without a space makes index [1] throw
						// IndexOutOfRangeException. An empty label skips the split and returns "".
						result = result.Split(new char[]
						{
							' '
						})[1];
					}
					result2 = result;
				}
				return result2;
			}
		}

		public string GetOpenDataFirstExpectString
		{
			get
			{
				// A null from GetOpenDataFirstExpect becomes "", so callers get a string in every
				// case and never a null.
				ConfigurationStatus.OpenData getOpenDataFirstExpect = this.GetOpenDataFirstExpect;
				return (getOpenDataFirstExpect == null) ? "" : getOpenDataFirstExpect.Expect;
			}
		}

		public ConfigurationStatus.OpenData GetOpenDataFirstExpect
		{
			get
			{
				// The index is 0 unless the Class11.mnyz_0 state supplies one. See
				// GetOpenDataFirstExpectIndex.
				int getOpenDataFirstExpectIndex = this.GetOpenDataFirstExpectIndex;
				ConfigurationStatus.OpenData result;
				// Only the upper bound is checked. With 3 items, index 3 returns null instead of
				// throwing, and an empty list returns null for index 0. A negative index other
				// than -1 would reach the indexer and throw ArgumentOutOfRangeException.
				if (Class11.list_0.Count > getOpenDataFirstExpectIndex)
				{
					result = Class11.list_0[getOpenDataFirstExpectIndex];
				}
				else
				{
					result = null;
				}
				return result;
			}
		}

		public int GetOpenDataFirstExpectIndex
		{
			get
			{
				// The result defaults to 0, the first entry of Class11.list_0. That default is
				// kept when Class11.bool_20 is false, when Class11.mnyz_0 is null, or when its
				// CurrentIndex is -1. For example, CurrentIndex -1 gives 0 and CurrentIndex 5
				// gives 5.
				int result = 0;
				bool flag = !Class11.bool_20;
				if (!flag)
				{
					flag = (Class11.mnyz_0 == null);
					if (!flag)
					{
						int currentIndex = Class11.mnyz_0.CurrentIndex;
						int num = -1;
						flag = (currentIndex != num);
						if (flag)
						{
							result = Class11.mnyz_0.CurrentIndex;
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Builds a folder for each combination of platform, lottery and account. IDs "P", "L" and
		/// "A" give base\BetsPlanList\P\L\A\. Class11.ptbase_0, the lottery inside
		/// configurationStatus_0, and scaccountData_0 must all be non-null, or reading their IDs
		/// throws. A null ID string itself is treated as empty by string.Concat, which merges two
		/// levels of the path.
		/// </summary>
		public string BetsPlanListPath
		{
			get
			{
				return string.Concat(new string[]
				{
					Class1.smethod_58(),
					"\\BetsPlanList\\",
					Class11.ptbase_0.PTID,
					"\\",
					Class11.configurationStatus_0.Lottery.ID,
					"\\",
					Class11.scaccountData_0.ID,
					"\\"
				});
			}
		}

		/// <summary>
		/// This is the parent of SchemePath: the same Scheme folder without the lottery group
		/// subfolder.
		/// </summary>
		public string SchemeOldPath
		{
			get
			{
				return Class1.smethod_58() + "\\Scheme\\";
			}
		}

		/// <summary>
		/// Splits schemes by Lottery.GroupString, so lotteries that share a group string share one
		/// scheme folder. Switching the lottery in configurationStatus_0 changes the path returned
		/// by the next read.
		/// </summary>
		public string SchemePath
		{
			get
			{
				return Class1.smethod_58() + "\\Scheme\\" + Class11.configurationStatus_0.Lottery.GroupString + "\\";
			}
		}

		public void SaveErrorVerifyCode(string pFile)
		{
			// The folder is read once into a local and used twice, so the call below and the
			// destination path refer to the same folder.
			string text = AutoBetsWindow.VerifyCodeErrorPath;
			// The name embeds DateTime.Now as an OLE Automation date, which is a double formatted
			// with the current culture, so the decimal separator can differ between machines. Two
			// calls within the same clock tick produce the same name.
			string text2 = text + string.Format("VerifyCode_{0}.png", DateTime.Now.ToOADate());
			// Class1.smethod_129 receives the target folder before the move, so any folder work it
			// does happens before File.Move needs the folder.
			Class1.smethod_129(text);
			// This is a move, not a copy, so pFile no longer exists at its old path afterwards.
			// File.Move throws IOException if the destination name already exists, and
			// FileNotFoundException if pFile is missing.
			File.Move(pFile, text2);
		}
	}
}
