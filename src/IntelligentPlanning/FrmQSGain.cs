/*
 * Shows the per-period betting totals held in AppInfo.QSGainDict in two views: a virtual-mode grid
 * and DevExpress line charts, optionally limited to a range of period keys. LoadData rebuilds
 * chartTable and indexExpectDict together, numbering periods from 1 starting with the last key in
 * the key list. The chart plots chartTable against that number, and the grid fetches each cell by
 * looking the number up in indexExpectDict and then reading QSGainDict. The Load handler runs
 * setup in a fixed order, creating the chart series only after the first data load. Handlers that
 * depend on the chart run only once base._RunEvent is set at the end of Load.
 */
namespace IntelligentPlanning
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraCharts;

    public class FrmQSGain : ExForm
    {
        private Panel Pnl_Main;
        private Panel Pnl_Chart;
        private Panel Pnl_Top;
        private Panel Pnl_Info2;
        private Label Lbl_Series;
        private ComboBox Cbb_Series;
        private welteno.CustomDataGridView Egv_QSGainList;
        private Panel Pnl_QSGainList;
        private Panel Pnl_Info1;
        private Label Lbl_LotteryKey;
        private Label Lbl_LotteryValue;
        private CheckBox Ckb_AutoRefresh;
        private Label Lbl_ExpectCountValue;
        private IntelligentPlanning.CustomControls.ImageComboBox Cbb_FilteExpect1;
        private Label Lbl_ExpectCountKey;
        private Label Lbl_FilteExpect;
        private IntelligentPlanning.CustomControls.ImageComboBox Cbb_FilteExpect2;
        private CheckBox Ckb_FilteExpect;
        private CheckBox Ckb_RefreshFilte;
        private ErrorProvider Err_Hint;
        private CheckBox Ckb_Top;
        private Label Lbl_MinValue;
        private Label Lbl_MinKey;
        private Label Lbl_MaxValue;
        private Label Lbl_MaxKey;
        private IContainer components = null;
        private ChartControl chartControl = new ChartControl();
        private ToolTipController toolTipController = new ToolTipController();
        /// <summary>
        /// Maps the 1-based position used as chart argument and grid row number (row index plus
        /// one) to its period key. It is rebuilt in LoadData, so it holds only the periods that
        /// passed the filter.
        /// </summary>
        private Dictionary<int, string> indexExpectDict = new Dictionary<int, string>();
        /// <summary>
        /// Maps each period key to its position in the key list from QSGainDict, and is rebuilt on
        /// every RefreshFilteExpectControl call.
        /// </summary>
        private Dictionary<string, int> expectIndexDict = new Dictionary<string, int>();
        /// <summary>
        /// The shared data source of every chart series; InitDataTable adds its columns, named by
        /// the cXxx member fields below.
        /// </summary>
        private DataTable chartTable = new DataTable();
        /// <summary>
        /// Parallel lists: entry i gives the name of chart series i, the chartTable column it plots
        /// and the Office palette index of its line colour. Cumulative stake has a table column but
        /// no series.
        /// </summary>
        private List<string> seriesNameList = null;
        private List<string> seriesMemberList = null;
        private List<int> seriesColorList = null;
        /// <summary>
        /// Display strings for grid headers and series names; series are found by comparing the
        /// Cbb_Series text against these strings.
        /// </summary>
        public string cExpectIndexString = "期数";
        public string cMoneyString = "当期下注";
        public string cGainString = "当期盈亏";
        public string cTotalMoneyString = "累计下注";
        public string cTotalGainString = "累计盈亏";
        public string cFNCountString = "方案个数";
        /// <summary>
        /// Column names in chartTable; CreateSeries binds each series' argument and value to them.
        /// </summary>
        public string cExpectIndex = "ExpectIndex";
        public string cMoney = "Money";
        public string cGain = "Gain";
        public string cTotalMoney = "TotalMoney";
        public string cTotalGain = "TotalGain";
        public string cFNCount = "FNCount";

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid is put in virtual mode, so it stores no cell values and relies
        /// on Egv_QSGainList_CellValueNeeded, and auto refresh starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmQSGain));
            this.Pnl_Main = new Panel();
            this.Pnl_Chart = new Panel();
            this.Pnl_Info2 = new Panel();
            this.Lbl_MinValue = new Label();
            this.Lbl_MinKey = new Label();
            this.Lbl_MaxValue = new Label();
            this.Lbl_MaxKey = new Label();
            this.Ckb_Top = new CheckBox();
            this.Lbl_Series = new Label();
            this.Cbb_Series = new ComboBox();
            this.Pnl_Top = new Panel();
            this.Pnl_QSGainList = new Panel();
            this.Egv_QSGainList = new welteno.CustomDataGridView(this.components);
            this.Pnl_Info1 = new Panel();
            this.Ckb_RefreshFilte = new CheckBox();
            this.Ckb_FilteExpect = new CheckBox();
            this.Lbl_ExpectCountValue = new Label();
            this.Cbb_FilteExpect1 = new IntelligentPlanning.CustomControls.ImageComboBox();
            this.Lbl_ExpectCountKey = new Label();
            this.Lbl_FilteExpect = new Label();
            this.Cbb_FilteExpect2 = new IntelligentPlanning.CustomControls.ImageComboBox();
            this.Ckb_AutoRefresh = new CheckBox();
            this.Lbl_LotteryKey = new Label();
            this.Lbl_LotteryValue = new Label();
            this.Err_Hint = new ErrorProvider(this.components);
            this.Pnl_Main.SuspendLayout();
            this.Pnl_Chart.SuspendLayout();
            this.Pnl_Info2.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            this.Pnl_QSGainList.SuspendLayout();
            ((ISupportInitialize)this.Egv_QSGainList).BeginInit();
            this.Pnl_Info1.SuspendLayout();
            ((ISupportInitialize)this.Err_Hint).BeginInit();
            this.SuspendLayout();

            this.Pnl_Main.Controls.Add(this.Pnl_Chart);
            this.Pnl_Main.Controls.Add(this.Pnl_Top);
            this.Pnl_Main.Dock = DockStyle.Fill;
            this.Pnl_Main.Location = new Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new Size(1184, 701);
            this.Pnl_Main.TabIndex = 0;

            this.Pnl_Chart.Controls.Add(this.Pnl_Info2);
            this.Pnl_Chart.Dock = DockStyle.Fill;
            this.Pnl_Chart.Location = new Point(0, 183);
            this.Pnl_Chart.Name = "Pnl_Chart";
            this.Pnl_Chart.Size = new Size(1184, 518);
            this.Pnl_Chart.TabIndex = 1;

            this.Pnl_Info2.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_Info2.Controls.Add(this.Lbl_MinValue);
            this.Pnl_Info2.Controls.Add(this.Lbl_MinKey);
            this.Pnl_Info2.Controls.Add(this.Lbl_MaxValue);
            this.Pnl_Info2.Controls.Add(this.Lbl_MaxKey);
            this.Pnl_Info2.Controls.Add(this.Ckb_Top);
            this.Pnl_Info2.Controls.Add(this.Lbl_Series);
            this.Pnl_Info2.Controls.Add(this.Cbb_Series);
            this.Pnl_Info2.Dock = DockStyle.Top;
            this.Pnl_Info2.Location = new Point(0, 0);
            this.Pnl_Info2.Name = "Pnl_Info2";
            this.Pnl_Info2.Size = new Size(1184, 35);
            this.Pnl_Info2.TabIndex = 77;

            this.Lbl_MinValue.AutoSize = true;
            this.Lbl_MinValue.BackColor = Color.Transparent;
            this.Lbl_MinValue.ForeColor = SystemColors.ControlText;
            this.Lbl_MinValue.Location = new Point(388, 8);
            this.Lbl_MinValue.Name = "Lbl_MinValue";
            this.Lbl_MinValue.Size = new Size(22, 17);
            this.Lbl_MinValue.TabIndex = 210;
            this.Lbl_MinValue.Text = "00";

            this.Lbl_MinKey.AutoSize = true;
            this.Lbl_MinKey.BackColor = Color.Transparent;
            this.Lbl_MinKey.ForeColor = SystemColors.ControlText;
            this.Lbl_MinKey.Location = new Point(335, 8);
            this.Lbl_MinKey.Name = "Lbl_MinKey";
            this.Lbl_MinKey.Size = new Size(56, 17);
            this.Lbl_MinKey.TabIndex = 209;
            this.Lbl_MinKey.Text = "最小值：";

            this.Lbl_MaxValue.AutoSize = true;
            this.Lbl_MaxValue.BackColor = Color.Transparent;
            this.Lbl_MaxValue.ForeColor = SystemColors.ControlText;
            this.Lbl_MaxValue.Location = new Point(243, 8);
            this.Lbl_MaxValue.Name = "Lbl_MaxValue";
            this.Lbl_MaxValue.Size = new Size(22, 17);
            this.Lbl_MaxValue.TabIndex = 208;
            this.Lbl_MaxValue.Text = "00";

            this.Lbl_MaxKey.AutoSize = true;
            this.Lbl_MaxKey.BackColor = Color.Transparent;
            this.Lbl_MaxKey.ForeColor = SystemColors.ControlText;
            this.Lbl_MaxKey.Location = new Point(190, 8);
            this.Lbl_MaxKey.Name = "Lbl_MaxKey";
            this.Lbl_MaxKey.Size = new Size(56, 17);
            this.Lbl_MaxKey.TabIndex = 207;
            this.Lbl_MaxKey.Text = "最大值：";

            this.Ckb_Top.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_Top.Appearance = Appearance.Button;
            this.Ckb_Top.AutoCheck = false;
            this.Ckb_Top.FlatAppearance.BorderSize = 0;
            this.Ckb_Top.FlatStyle = FlatStyle.Flat;
            this.Ckb_Top.Image = Properties.Resources.WindowUp;
            this.Ckb_Top.Location = new Point(1150, 1);
            this.Ckb_Top.Name = "Ckb_Top";
            this.Ckb_Top.Size = new Size(30, 30);
            this.Ckb_Top.TabIndex = 180;
            this.Ckb_Top.UseVisualStyleBackColor = true;
            this.Ckb_Top.Click += new EventHandler(this.Ckb_Top_Click);

            this.Lbl_Series.AutoSize = true;
            this.Lbl_Series.Location = new Point(5, 8);
            this.Lbl_Series.Name = "Lbl_Series";
            this.Lbl_Series.Size = new Size(56, 17);
            this.Lbl_Series.TabIndex = 175;
            this.Lbl_Series.Text = "趋势图：";

            this.Cbb_Series.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Series.FormattingEnabled = true;
            this.Cbb_Series.Items.AddRange(new object[] { "前五后五正反投注" });
            this.Cbb_Series.Location = new Point(68, 4);
            this.Cbb_Series.Name = "Cbb_Series";
            this.Cbb_Series.Size = new Size(100, 25);
            this.Cbb_Series.TabIndex = 174;
            this.Cbb_Series.SelectedIndexChanged += new EventHandler(this.Cbb_Series_SelectedIndexChanged);

            this.Pnl_Top.Controls.Add(this.Pnl_QSGainList);
            this.Pnl_Top.Dock = DockStyle.Top;
            this.Pnl_Top.Location = new Point(0, 0);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new Size(1184, 183);
            this.Pnl_Top.TabIndex = 0;

            this.Pnl_QSGainList.Controls.Add(this.Egv_QSGainList);
            this.Pnl_QSGainList.Controls.Add(this.Pnl_Info1);
            this.Pnl_QSGainList.Dock = DockStyle.Fill;
            this.Pnl_QSGainList.Location = new Point(0, 0);
            this.Pnl_QSGainList.Name = "Pnl_QSGainList";
            this.Pnl_QSGainList.Size = new Size(1184, 183);
            this.Pnl_QSGainList.TabIndex = 78;

            this.Egv_QSGainList.AllowUserToAddRows = false;
            this.Egv_QSGainList.AllowUserToDeleteRows = false;
            this.Egv_QSGainList.AllowUserToResizeColumns = false;
            this.Egv_QSGainList.AllowUserToResizeRows = false;
            this.Egv_QSGainList.BackgroundColor = SystemColors.Window;
            this.Egv_QSGainList.BorderStyle = BorderStyle.Fixed3D;
            this.Egv_QSGainList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Window;
            headerStyle.Font = new Font("微软雅黑", 9f);
            headerStyle.ForeColor = SystemColors.ControlText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_QSGainList.ColumnHeadersDefaultCellStyle = headerStyle;
            this.Egv_QSGainList.ColumnHeadersHeight = 30;
            this.Egv_QSGainList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("微软雅黑", 9f);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.SteelBlue;
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_QSGainList.DefaultCellStyle = cellStyle;
            this.Egv_QSGainList.Dock = DockStyle.Fill;
            this.Egv_QSGainList.GridBorderColor = Color.Silver;
            this.Egv_QSGainList.HeaderCheckVisible = true;
            this.Egv_QSGainList.GridColor = Color.Silver;
            this.Egv_QSGainList.HeaderCheckState = CheckState.Checked;
            this.Egv_QSGainList.Location = new Point(0, 35);
            this.Egv_QSGainList.HeaderBackColor = SystemColors.Control;
            this.Egv_QSGainList.HeaderForeColor = Color.Black;
            this.Egv_QSGainList.MultiSelect = false;
            this.Egv_QSGainList.Name = "Egv_QSGainList";
            this.Egv_QSGainList.RowHeadersVisible = false;
            this.Egv_QSGainList.HeaderCheckSize = 17;
            rowsStyle.BackColor = SystemColors.Window;
            rowsStyle.SelectionBackColor = Color.FromArgb(222, 232, 252);
            rowsStyle.SelectionForeColor = Color.Black;
            this.Egv_QSGainList.RowsDefaultCellStyle = rowsStyle;
            this.Egv_QSGainList.RowTemplate.Height = 23;
            this.Egv_QSGainList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Egv_QSGainList.Size = new Size(1184, 148);
            this.Egv_QSGainList.TabIndex = 78;
            this.Egv_QSGainList.VirtualMode = true;

            this.Pnl_Info1.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_Info1.Controls.Add(this.Ckb_RefreshFilte);
            this.Pnl_Info1.Controls.Add(this.Ckb_FilteExpect);
            this.Pnl_Info1.Controls.Add(this.Lbl_ExpectCountValue);
            this.Pnl_Info1.Controls.Add(this.Cbb_FilteExpect1);
            this.Pnl_Info1.Controls.Add(this.Lbl_ExpectCountKey);
            this.Pnl_Info1.Controls.Add(this.Lbl_FilteExpect);
            this.Pnl_Info1.Controls.Add(this.Cbb_FilteExpect2);
            this.Pnl_Info1.Controls.Add(this.Ckb_AutoRefresh);
            this.Pnl_Info1.Controls.Add(this.Lbl_LotteryKey);
            this.Pnl_Info1.Controls.Add(this.Lbl_LotteryValue);
            this.Pnl_Info1.Dock = DockStyle.Top;
            this.Pnl_Info1.Location = new Point(0, 0);
            this.Pnl_Info1.Name = "Pnl_Info1";
            this.Pnl_Info1.Size = new Size(1184, 35);
            this.Pnl_Info1.TabIndex = 79;

            this.Ckb_RefreshFilte.Appearance = Appearance.Button;
            this.Ckb_RefreshFilte.AutoCheck = false;
            this.Ckb_RefreshFilte.FlatAppearance.BorderSize = 0;
            this.Ckb_RefreshFilte.FlatStyle = FlatStyle.Flat;
            this.Ckb_RefreshFilte.Image = Properties.Resources.Refresh;
            this.Ckb_RefreshFilte.ImageAlign = ContentAlignment.MiddleLeft;
            this.Ckb_RefreshFilte.Location = new Point(625, 4);
            this.Ckb_RefreshFilte.Name = "Ckb_RefreshFilte";
            this.Ckb_RefreshFilte.Size = new Size(60, 25);
            this.Ckb_RefreshFilte.TabIndex = 316;
            this.Ckb_RefreshFilte.Text = "刷新";
            this.Ckb_RefreshFilte.TextAlign = ContentAlignment.MiddleRight;
            this.Ckb_RefreshFilte.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Ckb_RefreshFilte.UseVisualStyleBackColor = true;
            this.Ckb_RefreshFilte.Click += new EventHandler(this.Ckb_RefreshFilte_Click);

            this.Ckb_FilteExpect.AutoSize = true;
            this.Ckb_FilteExpect.Location = new Point(320, 7);
            this.Ckb_FilteExpect.Name = "Ckb_FilteExpect";
            this.Ckb_FilteExpect.Size = new Size(51, 21);
            this.Ckb_FilteExpect.TabIndex = 223;
            this.Ckb_FilteExpect.Text = "筛选";
            this.Ckb_FilteExpect.UseVisualStyleBackColor = true;

            this.Lbl_ExpectCountValue.AutoSize = true;
            this.Lbl_ExpectCountValue.Location = new Point(235, 8);
            this.Lbl_ExpectCountValue.Name = "Lbl_ExpectCountValue";
            this.Lbl_ExpectCountValue.Size = new Size(22, 17);
            this.Lbl_ExpectCountValue.TabIndex = 222;
            this.Lbl_ExpectCountValue.Text = "00";

            this.Cbb_FilteExpect1.DrawMode = DrawMode.OwnerDrawFixed;
            this.Cbb_FilteExpect1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_FilteExpect1.FormattingEnabled = true;
            this.Cbb_FilteExpect1.Location = new Point(377, 5);
            this.Cbb_FilteExpect1.Name = "Cbb_FilteExpect1";
            this.Cbb_FilteExpect1.Size = new Size(105, 24);
            this.Cbb_FilteExpect1.TabIndex = 218;

            this.Lbl_ExpectCountKey.AutoSize = true;
            this.Lbl_ExpectCountKey.Location = new Point(170, 8);
            this.Lbl_ExpectCountKey.Name = "Lbl_ExpectCountKey";
            this.Lbl_ExpectCountKey.Size = new Size(68, 17);
            this.Lbl_ExpectCountKey.TabIndex = 221;
            this.Lbl_ExpectCountKey.Text = "统计期数：";

            this.Lbl_FilteExpect.AutoSize = true;
            this.Lbl_FilteExpect.Location = new Point(488, 8);
            this.Lbl_FilteExpect.Name = "Lbl_FilteExpect";
            this.Lbl_FilteExpect.Size = new Size(20, 17);
            this.Lbl_FilteExpect.TabIndex = 219;
            this.Lbl_FilteExpect.Text = "至";

            this.Cbb_FilteExpect2.DrawMode = DrawMode.OwnerDrawFixed;
            this.Cbb_FilteExpect2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_FilteExpect2.FormattingEnabled = true;
            this.Cbb_FilteExpect2.Location = new Point(514, 5);
            this.Cbb_FilteExpect2.Name = "Cbb_FilteExpect2";
            this.Cbb_FilteExpect2.Size = new Size(105, 24);
            this.Cbb_FilteExpect2.TabIndex = 220;

            this.Ckb_AutoRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_AutoRefresh.AutoSize = true;
            this.Ckb_AutoRefresh.Checked = true;
            this.Ckb_AutoRefresh.CheckState = CheckState.Checked;
            this.Ckb_AutoRefresh.Location = new Point(1082, 7);
            this.Ckb_AutoRefresh.Name = "Ckb_AutoRefresh";
            this.Ckb_AutoRefresh.Size = new Size(75, 21);
            this.Ckb_AutoRefresh.TabIndex = 167;
            this.Ckb_AutoRefresh.Text = "自动刷新";
            this.Ckb_AutoRefresh.UseVisualStyleBackColor = true;

            this.Lbl_LotteryKey.AutoSize = true;
            this.Lbl_LotteryKey.Location = new Point(5, 8);
            this.Lbl_LotteryKey.Name = "Lbl_LotteryKey";
            this.Lbl_LotteryKey.Size = new Size(44, 17);
            this.Lbl_LotteryKey.TabIndex = 166;
            this.Lbl_LotteryKey.Text = "彩种：";

            this.Lbl_LotteryValue.AutoSize = true;
            this.Lbl_LotteryValue.Font = new Font("微软雅黑", 9f, FontStyle.Bold);
            this.Lbl_LotteryValue.Location = new Point(51, 8);
            this.Lbl_LotteryValue.Name = "Lbl_LotteryValue";
            this.Lbl_LotteryValue.Size = new Size(68, 17);
            this.Lbl_LotteryValue.TabIndex = 168;
            this.Lbl_LotteryValue.Text = "重庆时时彩";

            this.Err_Hint.ContainerControl = this;
            this.Err_Hint.Icon = (Icon)resources.GetObject("Err_Hint.Icon");

            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1184, 701);
            this.Controls.Add(this.Pnl_Main);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FrmQSGain";
            this.Text = "期数盈亏统计";
            this.FormClosing += new FormClosingEventHandler(this.FrmQSGain_FormClosing);
            this.Load += new EventHandler(this.FrmQSGain_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Chart.ResumeLayout(false);
            this.Pnl_Info2.ResumeLayout(false);
            this.Pnl_Info2.PerformLayout();
            this.Pnl_Top.ResumeLayout(false);
            this.Pnl_QSGainList.ResumeLayout(false);
            ((ISupportInitialize)this.Egv_QSGainList).EndInit();
            this.Pnl_Info1.ResumeLayout(false);
            this.Pnl_Info1.PerformLayout();
            ((ISupportInitialize)this.Err_Hint).EndInit();
            this.ResumeLayout(false);
        }

        public FrmQSGain()
        {
			InitializeComponent();
            // The three lists are indexed together: position i of each describes chart series i,
            // and Cbb_Series is filled from seriesNameList in the same order.
            this.seriesNameList = new List<string> { this.cMoneyString, this.cGainString, this.cTotalGainString, this.cFNCountString };
            this.seriesMemberList = new List<string> { this.cMoney, this.cGain, this.cTotalGain, this.cFNCount };
            this.seriesColorList = new List<int> { 2, 1, 0, 3 };
            CommFunc.SetComboBoxItems(this.Cbb_Series, this.seriesNameList);
            base.ControlList = new List<Control> { this, this.Ckb_AutoRefresh };
            base.SpecialControlList = new List<Control> { this.Cbb_Series };
            base.CheckBoxList = new List<CheckBox> { this.Ckb_RefreshFilte, this.Ckb_Top };
            base.LabelList = new List<Label> { this.Lbl_LotteryValue, this.Lbl_ExpectCountValue, this.Lbl_MaxValue, this.Lbl_MinValue };
        }

        #region Загрузка и закрытие окна

        /// <summary>
        /// Order matters here. InitGrid and InitDataTable must run before RefreshAllData, because
        /// LoadData adds rows to chartTable's columns and RefreshGridCount sizes the grid.
        /// RefreshAllData runs before InitChart, so on this first call it returns at the series
        /// check, and ShowSelectedSeries then fills the max and min labels. The filter checkbox
        /// starts unchecked, so every period is loaded the first time.
        /// </summary>
        private void FrmQSGain_Load(object sender, EventArgs e)
        {
            this.InitToolTip();
            this.InitGrid();
            this.InitDataTable();
            this.RefreshAllData(false);
            this.InitChart();
            this.ShowSelectedSeries();
            this.RefreshFilteExpectControl();
			// Enables Cbb_Series_SelectedIndexChanged only now that the chart series exist.
			base._RunEvent = true;
        }

        private void FrmQSGain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared reference to this form once it closes.
            AppInfo.QSGainForm = null;
        }

        private void InitToolTip()
        {
            toolTipController.ShowBeak = true;
            toolTipController.AutoPopDelay = 60000;
            toolTipController.SetToolTip(Ckb_Top, "隐藏");
            CommFunc.SetErrorHint(Err_Hint, Ckb_AutoRefresh, "开奖后统计数据和趋势图同步更新。");
            Cbb_FilteExpect1.SetSearchMode();
            Cbb_FilteExpect2.SetSearchMode();
        }

        private void RefreshLotteryName()
        {
            this.Lbl_LotteryValue.Text = Class11.configurationStatus_0.Lottery.Name;
        }

        #endregion

        /// <summary>
        /// Reloads the data and updates the grid, labels, chart axis and filter combos. A call with
        /// pAutoRefresh true is ignored while the auto-refresh box is unchecked; the refresh button
        /// passes false, so it always reloads.
        /// </summary>
        public void RefreshAllData(bool pAutoRefresh)
        {
            if (pAutoRefresh && !this.Ckb_AutoRefresh.Checked)
            {
                return;
            }
            // Count taken before reloading, used below to shift the X-axis end by the number of
            // periods gained.
            int dictionaryCount = this.indexExpectDict.Count;
            this.LoadData();
            this.RefreshGridCount();
            this.RefreshLotteryName();
            
            // Until InitChart has added series, stop here; the Load handler takes care of the
            // max/min labels and the filter combos on its own.
            if (this.chartControl.Series.Count == 0)
            {
                return;
            }
            if (this.indexExpectDict.Count != 0)
            {
                // Keeps the axis end moving with new periods and at least 10 units past the last
                // point. Example: old count 50, new count 52, max 58 becomes 60; 60 - 52 = 8 is
                // under 10, so max is set to 62. A shrinking filtered count makes num negative and
                // pulls the end back, but never below count + 10.
                int num = this.indexExpectDict.Count - dictionaryCount;
                XYDiagram diagram = this.chartControl.Diagram as XYDiagram;
                diagram.AxisX.Range.MaxValueInternal += num;
                if ((diagram.AxisX.Range.MaxValueInternal - this.indexExpectDict.Count) < 10.0)
                {
                    diagram.AxisX.Range.MaxValueInternal = this.indexExpectDict.Count + 10;
                }
            }

            this.chartControl.Refresh();
            RefreshMaxMin();
            RefreshFilteExpectControl();
        }

        /// <summary>
        /// Ignored until base._RunEvent is set at the end of Load, so a selection change made while
        /// the form is being built does not reach ShowSelectedSeries before the chart has series.
        /// </summary>
        private void Cbb_Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (base._RunEvent)
            {
                this.ShowSelectedSeries();
            }
        }         

        /// <summary>
        /// AutoCheck is off, so the checked state never changes; the button toggles the grid panel
        /// and takes its icon and tooltip from the panel's new visibility.
        /// </summary>
        private void Ckb_Top_Click(object sender, EventArgs e)
        {
            this.Pnl_Top.Visible = !this.Pnl_Top.Visible;
            this.Ckb_Top.Image = this.Pnl_Top.Visible ? Properties.Resources.WindowUp : Properties.Resources.WindowDown;
            this.toolTipController.SetToolTip(this.Ckb_Top, this.Pnl_Top.Visible ? "隐藏" : "显示");
        }

        /// <summary>
        /// Rebuilds both range combos from the key list. The end combo gets the "最新一期" entry, which
        /// LoadData turns into list[0], followed by the first nine keys. The start combo gets the
        /// last ten keys in reverse order. Example with 25 keys: the end combo holds that entry
        /// plus keys 0 to 8, and the start combo holds keys 24 down to 15. With fewer than ten keys
        /// the two lists overlap.
        /// </summary>
        public void RefreshFilteExpectControl()
        {
            List<string> list = new List<string>();
            List<string> list2 = new List<string>();
            this.expectIndexDict.Clear();
            List<string> list3 = CommFunc.GetKeyList<ConfigurationStatus.QSGain>(AppInfo.QSGainDict);
            for (int i = 0; i < list3.Count; i++)
            {
                string item = list3[i];
                if (i < 9)
                {
                    list2.Add(item);
                }

                if (i >= (list3.Count - 10))
                {
                    list.Add(item);
                }

                this.expectIndexDict[item] = i;
            }
            
            bool refresh = false;

            // After the reversal, the start combo's first item is the last key of the list. A
            // different last key therefore means the data changed, and both combos are rebuilt;
            // otherwise the current selections are left alone.
            if (this.Cbb_FilteExpect1.Items.Count != 0)
            {
                string text = this.Cbb_FilteExpect1.Items[0].ToString();
                if (text != list3[list3.Count - 1])
                {
                    refresh = true;
                }      
            }

            if (refresh || this.Cbb_FilteExpect1.Items.Count == 0 || this.Cbb_FilteExpect2.Items.Count == 0)
            {
                list.Reverse();
                list2.Insert(0, "最新一期");
                CommFunc.SetComboBoxItems(this.Cbb_FilteExpect1, list);
                CommFunc.SetComboBoxItems(this.Cbb_FilteExpect2, list2);
            }
        }

        private void Ckb_RefreshFilte_Click(object sender, EventArgs e)
        {
            this.RefreshAllData(false);
        }

        /// <summary>
        /// Creates one line series per seriesNameList entry, all bound to chartTable, and makes the
        /// X axis start at 0. The Y-axis title is left empty here and filled in by
        /// ShowSelectedSeries.
        /// </summary>
        private void InitChart()
        {
            this.chartControl.Legend.Visible = false;
            this.chartControl.RuntimeHitTesting = true;
            this.chartControl.CacheToMemory = true;
            this.chartControl.MouseMove += new MouseEventHandler(this.ChartControl_MouseMove);
            this.chartControl.MouseLeave += new EventHandler(this.ChartControl_MouseLeave);
            this.chartControl.Dock = DockStyle.Fill;
            this.Pnl_Chart.Controls.Add(this.chartControl);
            this.chartControl.BringToFront();
            for (int i = 0; i < this.seriesNameList.Count; i++)
            {
                // Markers start hidden; ChartControl_MouseMove shows them while the pointer is
                // over the diagram.
                Series series = this.CreateSeries(this.seriesNameList[i], this.cExpectIndex, this.seriesMemberList[i], i, false);
                this.chartControl.Series.Add(series);
            }
            XYDiagram diagram = this.chartControl.Diagram as XYDiagram;
            diagram.AxisY.Interlaced = true;
            diagram.AxisX.Range.MinValueInternal = 0.0;
            diagram.AxisX.Tickmarks.MinorVisible = false;
            diagram.AxisY.Tickmarks.MinorVisible = false;
            diagram.AxisX.Title.Visible = true;
            diagram.AxisX.Title.Alignment = StringAlignment.Center;
            diagram.AxisX.Title.Text = "期数";
            diagram.AxisX.Title.Antialiasing = true;
            diagram.AxisX.Title.Font = new Font("微软雅黑", 9f);
            diagram.AxisY.Title.Visible = true;
            diagram.AxisY.Title.Alignment = StringAlignment.Center;
            diagram.AxisY.Title.Text = "";
            diagram.AxisY.Title.Antialiasing = true;
            diagram.AxisY.Title.Font = new Font("微软雅黑", 9f);
        }

        /// <summary>
        /// The index selects the colour from seriesColorList, so it must be a valid position in
        /// that list.
        /// </summary>
        private Series CreateSeries(string seriesName, string argumentMember, string valueMember, int index, bool showMarker)
        {
            Series series = new Series(seriesName, ViewType.Line);
            series.ArgumentDataMember = argumentMember;
            series.ValueDataMembers[0] = valueMember;
            series.ArgumentScaleType = ScaleType.Numerical;
            series.Label.Visible = false;
            LineSeriesView view = series.View as LineSeriesView;
            view.Color = Palettes.Office[this.seriesColorList[index]].Color;
            view.LineMarkerOptions.Size = 10;
            view.LineMarkerOptions.Visible = showMarker;
            series.DataSource = this.chartTable;
            return series;
        }

        /// <summary>
        /// Series names equal the combo items, so only the series whose name matches the combo text
        /// stays visible; if none matches, all are hidden.
        /// </summary>
        private void ShowSelectedSeries()
        {
            string text = this.GetSelectedSeriesName();
            foreach (Series series in this.chartControl.Series)
            {
                series.Visible = (series.Name == text);
            }
            XYDiagram diagram = this.chartControl.Diagram as XYDiagram;
            diagram.AxisY.Title.Text = text;
            this.RefreshMaxMin();
        }

        /// <summary>
        /// Scans the chartTable column of the selected series. The first row seeds both extremes,
        /// and later rows may raise the max or lower the min. Example: values 3, -2, 5 give max 5
        /// and min -2. With no rows, both labels show 0 formatted.
        /// </summary>
        private void RefreshMaxMin()
        {
            string text = this.GetSelectedSeriesName();
            double num = 0.0;
            double num2 = 0.0;
            string key = this.seriesMemberList[this.seriesNameList.IndexOf(text)];
            for (int i = 0; i < this.chartTable.Rows.Count; i++)
            {
                DataRow dataRow = this.chartTable.Rows[i];
                double num3 = System.Convert.ToDouble(dataRow[key].ToString());
                if (i == 0)
                {
                    num = (num2 = num3);
                }
                else if (num < num3)
                {
                    num = num3;
                }
                else if (num2 > num3)
                {
                    num2 = num3;
                }
            }
            this.Lbl_MaxValue.Text = CommFunc.FormatNumber(num, true);
            this.Lbl_MinValue.Text = CommFunc.FormatNumber(num2, true);
        }

        /// <summary>
        /// Column order and types must match the object array in LoadData, which fills rows by
        /// position.
        /// </summary>
        private void InitDataTable()
        {
            this.chartTable.Columns.Add(this.cExpectIndex, typeof(int));
            this.chartTable.Columns.Add(this.cMoney, typeof(double));
            this.chartTable.Columns.Add(this.cGain, typeof(double));
            this.chartTable.Columns.Add(this.cTotalMoney, typeof(double));
            this.chartTable.Columns.Add(this.cTotalGain, typeof(double));
            this.chartTable.Columns.Add(this.cFNCount, typeof(int));
        }

        /// <summary>
        /// Rebuilds chartTable and indexExpectDict together. Keys are read from the end of the list
        /// to the start, so the last key gets number 1, and list[0] becomes the range end when
        /// "最新一期" is chosen. With filtering on, a key is kept only if it lies between the two combo
        /// texts, inclusive, under string comparison, so the range follows period order only where
        /// keys sort as strings in that order.
        /// </summary>
        private void LoadData()
        {
            this.chartTable.Clear();
            this.indexExpectDict.Clear();

            int num = 1;
            List<string> list = CommFunc.GetKeyList<ConfigurationStatus.QSGain>(AppInfo.QSGainDict);
            string text = this.Cbb_FilteExpect1.Text;
            string text2 = this.Cbb_FilteExpect2.Text;

            // With no keys, the table and dictionary stay empty, and the grid and chart show
            // nothing.
            if (list.Count < 1) return;
            if (text2 == "最新一期")
            {
                text2 = list[0];
            }
            for (int i = list.Count - 1; i >= 0; i--)
            {
                string text3 = list[i];
                if (!this.Ckb_FilteExpect.Checked || (string.Compare(text3, text2) <= 0 && string.Compare(text3, text) >= 0))
                {
                    // The same running number keys indexExpectDict and fills the ExpectIndex
                    // column, which is how chart points and grid rows find their period.
                    this.indexExpectDict[num] = text3;
                    ConfigurationStatus.QSGain qSGain = AppInfo.QSGainDict[text3];
                    this.chartTable.Rows.Add(new object[]
					{
						num,
						CommFunc.FormatNumber(qSGain.Money, true),
						CommFunc.FormatNumber(qSGain.Gain, true),
						CommFunc.FormatNumber(qSGain.TotalMoney, true),
						CommFunc.FormatNumber(qSGain.TotalGain, true),
						qSGain.FNCount
					});
                    num++;
                }
            }
        }

        /// <summary>
        /// Turns on the selected series' markers once the pointer enters the diagram. Over a point,
        /// it selects that point's grid row (the argument minus one, since numbering starts at 1)
        /// and shows the value with the period key as title. The cumulative-gain series uses a
        /// different title format.
        /// </summary>
        private void ChartControl_MouseMove(object sender, MouseEventArgs e)
        {
            ChartHitInfo hitInfo = this.chartControl.CalcHitInfo(e.Location);
            string seriesName = this.GetSelectedSeriesName();
            if (hitInfo.InDiagram)
            {
                LineSeriesView lineSeriesView = (LineSeriesView)this.chartControl.Series[seriesName].View;
                if (!lineSeriesView.LineMarkerOptions.Visible)
                {
                    lineSeriesView.LineMarkerOptions.Visible = true;
                }
            }
            if (hitInfo.SeriesPoint != null)
            {
                int num = System.Convert.ToInt32(hitInfo.SeriesPoint.Argument);
                CommFunc.SelectRow(Egv_QSGainList, num - 1);
                string text = this.indexExpectDict[num];
                ConfigurationStatus.QSGain qSGain = AppInfo.QSGainDict[text];
                string text2 = (seriesName == this.cTotalGainString) ? string.Format("截止到第 {0} 期", text) : string.Format("第 {0} 期", text);
                string text3 = string.Format("{0}：{1}", seriesName, hitInfo.SeriesPoint.Values[0]);
                this.toolTipController.ShowHint(text3, text2);
                return;
            }
            this.toolTipController.HideHint();
        }

        /// <summary>
        /// Hides the markers that MouseMove turned on, and any hint.
        /// </summary>
        private void ChartControl_MouseLeave(object sender, EventArgs e)
        {
            LineSeriesView lineSeriesView = (LineSeriesView)this.chartControl.Series[this.GetSelectedSeriesName()].View;
            lineSeriesView.LineMarkerOptions.Visible = false;
            this.toolTipController.HideHint();
        }

        private string GetSelectedSeriesName()
        {
            return this.Cbb_Series.Text;
        }

        /// <summary>
        /// Six columns, in the same order as the cases in Egv_QSGainList_CellValueNeeded. The
        /// sortable flags are overridden below, where every column is set to NotSortable, and the
        /// first column fills any leftover width.
        /// </summary>
        private void InitGrid()
        {
            List<int> widths = new List<int>
			{
				100,
				150,
				150,
				150,
				150,
				80
			};
            List<bool> resizable = new List<bool>
			{
				true,
				true,
				true,
				true,
				true,
				true
			};
            List<bool> sortable = new List<bool>
			{
				true,
				true,
				true,
				true,
				true,
				true
			};
            this.Egv_QSGainList.InitColumns(new List<int>
			{
				1,
				1,
				1,
				1,
				1,
				1
			}, new List<string>
			{
				this.cExpectIndexString,
				this.cMoneyString,
				this.cGainString,
				this.cTotalMoneyString,
				this.cTotalGainString,
				this.cFNCountString
			}, widths, resizable, sortable, null);
            this.Egv_QSGainList.VirtualMode = true;
            this.Egv_QSGainList.MultiSelect = false;
            CommFunc.SetGridOption(this.Egv_QSGainList, 9);
            this.Egv_QSGainList.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_QSGainList_CellValueNeeded);
            
            for (int i = 0; i < Egv_QSGainList.ColumnCount; i++)
			{
				this.Egv_QSGainList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.Egv_QSGainList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Each cell is looked up on demand: row r shows the period indexExpectDict[r + 1], so the
        /// dictionary and the row count set by RefreshGridCount must come from the same load. Gain
        /// and cumulative gain get the gain colour only when above zero; the colour is also set as
        /// the selection colour, so the selected row keeps the same text colour.
        /// </summary>
        private void Egv_QSGainList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {            
            if (Egv_QSGainList.RowCount != 0 && indexExpectDict.Count != 0)
            {
                string k = indexExpectDict[e.RowIndex + 1];
                ConfigurationStatus.QSGain n = AppInfo.QSGainDict[k];
                DataGridViewCell cell = Egv_QSGainList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                string s = "";
                if (e.ColumnIndex == 0)
                {
                    s = k;
                }
                else if (e.ColumnIndex == 1)
                {
                    s = CommFunc.FormatNumber(n.Money, true);
                }
                else if (e.ColumnIndex == 2)
                {
                    s = CommFunc.FormatNumber(n.Gain, true);
                    cell.Style.SelectionForeColor = cell.Style.ForeColor = ((n.Gain > 0.0) ? AppInfo.GetGainColor() : AppInfo.GetNormalColor());
                }
                else if (e.ColumnIndex == 3)
                {
                    s = CommFunc.FormatNumber(n.TotalMoney, true);
                }
                else if (e.ColumnIndex == 4)
                {
                    s = CommFunc.FormatNumber(n.TotalGain, true);
                    cell.Style.SelectionForeColor = cell.Style.ForeColor = ((n.TotalGain > 0.0) ? AppInfo.GetGainColor() : AppInfo.GetNormalColor());
                }
                else if (e.ColumnIndex == 5)
                {
                    s = n.FNCount.ToString();
                }
                e.Value = s;
            }
        }

        /// <summary>
        /// Sets the virtual row count to the number of loaded periods and shows that count in the
        /// label.
        /// </summary>
        private void RefreshGridCount()
        {
            int count = this.indexExpectDict.Count;
            CommFunc.SetRowCount(this.Egv_QSGainList, count);
            this.Lbl_ExpectCountValue.Text = string.Format("{0}期", count);
        }
    }
}
