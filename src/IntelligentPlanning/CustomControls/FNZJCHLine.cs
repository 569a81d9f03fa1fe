/*
 * Provides a settings panel for a recent-draw ("足迹出号") betting scheme: it loads a
 * ConfigurationStatus.FNZJCH into its controls, previews the numbers the scheme would bet, and
 * validates and packs the edited values back into a new FNZJCH. SetControlValue fills the controls
 * and GetControlValue reads them, returning null plus a message on the first rule that fails. The
 * preview path runs UpdatePlan → SetZjCode and GetPosition → GetPlanValue over the draw history in
 * Class11.list_0. The flag isLoaded, set once by the Load handler, gates every preview refresh.
 * SetControlInfoByReg must run before SaveControlInfoByReg because both share the registry path
 * and control lists.
 */
namespace IntelligentPlanning.CustomControls
{
    using IntelligentPlanning;
    using IntelligentPlanning.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class FNZJCHLine : UserControl
    {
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
        private Panel Pnl_MainInfo;
        private Label Lbl_ZJCode;
        private TextBox Txt_ZJCode;
        private Label Lbl_ZJRange;
        private TextBox Txt_BetsJK;
        private CheckBox Ckb_BetsJK;
        private ComboBox Cbb_BetsJKMode;
        private Label Ckb_BetsJKMode;
        private BetsTimeLine BT_Time;
        private ComboBox Cbb_ZJType;
        private Label Lbl_ZJBets;
        private ErrorProvider errorProvider;
        private Label Lbl_NumberValue;
        private Label Lbl_ZJCount;
        private TextBox Txt_ZJBets;
        private NumTextBox Txt_ZJCount;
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
        private CheckBox Ckb_BTCount;
        private CheckBox Ckb_BTFN;
        private CheckBox Ckb_More;
        private CheckBox Ckb_EditJK;
        private CheckBox Ckb_RefreshYLBets;
        private CheckBox Ckb_IsAntiSet;
        private CheckBox Ckb_Refresh;
        /// <summary>
        /// Filled in the Load handler with the name label and the bet-count label, then handed to
        /// Class1.smethod_382.
        /// </summary>
        public List<Label> LabelList = null;
        public List<Button> ButtonList = null;
        /// <summary>
        /// Built by SetControlInfoByReg as the scenario path plus a backslash and this control's
        /// Name, so two instances with different names keep separate entries.
        /// </summary>
        private string regConfigPath = "";
        /// <summary>
        /// Created empty in SetControlInfoByReg and passed, together with regValueControls, to the
        /// Class1 load and save helpers. Both stay null until that method has run.
        /// </summary>
        private List<Control> regControls = null;
        private List<Control> regValueControls = null;
        /// <summary>
        /// Holds only Pnl_More. RefreshMoreVisible shows or hides every entry in this list.
        /// </summary>
        private List<Control> moreControls = null;
        /// <summary>
        /// Toggled by the 更多设置 button, loaded from and saved to FNBase.VisibleMore, and applied by
        /// RefreshMoreVisible.
        /// </summary>
        private bool visibleMore = false;
        /// <summary>
        /// The five position boxes in order 万, 千, 百, 十, 个 (index 0 to 4). The index order matters
        /// to Cbb_PlayName_SelectedIndexChanged, which checks the boxes from the right.
        /// </summary>
        private List<CheckBox> positionCheckBoxes = null;
        /// <summary>
        /// Stays false until the Load handler finishes. UpdatePlan and the position-box handler do
        /// nothing before then, so values set earlier by SetControlValue produce no preview.
        /// </summary>
        private bool isLoaded = false;

        public FNZJCHLine()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The full code set for the current lottery group, built fresh on each read. When the
        /// anti-set option is on, GetPlanValue subtracts the picked codes from this list. Example:
        /// PK10 gives "01" to "10", PK6 gives "01" to "06", and any other group gives the digits
        /// "0" to "9".
        /// </summary>
        private static List<string> LegalBetList
        {
            get
            {
                if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
                {
                    return new List<string> { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10" };
                }
                if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
                {
                    return new List<string> { "01", "02", "03", "04", "05", "06" };
                }
                return new List<string> { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            }
        }

        public string Hint
        {
            get
            {
                return this.Lbl_Name.Text;
            }
            set
            {
                this.Lbl_Name.Text = value;
            }
        }

        /// <summary>
        /// The play type text joined directly to the play name text, with no separator. GetPosition
        /// and the Class1 play checks search this string, and the position error message shows it.
        /// </summary>
        public string Play
        {
            get
            {
                string playType = this.Cbb_PlayType.Text;
                string playName = this.Cbb_PlayName.Text;
                return playType + playName;
            }
        }

        /// <summary>
        /// Looks up the play definition from the two combo texts through Class1.smethod_289. Its
        /// IndexList count gives the number of positions the play needs.
        /// </summary>
        public ConfigurationStatus.PlayBase PlayInfo
        {
            get
            {
                string playType = this.Cbb_PlayType.Text;
                string playName = this.Cbb_PlayName.Text;
                return Class1.smethod_289(playType, playName);
            }
        }

        private void FNZJCHLine_Load(object sender, EventArgs e)
        {
            // Guards against running the setup twice if Load fires again, for example when the
            // control is re-parented.
            if (!this.isLoaded)
            {
                this.LabelList = new List<Label> { this.Lbl_Name, this.Lbl_NumberValue };
                Class1.smethod_382(this.LabelList);
                this.moreControls = new List<Control> { this.Pnl_More };
                // Both colours come from Class11 helpers, so the toggle and its hint follow the
                // application theme.
                this.Ckb_More.ForeColor = Class11.duTmTxKopf();
                this.Lbl_MoreHint.ForeColor = Class11.smethod_4();
                // Attaches the monitoring explanation to the 投注监控 checkbox through the error
                // provider. The text explains the pattern: 0 means a miss, 1 means a hit, and 000
                // means betting starts after three misses in a row.
                Class1.smethod_142(this.errorProvider, this.Ckb_BetsJK, "当方案历史中挂情况满足设定条件时开始投注（0表示挂，1表示中），例如设置000就表示连挂3期后开始投注。");
                this.positionCheckBoxes = new List<CheckBox> { this.Ckb_WZ1, this.Ckb_WZ2, this.Ckb_WZ3, this.Ckb_WZ4, this.Ckb_WZ5 };
                List<CheckBox> list = new List<CheckBox> { this.Ckb_EditJK, this.Ckb_BTCount, this.Ckb_BTFN, this.Ckb_More, this.Ckb_RefreshYLBets };
                List<CheckBox> oList = list;
                Class1.smethod_375(oList);
                Class1.smethod_413(this.Cbb_Unit, this.Cbb_Mode);
                // One chained assignment hides or shows all nine simulated/real bet-switch
                // controls together, driven by the account setting IsHideMNBets.
                this.Ckb_MN1.Visible = this.Txt_MN1.Visible = this.Ckb_MN2.Visible = this.Txt_MN2.Visible = this.Ckb_MN3.Visible = this.Txt_MN3.Visible = this.Ckb_MN4.Visible = this.Txt_MN4.Visible = this.Lbl_MNBets.Visible = !Class11.scaccountData_0.Configuration.IsHideMNBets;
                // Set last, so the handlers fired while the setup above runs cannot trigger a
                // preview.
                this.isLoaded = true;
            }
        }

        public void SetControlInfoByReg(string pRegScenarionConfigPath)
        {
            this.regConfigPath = pRegScenarionConfigPath + @"\" + base.Name;
            this.regControls = new List<Control>();
            this.regValueControls = new List<Control>();
            // Passes the empty lists and the path to Class1.smethod_1 and smethod_3, which read
            // back the stored values for this control.
            Class1.smethod_1(this.regControls, this.regConfigPath);
            Class1.smethod_3(this.regValueControls, this.regConfigPath);
            // Falls back to the first rule and the first doubling type when nothing was selected.
            // The enum getters cast SelectedIndex, so a -1 would otherwise be saved.
            if (this.Cbb_Mode.SelectedIndex == -1)
            {
                this.Cbb_Mode.SelectedIndex = 0;
            }
            if (this.Cbb_FBType.SelectedIndex == -1)
            {
                this.Cbb_FBType.SelectedIndex = 0;
            }
        }

        public void SaveControlInfoByReg()
        {
            // Uses the path and lists prepared by SetControlInfoByReg. If that method has not run,
            // both lists are still null.
            Class1.smethod_0(this.regControls, this.regConfigPath);
            Class1.smethod_2(this.regValueControls, this.regConfigPath);
        }

        /// <summary>
        /// Each of these handlers enables its amount box only while the matching checkbox is
        /// ticked. Setting the Checked values in SetControlValue therefore also restores the
        /// enabled state.
        /// </summary>
        private void Ckb_MN1_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN1.Enabled = this.Ckb_MN1.Checked;
        }

        private void Ckb_MN2_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN2.Enabled = this.Ckb_MN2.Checked;
        }

        private void Ckb_MN3_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN3.Enabled = this.Ckb_MN3.Checked;
        }

