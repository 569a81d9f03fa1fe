/*
 * Edits one FNZHFNLT configuration inside a user control: a list of numbered entries shown in a
 * virtual grid, plus multiplier, stop, jump and timing fields. SetControlValue copies a
 * configuration into the controls and into the private entry list. The add, edit, delete and clear
 * buttons change only that list and then call RefreshZHFNLTList, whose row count makes
 * CellValueNeeded read each row straight from the list by index. GetControlValue checks the list
 * and the multiplier text and builds a new FNZHFNLT, or returns null with pError set. Load must
 * run before SetControlValue, because it creates the grid columns and the moreList that SetMoreGUI
 * walks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IntelligentPlanning;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 组合方案轮投控件
    /// </summary>
    public partial class FNZHFNLTLine : UserControl
    {
        /// <summary>
        /// Filled in Load with the name label only, so its font can be set through
        /// CommFunc.LabelFont.
        /// </summary>
        public List<Label> LabelList = null;
        public List<Button> ButtonList = null;
        #region 公共属性

        /// <summary>
        /// 提示文本
        /// </summary>
        public string Hint
        {
            // Reads and writes the text of the name label at the top of the control.
            get { return Lbl_Name.Text; }
            set { Lbl_Name.Text = value; }
        }

        #endregion

        #region 成员变量



        /// <summary>
        /// 存储注册表目录
        /// </summary>
        private string cfgRegistryPath = "";
        /// <summary>
        /// Both lists start empty in SetControlInfoByReg and go to the CommFunc registry helpers
        /// with cfgRegistryPath; SaveControlInfoByReg passes the same lists back, so it needs
        /// SetControlInfoByReg to have run first.
        /// </summary>
        private List<Control> sList = null;//【按钮】
        private List<Control> cList = null;//【滚动框】
        /// <summary>
        /// Controls shown or hidden together by SetMoreGUI; it holds only Pnl_More.
        /// </summary>
        private List<Control> moreList = null;

        /// <summary>
        /// The working copy of the entries; grid row i always shows element i, so every change here
        /// must be followed by RefreshZHFNLTList.
        /// </summary>
        private List<ConfigurationStatus.ZHFNLT> Egv_ZHFNLTValueList = new List<ConfigurationStatus.ZHFNLT>();



        #endregion

        #region 构造函数
        public FNZHFNLTLine()
        {
            InitializeComponent();
        }

        #endregion
        /// <summary>
        /// Holds whether the extra settings are expanded; Ckb_More has AutoCheck off, so this flag,
        /// not its Checked state, carries the toggle.
        /// </summary>
        private bool IsVisisbleMore = false;
        private bool IsLoaded = false;
        #region 窗体事件

        private void FNZHFNLTLine_Load(object sender, EventArgs e)
        {
            // The flag lets the setup run only once per instance, even if Load is raised again.
            if (!IsLoaded)
            {
                LabelList = new List<Label>() { Lbl_Name };
                CommFunc.LabelFont(LabelList);

                moreList = new List<Control>() { Pnl_More };
                Ckb_More.ForeColor = AppInfo.GetFontControlColor();
                Lbl_MoreHint.ForeColor = AppInfo.GetFontForeColor();
                Font_Init();
                List<CheckBox> MyListChkBoxLine = new List<CheckBox>() { Ckb_AddZHFNLT, Ckb_EditZHFNLT, Ckb_DeleteZHFNLT, Ckb_ClearZHFNLT, Ckb_BTCount, Ckb_BTFN, Ckb_More };
                CommFunc.SetButtonOriStyle(MyListChkBoxLine);


                // The simulated and real bet switches and their amounts are all hidden together
                // when the account configuration says so.
                Ckb_MN1.Visible = Ckb_MN2.Visible = Ckb_MN3.Visible = Ckb_MN4.Visible = Txt_MN1.Visible = Txt_MN2.Visible = Txt_MN3.Visible = Txt_MN4.Visible = Lbl_MNBets.Visible = !Class11.scaccountData_0.Configuration.IsHideMNBets;
                IsLoaded = true;
            }
        }

        /// <summary>
        /// 根据输入的路径注册表读取控件信息
        /// </summary>
        /// <param name="pRegScenarionConfigPath">注册表关键路径</param>
        public void SetControlInfoByReg(string pRegScenarionConfigPath)
        {
            // Each instance gets its own key under the given path by appending its Name, so two
            // controls of this type need different names.
            cfgRegistryPath = pRegScenarionConfigPath + "\\" + this.Name;
            sList = new List<Control>();
            cList = new List<Control>();
            CommFunc.GetConfigListButton(sList, cfgRegistryPath);//【按钮】
            CommFunc.GetConfigListCombox(cList, cfgRegistryPath);//【滚动框】

            // With no stored choice the multiplier type falls back to the first item, which
            // GetFBInfo casts to the enum value 0.
            if (this.Cbb_FBType.SelectedIndex == -1)
            {
                this.Cbb_FBType.SelectedIndex = 0; //翻倍方式 默认为挂翻倍
            }
        }

        /// <summary> 根据内存中的控件信息保存到注册表中
        /// 
        /// </summary>
        public void SaveControlInfoByReg()
        {
            CommFunc.SetConfigListButton(sList, cfgRegistryPath);//【按钮】
            CommFunc.SetConfigListCombox(cList, cfgRegistryPath);//【滚动框】

        }

        #endregion

        #region 界面效果的事件
        private void Ckb_MN1_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN1.Enabled = Ckb_MN1.Checked;
        }

        private void Ckb_MN2_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN2.Enabled = Ckb_MN2.Checked;
        }

        private void Ckb_MN3_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN3.Enabled = Ckb_MN3.Checked;
        }

        private void Ckb_MN4_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN4.Enabled = Ckb_MN4.Checked;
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
        /// Shared by both radio buttons: the plain list text and its count button are usable only
        /// in plan mode, the plan combo and its button only in FN mode.
        /// </summary>
        private void Rdb_BTFN_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_BTPlan.Enabled = this.Ckb_BTCount.Enabled = this.Rdb_BTPlan.Checked;
            this.Cbb_BTFN.Enabled = this.Ckb_BTFN.Enabled = this.Rdb_BTFN.Checked;
        }

        /// <summary>
        /// Returns the smallest positive integer not in the list, e.g. IDs {1, 2, 4} give 3 and an
        /// empty list gives 1, so adding fills gaps first.
        /// </summary>
        public int GetDefultID(List<int> pIDList)
        {
            int _ID = 1;
            while (pIDList.Contains(_ID)) { _ID++; }
            return _ID;
        }

        private void Ckb_AddZHFNLT_Click(object sender, EventArgs e)
        {
            // The dialog gets the IDs already used and the union of all plan names, so it can
            // check the new entry against them.
            List<int> _List = GetIDList();
            int _ID = GetDefultID(_List);
            ConfigurationStatus.ZHFNLT _SC_Config = new ConfigurationStatus.ZHFNLT(_ID);
            FrmInputZHFNLT frmSingleZHFNLT = new FrmInputZHFNLT(_SC_Config, true, GetFNList(), _List);
            if (frmSingleZHFNLT.ShowDialog() == DialogResult.OK)
            {
                // The accepted result is read from the dialog type's OutValue, not from the
                // instance.
                _SC_Config = FrmInputZHFNLT.OutValue;
                Egv_ZHFNLTValueList.Add(_SC_Config);
                // Sorting before refresh keeps rows in ID order, so the new row appears at its
                // place and SelectLine can find it by ID text in column 0.
                SortZHFNLT(Egv_ZHFNLTValueList);
                RefreshZHFNLTList();
                CommFunc.SelectLine(this.Egv_ZHFNLTList, _ID.ToString(), 0);
            }
        }
        private void SortZHFNLT(List<ConfigurationStatus.ZHFNLT> pList)
        {
            // Orders entries by ascending ID; GetControlValue relies on this to check that IDs run
            // 1..n.
            pList.Sort(delegate(ConfigurationStatus.ZHFNLT x, ConfigurationStatus.ZHFNLT y)
            {
                int _ID1 = x.ID;
                int _ID2 = y.ID;
                return _ID1 - _ID2;
            });
        }
        private void Ckb_EditZHFNLT_Click(object sender, EventArgs e)
        {
            // The selected row index is also the list index, because the grid is virtual and
            // unsorted.
            int _Index = GetSelectRowIndex();
            if (_Index != -1)
            {
                ConfigurationStatus.ZHFNLT _SC_Config = Egv_ZHFNLTValueList[_Index];
                // In edit mode the dialog gets null instead of the used ID list.
                FrmInputZHFNLT frmSingleZHFNLT = new FrmInputZHFNLT(_SC_Config, false, GetFNList(), null);
                if (frmSingleZHFNLT.ShowDialog() == DialogResult.OK)
                {
                    _SC_Config = FrmInputZHFNLT.OutValue;
                    Egv_ZHFNLTValueList[_Index] = _SC_Config;
                    RefreshZHFNLTList();
                }
            }
        }

        private void Ckb_DeleteZHFNLT_Click(object sender, EventArgs e)
        {
            int _Index = GetSelectRowIndex();
            if (_Index != -1)
            {
                // After removal the last row, not a neighbour, is selected; refresh comes first so
                // the grid row count matches the shorter list.
                Egv_ZHFNLTValueList.RemoveAt(_Index);
                RefreshZHFNLTList();
                if (Egv_ZHFNLTValueList.Count > 0) { Egv_ZHFNLTList.Rows[Egv_ZHFNLTValueList.Count - 1].Selected = true; }
            }
        }

        private void Ckb_ClearZHFNLT_Click(object sender, EventArgs e)
        {
            // The clear button stays enabled even on an empty list; clearing then just refreshes.
            Egv_ZHFNLTValueList.Clear();
            RefreshZHFNLTList();
        }
        /// <summary>
        /// Returns -1 when no row is selected; MultiSelect is off, so at most one row counts.
        /// </summary>
        private int GetSelectRowIndex()
        {
            int _Index = -1;
            if (this.Egv_ZHFNLTList.SelectedRows.Count != 0)
            {
                _Index = this.Egv_ZHFNLTList.SelectedRows[0].Index;
            }
            return _Index;
        }
        private List<int> GetIDList()
        {
            List<int> _IDList = new List<int>();
            foreach (ConfigurationStatus.ZHFNLT _ZHFNLT in Egv_ZHFNLTValueList)
            {
                _IDList.Add(_ZHFNLT.ID);
            }
            return _IDList;
        }
        /// <summary>
        /// Builds the union of every entry's FNNameList through CommFunc.GetListUnion, starting
        /// from an empty list.
        /// </summary>
        private List<string> GetFNList()
        {
            List<string> _FNList = new List<string>();
            foreach (ConfigurationStatus.ZHFNLT _ZHFNLT in Egv_ZHFNLTValueList)
            {
                _FNList = CommFunc.GetListUnion(_FNList, _ZHFNLT.FNNameList);
            }
            return _FNList;
        }
        #endregion

        //翻投盈亏止损设置--------------------------------------------------------------------
        #region 更多设置界面效果的事件

        private void Ckb_YLHT_CheckedChanged(object sender, EventArgs e)//开启盈利跳转
        {
            // The amount, jump count and its label switch on and off together with the profit jump
            // option.
            this.Txt_YLHT.Enabled = this.Nm_YLHT.Enabled = this.Lbl_YLHT.Enabled = Ckb_YLHT.Checked;
        }

        private void Ckb_KSHT_CheckedChanged(object sender, EventArgs e)//开启亏损跳转
        {
            this.Txt_KSHT.Enabled = this.Nm_KSHT.Enabled = this.Lbl_KSHT.Enabled = Ckb_KSHT.Checked;
        }

        /// <summary>
        /// 将信息显示到控件上
        /// </summary>
        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // The plan combo is refilled from Class11.list_7 before the stored name is selected in
            // it.
            CommFunc.InitFNList(Cbb_BTFN, Class11.list_7);
            ConfigurationStatus.FNZHFNLT _Info = ((ConfigurationStatus.FNZHFNLT)pInfo);
            // The enum value is used directly as the combo index, so the item order in the
            // designer must match the FBType values.
            Cbb_FBType.SelectedIndex = (int)pInfo.FBInfo;
            Rdb_BTPlan.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.Plan;
            Rdb_BTFN.Checked = pInfo.BTType == ConfigurationStatus.SCTimesType.FN;
            Txt_BTPlan.Text = CommFunc.ConvertListToString(pInfo.list_0, ",");
            CommFunc.SelectedFNNum(Cbb_BTFN, pInfo.BTFNName);
            IsVisisbleMore = pInfo.VisibleMore;
            // The checkbox to field mapping is crossed: MN1 and MN3 take the ZS fields, MN2 and
            // MN4 the MN fields; GetControlValue uses the same mapping and both must stay in step.
            Ckb_MN1.Checked = pInfo.ZSBetsSelect1;
            Ckb_MN3.Checked = pInfo.ZSBetsSelect2;
            Ckb_MN2.Checked = pInfo.MNBetsSelect1;
            Ckb_MN4.Checked = pInfo.MNBetsSelect2;
            Txt_MN1.Text = pInfo.ZSBetsMoney1;
            Txt_MN3.Text = pInfo.ZSBetsMoney2;
            Txt_MN2.Text = pInfo.MNBetsMoney1;
            Txt_MN4.Text = pInfo.MNBetsMoney2;


            //跳转界面
            Ckb_YLHT.Checked = pInfo.bool_0;
            Ckb_KSHT.Checked = pInfo.bool_1;
            Txt_YLHT.Text = pInfo.string_4;
            Txt_KSHT.Text = pInfo.string_5;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range; no
            // range is set here, so the defaults 0 to 100 apply.
            Nm_YLHT.Value = pInfo.YLHTID;
            Nm_KSHT.Value = pInfo.KSHTID;
            //止损界面
            Ckb_YLStopBets.Checked = pInfo.YLStopSelect;
            Ckb_KSStopBets.Checked = pInfo.KSStopSelect;
            Txt_YLStopBets.Text = pInfo.string_6;
            Txt_KSStopBets.Text = pInfo.string_7;

            BT_Time.SetControlValue(pInfo);

            // Applies the loaded VisibleMore state to the panel, hint and button image.
            SetMoreGUI();

            // Entries are rebuilt as new objects, so editing in the control does not change the
            // entry objects held by pInfo.
            Egv_ZHFNLTValueList.Clear();
            foreach (ConfigurationStatus.ZHFNLT _ZHFNLT in _Info.ZHFNLTValueList)
            {
                ConfigurationStatus.ZHFNLT _SC = new ConfigurationStatus.ZHFNLT(_ZHFNLT);
                Egv_ZHFNLTValueList.Add(_SC);
            }
            RefreshZHFNLTList();
        }

        /// <summary>
        /// 显示到实例上
        /// </summary>
        /// <returns></returns>
        public ConfigurationStatus.FNZHFNLT GetControlValue(ref string pError)
        {
            // BT_Time takes the object by ref and may replace it; the cast follows that call, and
            // _Info and _FNZHFLT then name the same object, so the later writes through _Info land
            // in the result too.
            ConfigurationStatus.FNBase _Info = new ConfigurationStatus.FNZHFNLT();
            BT_Time.GetControlValue(ref _Info);
            ConfigurationStatus.FNZHFNLT _FNZHFLT = (ConfigurationStatus.FNZHFNLT)_Info;
            if (Egv_ZHFNLTValueList.Count == 0)
            {
                pError = "至少要有一组方案！";
                return null;
            }
            SortZHFNLT(Egv_ZHFNLTValueList);
            // After sorting, the IDs must be exactly 1..n: IDs {1, 2, 4} fail at 3, and a
            // duplicate as in {1, 1, 2} fails at 2.
            for (int _I = 1; _I <= Egv_ZHFNLTValueList.Count; _I++)
            {
                int _ID = Egv_ZHFNLTValueList[_I - 1].ID;
                if (_ID != _I)
                {
                    pError = string.Format("方案组列表不完整！缺少局数【{0}】", _I);
                    return null;
                }
            }
            List<int> _IDList = GetIDList();
            foreach (ConfigurationStatus.ZHFNLT _ZHFNLT in Egv_ZHFNLTValueList)
            {
                // Each entry's YesAfter and NoAfter must point at an existing ID, e.g. NoAfter 5
                // fails in a list of three.
                if (!_IDList.Contains(_ZHFNLT.YesAfter) || !_IDList.Contains(_ZHFNLT.NoAfter))
                {
                    pError = string.Format("方案组列表中第【{0}】局设置不正确！", _ZHFNLT.ID);
                    return null;
                }
            }
            // The result gets new entry objects built from the working list.
            _FNZHFLT.ZHFNLTValueList.Clear();
            foreach (ConfigurationStatus.ZHFNLT _ZHFNLT in Egv_ZHFNLTValueList)
            {
                ConfigurationStatus.ZHFNLT _SC = new ConfigurationStatus.ZHFNLT(_ZHFNLT);
                _FNZHFLT.ZHFNLTValueList.Add(_SC);
            }
            _FNZHFLT.FBInfo = GetFBInfo();
            _FNZHFLT.BTType = GetBTType();
            // Full-width commas are turned into ASCII commas before splitting, so "1，2,3" yields
            // three items.
            _FNZHFLT.list_0 = CommFunc.SplitStringNoBlank(this.Txt_BTPlan.Text.Replace("，", ","), ",", -1);
            // An empty list is an error only in plan mode; in FN mode the text is still split and
            // each item is digit-checked.
            if (Rdb_BTPlan.Checked && _FNZHFLT.list_0.Count == 0)
            {
                pError = "至少要输入一个直线倍投！";
                this.Txt_BTPlan.Focus();
                return null;
            }
            foreach (var _BTPLAN in _FNZHFLT.list_0)
            {
                // IsDigit writes its own message into pError; the text is selected and focused so
                // the user can correct it.
                if (!CommFunc.IsDigit(_BTPLAN, ref pError))
                {
                    Txt_BTPlan.SelectAll();
                    Txt_BTPlan.Focus();
                    return null;
                }
            }
            _FNZHFLT.BTFNName = this.Cbb_BTFN.Text;
            _FNZHFLT.VisibleMore = IsVisisbleMore;
            _FNZHFLT.ZSBetsSelect1 = this.Ckb_MN1.Checked;
            _FNZHFLT.ZSBetsSelect2 = this.Ckb_MN3.Checked;
            _FNZHFLT.MNBetsSelect1 = this.Ckb_MN2.Checked;
            _FNZHFLT.MNBetsSelect2 = this.Ckb_MN4.Checked;
            _FNZHFLT.ZSBetsMoney1 = this.Txt_MN1.Text;
            _FNZHFLT.ZSBetsMoney2 = this.Txt_MN3.Text;
            _FNZHFLT.MNBetsMoney1 = this.Txt_MN2.Text;
            _FNZHFLT.MNBetsMoney2 = this.Txt_MN4.Text;


            _Info.bool_0 = Ckb_YLHT.Checked;
            _Info.bool_1 = Ckb_KSHT.Checked;
            _Info.string_4 = Txt_YLHT.Text;
            _Info.string_5 = Txt_KSHT.Text;
            // The up-down controls show no decimal places, so the decimal values convert to whole
            // numbers.
            _Info.YLHTID = Convert.ToInt32(Nm_YLHT.Value);
            _Info.KSHTID = Convert.ToInt32(Nm_KSHT.Value);
            _FNZHFLT.YLStopSelect = Ckb_YLStopBets.Checked;
            _FNZHFLT.KSStopSelect = Ckb_KSStopBets.Checked;
            _FNZHFLT.string_6 = Txt_YLStopBets.Text;
            _FNZHFLT.string_7 = Txt_KSStopBets.Text;



            return _FNZHFLT;
        }

        /// <summary>
        /// 一键设置方案按钮
        /// </summary>
        /// <param name="pValue"></param>
        public void SetBTPlanValue(string pValue)
        {
            // Replaces the plan text and selects it so that typing overwrites it at once.
            this.Txt_BTPlan.Text = pValue;
            Txt_BTPlan.SelectAll();
            Txt_BTPlan.Focus();
        }
        private ConfigurationStatus.FBType GetFBInfo()
        {
            // An index of -1 casts to an enum value of -1, so a selection should exist before this
            // is called.
            return (ConfigurationStatus.FBType)Cbb_FBType.SelectedIndex;
        }
        private ConfigurationStatus.SCTimesType GetBTType()
        {
            // Any state other than the plan radio being checked counts as FN.
            if (this.Rdb_BTPlan.Checked)
            {
                return ConfigurationStatus.SCTimesType.Plan;
            }
            else
            {
                return ConfigurationStatus.SCTimesType.FN;
            }

        }
        private void Ckb_More_Click(object sender, EventArgs e)
        {
            IsVisisbleMore = !IsVisisbleMore;
            SetMoreGUI();
        }
        private void SetMoreGUI()
        {
            // The arrow image and the hint label reflect the state: the hint shows only while the
            // extra settings are collapsed.
            Ckb_More.Image = IsVisisbleMore ? Resources.WindowUp : Resources.WindowDown;
            Lbl_MoreHint.Visible = !IsVisisbleMore;
            foreach (Control _Control in moreList) { _Control.Visible = IsVisisbleMore; }
        }
        private void Ckb_BTCount_Click(object sender, EventArgs e)
        {
            // App.MainForm must be an AutoBetsWindow, or the cast throws.
            string _BTPlan = Txt_BTPlan.Text;
            ((AutoBetsWindow)App.MainForm).ShowBTCount(_BTPlan);
        }

        private void Ckb_BTFN_Click(object sender, EventArgs e)
        {
            // Passes the shown plan name to the main window; it may be empty when nothing is
            // selected.
            string _FNName = Cbb_BTFN.Text;
            ((AutoBetsWindow)App.MainForm).QHBTFN(_FNName);
        }

        #endregion
        private void Font_Init()
        {
            // Each list holds one value per grid column, six in all and in the same order as the
            // columns read by CellValueNeeded.
            List<int> _FontSizeList = new List<int>() { 1, 1, 1, 1, 1, 1 };
            List<string> _TextList = new List<string>() { "局数", "方案", "个数", "中几=中", "中后", "挂后" };
            List<int> _WidthList = new List<int>() { 40, 10, 40, 70, 40, 40 };
            List<bool> _VisibleList = new List<bool>() { true, true, true, true, true, true };
            List<bool> _CanChangeVisibleList = new List<bool>() { true, true, true, true, true, true };
            Egv_ZHFNLTList.Init(_FontSizeList, _TextList, _WidthList, _VisibleList, _CanChangeVisibleList, null);
            Egv_ZHFNLTList.MultiSelect = false;////设置不能多选
            // In virtual mode the grid keeps no cell values; each shown cell is asked for through
            // CellValueNeeded.
            Egv_ZHFNLTList.VirtualMode = true;
            CommFunc.SetFontSizeAll(Egv_ZHFNLTList, 9);
            // Column 1 takes the width left over by the fixed-width columns.
            Egv_ZHFNLTList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_ZHFNLTList.CellValueNeeded += new DataGridViewCellValueEventHandler(Egv_ZHFNLTList_CellValueNeeded);
            // Columns cannot be sorted, so row index keeps matching list index, which edit, delete
            // and CellValueNeeded rely on.
            for (int _I = 0; _I < Egv_ZHFNLTList.ColumnCount; _I++) { Egv_ZHFNLTList.Columns[_I].SortMode = DataGridViewColumnSortMode.NotSortable; }
        }

        private void Egv_ZHFNLTList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The guard returns without a value while either the grid or the list is empty.
            if (Egv_ZHFNLTList.RowCount == 0 || Egv_ZHFNLTValueList.Count == 0) { return; }
            ConfigurationStatus.ZHFNLT _ZHFNLT = Egv_ZHFNLTValueList[e.RowIndex];
            if (e.ColumnIndex == 0)
            {
                e.Value = _ZHFNLT.ID;
            }
            else if (e.ColumnIndex == 1)
            {
                e.Value = _ZHFNLT.FNName;
            }
            else if (e.ColumnIndex == 2)
            {
                // Column 2 shows how many plan names the entry holds, not the names.
                e.Value = _ZHFNLT.FNNameList.Count.ToString();
            }
            else if (e.ColumnIndex == 3)
            {
                e.Value = _ZHFNLT.ZJ;
            }
            else if (e.ColumnIndex == 4)
            {
                e.Value = _ZHFNLT.YesAfter.ToString();
            }
            else if (e.ColumnIndex == 5)
            {
                e.Value = _ZHFNLT.NoAfter.ToString();
            }
        }

        private void Egv_ZHFNLTList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking a row runs the edit handler; it ignores its arguments, so nulls are
            // fine.
            Ckb_EditZHFNLT_Click(null, null);
        }

        private void RefreshZHFNLTList()
        {
            // Setting the row count makes the grid request fresh values for shown rows; edit and
            // delete are enabled only while entries exist.
            CommFunc.SetRowCount(Egv_ZHFNLTList, Egv_ZHFNLTValueList.Count);
            Ckb_EditZHFNLT.Enabled = Ckb_DeleteZHFNLT.Enabled = Egv_ZHFNLTValueList.Count > 0;
        }


    }
}
