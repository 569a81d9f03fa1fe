/*
 * A WinForms user control that edits one FNCJKMTM scheme: a drawn-number tab with its own play
 * type, a bet-number tab, play and unit choices, a multiplier plan and a collapsible panel of
 * extra settings. SetControlValue copies a scheme object into the controls, and GetControlValue
 * validates the controls and builds a new FNCJKMTM, returning null with a message in pError at the
 * first failed check. Between those calls, event handlers keep dependent inputs enabled or visible
 * and recount entered numbers as text, play or positions change. visibleMore is shared by
 * SetControlValue, the "more" button and GetControlValue. SetControlInfoByReg sets the path that
 * SaveControlInfoByReg writes to, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning.CustomControls
{
	public class FNCJKMTMLine : UserControl
	{
		private IContainer components = null;

		/// <summary>
		/// Assigned in the Load handler, so it stays null until the control has loaded.
		/// </summary>
		public List<Label> LabelList = null;

		public List<Button> ButtonList = null;

		/// <summary>
		/// Empty until SetControlInfoByReg builds it from the caller's path plus this control's
		/// Name.
		/// </summary>
		private string regConfigPath = "";

		private List<Control> regValueControls = null;

		private List<Control> regStateControls = null;

		/// <summary>
		/// Controls shown or hidden together by RefreshMoreVisible; it holds only Pnl_More.
		/// </summary>
		private List<Control> moreControls = null;

		/// <summary>
		/// Order matters: index 0 to 4 holds Ckb_WZ1 to Ckb_WZ5, and the default-selection loop
		/// counts from index 4 downwards.
		/// </summary>
		private List<CheckBox> rxCheckBoxes = null;

		/// <summary>
		/// Same layout as rxCheckBoxes, but for the position boxes on the drawn-number tab.
		/// </summary>
		private List<CheckBox> kcRxCheckBoxes = null;

		/// <summary>
		/// Whether the extra-settings panel is expanded; it is loaded from and saved back into the
		/// scheme, so the layout persists.
		/// </summary>
		private bool visibleMore = false;

		/// <summary>
		/// Guards the Load handler so its styling and hint setup run only once, even if Load fires
		/// again.
		/// </summary>
		private bool isLoaded = false;

		private Label Lbl_Name;

		private TextBox Txt_BTPlan;

		private Label Lbl_FBType;

		private Label Lbl_Mode;

		private ComboBox Cbb_Mode;

		private ComboBox Cbb_FBType;

		private Label Lbl_MNBets;

		private NumTextBox Txt_MN4;

		private CheckBox Ckb_MN4;

		private NumTextBox Txt_MN3;

		private CheckBox Ckb_MN3;

		private NumTextBox Txt_MN2;

		private CheckBox Ckb_MN2;

		private NumTextBox Txt_MN1;

		private CheckBox Ckb_MN1;

		private NumTextBox Txt_YLStopBets;

		private Label Lbl_StopBets;

		private CheckBox Ckb_YLStopBets;

		private CheckBox Ckb_KSStopBets;

		private NumTextBox Txt_KSStopBets;

		private RadioButton Rdb_CodeType2;

		private RadioButton Rdb_CodeType1;

		private Label Lbl_CodeType;

		private RadioButton Rdb_BTPlan;

		private Panel Pnl_CodeType;

		private Panel Pnl_Times;

		private RadioButton Rdb_BTFN;

		private ComboBox Cbb_BTFN;

		private ComboBox Cbb_PlayName;

		private ComboBox Cbb_PlayType;

		private Label Lbl_PlayType;

		private Label Lbl_PlayName;

		private ComboBox Cbb_Unit;

		private Label Lbl_Unit;

		private Panel Pnl_More;

		private Label Lbl_MoreHint;

		private Label Lbl_ModeExpect;

		private NumericUpDown Nm_ModeExpect;

		private CheckBox Ckb_BetsJK;

		private TextBox Txt_BetsJK;

		private ErrorProvider Err_Hint;

		private Label Ckb_BetsJKMode;

		private ComboBox Cbb_BetsJKMode;

		private BetsTimeLine BT_Time;

		private Panel Pnl_MainInfo;

		private NumericUpDown Nm_KSHT;

		private Label Lbl_KSHT;

		private NumTextBox Txt_KSHT;

		private CheckBox Ckb_KSHT;

		private NumericUpDown Nm_YLHT;

		private Label Lbl_YLHT;

		private Label Lbl_YKHT;

		private NumTextBox Txt_YLHT;

		private CheckBox Ckb_YLHT;

		private Panel Pnl_RX;

		private CheckBox Ckb_WZ5;

		private CheckBox Ckb_WZ4;

		private CheckBox Ckb_WZ3;

		private CheckBox Ckb_WZ2;

		private Label Lbl_RXZJ;

		private NumTextBox Txt_RXZJ;

		private CheckBox Ckb_WZ1;

		private CheckBox Ckb_EditJK;

		private CheckBox Ckb_More;

		private CheckBox Ckb_BTCount;

		private CheckBox Ckb_BTFN;

		private TabControl Tab_Main;

		private TabPage Tap_KCValue;

		private Panel Pnl_KCValue;

		private TabPage Tap_BetsValue;

		private Panel Pnl_BetsValue;

		private RichTextBox Txt_BetsValue;

		private Label Lbl_BetsValueCount;

		private Label Lbl_BetsValue;

		private RichTextBox Txt_KCValue;

		private Label Lbl_KCValueCount;

		private Label Lbl_KCValue;

		private ComboBox Cbb_KCPlayName;

		private ComboBox Cbb_KCPlayType;

		private Label Lbl_KCPlayType;

		private Label Lbl_KCPlayName;

		private Panel Pnl_KCRX;

		private CheckBox Ckb_KCWZ5;

		private CheckBox Ckb_KCWZ4;

		private CheckBox Ckb_KCWZ3;

		private CheckBox Ckb_KCWZ2;

		private Label Lbl_KCRXZJ;

		private TextBox Txt_KCRXZJ;

		private CheckBox Ckb_KCWZ1;

		private ContextMenuStrip contextMenuStrip;

		public string Hint
		{
			get
			{
				return Lbl_Name.Text;
			}
			set
			{
				Lbl_Name.Text = value;
			}
		}

		/// <summary>
		/// Key for the bet-number play, formed by joining the type text and the name text with no
		/// separator.
		/// </summary>
		public string Play
		{
			get
			{
				string text = Cbb_PlayType.Text;
				string text2 = Cbb_PlayName.Text;
				return text + text2;
			}
		}

		/// <summary>
		/// Play details for the bet-number tab, looked up from the two combo texts; the counting
		/// and validation code reads CodeCount, Play and IndexList from it.
		/// </summary>
		public ConfigurationStatus.PlayBase PlayInfo
		{
			get
			{
				string text = Cbb_PlayType.Text;
				string text2 = Cbb_PlayName.Text;
				return Class1.smethod_289(text, text2);
			}
		}

		/// <summary>
		/// Drawn-number counterpart of Play, built from the KC combo boxes.
		/// </summary>
		public string KCPlay
		{
			get
			{
				string text = Cbb_KCPlayType.Text;
				string text2 = Cbb_KCPlayName.Text;
				return text + text2;
			}
		}

		/// <summary>
		/// Drawn-number counterpart of PlayInfo; UpdateKCValueCount and the KC checks in
		/// GetControlValue use it.
		/// </summary>
		public ConfigurationStatus.PlayBase PlayBase_0
		{
			get
			{
				string text = Cbb_KCPlayType.Text;
				string text2 = Cbb_KCPlayName.Text;
				return Class1.smethod_289(text, text2);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every child control, sets its layout and wires its events. Pnl_More and all RX
		/// position boxes and labels start hidden until a play choice or the "more" button shows
		/// them. The mode-type and doubling-type combos list their items in an order that GetMode
		/// and GetFBType map straight to enum values.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resourceManager = new ComponentResourceManager(typeof(FNCJKMTMLine));
			Lbl_Name = new Label();
			Txt_BTPlan = new TextBox();
			Lbl_FBType = new Label();
			Lbl_Mode = new Label();
			Cbb_Mode = new ComboBox();
			Cbb_FBType = new ComboBox();
			Lbl_MNBets = new Label();
			Txt_MN4 = new NumTextBox();
			Ckb_MN4 = new CheckBox();
			Txt_MN3 = new NumTextBox();
			Ckb_MN3 = new CheckBox();
			Txt_MN2 = new NumTextBox();
			Ckb_MN2 = new CheckBox();
			Txt_MN1 = new NumTextBox();
			Ckb_MN1 = new CheckBox();
			Txt_YLStopBets = new NumTextBox();
			Lbl_StopBets = new Label();
			Ckb_YLStopBets = new CheckBox();
			Ckb_KSStopBets = new CheckBox();
			Txt_KSStopBets = new NumTextBox();
			Rdb_CodeType2 = new RadioButton();
			Rdb_CodeType1 = new RadioButton();
			Lbl_CodeType = new Label();
			Rdb_BTPlan = new RadioButton();
			Pnl_CodeType = new Panel();
			Pnl_Times = new Panel();
			Ckb_BTCount = new CheckBox();
			Ckb_BTFN = new CheckBox();
			Cbb_BTFN = new ComboBox();
			Rdb_BTFN = new RadioButton();
			Cbb_PlayName = new ComboBox();
			Cbb_PlayType = new ComboBox();
			Lbl_PlayType = new Label();
			Lbl_PlayName = new Label();
			Cbb_Unit = new ComboBox();
			Lbl_Unit = new Label();
			Pnl_More = new Panel();
			Nm_KSHT = new NumericUpDown();
			Lbl_KSHT = new Label();
			Txt_KSHT = new NumTextBox();
			Ckb_KSHT = new CheckBox();
			Nm_YLHT = new NumericUpDown();
			Lbl_YLHT = new Label();
			Lbl_YKHT = new Label();
			Txt_YLHT = new NumTextBox();
			Ckb_YLHT = new CheckBox();
			BT_Time = new BetsTimeLine();
			Lbl_ModeExpect = new Label();
			Nm_ModeExpect = new NumericUpDown();
			Lbl_MoreHint = new Label();
			Ckb_BetsJK = new CheckBox();
			Txt_BetsJK = new TextBox();
			Err_Hint = new ErrorProvider(components);
			Ckb_BetsJKMode = new Label();
			Cbb_BetsJKMode = new ComboBox();
			Pnl_MainInfo = new Panel();
			Tab_Main = new TabControl();
			Tap_KCValue = new TabPage();
			Pnl_KCValue = new Panel();
			Pnl_KCRX = new Panel();
			Ckb_KCWZ5 = new CheckBox();
			Ckb_KCWZ4 = new CheckBox();
			Ckb_KCWZ3 = new CheckBox();
			Ckb_KCWZ2 = new CheckBox();
			Lbl_KCRXZJ = new Label();
			Txt_KCRXZJ = new TextBox();
			Ckb_KCWZ1 = new CheckBox();
			Txt_KCValue = new RichTextBox();
			Lbl_KCValueCount = new Label();
			Lbl_KCValue = new Label();
			Cbb_KCPlayName = new ComboBox();
			Cbb_KCPlayType = new ComboBox();
			Lbl_KCPlayType = new Label();
			Lbl_KCPlayName = new Label();
			Tap_BetsValue = new TabPage();
			Pnl_BetsValue = new Panel();
			Txt_BetsValue = new RichTextBox();
			Lbl_BetsValueCount = new Label();
			Lbl_BetsValue = new Label();
			Pnl_RX = new Panel();
			Ckb_WZ5 = new CheckBox();
			Ckb_WZ4 = new CheckBox();
			Ckb_WZ3 = new CheckBox();
			Ckb_WZ2 = new CheckBox();
			Lbl_RXZJ = new Label();
			Txt_RXZJ = new NumTextBox();
			Ckb_WZ1 = new CheckBox();
			Ckb_EditJK = new CheckBox();
			Ckb_More = new CheckBox();
			Pnl_CodeType.SuspendLayout();
			Pnl_Times.SuspendLayout();
			Pnl_More.SuspendLayout();
			((ISupportInitialize)Nm_KSHT).BeginInit();
			((ISupportInitialize)Nm_YLHT).BeginInit();
			((ISupportInitialize)Nm_ModeExpect).BeginInit();
			((ISupportInitialize)Err_Hint).BeginInit();
			Pnl_MainInfo.SuspendLayout();
			Tab_Main.SuspendLayout();
			Tap_KCValue.SuspendLayout();
			Pnl_KCValue.SuspendLayout();
			Pnl_KCRX.SuspendLayout();
			Tap_BetsValue.SuspendLayout();
			Pnl_BetsValue.SuspendLayout();
			Pnl_RX.SuspendLayout();
			SuspendLayout();
			Lbl_Name.AutoSize = true;
			Lbl_Name.Location = new System.Drawing.Point(3, 7);
			Lbl_Name.Name = "Lbl_Name";
			Lbl_Name.Size = new System.Drawing.Size(80, 17);
			Lbl_Name.TabIndex = 0;
			Lbl_Name.Text = "超级开某投某";
			Txt_BTPlan.Location = new System.Drawing.Point(93, 5);
			Txt_BTPlan.Multiline = true;
			Txt_BTPlan.Name = "Txt_BTPlan";
			Txt_BTPlan.ScrollBars = ScrollBars.Vertical;
			Txt_BTPlan.Size = new System.Drawing.Size(233, 75);
			Txt_BTPlan.TabIndex = 26;
			Txt_BTPlan.Text = "1,2,3";
			Lbl_FBType.AutoSize = true;
			Lbl_FBType.Location = new System.Drawing.Point(3, 43);
			Lbl_FBType.Name = "Lbl_FBType";
			Lbl_FBType.Size = new System.Drawing.Size(68, 17);
			Lbl_FBType.TabIndex = 30;
			Lbl_FBType.Text = "翻倍方式：";
			Lbl_Mode.AutoSize = true;
			Lbl_Mode.Location = new System.Drawing.Point(3, 8);
			Lbl_Mode.Name = "Lbl_Mode";
			Lbl_Mode.Size = new System.Drawing.Size(68, 17);
			Lbl_Mode.TabIndex = 204;
			Lbl_Mode.Text = "换号规则：";
			Cbb_Mode.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_Mode.FormattingEnabled = true;
			Cbb_Mode.Items.AddRange(new object[11]
			{
				"每期换号", "挂后换号", "中后换号", "连挂N期换号", "连中N期换号", "累计挂N期换号", "累计中N期换号", "中后或挂N期换号", "挂后或中N期换号", "从不换号",
				"期期滚"
			});
			Cbb_Mode.Location = new System.Drawing.Point(77, 5);
			Cbb_Mode.Name = "Cbb_Mode";
			Cbb_Mode.Size = new System.Drawing.Size(120, 25);
			Cbb_Mode.TabIndex = 246;
			Cbb_Mode.SelectedIndexChanged += Cbb_Mode_SelectedIndexChanged;
			Cbb_FBType.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_FBType.FormattingEnabled = true;
			Cbb_FBType.Items.AddRange(new object[2] { "挂翻倍", "中翻倍" });
			Cbb_FBType.Location = new System.Drawing.Point(77, 40);
			Cbb_FBType.Name = "Cbb_FBType";
			Cbb_FBType.Size = new System.Drawing.Size(120, 25);
			Cbb_FBType.TabIndex = 247;
			Lbl_MNBets.AutoSize = true;
			Lbl_MNBets.Location = new System.Drawing.Point(161, 195);
			Lbl_MNBets.Name = "Lbl_MNBets";
			Lbl_MNBets.Size = new System.Drawing.Size(56, 17);
			Lbl_MNBets.TabIndex = 257;
			Lbl_MNBets.Text = "循环切换";
			Txt_MN4.Enabled = false;
			Txt_MN4.IsIntNum = false;
			Txt_MN4.Location = new System.Drawing.Point(313, 203);
			Txt_MN4.Name = "Txt_MN4";
			Txt_MN4.Size = new System.Drawing.Size(60, 23);
			Txt_MN4.SkipChar = "";
			Txt_MN4.TabIndex = 256;
			Txt_MN4.Text = "50000";
			Ckb_MN4.AutoSize = true;
			Ckb_MN4.Location = new System.Drawing.Point(222, 205);
			Ckb_MN4.Name = "Ckb_MN4";
			Ckb_MN4.Size = new System.Drawing.Size(87, 21);
			Ckb_MN4.TabIndex = 255;
			Ckb_MN4.Text = "真实投注输";
			Ckb_MN4.UseVisualStyleBackColor = true;
			Ckb_MN4.CheckedChanged += Ckb_MN4_CheckedChanged;
			Txt_MN3.Enabled = false;
			Txt_MN3.IsIntNum = false;
			Txt_MN3.Location = new System.Drawing.Point(97, 203);
			Txt_MN3.Name = "Txt_MN3";
			Txt_MN3.Size = new System.Drawing.Size(60, 23);
			Txt_MN3.SkipChar = "";
			Txt_MN3.TabIndex = 254;
			Txt_MN3.Text = "50000";
			Ckb_MN3.AutoSize = true;
			Ckb_MN3.Location = new System.Drawing.Point(6, 205);
			Ckb_MN3.Name = "Ckb_MN3";
			Ckb_MN3.Size = new System.Drawing.Size(87, 21);
			Ckb_MN3.TabIndex = 253;
			Ckb_MN3.Text = "模拟投注赢";
			Ckb_MN3.UseVisualStyleBackColor = true;
			Ckb_MN3.CheckedChanged += Ckb_MN3_CheckedChanged;
			Txt_MN2.Enabled = false;
			Txt_MN2.IsIntNum = false;
			Txt_MN2.Location = new System.Drawing.Point(313, 178);
			Txt_MN2.Name = "Txt_MN2";
			Txt_MN2.Size = new System.Drawing.Size(60, 23);
			Txt_MN2.SkipChar = "";
			Txt_MN2.TabIndex = 252;
			Txt_MN2.Text = "50000";
			Ckb_MN2.AutoSize = true;
			Ckb_MN2.Location = new System.Drawing.Point(222, 180);
			Ckb_MN2.Name = "Ckb_MN2";
			Ckb_MN2.Size = new System.Drawing.Size(87, 21);
			Ckb_MN2.TabIndex = 251;
			Ckb_MN2.Text = "真实投注赢";
			Ckb_MN2.UseVisualStyleBackColor = true;
			Ckb_MN2.CheckedChanged += Ckb_MN2_CheckedChanged;
			Txt_MN1.Enabled = false;
			Txt_MN1.IsIntNum = false;
			Txt_MN1.Location = new System.Drawing.Point(97, 178);
			Txt_MN1.Name = "Txt_MN1";
			Txt_MN1.Size = new System.Drawing.Size(60, 23);
			Txt_MN1.SkipChar = "";
			Txt_MN1.TabIndex = 250;
			Txt_MN1.Text = "50000";
			Ckb_MN1.AutoSize = true;
			Ckb_MN1.Location = new System.Drawing.Point(6, 180);
			Ckb_MN1.Name = "Ckb_MN1";
			Ckb_MN1.Size = new System.Drawing.Size(87, 21);
			Ckb_MN1.TabIndex = 249;
			Ckb_MN1.Text = "模拟投注输";
			Ckb_MN1.UseVisualStyleBackColor = true;
			Ckb_MN1.CheckedChanged += Ckb_MN1_CheckedChanged;
			Txt_YLStopBets.Enabled = false;
			Txt_YLStopBets.IsIntNum = false;
			Txt_YLStopBets.Location = new System.Drawing.Point(155, 146);
			Txt_YLStopBets.Name = "Txt_YLStopBets";
			Txt_YLStopBets.Size = new System.Drawing.Size(60, 23);
			Txt_YLStopBets.SkipChar = "";
			Txt_YLStopBets.TabIndex = 287;
			Txt_YLStopBets.Text = "50000";
			Lbl_StopBets.AutoSize = true;
			Lbl_StopBets.Location = new System.Drawing.Point(3, 148);
			Lbl_StopBets.Name = "Lbl_StopBets";
			Lbl_StopBets.Size = new System.Drawing.Size(68, 17);
			Lbl_StopBets.TabIndex = 284;
			Lbl_StopBets.Text = "止损盈亏：";
			Ckb_YLStopBets.AutoSize = true;
			Ckb_YLStopBets.Location = new System.Drawing.Point(75, 147);
			Ckb_YLStopBets.Name = "Ckb_YLStopBets";
			Ckb_YLStopBets.Size = new System.Drawing.Size(75, 21);
			Ckb_YLStopBets.TabIndex = 293;
			Ckb_YLStopBets.Text = "盈利大于";
			Ckb_YLStopBets.UseVisualStyleBackColor = true;
			Ckb_YLStopBets.CheckedChanged += Ckb_YLStopBets_CheckedChanged;
			Ckb_KSStopBets.AutoSize = true;
			Ckb_KSStopBets.Location = new System.Drawing.Point(226, 147);
			Ckb_KSStopBets.Name = "Ckb_KSStopBets";
			Ckb_KSStopBets.Size = new System.Drawing.Size(75, 21);
			Ckb_KSStopBets.TabIndex = 295;
			Ckb_KSStopBets.Text = "亏损大于";
			Ckb_KSStopBets.UseVisualStyleBackColor = true;
			Ckb_KSStopBets.CheckedChanged += Ckb_KSStopBets_CheckedChanged;
			Txt_KSStopBets.Enabled = false;
			Txt_KSStopBets.IsIntNum = false;
			Txt_KSStopBets.Location = new System.Drawing.Point(306, 146);
			Txt_KSStopBets.Name = "Txt_KSStopBets";
			Txt_KSStopBets.Size = new System.Drawing.Size(60, 23);
			Txt_KSStopBets.SkipChar = "";
			Txt_KSStopBets.TabIndex = 294;
			Txt_KSStopBets.Text = "50000";
			Rdb_CodeType2.AutoSize = true;
			Rdb_CodeType2.Location = new System.Drawing.Point(63, 2);
			Rdb_CodeType2.Name = "Rdb_CodeType2";
			Rdb_CodeType2.Size = new System.Drawing.Size(50, 21);
			Rdb_CodeType2.TabIndex = 297;
			Rdb_CodeType2.Text = "反集";
			Rdb_CodeType2.UseVisualStyleBackColor = true;
			Rdb_CodeType1.AutoSize = true;
			Rdb_CodeType1.Checked = true;
			Rdb_CodeType1.Location = new System.Drawing.Point(3, 2);
			Rdb_CodeType1.Name = "Rdb_CodeType1";
			Rdb_CodeType1.Size = new System.Drawing.Size(50, 21);
			Rdb_CodeType1.TabIndex = 296;
			Rdb_CodeType1.TabStop = true;
			Rdb_CodeType1.Text = "正集";
			Rdb_CodeType1.UseVisualStyleBackColor = true;
			Lbl_CodeType.AutoSize = true;
			Lbl_CodeType.Location = new System.Drawing.Point(3, 78);
			Lbl_CodeType.Name = "Lbl_CodeType";
			Lbl_CodeType.Size = new System.Drawing.Size(68, 17);
			Lbl_CodeType.TabIndex = 298;
			Lbl_CodeType.Text = "投注号码：";
			Rdb_BTPlan.AutoSize = true;
			Rdb_BTPlan.Checked = true;
			Rdb_BTPlan.Location = new System.Drawing.Point(3, 6);
			Rdb_BTPlan.Name = "Rdb_BTPlan";
			Rdb_BTPlan.Size = new System.Drawing.Size(86, 21);
			Rdb_BTPlan.TabIndex = 299;
			Rdb_BTPlan.TabStop = true;
			Rdb_BTPlan.Text = "直线倍投：";
			Rdb_BTPlan.UseVisualStyleBackColor = true;
			Rdb_BTPlan.CheckedChanged += Rdb_BTFN_CheckedChanged;
			Pnl_CodeType.Controls.Add(Rdb_CodeType1);
			Pnl_CodeType.Controls.Add(Rdb_CodeType2);
			Pnl_CodeType.Location = new System.Drawing.Point(72, 74);
			Pnl_CodeType.Name = "Pnl_CodeType";
			Pnl_CodeType.Size = new System.Drawing.Size(123, 27);
			Pnl_CodeType.TabIndex = 300;
			Pnl_Times.Controls.Add(Ckb_BTCount);
			Pnl_Times.Controls.Add(Ckb_BTFN);
			Pnl_Times.Controls.Add(Cbb_BTFN);
			Pnl_Times.Controls.Add(Rdb_BTFN);
			Pnl_Times.Controls.Add(Rdb_BTPlan);
			Pnl_Times.Controls.Add(Txt_BTPlan);
			Pnl_Times.Location = new System.Drawing.Point(0, 294);
			Pnl_Times.Name = "Pnl_Times";
			Pnl_Times.Size = new System.Drawing.Size(525, 85);
			Pnl_Times.TabIndex = 301;
			Ckb_BTCount.Appearance = Appearance.Button;
			Ckb_BTCount.AutoCheck = false;
			Ckb_BTCount.FlatAppearance.BorderSize = 0;
			Ckb_BTCount.FlatStyle = FlatStyle.Flat;
			Ckb_BTCount.Image = Resources.MathCount;
			Ckb_BTCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Ckb_BTCount.Location = new System.Drawing.Point(3, 33);
			Ckb_BTCount.Name = "Ckb_BTCount";
			Ckb_BTCount.Size = new System.Drawing.Size(80, 25);
			Ckb_BTCount.TabIndex = 345;
			Ckb_BTCount.Text = "计算倍投";
			Ckb_BTCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Ckb_BTCount.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_BTCount.UseVisualStyleBackColor = true;
			Ckb_BTCount.Click += Ckb_BTCount_Click;
			Ckb_BTFN.Appearance = Appearance.Button;
			Ckb_BTFN.AutoCheck = false;
			Ckb_BTFN.FlatAppearance.BorderSize = 0;
			Ckb_BTFN.FlatStyle = FlatStyle.Flat;
			Ckb_BTFN.Image = Resources.PlanEdit;
			Ckb_BTFN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Ckb_BTFN.Location = new System.Drawing.Point(332, 33);
			Ckb_BTFN.Name = "Ckb_BTFN";
			Ckb_BTFN.Size = new System.Drawing.Size(80, 25);
			Ckb_BTFN.TabIndex = 344;
			Ckb_BTFN.Text = "方案设置";
			Ckb_BTFN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Ckb_BTFN.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_BTFN.UseVisualStyleBackColor = true;
			Ckb_BTFN.Click += Ckb_BTFN_Click;
			Cbb_BTFN.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_BTFN.Enabled = false;
			Cbb_BTFN.FormattingEnabled = true;
			Cbb_BTFN.Location = new System.Drawing.Point(423, 5);
			Cbb_BTFN.Name = "Cbb_BTFN";
			Cbb_BTFN.Size = new System.Drawing.Size(95, 25);
			Cbb_BTFN.TabIndex = 301;
			Rdb_BTFN.AutoSize = true;
			Rdb_BTFN.Location = new System.Drawing.Point(332, 6);
			Rdb_BTFN.Name = "Rdb_BTFN";
			Rdb_BTFN.Size = new System.Drawing.Size(86, 21);
			Rdb_BTFN.TabIndex = 300;
			Rdb_BTFN.Text = "高级倍投：";
			Rdb_BTFN.UseVisualStyleBackColor = true;
			Rdb_BTFN.CheckedChanged += Rdb_BTFN_CheckedChanged;
			Cbb_PlayName.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_PlayName.FormattingEnabled = true;
			Cbb_PlayName.Location = new System.Drawing.Point(406, 62);
			Cbb_PlayName.Name = "Cbb_PlayName";
			Cbb_PlayName.Size = new System.Drawing.Size(110, 25);
			Cbb_PlayName.TabIndex = 305;
			Cbb_PlayName.SelectedIndexChanged += Cbb_PlayName_SelectedIndexChanged;
			Cbb_PlayType.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_PlayType.FormattingEnabled = true;
			Cbb_PlayType.Location = new System.Drawing.Point(406, 27);
			Cbb_PlayType.Name = "Cbb_PlayType";
			Cbb_PlayType.Size = new System.Drawing.Size(110, 25);
			Cbb_PlayType.TabIndex = 304;
			Cbb_PlayType.SelectedIndexChanged += Cbb_PlayType_SelectedIndexChanged;
			Lbl_PlayType.AutoSize = true;
			Lbl_PlayType.Location = new System.Drawing.Point(332, 30);
			Lbl_PlayType.Name = "Lbl_PlayType";
			Lbl_PlayType.Size = new System.Drawing.Size(68, 17);
			Lbl_PlayType.TabIndex = 303;
			Lbl_PlayType.Text = "玩法类型：";
			Lbl_PlayName.AutoSize = true;
			Lbl_PlayName.Location = new System.Drawing.Point(332, 65);
			Lbl_PlayName.Name = "Lbl_PlayName";
			Lbl_PlayName.Size = new System.Drawing.Size(68, 17);
			Lbl_PlayName.TabIndex = 302;
			Lbl_PlayName.Text = "玩法名称：";
			Cbb_Unit.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_Unit.FormattingEnabled = true;
			Cbb_Unit.Items.AddRange(new object[4] { "圆", "角", "分", "厘" });
			Cbb_Unit.Location = new System.Drawing.Point(406, 97);
			Cbb_Unit.Name = "Cbb_Unit";
			Cbb_Unit.Size = new System.Drawing.Size(110, 25);
			Cbb_Unit.TabIndex = 307;
			Lbl_Unit.AutoSize = true;
			Lbl_Unit.Location = new System.Drawing.Point(332, 100);
			Lbl_Unit.Name = "Lbl_Unit";
			Lbl_Unit.Size = new System.Drawing.Size(68, 17);
			Lbl_Unit.TabIndex = 306;
			Lbl_Unit.Text = "金额模式：";
			Pnl_More.Controls.Add(Nm_KSHT);
			Pnl_More.Controls.Add(Lbl_KSHT);
			Pnl_More.Controls.Add(Txt_KSHT);
			Pnl_More.Controls.Add(Ckb_KSHT);
			Pnl_More.Controls.Add(Nm_YLHT);
			Pnl_More.Controls.Add(Lbl_YLHT);
			Pnl_More.Controls.Add(Lbl_YKHT);
			Pnl_More.Controls.Add(Txt_YLHT);
			Pnl_More.Controls.Add(Ckb_YLHT);
			Pnl_More.Controls.Add(BT_Time);
			Pnl_More.Controls.Add(Lbl_ModeExpect);
			Pnl_More.Controls.Add(Nm_ModeExpect);
			Pnl_More.Controls.Add(Ckb_MN1);
			Pnl_More.Controls.Add(Txt_MN1);
			Pnl_More.Controls.Add(Ckb_MN2);
			Pnl_More.Controls.Add(Txt_MN2);
			Pnl_More.Controls.Add(Ckb_MN3);
			Pnl_More.Controls.Add(Txt_MN3);
			Pnl_More.Controls.Add(Ckb_MN4);
			Pnl_More.Controls.Add(Txt_MN4);
			Pnl_More.Controls.Add(Lbl_MNBets);
			Pnl_More.Controls.Add(Ckb_KSStopBets);
			Pnl_More.Controls.Add(Lbl_StopBets);
			Pnl_More.Controls.Add(Pnl_CodeType);
			Pnl_More.Controls.Add(Txt_KSStopBets);
			Pnl_More.Controls.Add(Lbl_CodeType);
			Pnl_More.Controls.Add(Txt_YLStopBets);
			Pnl_More.Controls.Add(Ckb_YLStopBets);
			Pnl_More.Controls.Add(Lbl_Mode);
			Pnl_More.Controls.Add(Cbb_Mode);
			Pnl_More.Controls.Add(Lbl_FBType);
			Pnl_More.Controls.Add(Cbb_FBType);
			Pnl_More.Location = new System.Drawing.Point(0, 417);
			Pnl_More.Name = "Pnl_More";
			Pnl_More.Size = new System.Drawing.Size(525, 265);
			Pnl_More.TabIndex = 309;
			Pnl_More.Visible = false;
			Nm_KSHT.Enabled = false;
			Nm_KSHT.Location = new System.Drawing.Point(457, 113);
			Nm_KSHT.Name = "Nm_KSHT";
			Nm_KSHT.Size = new System.Drawing.Size(50, 23);
			Nm_KSHT.TabIndex = 336;
			Nm_KSHT.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			Lbl_KSHT.AutoSize = true;
			Lbl_KSHT.Enabled = false;
			Lbl_KSHT.Location = new System.Drawing.Point(409, 115);
			Lbl_KSHT.Name = "Lbl_KSHT";
			Lbl_KSHT.Size = new System.Drawing.Size(44, 17);
			Lbl_KSHT.TabIndex = 335;
			Lbl_KSHT.Text = "跳局数";
			Txt_KSHT.Enabled = false;
			Txt_KSHT.IsIntNum = false;
			Txt_KSHT.Location = new System.Drawing.Point(355, 112);
			Txt_KSHT.Name = "Txt_KSHT";
			Txt_KSHT.Size = new System.Drawing.Size(50, 23);
			Txt_KSHT.SkipChar = "";
			Txt_KSHT.TabIndex = 333;
			Txt_KSHT.Text = "50000";
			Ckb_KSHT.AutoSize = true;
			Ckb_KSHT.Location = new System.Drawing.Point(300, 113);
			Ckb_KSHT.Name = "Ckb_KSHT";
			Ckb_KSHT.Size = new System.Drawing.Size(51, 21);
			Ckb_KSHT.TabIndex = 334;
			Ckb_KSHT.Text = "亏损";
			Ckb_KSHT.UseVisualStyleBackColor = true;
			Ckb_KSHT.CheckedChanged += Ckb_KSHT_CheckedChanged;
			Nm_YLHT.Enabled = false;
			Nm_YLHT.Location = new System.Drawing.Point(232, 112);
			Nm_YLHT.Name = "Nm_YLHT";
			Nm_YLHT.Size = new System.Drawing.Size(50, 23);
			Nm_YLHT.TabIndex = 332;
			Nm_YLHT.Value = new decimal(new int[4] { 1, 0, 0, 0 });
			Lbl_YLHT.AutoSize = true;
			Lbl_YLHT.Enabled = false;
			Lbl_YLHT.Location = new System.Drawing.Point(184, 114);
			Lbl_YLHT.Name = "Lbl_YLHT";
			Lbl_YLHT.Size = new System.Drawing.Size(44, 17);
			Lbl_YLHT.TabIndex = 331;
			Lbl_YLHT.Text = "跳局数";
			Lbl_YKHT.AutoSize = true;
			Lbl_YKHT.Location = new System.Drawing.Point(3, 113);
			Lbl_YKHT.Name = "Lbl_YKHT";
			Lbl_YKHT.Size = new System.Drawing.Size(68, 17);
			Lbl_YKHT.TabIndex = 328;
			Lbl_YKHT.Text = "盈亏跳转：";
			Txt_YLHT.Enabled = false;
			Txt_YLHT.IsIntNum = false;
			Txt_YLHT.Location = new System.Drawing.Point(130, 111);
			Txt_YLHT.Name = "Txt_YLHT";
			Txt_YLHT.Size = new System.Drawing.Size(50, 23);
			Txt_YLHT.SkipChar = "";
			Txt_YLHT.TabIndex = 329;
			Txt_YLHT.Text = "50000";
			Ckb_YLHT.AutoSize = true;
			Ckb_YLHT.Location = new System.Drawing.Point(75, 112);
			Ckb_YLHT.Name = "Ckb_YLHT";
			Ckb_YLHT.Size = new System.Drawing.Size(51, 21);
			Ckb_YLHT.TabIndex = 330;
			Ckb_YLHT.Text = "盈利";
			Ckb_YLHT.UseVisualStyleBackColor = true;
			Ckb_YLHT.CheckedChanged += Ckb_YLHT_CheckedChanged;
			BT_Time.Font = new System.Drawing.Font("微软雅黑", 9f);
			BT_Time.Location = new System.Drawing.Point(1, 228);
			BT_Time.Margin = new Padding(3, 4, 3, 4);
			BT_Time.Name = "BT_Time";
			BT_Time.Size = new System.Drawing.Size(520, 35);
			BT_Time.TabIndex = 316;
			Lbl_ModeExpect.AutoSize = true;
			Lbl_ModeExpect.Location = new System.Drawing.Point(267, 9);
			Lbl_ModeExpect.Name = "Lbl_ModeExpect";
			Lbl_ModeExpect.Size = new System.Drawing.Size(20, 17);
			Lbl_ModeExpect.TabIndex = 315;
			Lbl_ModeExpect.Text = "期";
			Nm_ModeExpect.Location = new System.Drawing.Point(203, 6);
			Nm_ModeExpect.Name = "Nm_ModeExpect";
			Nm_ModeExpect.Size = new System.Drawing.Size(60, 23);
			Nm_ModeExpect.TabIndex = 314;
			Nm_ModeExpect.Value = new decimal(new int[4] { 2, 0, 0, 0 });
			Lbl_MoreHint.AutoSize = true;
			Lbl_MoreHint.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
			Lbl_MoreHint.Location = new System.Drawing.Point(88, 389);
			Lbl_MoreHint.Name = "Lbl_MoreHint";
			Lbl_MoreHint.Size = new System.Drawing.Size(140, 17);
			Lbl_MoreHint.TabIndex = 314;
			Lbl_MoreHint.Text = "【设置更多参数请点击】\r\n";
			Ckb_BetsJK.AutoSize = true;
			Ckb_BetsJK.Location = new System.Drawing.Point(334, 132);
			Ckb_BetsJK.Name = "Ckb_BetsJK";
			Ckb_BetsJK.Size = new System.Drawing.Size(75, 21);
			Ckb_BetsJK.TabIndex = 315;
			Ckb_BetsJK.Text = "投注监控";
			Ckb_BetsJK.UseVisualStyleBackColor = true;
			Ckb_BetsJK.CheckedChanged += Ckb_BetsJK_CheckedChanged;
			Txt_BetsJK.Enabled = false;
			Txt_BetsJK.Location = new System.Drawing.Point(334, 158);
			Txt_BetsJK.Name = "Txt_BetsJK";
			Txt_BetsJK.Size = new System.Drawing.Size(182, 23);
			Txt_BetsJK.TabIndex = 316;
			Err_Hint.ContainerControl = this;
			Err_Hint.Icon = (System.Drawing.Icon)resourceManager.GetObject("Err_Hint.Icon");
			Ckb_BetsJKMode.AutoSize = true;
			Ckb_BetsJKMode.Enabled = false;
			Ckb_BetsJKMode.Location = new System.Drawing.Point(332, 192);
			Ckb_BetsJKMode.Name = "Ckb_BetsJKMode";
			Ckb_BetsJKMode.Size = new System.Drawing.Size(68, 17);
			Ckb_BetsJKMode.TabIndex = 317;
			Ckb_BetsJKMode.Text = "监控模式：";
			Cbb_BetsJKMode.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_BetsJKMode.Enabled = false;
			Cbb_BetsJKMode.FormattingEnabled = true;
			Cbb_BetsJKMode.Items.AddRange(new object[2] { "一直监控", "仅开始监控" });
			Cbb_BetsJKMode.Location = new System.Drawing.Point(406, 189);
			Cbb_BetsJKMode.Name = "Cbb_BetsJKMode";
			Cbb_BetsJKMode.Size = new System.Drawing.Size(110, 25);
			Cbb_BetsJKMode.TabIndex = 318;
			Pnl_MainInfo.BorderStyle = BorderStyle.FixedSingle;
			Pnl_MainInfo.Controls.Add(Tab_Main);
			Pnl_MainInfo.Location = new System.Drawing.Point(6, 30);
			Pnl_MainInfo.Name = "Pnl_MainInfo";
			Pnl_MainInfo.Size = new System.Drawing.Size(320, 258);
			Pnl_MainInfo.TabIndex = 329;
			Tab_Main.Controls.Add(Tap_KCValue);
			Tab_Main.Controls.Add(Tap_BetsValue);
			Tab_Main.Dock = DockStyle.Fill;
			Tab_Main.Location = new System.Drawing.Point(0, 0);
			Tab_Main.Name = "Tab_Main";
			Tab_Main.SelectedIndex = 0;
			Tab_Main.Size = new System.Drawing.Size(318, 256);
			Tab_Main.TabIndex = 329;
			Tap_KCValue.BackColor = System.Drawing.SystemColors.Control;
			Tap_KCValue.Controls.Add(Pnl_KCValue);
			Tap_KCValue.Location = new System.Drawing.Point(4, 26);
			Tap_KCValue.Name = "Tap_KCValue";
			Tap_KCValue.Padding = new Padding(3);
			Tap_KCValue.Size = new System.Drawing.Size(310, 226);
			Tap_KCValue.TabIndex = 0;
			Tap_KCValue.Text = "开出号码";
			Pnl_KCValue.Controls.Add(Pnl_KCRX);
			Pnl_KCValue.Controls.Add(Txt_KCValue);
			Pnl_KCValue.Controls.Add(Lbl_KCValueCount);
			Pnl_KCValue.Controls.Add(Lbl_KCValue);
			Pnl_KCValue.Controls.Add(Cbb_KCPlayName);
			Pnl_KCValue.Controls.Add(Cbb_KCPlayType);
			Pnl_KCValue.Controls.Add(Lbl_KCPlayType);
			Pnl_KCValue.Controls.Add(Lbl_KCPlayName);
			Pnl_KCValue.Dock = DockStyle.Fill;
			Pnl_KCValue.Location = new System.Drawing.Point(3, 3);
			Pnl_KCValue.Name = "Pnl_KCValue";
			Pnl_KCValue.Size = new System.Drawing.Size(304, 220);
			Pnl_KCValue.TabIndex = 0;
			Pnl_KCRX.Controls.Add(Ckb_KCWZ5);
			Pnl_KCRX.Controls.Add(Ckb_KCWZ4);
			Pnl_KCRX.Controls.Add(Ckb_KCWZ3);
			Pnl_KCRX.Controls.Add(Ckb_KCWZ2);
			Pnl_KCRX.Controls.Add(Lbl_KCRXZJ);
			Pnl_KCRX.Controls.Add(Txt_KCRXZJ);
			Pnl_KCRX.Controls.Add(Ckb_KCWZ1);
			Pnl_KCRX.Location = new System.Drawing.Point(1, 36);
			Pnl_KCRX.Name = "Pnl_KCRX";
			Pnl_KCRX.Size = new System.Drawing.Size(303, 30);
			Pnl_KCRX.TabIndex = 336;
			Ckb_KCWZ5.AutoSize = true;
			Ckb_KCWZ5.Location = new System.Drawing.Point(263, 4);
			Ckb_KCWZ5.Name = "Ckb_KCWZ5";
			Ckb_KCWZ5.Size = new System.Drawing.Size(39, 21);
			Ckb_KCWZ5.TabIndex = 333;
			Ckb_KCWZ5.Text = "个";
			Ckb_KCWZ5.UseVisualStyleBackColor = true;
			Ckb_KCWZ5.Visible = false;
			Ckb_KCWZ4.AutoSize = true;
			Ckb_KCWZ4.Location = new System.Drawing.Point(226, 4);
			Ckb_KCWZ4.Name = "Ckb_KCWZ4";
			Ckb_KCWZ4.Size = new System.Drawing.Size(39, 21);
			Ckb_KCWZ4.TabIndex = 332;
			Ckb_KCWZ4.Text = "十";
			Ckb_KCWZ4.UseVisualStyleBackColor = true;
			Ckb_KCWZ4.Visible = false;
			Ckb_KCWZ3.AutoSize = true;
			Ckb_KCWZ3.Location = new System.Drawing.Point(189, 4);
			Ckb_KCWZ3.Name = "Ckb_KCWZ3";
			Ckb_KCWZ3.Size = new System.Drawing.Size(39, 21);
			Ckb_KCWZ3.TabIndex = 331;
			Ckb_KCWZ3.Text = "百";
			Ckb_KCWZ3.UseVisualStyleBackColor = true;
			Ckb_KCWZ3.Visible = false;
			Ckb_KCWZ2.AutoSize = true;
			Ckb_KCWZ2.Location = new System.Drawing.Point(152, 4);
			Ckb_KCWZ2.Name = "Ckb_KCWZ2";
			Ckb_KCWZ2.Size = new System.Drawing.Size(39, 21);
			Ckb_KCWZ2.TabIndex = 330;
			Ckb_KCWZ2.Text = "千";
			Ckb_KCWZ2.UseVisualStyleBackColor = true;
			Ckb_KCWZ2.Visible = false;
			Lbl_KCRXZJ.AutoSize = true;
			Lbl_KCRXZJ.Location = new System.Drawing.Point(3, 5);
			Lbl_KCRXZJ.Name = "Lbl_KCRXZJ";
			Lbl_KCRXZJ.Size = new System.Drawing.Size(65, 17);
			Lbl_KCRXZJ.TabIndex = 323;
			Lbl_KCRXZJ.Text = "中几=中：";
			Lbl_KCRXZJ.Visible = false;
			Txt_KCRXZJ.Location = new System.Drawing.Point(70, 2);
			Txt_KCRXZJ.Name = "Txt_KCRXZJ";
			Txt_KCRXZJ.Size = new System.Drawing.Size(40, 23);
			Txt_KCRXZJ.TabIndex = 324;
			Txt_KCRXZJ.Text = "1-10";
			Txt_KCRXZJ.Visible = false;
			Ckb_KCWZ1.AutoSize = true;
			Ckb_KCWZ1.Location = new System.Drawing.Point(115, 4);
			Ckb_KCWZ1.Name = "Ckb_KCWZ1";
			Ckb_KCWZ1.Size = new System.Drawing.Size(39, 21);
			Ckb_KCWZ1.TabIndex = 329;
			Ckb_KCWZ1.Text = "万";
			Ckb_KCWZ1.UseVisualStyleBackColor = true;
			Ckb_KCWZ1.Visible = false;
			Txt_KCValue.Dock = DockStyle.Bottom;
			Txt_KCValue.Location = new System.Drawing.Point(0, 100);
			Txt_KCValue.Name = "Txt_KCValue";
			Txt_KCValue.ScrollBars = RichTextBoxScrollBars.Vertical;
			Txt_KCValue.Size = new System.Drawing.Size(304, 120);
			Txt_KCValue.TabIndex = 319;
			Txt_KCValue.Text = "";
			Txt_KCValue.ContextMenuStrip = ContextMenuStripHelper.GetContextMenuStrip(Txt_KCValue);
			Txt_KCValue.TextChanged += Txt_KCValue_TextChanged;
			Lbl_KCValueCount.AutoSize = true;
			Lbl_KCValueCount.Location = new System.Drawing.Point(76, 73);
			Lbl_KCValueCount.Name = "Lbl_KCValueCount";
			Lbl_KCValueCount.Size = new System.Drawing.Size(22, 17);
			Lbl_KCValueCount.TabIndex = 318;
			Lbl_KCValueCount.Text = "00";
			Lbl_KCValue.AutoSize = true;
			Lbl_KCValue.Location = new System.Drawing.Point(4, 73);
			Lbl_KCValue.Name = "Lbl_KCValue";
			Lbl_KCValue.Size = new System.Drawing.Size(68, 17);
			Lbl_KCValue.TabIndex = 317;
			Lbl_KCValue.Text = "输入号码：";
			Cbb_KCPlayName.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_KCPlayName.FormattingEnabled = true;
			Cbb_KCPlayName.Location = new System.Drawing.Point(206, 5);
			Cbb_KCPlayName.Name = "Cbb_KCPlayName";
			Cbb_KCPlayName.Size = new System.Drawing.Size(90, 25);
			Cbb_KCPlayName.TabIndex = 309;
			Cbb_KCPlayName.SelectedIndexChanged += Cbb_KCPlayName_SelectedIndexChanged;
			Cbb_KCPlayType.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_KCPlayType.FormattingEnabled = true;
			Cbb_KCPlayType.Location = new System.Drawing.Point(54, 5);
			Cbb_KCPlayType.Name = "Cbb_KCPlayType";
			Cbb_KCPlayType.Size = new System.Drawing.Size(90, 25);
			Cbb_KCPlayType.TabIndex = 308;
			Cbb_KCPlayType.SelectedIndexChanged += Cbb_KCPlayType_SelectedIndexChanged;
			Lbl_KCPlayType.AutoSize = true;
			Lbl_KCPlayType.Location = new System.Drawing.Point(4, 8);
			Lbl_KCPlayType.Name = "Lbl_KCPlayType";
			Lbl_KCPlayType.Size = new System.Drawing.Size(44, 17);
			Lbl_KCPlayType.TabIndex = 307;
			Lbl_KCPlayType.Text = "类型：";
			Lbl_KCPlayName.AutoSize = true;
			Lbl_KCPlayName.Location = new System.Drawing.Point(156, 8);
			Lbl_KCPlayName.Name = "Lbl_KCPlayName";
			Lbl_KCPlayName.Size = new System.Drawing.Size(44, 17);
			Lbl_KCPlayName.TabIndex = 306;
			Lbl_KCPlayName.Text = "玩法：";
			Tap_BetsValue.BackColor = System.Drawing.SystemColors.Control;
			Tap_BetsValue.Controls.Add(Pnl_BetsValue);
			Tap_BetsValue.Location = new System.Drawing.Point(4, 26);
			Tap_BetsValue.Name = "Tap_BetsValue";
			Tap_BetsValue.Padding = new Padding(3);
			Tap_BetsValue.Size = new System.Drawing.Size(310, 226);
			Tap_BetsValue.TabIndex = 1;
			Tap_BetsValue.Text = "投注号码";
			Pnl_BetsValue.Controls.Add(Txt_BetsValue);
			Pnl_BetsValue.Controls.Add(Lbl_BetsValueCount);
			Pnl_BetsValue.Controls.Add(Lbl_BetsValue);
			Pnl_BetsValue.Dock = DockStyle.Fill;
			Pnl_BetsValue.Location = new System.Drawing.Point(3, 3);
			Pnl_BetsValue.Name = "Pnl_BetsValue";
			Pnl_BetsValue.Size = new System.Drawing.Size(304, 220);
			Pnl_BetsValue.TabIndex = 0;
			Txt_BetsValue.Dock = DockStyle.Bottom;
			Txt_BetsValue.Location = new System.Drawing.Point(0, 35);
			Txt_BetsValue.Name = "Txt_BetsValue";
			Txt_BetsValue.ScrollBars = RichTextBoxScrollBars.Vertical;
			Txt_BetsValue.Size = new System.Drawing.Size(304, 185);
			Txt_BetsValue.TabIndex = 316;
			Txt_BetsValue.Text = "";
			Txt_BetsValue.ContextMenuStrip = ContextMenuStripHelper.GetContextMenuStrip(Txt_BetsValue);
			Txt_BetsValue.TextChanged += Txt_BetsValue_TextChanged;
			Lbl_BetsValueCount.AutoSize = true;
			Lbl_BetsValueCount.Location = new System.Drawing.Point(75, 8);
			Lbl_BetsValueCount.Name = "Lbl_BetsValueCount";
			Lbl_BetsValueCount.Size = new System.Drawing.Size(22, 17);
			Lbl_BetsValueCount.TabIndex = 175;
			Lbl_BetsValueCount.Text = "00";
			Lbl_BetsValue.AutoSize = true;
			Lbl_BetsValue.Location = new System.Drawing.Point(3, 8);
			Lbl_BetsValue.Name = "Lbl_BetsValue";
			Lbl_BetsValue.Size = new System.Drawing.Size(68, 17);
			Lbl_BetsValue.TabIndex = 173;
			Lbl_BetsValue.Text = "输入号码：";
			Pnl_RX.Controls.Add(Ckb_WZ5);
			Pnl_RX.Controls.Add(Ckb_WZ4);
			Pnl_RX.Controls.Add(Ckb_WZ3);
			Pnl_RX.Controls.Add(Ckb_WZ2);
			Pnl_RX.Controls.Add(Lbl_RXZJ);
			Pnl_RX.Controls.Add(Txt_RXZJ);
			Pnl_RX.Controls.Add(Ckb_WZ1);
			Pnl_RX.Location = new System.Drawing.Point(329, 224);
			Pnl_RX.Name = "Pnl_RX";
			Pnl_RX.Size = new System.Drawing.Size(195, 65);
			Pnl_RX.TabIndex = 335;
			Ckb_WZ5.AutoSize = true;
			Ckb_WZ5.Location = new System.Drawing.Point(153, 38);
			Ckb_WZ5.Name = "Ckb_WZ5";
			Ckb_WZ5.Size = new System.Drawing.Size(39, 21);
			Ckb_WZ5.TabIndex = 333;
			Ckb_WZ5.Text = "个";
			Ckb_WZ5.UseVisualStyleBackColor = true;
			Ckb_WZ5.Visible = false;
			Ckb_WZ5.CheckedChanged += Ckb_WZ1_CheckedChanged;
			Ckb_WZ4.AutoSize = true;
			Ckb_WZ4.Location = new System.Drawing.Point(116, 38);
			Ckb_WZ4.Name = "Ckb_WZ4";
			Ckb_WZ4.Size = new System.Drawing.Size(39, 21);
			Ckb_WZ4.TabIndex = 332;
			Ckb_WZ4.Text = "十";
			Ckb_WZ4.UseVisualStyleBackColor = true;
			Ckb_WZ4.Visible = false;
			Ckb_WZ4.CheckedChanged += Ckb_WZ1_CheckedChanged;
			Ckb_WZ3.AutoSize = true;
			Ckb_WZ3.Location = new System.Drawing.Point(79, 38);
			Ckb_WZ3.Name = "Ckb_WZ3";
			Ckb_WZ3.Size = new System.Drawing.Size(39, 21);
			Ckb_WZ3.TabIndex = 331;
			Ckb_WZ3.Text = "百";
			Ckb_WZ3.UseVisualStyleBackColor = true;
			Ckb_WZ3.Visible = false;
			Ckb_WZ3.CheckedChanged += Ckb_WZ1_CheckedChanged;
			Ckb_WZ2.AutoSize = true;
			Ckb_WZ2.Location = new System.Drawing.Point(42, 38);
			Ckb_WZ2.Name = "Ckb_WZ2";
			Ckb_WZ2.Size = new System.Drawing.Size(39, 21);
			Ckb_WZ2.TabIndex = 330;
			Ckb_WZ2.Text = "千";
			Ckb_WZ2.UseVisualStyleBackColor = true;
			Ckb_WZ2.Visible = false;
			Ckb_WZ2.CheckedChanged += Ckb_WZ1_CheckedChanged;
			Lbl_RXZJ.AutoSize = true;
			Lbl_RXZJ.Location = new System.Drawing.Point(3, 5);
			Lbl_RXZJ.Name = "Lbl_RXZJ";
			Lbl_RXZJ.Size = new System.Drawing.Size(65, 17);
			Lbl_RXZJ.TabIndex = 323;
			Lbl_RXZJ.Text = "中几=中：";
			Lbl_RXZJ.Visible = false;
			Txt_RXZJ.IsIntNum = true;
			Txt_RXZJ.Location = new System.Drawing.Point(78, 2);
			Txt_RXZJ.Name = "Txt_RXZJ";
			Txt_RXZJ.Size = new System.Drawing.Size(110, 23);
			Txt_RXZJ.SkipChar = ",-";
			Txt_RXZJ.TabIndex = 324;
			Txt_RXZJ.Text = "1-10";
			Txt_RXZJ.Visible = false;
			Ckb_WZ1.AutoSize = true;
			Ckb_WZ1.Location = new System.Drawing.Point(5, 38);
			Ckb_WZ1.Name = "Ckb_WZ1";
			Ckb_WZ1.Size = new System.Drawing.Size(39, 21);
			Ckb_WZ1.TabIndex = 329;
			Ckb_WZ1.Text = "万";
			Ckb_WZ1.UseVisualStyleBackColor = true;
			Ckb_WZ1.Visible = false;
			Ckb_WZ1.CheckedChanged += Ckb_WZ1_CheckedChanged;
			Ckb_EditJK.Appearance = Appearance.Button;
			Ckb_EditJK.AutoCheck = false;
			Ckb_EditJK.FlatAppearance.BorderSize = 0;
			Ckb_EditJK.FlatStyle = FlatStyle.Flat;
			Ckb_EditJK.Image = Resources.EditHot;
			Ckb_EditJK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Ckb_EditJK.Location = new System.Drawing.Point(436, 129);
			Ckb_EditJK.Name = "Ckb_EditJK";
			Ckb_EditJK.Size = new System.Drawing.Size(80, 25);
			Ckb_EditJK.TabIndex = 344;
			Ckb_EditJK.Text = "快速输入";
			Ckb_EditJK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Ckb_EditJK.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_EditJK.UseVisualStyleBackColor = true;
			Ckb_EditJK.Click += Ckb_EditJK_Click;
			Ckb_More.Appearance = Appearance.Button;
			Ckb_More.AutoCheck = false;
			Ckb_More.FlatAppearance.BorderSize = 0;
			Ckb_More.FlatStyle = FlatStyle.Flat;
			Ckb_More.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
			Ckb_More.Image = Resources.WindowDown;
			Ckb_More.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Ckb_More.Location = new System.Drawing.Point(6, 382);
			Ckb_More.Name = "Ckb_More";
			Ckb_More.Size = new System.Drawing.Size(80, 25);
			Ckb_More.TabIndex = 345;
			Ckb_More.Text = "更多设置";
			Ckb_More.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			Ckb_More.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_More.UseVisualStyleBackColor = true;
			Ckb_More.Click += Ckb_More_Click;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			AutoScaleMode = AutoScaleMode.Font;
			AutoScroll = true;
			Controls.Add(Ckb_More);
			Controls.Add(Ckb_EditJK);
			Controls.Add(Pnl_RX);
			Controls.Add(Pnl_MainInfo);
			Controls.Add(Cbb_BetsJKMode);
			Controls.Add(Ckb_BetsJKMode);
			Controls.Add(Txt_BetsJK);
			Controls.Add(Ckb_BetsJK);
			Controls.Add(Lbl_MoreHint);
			Controls.Add(Pnl_More);
			Controls.Add(Cbb_Unit);
			Controls.Add(Lbl_Unit);
			Controls.Add(Cbb_PlayName);
			Controls.Add(Cbb_PlayType);
			Controls.Add(Lbl_PlayType);
			Controls.Add(Lbl_PlayName);
			Controls.Add(Pnl_Times);
			Controls.Add(Lbl_Name);
			Font = new System.Drawing.Font("微软雅黑", 9f);
			Margin = new Padding(3, 4, 3, 4);
			Name = "FNCJKMTMLine";
			Size = new System.Drawing.Size(525, 685);
			Load += FNCJKMTMLine_Load;
			Pnl_CodeType.ResumeLayout(false);
			Pnl_CodeType.PerformLayout();
			Pnl_Times.ResumeLayout(false);
			Pnl_Times.PerformLayout();
			Pnl_More.ResumeLayout(false);
			Pnl_More.PerformLayout();
			((ISupportInitialize)Nm_KSHT).EndInit();
			((ISupportInitialize)Nm_YLHT).EndInit();
			((ISupportInitialize)Nm_ModeExpect).EndInit();
			((ISupportInitialize)Err_Hint).EndInit();
			Pnl_MainInfo.ResumeLayout(false);
			Tab_Main.ResumeLayout(false);
			Tap_KCValue.ResumeLayout(false);
			Pnl_KCValue.ResumeLayout(false);
			Pnl_KCValue.PerformLayout();
			Pnl_KCRX.ResumeLayout(false);
			Pnl_KCRX.PerformLayout();
			Tap_BetsValue.ResumeLayout(false);
			Pnl_BetsValue.ResumeLayout(false);
			Pnl_BetsValue.PerformLayout();
			Pnl_RX.ResumeLayout(false);
			Pnl_RX.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		public FNCJKMTMLine()
		{
			InitializeComponent();
			regValueControls = new List<Control>();
			regStateControls = new List<Control>();
			// Only Pnl_More is toggled; Lbl_MoreHint is handled separately in RefreshMoreVisible
			// with the opposite visibility.
			moreControls = new List<Control> { Pnl_More };
			rxCheckBoxes = new List<CheckBox> { Ckb_WZ1, Ckb_WZ2, Ckb_WZ3, Ckb_WZ4, Ckb_WZ5 };
			kcRxCheckBoxes = new List<CheckBox> { Ckb_KCWZ1, Ckb_KCWZ2, Ckb_KCWZ3, Ckb_KCWZ4, Ckb_KCWZ5 };
		}

		private void FNCJKMTMLine_Load(object sender, EventArgs e)
		{
			if (!isLoaded)
			{
				LabelList = new List<Label> { Lbl_Name, Lbl_BetsValueCount, Lbl_KCValueCount };
				// Labels collected here are passed to Class1.smethod_382 together for shared
				// treatment.
				Class1.smethod_382(LabelList);
				Ckb_More.ForeColor = Class11.duTmTxKopf();
				Lbl_MoreHint.ForeColor = Class11.smethod_4();
				Class1.smethod_142(Err_Hint, Ckb_BetsJK, "当方案历史中挂情况满足设定条件时开始投注（0表示挂，1表示中），例如设置000就表示连挂3期后开始投注。");
				List<CheckBox> list = new List<CheckBox>();
				list.Add(Ckb_EditJK);
				list.Add(Ckb_BTCount);
				list.Add(Ckb_BTFN);
				list.Add(Ckb_More);
				Class1.smethod_375(list);
				Class1.smethod_413(Cbb_Unit, Cbb_Mode);
				// A configuration flag hides all nine simulated and real bet-switch controls at
				// once.
				bool flag = !Class11.scaccountData_0.Configuration.IsHideMNBets;
				Lbl_MNBets.Visible = flag;
				Txt_MN4.Visible = flag;
				Ckb_MN4.Visible = flag;
				Txt_MN3.Visible = flag;
				Ckb_MN3.Visible = flag;
				Txt_MN2.Visible = flag;
				Ckb_MN2.Visible = flag;
				Txt_MN1.Visible = flag;
				Ckb_MN1.Visible = flag;
				isLoaded = true;
			}
		}

		/// <summary>
		/// Restores the registered control state from a subkey named after this control. It then
		/// forces both mode combos onto their first item when nothing is selected, so that later
		/// GetMode or GetFBType casts never start from -1.
		/// </summary>
		public void SetControlInfoByReg(string pRegScenarionConfigPath)
		{
			regConfigPath = pRegScenarionConfigPath + "\\" + Name;
			Class1.smethod_1(regValueControls, regConfigPath);
			Class1.smethod_3(regStateControls, regConfigPath);
			if (Cbb_Mode.SelectedIndex == -1)
			{
				Cbb_Mode.SelectedIndex = 0;
			}
			if (Cbb_FBType.SelectedIndex == -1)
			{
				Cbb_FBType.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Uses regConfigPath from SetControlInfoByReg; called earlier, it would pass an empty
		/// path.
		/// </summary>
		public void SaveControlInfoByReg()
		{
			Class1.smethod_0(regValueControls, regConfigPath);
			Class1.smethod_2(regStateControls, regConfigPath);
		}

		private void Ckb_MN1_CheckedChanged(object sender, EventArgs e)
		{
			Txt_MN1.Enabled = Ckb_MN1.Checked;
		}

		private void Ckb_MN2_CheckedChanged(object sender, EventArgs e)
		{
			Txt_MN2.Enabled = Ckb_MN2.Checked;
		}

		private void Ckb_MN3_CheckedChanged(object sender, EventArgs e)
		{
			Txt_MN3.Enabled = Ckb_MN3.Checked;
		}

		private void Ckb_MN4_CheckedChanged(object sender, EventArgs e)
		{
			Txt_MN4.Enabled = Ckb_MN4.Checked;
		}

		private void Ckb_YLStopBets_CheckedChanged(object sender, EventArgs e)
		{
			Txt_YLStopBets.Enabled = Ckb_YLStopBets.Checked;
		}

		private void Ckb_KSStopBets_CheckedChanged(object sender, EventArgs e)
		{
			Txt_KSStopBets.Enabled = Ckb_KSStopBets.Checked;
		}

		/// <summary>
		/// Both radio buttons are wired to this one handler, so it refreshes both groups whichever
		/// button changed. Each input set is enabled only while its own option is chosen.
		/// </summary>
		private void Rdb_BTFN_CheckedChanged(object sender, EventArgs e)
		{
			bool planChecked = Rdb_BTPlan.Checked;
			Ckb_BTCount.Enabled = planChecked;
			Txt_BTPlan.Enabled = planChecked;
			bool fnChecked = Rdb_BTFN.Checked;
			Ckb_BTFN.Enabled = fnChecked;
			Cbb_BTFN.Enabled = fnChecked;
		}

		/// <summary>
		/// Refills the play-name list for the new type and selects its first entry. That selection
		/// fires Cbb_PlayName_SelectedIndexChanged, which clears the bet numbers and resets the
		/// position boxes. The RX hit-count input shows only for types that Class1.smethod_260
		/// accepts.
		/// </summary>
		private void Cbb_PlayType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = Cbb_PlayType.Text;
			List<string> list = Class1.smethod_288(text);
			Class1.smethod_386(Cbb_PlayName, list);
			Cbb_PlayName.SelectedIndex = 0;
			bool flag = Class1.smethod_260(text);
			Txt_RXZJ.Visible = flag;
			Lbl_RXZJ.Visible = flag;
			// Ckb_WZ1 is unchecked before being disabled, so a hidden-away checked state cannot
			// reach GetRXWZList.
			if (Class11.ptbase_0.IsSupportTenThousand(Class11.configurationStatus_0.Lottery.Type, Cbb_PlayType.Text + Cbb_PlayName.Text))
			{
				Ckb_WZ1.Enabled = true;
				return;
			}
			Ckb_WZ1.Checked = false;
			Ckb_WZ1.Enabled = false;
		}

		/// <summary>
		/// Any play-name change wipes the entered bet numbers; SetControlValue therefore assigns
		/// them after the play name.
		/// </summary>
		private void Cbb_PlayName_SelectedIndexChanged(object sender, EventArgs e)
		{
			Txt_BetsValue.Text = "";
			bool flag = Class1.smethod_261(Play);
			Ckb_WZ5.Visible = flag;
			Ckb_WZ4.Visible = flag;
			Ckb_WZ3.Visible = flag;
			Ckb_WZ2.Visible = flag;
			Ckb_WZ1.Visible = flag;
			// Pre-selects the rightmost positions, as many as the play needs. Example:
			// IndexList.Count = 3 ticks indexes 4, 3 and 2 (0<3, 1<3, 2<3) and clears 1 and 0 (3<3
			// and 4<3 are false).
			if (Class1.smethod_261(Play))
			{
				for (int num = 4; num >= 0; num--)
				{
					CheckBox checkBox = rxCheckBoxes[num];
					checkBox.Checked = 4 - num < PlayInfo.IndexList.Count;
				}
			}
			// Repeated here because a name change within the same type can change whether the
			// first position is supported.
			if (Class11.ptbase_0.IsSupportTenThousand(Class11.configurationStatus_0.Lottery.Type, Cbb_PlayType.Text + Cbb_PlayName.Text))
			{
				Ckb_WZ1.Enabled = true;
				return;
			}
			Ckb_WZ1.Checked = false;
			Ckb_WZ1.Enabled = false;
		}

		/// <summary>
		/// Only modes whose text contains "N" take a period count. "连挂N期换号" shows Nm_ModeExpect,
		/// while "每期换号" hides it.
		/// </summary>
		private void Cbb_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = Cbb_Mode.Text;
			bool flag = text.Contains("N");
			Lbl_ModeExpect.Visible = flag;
			Nm_ModeExpect.Visible = flag;
		}

		private void Ckb_BetsJK_CheckedChanged(object sender, EventArgs e)
		{
			Txt_BetsJK.Enabled = Ckb_BetsJK.Checked;
			bool flag = Ckb_BetsJK.Checked;
			Cbb_BetsJKMode.Enabled = flag;
			Ckb_BetsJKMode.Enabled = flag;
		}

		private void Txt_BetsValue_TextChanged(object sender, EventArgs e)
		{
			UpdateBetsValueCount();
		}

		private void Ckb_YLHT_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = Ckb_YLHT.Checked;
			Nm_YLHT.Enabled = flag;
			Lbl_YLHT.Enabled = flag;
			Txt_YLHT.Enabled = flag;
		}

		private void Ckb_KSHT_CheckedChanged(object sender, EventArgs e)
		{
			bool flag = Ckb_KSHT.Checked;
			Nm_KSHT.Enabled = flag;
			Lbl_KSHT.Enabled = flag;
			Txt_KSHT.Enabled = flag;
		}

		private void Ckb_WZ1_CheckedChanged(object sender, EventArgs e)
		{
			UpdateBetsValueCount();
		}

		private void Ckb_EditJK_Click(object sender, EventArgs e)
		{
			FrmInputJK frmInputJK = new FrmInputJK();
			if (frmInputJK.ShowDialog() == DialogResult.OK)
			{
				string outValue = FrmInputJK.OutValue;
				Txt_BetsJK.Text = outValue;
			}
		}

		/// <summary>
		/// Normalises the bet text through Class1.smethod_144 for the current play, then validates
		/// it against the play's code count. It counts the valid entries, passing the selected
		/// positions (null for non-RX plays), and shows the total followed by "注". The validation
		/// message in text is discarded here.
		/// </summary>
		private void UpdateBetsValueCount()
		{
			string text = "";
			string text2 = Class1.smethod_144(Txt_BetsValue.Text, PlayInfo, true);
			List<string> list = Class1.BetContentValidate(text2, PlayInfo.CodeCount, PlayInfo.Play, ref text);
			Lbl_BetsValueCount.Text = $"{Class1.GetBetsCodeCount(list, PlayInfo.Play, GetRXWZList())} 注";
		}

		/// <summary>
		/// Drawn-number version of the play-type handler; unlike the bet tab, it does not touch
		/// first-position availability.
		/// </summary>
		private void Cbb_KCPlayType_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = Cbb_KCPlayType.Text;
			List<string> list = Class1.smethod_288(text);
			Class1.smethod_386(Cbb_KCPlayName, list);
			Cbb_KCPlayName.SelectedIndex = 0;
			bool flag = Class1.smethod_260(text);
			Txt_KCRXZJ.Visible = flag;
			Lbl_KCRXZJ.Visible = flag;
		}

		/// <summary>
		/// Clears the drawn numbers and pre-ticks the rightmost positions exactly as
		/// Cbb_PlayName_SelectedIndexChanged does.
		/// </summary>
		private void Cbb_KCPlayName_SelectedIndexChanged(object sender, EventArgs e)
		{
			Txt_KCValue.Text = "";
			bool flag = Class1.smethod_261(KCPlay);
			Ckb_KCWZ5.Visible = flag;
			Ckb_KCWZ4.Visible = flag;
			Ckb_KCWZ3.Visible = flag;
			Ckb_KCWZ2.Visible = flag;
			Ckb_KCWZ1.Visible = flag;
			if (Class1.smethod_261(KCPlay))
			{
				for (int num = 4; num >= 0; num--)
				{
					CheckBox checkBox = kcRxCheckBoxes[num];
					checkBox.Checked = 4 - num < PlayBase_0.IndexList.Count;
				}
			}
		}

		private void Txt_KCValue_TextChanged(object sender, EventArgs e)
		{
			UpdateKCValueCount();
		}

		private void UpdateKCValueCount()
		{
			string text = "";
			string text2 = Class1.smethod_144(Txt_KCValue.Text, PlayBase_0, true);
			List<string> list = Class1.BetContentValidate(text2, PlayBase_0.CodeCount, PlayBase_0.Play, ref text);
			Lbl_KCValueCount.Text = $"{Class1.GetBetsCodeCount(list, PlayBase_0.Play, GetKCRXWZList())} 注";
		}

		/// <summary>
		/// Loads a saved scheme into the controls. pInfo must actually be an FNCJKMTM, because the
		/// cast below throws otherwise. The order matters: item lists are filled first, and each
		/// play type is set before its play name because the type handler refills the name list.
		/// Position boxes and number text come after the play names, because the name handlers
		/// reset the boxes and clear the text. Setting the checkboxes fires their handlers, so the
		/// linked text boxes end up enabled to match.
		/// </summary>
		public void SetControlValue(ConfigurationStatus.FNBase pInfo)
		{
			List<string> playTypes = Class1.smethod_187<List<ConfigurationStatus.PlayBase>>(Class11.dictionary_14);
			Class1.smethod_386(Cbb_PlayType, playTypes);
			Class1.smethod_386(Cbb_KCPlayType, playTypes);
			Class1.smethod_386(Cbb_BTFN, Class11.list_7);
			ConfigurationStatus.FNCJKMTM obj = (ConfigurationStatus.FNCJKMTM)pInfo;
			Class1.smethod_385(Cbb_PlayType, pInfo.PlayType);
			Class1.smethod_385(Cbb_PlayName, pInfo.PlayName);
			// Each combo index is the integer value of the stored enum, matching the casts in
			// GetUnit, GetJKMode, GetMode and GetFBType.
			Cbb_Unit.SelectedIndex = (int)pInfo.Unit;
			Ckb_BetsJK.Checked = pInfo.BetsJKSelect;
			Txt_BetsJK.Text = pInfo.string_3;
			Cbb_BetsJKMode.SelectedIndex = (int)pInfo.jkmode_0;
			Txt_RXZJ.Text = obj.RXZJ;
			SetRXWZList(obj.RXWZList);
			Cbb_Mode.SelectedIndex = (int)pInfo.Mode;
			Nm_ModeExpect.Value = pInfo.ModeExpect;
			Cbb_FBType.SelectedIndex = (int)pInfo.FBInfo;
			Rdb_CodeType1.Checked = pInfo.IsBetsZJ;
			Rdb_CodeType2.Checked = !pInfo.IsBetsZJ;
			Rdb_BTPlan.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.Plan;
			Rdb_BTFN.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.FN;
			Txt_BTPlan.Text = Class1.smethod_95(pInfo.list_0, ",");
			Class1.smethod_385(Cbb_BTFN, pInfo.BTFNName);
			visibleMore = pInfo.VisibleMore;
			Class1.smethod_385(Cbb_KCPlayType, obj.cjkmtm_0.CJKMTMKCPlayType);
			Class1.smethod_385(Cbb_KCPlayName, obj.cjkmtm_0.CJKMTMKCPlayName);
			Txt_KCRXZJ.Text = obj.cjkmtm_0.CJKMTMKCRXZJ;
			SetKCRXWZList(obj.cjkmtm_0.CJKMTMKCRXWZList);
			// Assigning this text triggers Txt_KCValue_TextChanged, which refreshes the
			// drawn-number count.
			Txt_KCValue.Text = obj.cjkmtm_0.CJKMTMKCValue;
			Txt_BetsValue.Text = obj.cjkmtm_0.CJKMTMBetsValue;
			// The mapping is crossed: Ckb_MN1/Ckb_MN3 hold the ZS pair and Ckb_MN2/Ckb_MN4 hold
			// the MN pair. GetControlValue mirrors exactly this pairing.
			Ckb_MN1.Checked = pInfo.ZSBetsSelect1;
			Ckb_MN3.Checked = pInfo.ZSBetsSelect2;
			Ckb_MN2.Checked = pInfo.MNBetsSelect1;
			Ckb_MN4.Checked = pInfo.MNBetsSelect2;
			Txt_MN1.Text = pInfo.ZSBetsMoney1;
			Txt_MN3.Text = pInfo.ZSBetsMoney2;
			Txt_MN2.Text = pInfo.MNBetsMoney1;
			Txt_MN4.Text = pInfo.MNBetsMoney2;
			Ckb_YLHT.Checked = pInfo.bool_0;
			Ckb_KSHT.Checked = pInfo.bool_1;
			Txt_YLHT.Text = pInfo.string_4;
			Txt_KSHT.Text = pInfo.string_5;
			Nm_YLHT.Value = pInfo.YLHTID;
			Nm_KSHT.Value = pInfo.KSHTID;
			Ckb_YLStopBets.Checked = pInfo.YLStopSelect;
			Ckb_KSStopBets.Checked = pInfo.KSStopSelect;
			Txt_YLStopBets.Text = pInfo.string_6;
			Txt_KSStopBets.Text = pInfo.string_7;
			BT_Time.SetControlValue(pInfo);
			// Applies the restored visibleMore, then recounts bets now that play and positions are
			// final.
			RefreshMoreVisible();
			UpdateBetsValueCount();
		}

		/// <summary>
		/// Builds a new scheme from the controls and validates it step by step. On the first
		/// failure it sets pError, often focuses the input or switches the tab, and returns null;
		/// any returned object has passed every check. BT_Time fills the object first, and the rest
		/// of the fields are written afterwards.
		/// </summary>
		public ConfigurationStatus.FNCJKMTM GetControlValue(ref string pError)
		{
			ConfigurationStatus.FNBase fNBase = new ConfigurationStatus.FNCJKMTM();
			BT_Time.GetControlValue(ref fNBase);
			// A reference cast of the same object, so writes through fNBase below land in the
			// returned fNCJKMTM.
			ConfigurationStatus.FNCJKMTM fNCJKMTM = (ConfigurationStatus.FNCJKMTM)fNBase;
			fNCJKMTM.PlayType = Cbb_PlayType.Text;
			fNCJKMTM.PlayName = Cbb_PlayName.Text;
			fNCJKMTM.Unit = GetUnit();
			fNCJKMTM.BetsJKSelect = Ckb_BetsJK.Checked;
			fNCJKMTM.string_3 = Txt_BetsJK.Text;
			if (fNCJKMTM.BetsJKSelect && fNCJKMTM.string_3 == "")
			{
				pError = "至少要输入一个监控形态！";
				Txt_BetsJK.Focus();
				return null;
			}
			// This check runs even when monitoring is off; its argument is the allowed character
			// set "01".
			if (!Class1.smethod_107(fNCJKMTM.string_3, "01"))
			{
				pError = "监控形态只能输入0或1！";
				Txt_BetsJK.Focus();
				return null;
			}
			fNCJKMTM.jkmode_0 = GetJKMode();
			fNCJKMTM.RXZJ = Txt_RXZJ.Text;
			fNCJKMTM.RXWZList = GetRXWZList();
			// An RX play needs at least as many positions as its IndexList holds. Example: with 3
			// required and only 2 ticked, the method fails with a message naming the play and the
			// number 3.
			if (Class1.smethod_261(Play) && fNCJKMTM.RXWZList.Count < PlayInfo.IndexList.Count)
			{
				pError = $"【{Play}】至少要选择{PlayInfo.IndexList.Count}个位置！";
				return null;
			}
			fNCJKMTM.Mode = GetMode();
			fNCJKMTM.ModeExpect = Convert.ToInt32(Nm_ModeExpect.Value);
			fNCJKMTM.FBInfo = GetFBType();
			fNCJKMTM.IsBetsZJ = Rdb_CodeType1.Checked;
			fNCJKMTM.BTType = GetBTType();
			// Full-width commas are turned into ASCII commas before splitting, so "1，2,3" is
			// treated like "1,2,3".
			fNCJKMTM.list_0 = Class1.smethod_86(Txt_BTPlan.Text.Replace("，", ","), ",", -1);
			if (Rdb_BTPlan.Checked && fNCJKMTM.list_0.Count == 0)
			{
				pError = "至少要输入一个直线倍投！";
				Txt_BTPlan.Focus();
				return null;
			}
			// Each plan entry is checked by Class1.smethod_281, which writes its own message into
			// pError; the whole text is selected so the user can retype it.
			foreach (string item in fNCJKMTM.list_0)
			{
				if (!Class1.smethod_281(item, ref pError))
				{
					Txt_BTPlan.SelectAll();
					Txt_BTPlan.Focus();
					return null;
				}
			}
			fNCJKMTM.BTFNName = Cbb_BTFN.Text;
			fNCJKMTM.VisibleMore = visibleMore;
			fNCJKMTM.cjkmtm_0.CJKMTMKCPlayType = Cbb_KCPlayType.Text;
			fNCJKMTM.cjkmtm_0.CJKMTMKCPlayName = Cbb_KCPlayName.Text;
			fNCJKMTM.cjkmtm_0.CJKMTMKCRXZJ = Txt_KCRXZJ.Text;
			fNCJKMTM.cjkmtm_0.CJKMTMKCRXWZList = GetKCRXWZList();
			if (Class1.smethod_261(KCPlay) && fNCJKMTM.cjkmtm_0.CJKMTMKCRXWZList.Count < PlayBase_0.IndexList.Count)
			{
				pError = $"【{KCPlay}】至少要选择{PlayBase_0.IndexList.Count}个位置！";
				Tab_Main.SelectedIndex = 0;
				return null;
			}
			// Both number texts are stored in their normalised form. A normalised result of ""
			// counts as missing input, and the tab holding that input is brought to the front.
			fNCJKMTM.cjkmtm_0.CJKMTMKCValue = Class1.smethod_144(Txt_KCValue.Text, PlayBase_0, true);
			fNCJKMTM.cjkmtm_0.CJKMTMBetsValue = Class1.smethod_144(Txt_BetsValue.Text, PlayInfo, true);
			if (fNCJKMTM.cjkmtm_0.CJKMTMKCValue == "")
			{
				pError = "请输入开出的号码！";
				Txt_KCValue.Focus();
				Tab_Main.SelectedIndex = 0;
				return null;
			}
			if (fNCJKMTM.cjkmtm_0.CJKMTMBetsValue == "")
			{
				pError = "请输入投注的号码！";
				Tab_Main.SelectedIndex = 1;
				Txt_BetsValue.Focus();
				return null;
			}
			fNCJKMTM.ZSBetsSelect1 = Ckb_MN1.Checked;
			fNCJKMTM.ZSBetsSelect2 = Ckb_MN3.Checked;
			fNCJKMTM.MNBetsSelect1 = Ckb_MN2.Checked;
			fNCJKMTM.MNBetsSelect2 = Ckb_MN4.Checked;
			fNCJKMTM.ZSBetsMoney1 = Txt_MN1.Text;
			fNCJKMTM.ZSBetsMoney2 = Txt_MN3.Text;
			fNCJKMTM.MNBetsMoney1 = Txt_MN2.Text;
			fNCJKMTM.MNBetsMoney2 = Txt_MN4.Text;
			fNBase.bool_0 = Ckb_YLHT.Checked;
			fNBase.bool_1 = Ckb_KSHT.Checked;
			fNBase.string_4 = Txt_YLHT.Text;
			fNBase.string_5 = Txt_KSHT.Text;
			fNBase.YLHTID = Convert.ToInt32(Nm_YLHT.Value);
			fNBase.KSHTID = Convert.ToInt32(Nm_KSHT.Value);
			fNCJKMTM.YLStopSelect = Ckb_YLStopBets.Checked;
			fNCJKMTM.KSStopSelect = Ckb_KSStopBets.Checked;
			fNCJKMTM.string_6 = Txt_YLStopBets.Text;
			fNCJKMTM.string_7 = Txt_KSStopBets.Text;
			return fNCJKMTM;
		}

		/// <summary>
		/// Used by outside code to put a computed plan into the text box and focus it for editing.
		/// </summary>
		public void SetBTPlanValue(string pValue)
		{
			Txt_BTPlan.Text = pValue;
			Txt_BTPlan.SelectAll();
			Txt_BTPlan.Focus();
		}

		/// <summary>
		/// Maps the selected index straight to the enum, so reordering the combo items changes the
		/// saved value; the next three helpers follow the same rule.
		/// </summary>
		private ConfigurationStatus.SCUnitType GetUnit()
		{
			return (ConfigurationStatus.SCUnitType)Cbb_Unit.SelectedIndex;
		}

		private ConfigurationStatus.JKMode GetJKMode()
		{
			return (ConfigurationStatus.JKMode)Cbb_BetsJKMode.SelectedIndex;
		}

		private ConfigurationStatus.SchemeMode GetMode()
		{
			return (ConfigurationStatus.SchemeMode)Cbb_Mode.SelectedIndex;
		}

		private ConfigurationStatus.FBType GetFBType()
		{
			return (ConfigurationStatus.FBType)Cbb_FBType.SelectedIndex;
		}

		/// <summary>
		/// Any state other than the plan radio being checked is saved as FN.
		/// </summary>
		private ConfigurationStatus.SCTimesType GetBTType()
		{
			if (Rdb_BTPlan.Checked)
			{
				return ConfigurationStatus.SCTimesType.Plan;
			}
			return ConfigurationStatus.SCTimesType.FN;
		}

		/// <summary>
		/// No effect for non-RX plays. The Text of each checkbox is the key into
		/// Class11.dictionary_1, so renaming a checkbox label changes which position it maps to.
		/// </summary>
		private void SetRXWZList(List<int> pValueList)
		{
			if (Class1.smethod_261(Play))
			{
				for (int i = 0; i < rxCheckBoxes.Count; i++)
				{
					rxCheckBoxes[i].Checked = pValueList.Contains(Class11.dictionary_1[rxCheckBoxes[i].Text]);
				}
			}
		}

		/// <summary>
		/// Returns null rather than an empty list for non-RX plays; callers pass this through to
		/// the count and validation code.
		/// </summary>
		private List<int> GetRXWZList()
		{
			if (!Class1.smethod_261(Play))
			{
				return null;
			}
			List<int> list = new List<int>();
			for (int i = 0; i < rxCheckBoxes.Count; i++)
			{
				if (rxCheckBoxes[i].Checked)
				{
					list.Add(Class11.dictionary_1[rxCheckBoxes[i].Text]);
				}
			}
			return list;
		}

		/// <summary>
		/// Drawn-number counterpart of SetRXWZList, keyed by KCPlay.
		/// </summary>
		private void SetKCRXWZList(List<int> pValueList)
		{
			if (Class1.smethod_261(KCPlay))
			{
				for (int i = 0; i < kcRxCheckBoxes.Count; i++)
				{
					kcRxCheckBoxes[i].Checked = pValueList.Contains(Class11.dictionary_1[kcRxCheckBoxes[i].Text]);
				}
			}
		}

		/// <summary>
		/// Drawn-number counterpart of GetRXWZList; it also returns null when KCPlay is not an RX
		/// play.
		/// </summary>
		private List<int> GetKCRXWZList()
		{
			if (!Class1.smethod_261(KCPlay))
			{
				return null;
			}
			List<int> list = new List<int>();
			for (int i = 0; i < kcRxCheckBoxes.Count; i++)
			{
				if (kcRxCheckBoxes[i].Checked)
				{
					list.Add(Class11.dictionary_1[kcRxCheckBoxes[i].Text]);
				}
			}
			return list;
		}

		/// <summary>
		/// The button has AutoCheck off, so state lives only in visibleMore, and the image swap
		/// shows it.
		/// </summary>
		private void Ckb_More_Click(object sender, EventArgs e)
		{
			visibleMore = !visibleMore;
			RefreshMoreVisible();
		}

		/// <summary>
		/// The hint label is visible exactly when the extra panel is collapsed.
		/// </summary>
		private void RefreshMoreVisible()
		{
			Ckb_More.Image = visibleMore ? Resources.WindowUp : Resources.WindowDown;
			Lbl_MoreHint.Visible = !visibleMore;
			if (moreControls != null)
			{
				foreach (Control item in moreControls)
				{
					item.Visible = visibleMore;
				}
			}
		}

		/// <summary>
		/// Sends the current plan text to the main window held in Class0.form_0, which must be an
		/// AutoBetsWindow or the cast throws.
		/// </summary>
		private void Ckb_BTCount_Click(object sender, EventArgs e)
		{
			string pFNFN = Txt_BTPlan.Text;
			((AutoBetsWindow)Class0.form_0).method_39(pFNFN);
		}

		/// <summary>
		/// Passes the selected advanced-plan name to the main window under the same AutoBetsWindow
		/// cast.
		/// </summary>
		private void Ckb_BTFN_Click(object sender, EventArgs e)
		{
			string pName = Cbb_BTFN.Text;
			((AutoBetsWindow)Class0.form_0).QHBTFN(pName);
		}
	}
}