        private void Ckb_MN4_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN4.Enabled = this.Ckb_MN4.Checked;
        }

        private void Ckb_YLStopBets_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_YLStopBets.Enabled = this.Ckb_YLStopBets.Checked;
        }

        private void Ckb_KSStopBets_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_KSStopBets.Enabled = this.Ckb_KSStopBets.Checked;
        }

        /// <summary>
        /// Bound to both the 直线倍投 and 高级倍投 radio buttons. The plan text box and its calculate
        /// button follow the first, and the scheme combo and its settings button follow the second,
        /// so only one input path is active.
        /// </summary>
        private void Rdb_BTFN_CheckedChanged(object sender, EventArgs e)
        {
            bool flag = this.Rdb_BTPlan.Checked;
            this.Ckb_BTCount.Enabled = this.Txt_BTPlan.Enabled = flag;
            flag = this.Rdb_BTFN.Checked;
            this.Cbb_BTFN.Enabled = this.Ckb_BTFN.Enabled = flag;
        }

        private void Cbb_PlayType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string k = this.Cbb_PlayType.Text;
            // Takes the play names for the chosen type and removes, back to front, every name that
            // contains "定位胆". Going backwards keeps the indices that have not been visited yet
            // valid while items are removed.
            List<string> list = Class1.smethod_288(k);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].Contains("定位胆"))
                {
                    list.RemoveAt(i);
                }
            }
            Class1.smethod_386(this.Cbb_PlayName, list);
            // Selecting the first name fires Cbb_PlayName_SelectedIndexChanged when the index
            // actually changes, which refreshes the position boxes and the preview.
            this.Cbb_PlayName.SelectedIndex = 0;
            // The "中几=中" label and its box appear only when Class1.smethod_260 accepts the play
            // type.
            this.Lbl_RXZJ.Visible = this.Txt_RXZJ.Visible = Class1.smethod_260(k);
            // 万 (Ckb_WZ1) is usable only when Class11.ptbase_0.IsSupportTenThousand allows it for
            // this lottery type and play. Otherwise it is unticked before being disabled, so a
            // stale tick cannot be saved.
            if (Class11.ptbase_0.IsSupportTenThousand(Class11.configurationStatus_0.Lottery.Type, this.Cbb_PlayType.Text + this.Cbb_PlayName.Text))
            {
                this.Ckb_WZ1.Enabled = true;
            }
            else
            {
                this.Ckb_WZ1.Checked = false;
                this.Ckb_WZ1.Enabled = false;
            }
        }

        private void Cbb_PlayName_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckBox ckb_WZ = this.Ckb_WZ1;
            CheckBox box2 = this.Ckb_WZ2;
            CheckBox box3 = this.Ckb_WZ3;
            CheckBox box4 = this.Ckb_WZ4;
            bool flag;
            // All five position boxes share one visibility, chosen by Class1.smethod_261 for the
            // current play.
            this.Ckb_WZ5.Visible = flag = Class1.smethod_261(this.Play);
            box4.Visible = box3.Visible = box2.Visible = ckb_WZ.Visible = flag;
            if (Class1.smethod_261(this.Play))
            {
                // Ticks the rightmost boxes to match the number of positions the play needs.
                // Example: with an IndexList count of 3, i=4,3,2 give 0,1,2 < 3, so 个, 十 and 百 are
                // ticked, while i=1,0 give 3 and 4 and stay clear. Each change also fires
                // Ckb_WZ1_CheckedChanged.
                for (int i = 4; i >= 0; i--)
                {
                    CheckBox box = this.positionCheckBoxes[i];
                    box.Checked = (4 - i) < this.PlayInfo.IndexList.Count;
                }
            }
            this.UpdatePlan();
            // Repeated here because a play name change can alter support for 万. This also runs
            // after the preset ticks above, so 万 can end up unticked.
            if (Class11.ptbase_0.IsSupportTenThousand(Class11.configurationStatus_0.Lottery.Type, this.Cbb_PlayType.Text + this.Cbb_PlayName.Text))
            {
                this.Ckb_WZ1.Enabled = true;
            }
            else
            {
                this.Ckb_WZ1.Checked = false;
                this.Ckb_WZ1.Enabled = false;
            }
        }

        private void Nm_YLExpect_ValueChanged(object sender, EventArgs e)
        {
            this.UpdatePlan();
        }

        private void Cbb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str = this.Cbb_Mode.Text;
            // The period-count spinner and its label show only for the rules whose text contains
            // "N", such as 连挂N期换号.
            this.Nm_ModeExpect.Visible = this.Lbl_ModeExpect.Visible = str.Contains("N");
        }

        private void Ckb_BetsJK_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_BetsJK.Enabled = this.Ckb_BetsJK.Checked;
            // The monitoring text, the mode label and the mode combo all follow the 投注监控 checkbox.
            this.Ckb_BetsJKMode.Enabled = this.Cbb_BetsJKMode.Enabled = this.Ckb_BetsJK.Checked;
        }

        private void Ckb_YLHT_CheckedChanged(object sender, EventArgs e)
        {
            // The amount box, the label and the skip count for the profit jump are enabled
            // together. The loss jump handler below does the same for its own three controls.
            this.Txt_YLHT.Enabled = this.Lbl_YLHT.Enabled = this.Nm_YLHT.Enabled = this.Ckb_YLHT.Checked;
        }

        private void Ckb_KSHT_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_KSHT.Enabled = this.Lbl_KSHT.Enabled = this.Nm_KSHT.Enabled = this.Ckb_KSHT.Checked;
        }

        /// <summary>
        /// Shared by all five position boxes. It does nothing before Load, so the programmatic
        /// ticks made during setup do not recompute the preview.
        /// </summary>
        private void Ckb_WZ1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoaded)
            {
                this.UpdatePlan();
            }
        }

        private void Ckb_EditJK_Click(object sender, EventArgs e)
        {
            // The dialog's result is read from the static FrmInputJK.OutValue and copied into the
            // pattern box only when the user confirms with OK.
            FrmInputJK jk = new FrmInputJK();
            if (jk.ShowDialog() == DialogResult.OK)
            {
                string outValue = FrmInputJK.OutValue;
                this.Txt_BetsJK.Text = outValue;
            }
        }

        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // The play type list is replaced with the single entry "定位胆", and the advanced scheme
            // combo is filled from Class11.list_7, before any saved value is selected.
            List<string> pValueList = new List<string> { "定位胆" };
            Class1.smethod_386(this.Cbb_PlayType, pValueList);
            Class1.smethod_386(this.Cbb_BTFN, Class11.list_7);
            // The cast throws InvalidCastException if pInfo is any FNBase other than FNZJCH.
            ConfigurationStatus.FNZJCH fnzjch = (ConfigurationStatus.FNZJCH) pInfo;
            // Setting the play type fires its handler, which rebuilds the name list. The saved
            // name is selected only after that, so it is not overwritten.
            Class1.smethod_385(this.Cbb_PlayType, pInfo.PlayType);
            Class1.smethod_385(this.Cbb_PlayName, pInfo.PlayName);
            // The saved enum values go directly into SelectedIndex. This relies on the combo items
            // staying in the same order as their enums.
            this.Cbb_Unit.SelectedIndex = (int) pInfo.Unit;
            this.Ckb_BetsJK.Checked = pInfo.BetsJKSelect;
            this.Txt_BetsJK.Text = pInfo.string_3;
            this.Cbb_BetsJKMode.SelectedIndex = (int) pInfo.jkmode_0;
            this.Txt_RXZJ.Text = fnzjch.RXZJ;
            // Applied only when the current play uses position boxes, which is decided by the play
            // name selected just above.
            this.SetPositionList(fnzjch.RXWZList);
            this.Cbb_Mode.SelectedIndex = (int) pInfo.Mode;
            this.Nm_ModeExpect.Value = (decimal) pInfo.ModeExpect;
            this.Cbb_FBType.SelectedIndex = (int) pInfo.FBInfo;
            this.Rdb_CodeType1.Checked = pInfo.IsBetsZJ;
            this.Rdb_CodeType2.Checked = !pInfo.IsBetsZJ;
            this.Rdb_BTPlan.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.Plan;
            this.Rdb_BTFN.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.FN;
            this.Txt_BTPlan.Text = Class1.smethod_95(pInfo.list_0, ",");
            Class1.smethod_385(this.Cbb_BTFN, pInfo.BTFNName);
            this.visibleMore = pInfo.VisibleMore;
            this.Cbb_ZJType.SelectedIndex = (int) fnzjch.zjchType;
            this.Txt_ZJCount.Text = fnzjch.ZJCount;
            this.Ckb_IsAntiSet.Checked = fnzjch.IsAntiSet;
            // Mapping across the boxes: MN1 and MN3 hold ZSBetsSelect1/2, and MN2 and MN4 hold
            // MNBetsSelect1/2. GetControlValue uses the same mapping, so change both together.
            this.Ckb_MN1.Checked = pInfo.ZSBetsSelect1;
            this.Ckb_MN3.Checked = pInfo.ZSBetsSelect2;
            this.Ckb_MN2.Checked = pInfo.MNBetsSelect1;
            this.Ckb_MN4.Checked = pInfo.MNBetsSelect2;
            this.Txt_MN1.Text = pInfo.ZSBetsMoney1;
            this.Txt_MN3.Text = pInfo.ZSBetsMoney2;
            this.Txt_MN2.Text = pInfo.MNBetsMoney1;
            this.Txt_MN4.Text = pInfo.MNBetsMoney2;
            this.Ckb_YLHT.Checked = pInfo.bool_0;
            this.Ckb_KSHT.Checked = pInfo.bool_1;
            this.Txt_YLHT.Text = pInfo.string_4;
            this.Txt_KSHT.Text = pInfo.string_5;
            this.Nm_YLHT.Value = (decimal) pInfo.YLHTID;
            this.Nm_KSHT.Value = (decimal) pInfo.KSHTID;
            this.Ckb_YLStopBets.Checked = pInfo.YLStopSelect;
            this.Ckb_KSStopBets.Checked = pInfo.KSStopSelect;
            this.Txt_YLStopBets.Text = pInfo.string_6;
            this.Txt_KSStopBets.Text = pInfo.string_7;
            // BT_Time reads its own fields from the same pInfo.
            this.BT_Time.SetControlValue(pInfo);
            // Shows or hides the extra panel to match the loaded VisibleMore value, then refreshes
            // the preview. The refresh has no effect before Load.
            this.RefreshMoreVisible();
            this.UpdatePlan();
        }

        public ConfigurationStatus.FNZJCH GetControlValue(ref string pError)
        {
            // A new FNZJCH is passed to BT_Time by reference first so that its fields are filled.
            // fnBase and fnzjch then refer to the same object, so the later writes through fnBase
            // end up in the returned value.
            ConfigurationStatus.FNBase fnBase = new ConfigurationStatus.FNZJCH();
            this.BT_Time.GetControlValue(ref fnBase);
            ConfigurationStatus.FNZJCH fnzjch = (ConfigurationStatus.FNZJCH) fnBase;
            fnzjch.PlayType = this.Cbb_PlayType.Text;
            fnzjch.PlayName = this.Cbb_PlayName.Text;
            fnzjch.Unit = this.GetUnitType();
            fnzjch.BetsJKSelect = this.Ckb_BetsJK.Checked;
            fnzjch.string_3 = this.Txt_BetsJK.Text;
            // Each failed rule sets pError, usually moves focus to the offending box, and returns
            // null. Callers must check for null before using the result.
            if (fnzjch.BetsJKSelect && (fnzjch.string_3 == ""))
            {
                pError = "至少要输入一个监控形态！";
                this.Txt_BetsJK.Focus();
                return null;
            }
            // The pattern text is checked with Class1.smethod_107 against the characters "01"
            // whether or not monitoring is ticked.
            if (!Class1.smethod_107(fnzjch.string_3, "01"))
            {
                pError = "监控形态只能输入0或1！";
                this.Txt_BetsJK.Focus();
                return null;
            }
            fnzjch.jkmode_0 = this.GetJKMode();
            fnzjch.RXZJ = this.Txt_RXZJ.Text;
            fnzjch.RXWZList = this.GetPositionList();
            // GetPositionList returns null for plays without position boxes. The Count check is
            // reached only when smethod_261 is true, so it always sees a list. Example: a play
            // with IndexList count 3 and two ticked boxes fails here.
            if (Class1.smethod_261(this.Play) && (fnzjch.RXWZList.Count < this.PlayInfo.IndexList.Count))
            {
                pError = string.Format("【{0}】至少要选择{1}个位置！", this.Play, this.PlayInfo.IndexList.Count);
                return null;
            }
            fnzjch.Mode = this.GetSchemeMode();
            // Pattern monitoring is accepted only together with the 每期换号 rule
            // (SchemeMode.EveryExpect).
            if (fnzjch.BetsJKSelect && (fnzjch.Mode != ConfigurationStatus.SchemeMode.EveryExpect))
            {
                pError = "启动监控形态后只能支持【每期换号】规则！";
                return null;
            }
            fnzjch.ModeExpect = Convert.ToInt32(this.Nm_ModeExpect.Value);
            fnzjch.FBInfo = this.GetFBType();
            fnzjch.IsBetsZJ = this.Rdb_CodeType1.Checked;
            fnzjch.BTType = this.GetTimesType();
            // Full-width commas are turned into ASCII commas before splitting, so "1，2,4" becomes
            // "1,2,4". The split result is required to be non-empty only when the straight plan is
            // selected. Every entry is then checked by smethod_281, and on failure the plan text
            // is selected.
            fnzjch.list_0 = Class1.smethod_86(this.Txt_BTPlan.Text.Replace("，", ","), ",", -1);
            if (this.Rdb_BTPlan.Checked && (fnzjch.list_0.Count == 0))
            {
                pError = "至少要输入一个直线倍投！";
                this.Txt_BTPlan.Focus();
                return null;
            }
            foreach (string str in fnzjch.list_0)
            {
                if (!Class1.smethod_281(str, ref pError))
                {
                    this.Txt_BTPlan.SelectAll();
                    this.Txt_BTPlan.Focus();
                    return null;
                }
            }
            fnzjch.BTFNName = this.Cbb_BTFN.Text;
            fnzjch.VisibleMore = this.visibleMore;
            fnzjch.zjchType = this.GetZJCHType();
            fnzjch.IsAntiSet = this.Ckb_IsAntiSet.Checked;
            fnzjch.ZJCount = this.Txt_ZJCount.Text;
            fnzjch.ZSBetsSelect1 = this.Ckb_MN1.Checked;
            fnzjch.ZSBetsSelect2 = this.Ckb_MN3.Checked;
            fnzjch.MNBetsSelect1 = this.Ckb_MN2.Checked;
            fnzjch.MNBetsSelect2 = this.Ckb_MN4.Checked;
            fnzjch.ZSBetsMoney1 = this.Txt_MN1.Text;
            fnzjch.ZSBetsMoney2 = this.Txt_MN3.Text;
            fnzjch.MNBetsMoney1 = this.Txt_MN2.Text;
            fnzjch.MNBetsMoney2 = this.Txt_MN4.Text;
            // These four jump settings and the two IDs are written through fnBase, which is the
            // same object being returned.
            fnBase.bool_0 = this.Ckb_YLHT.Checked;
            fnBase.bool_1 = this.Ckb_KSHT.Checked;
            fnBase.string_4 = this.Txt_YLHT.Text;
            fnBase.string_5 = this.Txt_KSHT.Text;
            fnBase.YLHTID = Convert.ToInt32(this.Nm_YLHT.Value);
            fnBase.KSHTID = Convert.ToInt32(this.Nm_KSHT.Value);
            fnzjch.YLStopSelect = this.Ckb_YLStopBets.Checked;
            fnzjch.KSStopSelect = this.Ckb_KSStopBets.Checked;
            fnzjch.string_6 = this.Txt_YLStopBets.Text;
            fnzjch.string_7 = this.Txt_KSStopBets.Text;
            return fnzjch;
        }

        /// <summary>
        /// Replaces the plan text with the given value, then selects and focuses it so the user
        /// sees the new plan.
        /// </summary>
        public void SetBTPlanValue(string pValue)
        {
            this.Txt_BTPlan.Text = pValue;
            this.Txt_BTPlan.SelectAll();
            this.Txt_BTPlan.Focus();
        }

        private ConfigurationStatus.SCUnitType GetUnitType()
        {
            // Cast from the combo index, so the designer order 圆, 角, 分, 厘 must match SCUnitType. A
            // missing selection gives -1. The other index-based getters below rely on the same
            // ordering rule.
            return (ConfigurationStatus.SCUnitType) this.Cbb_Unit.SelectedIndex;
        }

        private ConfigurationStatus.JKMode GetJKMode()
        {
            return (ConfigurationStatus.JKMode) this.Cbb_BetsJKMode.SelectedIndex;
        }

        private ConfigurationStatus.SchemeMode GetSchemeMode()
        {
            return (ConfigurationStatus.SchemeMode) this.Cbb_Mode.SelectedIndex;
        }

        private ConfigurationStatus.FBType GetFBType()
        {
            return (ConfigurationStatus.FBType) this.Cbb_FBType.SelectedIndex;
        }

        private ConfigurationStatus.SCTimesType GetTimesType()
        {
            // Anything other than the straight plan radio is treated as the advanced scheme (FN).
            if (this.Rdb_BTPlan.Checked)
            {
                return ConfigurationStatus.SCTimesType.Plan;
            }
            return ConfigurationStatus.SCTimesType.FN;
        }

        private ConfigurationStatus.ZJCHType GetZJCHType()
        {
            return (ConfigurationStatus.ZJCHType) this.Cbb_ZJType.SelectedIndex;
        }

        private void Ckb_RefreshYLBets_Click(object sender, EventArgs e)
        {
            this.UpdatePlan();
        }

        private void UpdatePlan()
        {
            try
            {
                // Needs the history and the play to be ready. Any exception thrown while building
                // the preview is caught, and the boxes keep their previous text.
                if (this.isLoaded)
                {
                    this.SetZjCode();
                    // A temporary FNZJCH that carries only the fields GetPlanValue and the display
                    // helpers read. It is not the saved scheme.
                    ConfigurationStatus.FNZJCH fnzjch = new ConfigurationStatus.FNZJCH {
                        PlayType = this.Cbb_PlayType.Text,
                        PlayName = this.Cbb_PlayName.Text,
                        zjchType = this.GetZJCHType(),
                        ZJCode = this.Txt_ZJCode.Text,
                        ZJCount = this.Txt_ZJCount.Text,
                        IsAntiSet = this.Ckb_IsAntiSet.Checked
                    };
                    List<string> list = GetPlanValue(fnzjch, Class11.list_0, this.GetPosition());
                    this.Txt_ZJBets.Text = Class1.smethod_276(list, fnzjch.Play);
                    // Shows the bet count from Class1.GetBetsCodeCount followed by "注", for
                    // example "7 注".
                    this.Lbl_NumberValue.Text = string.Format("{0} 注", Class1.GetBetsCodeCount(list, fnzjch.Play, null));
                }
            }
            catch (Exception)
            {
            }
        }

        private int GetPosition()
        {
            // Returns 0 when no position word matches. That covers the 万位 case and, for PK10 and
            // PK6, any play without one of the later rank words. Example: a PK10 play containing
            // "第三名" gives 2.
            int num = 0;
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                if (this.Play.Contains("万位"))
                {
                    num = 0;
                }
                else if (this.Play.Contains("千位"))
                {
                    num = 1;
                }
                else if (this.Play.Contains("百位"))
                {
                    num = 2;
                }
                else if (this.Play.Contains("十位"))
                {
                    num = 3;
                }
                else if (this.Play.Contains("个位"))
                {
                    num = 4;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (this.Play.Contains("亚军"))
                {
                    num = 1;
                }
                else if (this.Play.Contains("第三名"))
                {
                    num = 2;
                }
                else if (this.Play.Contains("第四名"))
                {
                    num = 3;
                }
                else if (this.Play.Contains("第五名"))
                {
                    num = 4;
                }
                else if (this.Play.Contains("第六名"))
                {
                    num = 5;
                }
                else if (this.Play.Contains("第七名"))
                {
                    num = 6;
                }
                else if (this.Play.Contains("第八名"))
                {
                    num = 7;
                }
                else if (this.Play.Contains("第九名"))
                {
                    num = 8;
                }
                else if (this.Play.Contains("第十名"))
                {
                    num = 9;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                if (this.Play.Contains("亚军"))
                {
                    num = 1;
                }
                else if (this.Play.Contains("第三名"))
                {
                    num = 2;
                }
                else if (this.Play.Contains("第四名"))
                {
                    num = 3;
                }
                else if (this.Play.Contains("第五名"))
                {
                    num = 4;
                }
                else if (this.Play.Contains("第六名"))
                {
                    num = 5;
                }
            }
            return num;
        }

        private void SetZjCode()
        {
            // Joins the code at the play's position from at most the first 30 entries of
            // Class11.list_0. The counter breaks when it exceeds 29, so entries 0 to 29 are used.
            // Example: codes "3","8","1" give "381", and PK10 codes "01","02" give "0102".
            int position = this.GetPosition();
            int num2 = 0;
            string str = string.Empty;
            foreach (ConfigurationStatus.OpenData data in Class11.list_0)
            {
                if (num2 > 29)
                {
                    break;
                }
                str = str + data.CodeList[position];
                num2++;
            }
            this.Txt_ZJCode.Text = str;
        }

        public static List<string> GetPlanValue(ConfigurationStatus.FNZJCH pInfo, List<ConfigurationStatus.OpenData> pDataList, int pIndex)
        {
            HashSet<string> set = new HashSet<string>();
            // ZJCount must parse as an integer. Otherwise int.Parse throws, which the catch in
            // UpdatePlan absorbs.
            int num = int.Parse(pInfo.ZJCount);
            foreach (ConfigurationStatus.OpenData data in pDataList)
            {
                string expect = data.Expect;
                // Draws are classed as even or odd by the last character of their period number,
                // for example "036" ends in 6 and is even. A non-digit final character makes
                // int.Parse throw.
                string lastChar = expect[expect.Length - 1].ToString();
                bool isEven = (int.Parse(lastChar) % 2) == 0;
                // Normal takes every draw, Even only even periods and Odd only odd ones. Repeated
                // codes collapse in the HashSet, so the set holds distinct codes.
                switch (pInfo.zjchType)
                {
                    case ConfigurationStatus.ZJCHType.Normal:
                        set.Add(data.CodeList[pIndex]);
                        break;

                    case ConfigurationStatus.ZJCHType.Even:
                        if (isEven)
                        {
                            set.Add(data.CodeList[pIndex]);
                        }
                        break;

                    case ConfigurationStatus.ZJCHType.Odd:
                        if (!isEven)
                        {
                            set.Add(data.CodeList[pIndex]);
                        }
                        break;
                }
                // Checked after each draw, so scanning stops once the number of distinct codes
                // reaches ZJCount. Example: codes 5,5,2,7 with a count of 3 stop at {5,2,7}. If
                // the history has fewer distinct codes, every draw is scanned.
                if (set.Count == num)
                {
                    break;
                }
            }
            List<string> first = set.Select<string, string>(t => t).ToList<string>();
            if (pInfo.IsAntiSet)
            {
                // With anti-set on, the result becomes every legal code not picked, kept in
                // LegalBetList order. Example: picks {5,2,7} on a digit lottery give
                // 0,1,3,4,6,8,9.
                first = Enumerable.ToList<string>(Enumerable.Except<string>(LegalBetList, first));
            }
            return first;
        }

        private void SetPositionList(List<int> pValueList)
        {
            if (Class1.smethod_261(this.Play))
            {
                for (int i = 0; i < this.positionCheckBoxes.Count; i++)
                {
                    // Each box is ticked when the saved list contains the value that
                    // Class11.dictionary_1 assigns to that box's text, so the box captions double
                    // as lookup keys.
                    this.positionCheckBoxes[i].Checked = pValueList.Contains(Class11.dictionary_1[this.positionCheckBoxes[i].Text]);
                }
            }
        }

        private List<int> GetPositionList()
        {
            // Null, not an empty list, signals a play without position boxes.
            if (!Class1.smethod_261(this.Play))
            {
                return null;
            }
            List<int> list = new List<int>();
            for (int i = 0; i < this.positionCheckBoxes.Count; i++)
            {
                if (this.positionCheckBoxes[i].Checked)
                {
                    list.Add(Class11.dictionary_1[this.positionCheckBoxes[i].Text]);
                }
            }
            return list;
        }

        private void Ckb_More_Click(object sender, EventArgs e)
        {
            this.visibleMore = !this.visibleMore;
            this.RefreshMoreVisible();
        }

        private void RefreshMoreVisible()
        {
            // The arrow image and the hint label show the opposite of the panel state. The hint is
            // visible only while the extra settings are collapsed.
            this.Ckb_More.Image = this.visibleMore ? Resources.WindowUp : Resources.WindowDown;
            this.Lbl_MoreHint.Visible = !this.visibleMore;
            foreach (Control c in this.moreControls)
            {
                c.Visible = this.visibleMore;
            }
        }

        private void Ckb_BTCount_Click(object sender, EventArgs e)
        {
            // Sends the current plan text to the main window by casting Class0.form_0 to
            // AutoBetsWindow and calling method_39.
            string str = this.Txt_BTPlan.Text;
            ((AutoBetsWindow) Class0.form_0).method_39(str);
        }

        private void Ckb_BTFN_Click(object sender, EventArgs e)
        {
            // Passes the selected advanced scheme name to the main window's QHBTFN.
            string cbbBTFN = this.Cbb_BTFN.Text;
            ((AutoBetsWindow) Class0.form_0).QHBTFN(cbbBTFN);
        }

        /// <summary>
        /// This refresh button and the three handlers below it all recompute the preview whenever
        /// an input that feeds GetPlanValue changes.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            this.UpdatePlan();
        }

        private void Ckb_IsAntiSet_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePlan();
        }

        private void Cbb_ZJType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdatePlan();
        }

        private void Txt_ZJCount_TextChanged(object sender, EventArgs e)
        {
            this.UpdatePlan();
        }
    }
}
