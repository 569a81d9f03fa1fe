/*
 * A WinForms user control that fetches a ranking list on a background thread, parses the XML reply
 * into Class11.list_9, then sorts and filters it into Class11.list_10. A virtual-mode grid reads
 * list_10 cell by cell. Load restores saved settings and favorites from the registry, builds the
 * grid and starts the first fetch through RefreshMainFNPH. The worker thread ends by invoking
 * Class11.refreshFNPHLaterDelegate_0 on the UI thread, which sorts, filters and shows the rows.
 * The sort, search and favorite controls rerun RefreshFNPHList and RefreshFNPHView on the already
 * loaded list_9 without fetching again. Grid row indexes are used directly as list_10 positions,
 * so list_10 and the grid row count must change together.
 */
namespace IntelligentPlanning.CustomControls
{
    using IntelligentPlanning;
    using IntelligentPlanning.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Two panels fill the same area: Pnl_FNPHList2 holds the grid and Pnl_FNPHList1 holds a hint
    /// label. The code shows one or the other by toggling Visible.
    /// </summary>
    public class FNPHLine : UserControl
    {
        private Panel Pnl_Main;
        private Panel Pnl_Top;
        private Panel Pnl_TopInfo2;
        private TextBox Txt_Search;
        private Label Lbl_Search;
        private CheckBox Ckb_Search;
        private Panel Pnl_TopInfo1;
        private CheckBox Ckb_Favorite;
        private Panel Pnl_Bottom;
        private Panel Pnl_BottomInfo1;
        private CheckBox Ckb_RefreshFNPHList;
        private Label Lbl_RGPlanNumKey;
        private Label Lbl_RGPlanNumValue;
        private Panel Pnl_TopInfo3;
        private CheckBox Ckb_Follow;
        private ComboBox Cbb_Sort;
        private Label Lbl_Sort;
        private Panel Pnl_FNPHList2;
        private Panel Pnl_FNPHList1;
        private Label Lbl_FNPHHint;
        private welteno.CustomDataGridView Egv_FNPHList;
        private Label Lbl_RefreshFNPHKey;
        private Label Lbl_RefreshFNPHValue;
        private CheckBox Ckb_LSFNPH;
        private DateTimePicker Dtp_LSFNPH;
        private PictureSwitch Piw_Main;
        /// <summary>
        /// The settings below are null until Load runs SetControlInfoByReg and the setup lists; the
        /// public save methods depend on them.
        /// </summary>
        private IContainer components = null;
        private string regConfigPath = "";
        private bool isRefreshAllowed = false;
        private bool isLoaded = false;
        /// <summary>
        /// Holds three colours, used by SortFNPHList for the top three ranks in history mode; the
        /// `i &lt; 3` check there keeps the index in range.
        /// </summary>
        private List<Color> topColorList = new List<Color> { Class11.color_13, Class11.color_14, Class11.color_15 };
        private List<Control> textControlList = null;
        private List<Control> comboControlList = null;
        private List<string> favoriteList = new List<string>();
        private List<CheckBox> checkBoxList = null;
        private List<Label> labelList = null;
        private List<ComboBox> comboBoxList = null;
        /// <summary>
        /// Both are snapshotted on the UI thread in RefreshMainFNPH. The worker thread reads
        /// historyDate and SortFNPHList reads isHistory, so a later checkbox change has no effect
        /// until the next fetch.
        /// </summary>
        private bool isHistory = false;
        private string historyDate = "";

        public FNPHLine()
        {
            this.InitializeComponent();
            // The completion callback is stored in a static delegate, and LoadFNPHListThread
            // invokes that static field rather than this instance's method. The most recently
            // constructed control therefore receives every completion.
            Class11.refreshFNPHLaterDelegate_0 = new ConfigurationStatus.RefreshFNPHLaterDelegate(this.RefreshFNPHLater);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Egv_FNPHList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // The grid runs in virtual mode, so the clicked row index is the item's position
                // in the filtered list_10.
                ConfigurationStatus.FNPH fnph = Class11.list_10[e.RowIndex];
                // Column 12 is the last column, the favourite icon. The cell is only redrawn when
                // ToggleFavorite actually changed state; it returns false when the favourites cap
                // is reached.
                if ((e.ColumnIndex == 12) && this.ToggleFavorite(fnph))
                {
                    this.Egv_FNPHList.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
        }

        private void FNPHLine_Load(object sender, EventArgs e)
        {
            // isLoaded is set only at the end of setup. Until then the sort, search and favourite
            // handlers skip their refresh, for example when SetControlInfoByReg restores the combo
            // selection and raises SelectedIndexChanged.
            if (!this.isLoaded)
            {
                // RefreshMainFNPH does nothing while this flag is false, so external calls made
                // before Load start no fetch.
                this.isRefreshAllowed = true;
                this.SetControlInfoByReg();
                this.checkBoxList = new List<CheckBox> { this.Ckb_Favorite, this.Ckb_Search, this.Ckb_Follow, this.Ckb_RefreshFNPHList };
                Class1.smethod_375(this.checkBoxList);
                this.labelList = new List<Label> { this.Lbl_RGPlanNumValue, this.Lbl_RefreshFNPHValue };
                Class1.smethod_382(this.labelList);
                this.comboBoxList = new List<ComboBox> { this.Cbb_Sort };
                Class1.smethod_381(this.comboBoxList, 8);
                this.Lbl_FNPHHint.ForeColor = Class11.duTmTxKopf();
                // The columns and the CellValueNeeded handler must exist before RefreshMainFNPH,
                // whose callback sets the row count.
                this.InitFNPHList();
                this.RefreshMainFNPH();
                if (Class11.scaccountData_0.Configuration.IsHideFNPHSearch)
                {
                    this.Pnl_TopInfo2.Visible = false;
                }
                this.Ckb_Follow.Visible = !Class11.scaccountData_0.Configuration.IsSendUserID;
                // The picture strip is shown only when both the link dictionary and the image list
                // are non-empty.
                if ((Class11.scaccountData_0.Configuration.FNPHImageLinkDic.Count > 0) && (Class11.scaccountData_0.Configuration.FNPHImageList.Count > 0))
                {
                    this.Piw_Main.Visible = true;
                    this.Piw_Main.LoadImageList(Class11.scaccountData_0.Configuration.FNPHImageList, Class11.scaccountData_0.Configuration.FNPHImageLinkDic);
                }
                this.isLoaded = true;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new DataGridViewCellStyle();
            this.Pnl_Main = new Panel();
            this.Pnl_FNPHList2 = new Panel();
            this.Egv_FNPHList = new welteno.CustomDataGridView(this.components);
            this.Piw_Main = new PictureSwitch();
            this.Pnl_FNPHList1 = new Panel();
            this.Lbl_FNPHHint = new Label();
            this.Pnl_Bottom = new Panel();
            this.Pnl_BottomInfo1 = new Panel();
            this.Dtp_LSFNPH = new DateTimePicker();
            this.Ckb_LSFNPH = new CheckBox();
            this.Lbl_RefreshFNPHKey = new Label();
            this.Lbl_RefreshFNPHValue = new Label();
            this.Lbl_RGPlanNumKey = new Label();
            this.Lbl_RGPlanNumValue = new Label();
            this.Ckb_RefreshFNPHList = new CheckBox();
            this.Pnl_Top = new Panel();
            this.Pnl_TopInfo3 = new Panel();
            this.Cbb_Sort = new ComboBox();
            this.Lbl_Sort = new Label();
            this.Ckb_Follow = new CheckBox();
            this.Pnl_TopInfo2 = new Panel();
            this.Txt_Search = new TextBox();
            this.Lbl_Search = new Label();
            this.Ckb_Search = new CheckBox();
            this.Pnl_TopInfo1 = new Panel();
            this.Ckb_Favorite = new CheckBox();
            this.Pnl_Main.SuspendLayout();
            this.Pnl_FNPHList2.SuspendLayout();
            ((ISupportInitialize)this.Egv_FNPHList).BeginInit();
            this.Pnl_FNPHList1.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            this.Pnl_BottomInfo1.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            this.Pnl_TopInfo3.SuspendLayout();
            this.Pnl_TopInfo2.SuspendLayout();
            this.Pnl_TopInfo1.SuspendLayout();
            base.SuspendLayout();
            this.Pnl_Main.Controls.Add(this.Pnl_FNPHList2);
            this.Pnl_Main.Controls.Add(this.Pnl_FNPHList1);
            this.Pnl_Main.Controls.Add(this.Pnl_Bottom);
            this.Pnl_Main.Controls.Add(this.Pnl_Top);
            this.Pnl_Main.Dock = DockStyle.Fill;
            this.Pnl_Main.Location = new Point(0, 0);
            this.Pnl_Main.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new Size(0x300, 0x233);
            this.Pnl_Main.TabIndex = 0;
            this.Pnl_FNPHList2.Controls.Add(this.Egv_FNPHList);
            this.Pnl_FNPHList2.Controls.Add(this.Piw_Main);
            this.Pnl_FNPHList2.Dock = DockStyle.Fill;
            this.Pnl_FNPHList2.Location = new Point(0, 0x23);
            this.Pnl_FNPHList2.Name = "Pnl_FNPHList2";
            this.Pnl_FNPHList2.Size = new Size(0x300, 0x1ed);
            this.Pnl_FNPHList2.TabIndex = 0x4d;
            this.Egv_FNPHList.AllowUserToAddRows = false;
            this.Egv_FNPHList.AllowUserToDeleteRows = false;
            this.Egv_FNPHList.AllowUserToResizeRows = false;
            this.Egv_FNPHList.BackgroundColor = SystemColors.Window;
            this.Egv_FNPHList.BorderStyle = BorderStyle.Fixed3D;
            this.Egv_FNPHList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("微软雅黑", 9f);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.Egv_FNPHList.ColumnHeadersDefaultCellStyle = style;
            this.Egv_FNPHList.ColumnHeadersHeight = 30;
            this.Egv_FNPHList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = SystemColors.Window;
            style2.Font = new Font("微软雅黑", 9f);
            style2.ForeColor = SystemColors.ControlText;
            style2.SelectionBackColor = Color.SteelBlue;
            style2.SelectionForeColor = Color.White;
            style2.WrapMode = DataGridViewTriState.False;
            this.Egv_FNPHList.DefaultCellStyle = style2;
            this.Egv_FNPHList.Dock = DockStyle.Fill;
            this.Egv_FNPHList.Color_0 = Color.Silver;
            this.Egv_FNPHList.Boolean_4 = true;
            this.Egv_FNPHList.GridColor = Color.Silver;
            this.Egv_FNPHList.CheckState_0 = CheckState.Checked;
            this.Egv_FNPHList.Location = new Point(0, 0);
            this.Egv_FNPHList.Color_1 = SystemColors.Control;
            this.Egv_FNPHList.Color_2 = Color.Black;
            this.Egv_FNPHList.MultiSelect = false;
            this.Egv_FNPHList.Name = "Egv_FNPHList";
            this.Egv_FNPHList.RowHeadersVisible = false;
            this.Egv_FNPHList.Int32_0 = 0x11;
            style3.BackColor = SystemColors.Window;
            style3.SelectionBackColor = Color.FromArgb(0xde, 0xe8, 0xfc);
            style3.SelectionForeColor = Color.Black;
            this.Egv_FNPHList.RowsDefaultCellStyle = style3;
            this.Egv_FNPHList.RowTemplate.Height = 0x17;
            this.Egv_FNPHList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Egv_FNPHList.Size = new Size(0x300, 438);
            this.Egv_FNPHList.TabIndex = 0x46;
            this.Egv_FNPHList.VirtualMode = true;
            this.Egv_FNPHList.CellContentClick += new DataGridViewCellEventHandler(this.Egv_FNPHList_CellContentClick);
            this.Piw_Main.BorderStyle = BorderStyle.FixedSingle;
            this.Piw_Main.Dock = DockStyle.Bottom;
            this.Piw_Main.Font = new Font("微软雅黑", 9f);
            this.Piw_Main.Location = new Point(0, 438);
            this.Piw_Main.Name = "Piw_Main";
            this.Piw_Main.Size = new Size(0x300, 0x37);
            this.Piw_Main.TabIndex = 0x47;
            this.Piw_Main.Visible = false;
            this.Pnl_FNPHList1.Controls.Add(this.Lbl_FNPHHint);
            this.Pnl_FNPHList1.Dock = DockStyle.Fill;
            this.Pnl_FNPHList1.Location = new Point(0, 0x23);
            this.Pnl_FNPHList1.Name = "Pnl_FNPHList1";
            this.Pnl_FNPHList1.Size = new Size(0x300, 0x1ed);
            this.Pnl_FNPHList1.TabIndex = 0x4c;
            this.Lbl_FNPHHint.Dock = DockStyle.Fill;
            this.Lbl_FNPHHint.Font = new Font("微软雅黑", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.Lbl_FNPHHint.Location = new Point(0, 0);
            this.Lbl_FNPHHint.Name = "Lbl_FNPHHint";
            this.Lbl_FNPHHint.Size = new Size(0x300, 0x1ed);
            this.Lbl_FNPHHint.TabIndex = 0;
            this.Lbl_FNPHHint.TextAlign = ContentAlignment.MiddleCenter;
            this.Pnl_Bottom.Controls.Add(this.Pnl_BottomInfo1);
            this.Pnl_Bottom.Dock = DockStyle.Bottom;
            this.Pnl_Bottom.Location = new Point(0, 0x210);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new Size(0x300, 0x23);
            this.Pnl_Bottom.TabIndex = 0x45;
            this.Pnl_BottomInfo1.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_BottomInfo1.Controls.Add(this.Dtp_LSFNPH);
            this.Pnl_BottomInfo1.Controls.Add(this.Ckb_LSFNPH);
            this.Pnl_BottomInfo1.Controls.Add(this.Lbl_RefreshFNPHKey);
            this.Pnl_BottomInfo1.Controls.Add(this.Lbl_RefreshFNPHValue);
            this.Pnl_BottomInfo1.Controls.Add(this.Lbl_RGPlanNumKey);
            this.Pnl_BottomInfo1.Controls.Add(this.Lbl_RGPlanNumValue);
            this.Pnl_BottomInfo1.Controls.Add(this.Ckb_RefreshFNPHList);
            this.Pnl_BottomInfo1.Dock = DockStyle.Fill;
            this.Pnl_BottomInfo1.Location = new Point(0, 0);
            this.Pnl_BottomInfo1.Name = "Pnl_BottomInfo1";
            this.Pnl_BottomInfo1.Size = new Size(0x300, 0x23);
            this.Pnl_BottomInfo1.TabIndex = 28;
            this.Dtp_LSFNPH.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Dtp_LSFNPH.CustomFormat = "yyyy-MM-dd";
            this.Dtp_LSFNPH.Enabled = false;
            this.Dtp_LSFNPH.Format = DateTimePickerFormat.Custom;
            this.Dtp_LSFNPH.Location = new Point(0x184, 5);
            this.Dtp_LSFNPH.Name = "Dtp_LSFNPH";
            this.Dtp_LSFNPH.Size = new Size(110, 0x17);
            this.Dtp_LSFNPH.TabIndex = 0x49;
            this.Ckb_LSFNPH.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Ckb_LSFNPH.AutoSize = true;
            this.Ckb_LSFNPH.Location = new Point(0x116, 7);
            this.Ckb_LSFNPH.Name = "Ckb_LSFNPH";
            this.Ckb_LSFNPH.Size = new Size(0x6f, 0x15);
            this.Ckb_LSFNPH.TabIndex = 0xcd;
            this.Ckb_LSFNPH.Text = "查询历史排名：";
            this.Ckb_LSFNPH.UseVisualStyleBackColor = true;
            this.Ckb_LSFNPH.CheckedChanged += new EventHandler(this.Ckb_LSFNPH_CheckedChanged);
            this.Lbl_RefreshFNPHKey.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Lbl_RefreshFNPHKey.AutoSize = true;
            this.Lbl_RefreshFNPHKey.Location = new Point(0x200, 8);
            this.Lbl_RefreshFNPHKey.Name = "Lbl_RefreshFNPHKey";
            this.Lbl_RefreshFNPHKey.Size = new Size(0x44, 0x11);
            this.Lbl_RefreshFNPHKey.TabIndex = 150;
            this.Lbl_RefreshFNPHKey.Text = "刷新时间：";
            this.Lbl_RefreshFNPHValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Lbl_RefreshFNPHValue.AutoSize = true;
            this.Lbl_RefreshFNPHValue.Location = new Point(582, 8);
            this.Lbl_RefreshFNPHValue.Name = "Lbl_RefreshFNPHValue";
            this.Lbl_RefreshFNPHValue.Size = new Size(0x38, 0x11);
            this.Lbl_RefreshFNPHValue.TabIndex = 0x97;
            this.Lbl_RefreshFNPHValue.Text = "00:00:00";
            this.Lbl_RGPlanNumKey.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Lbl_RGPlanNumKey.AutoSize = true;
            this.Lbl_RGPlanNumKey.Location = new Point(648, 8);
            this.Lbl_RGPlanNumKey.Name = "Lbl_RGPlanNumKey";
            this.Lbl_RGPlanNumKey.Size = new Size(0x38, 0x11);
            this.Lbl_RGPlanNumKey.TabIndex = 0x93;
            this.Lbl_RGPlanNumKey.Text = "总数据：";
            this.Lbl_RGPlanNumValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Lbl_RGPlanNumValue.AutoSize = true;
            this.Lbl_RGPlanNumValue.Location = new Point(706, 8);
            this.Lbl_RGPlanNumValue.Name = "Lbl_RGPlanNumValue";
            this.Lbl_RGPlanNumValue.Size = new Size(0x16, 0x11);
            this.Lbl_RGPlanNumValue.TabIndex = 0x94;
            this.Lbl_RGPlanNumValue.Text = "00";
            this.Ckb_RefreshFNPHList.Appearance = Appearance.Button;
            this.Ckb_RefreshFNPHList.AutoCheck = false;
            this.Ckb_RefreshFNPHList.FlatAppearance.BorderSize = 0;
            this.Ckb_RefreshFNPHList.FlatStyle = FlatStyle.Flat;
            this.Ckb_RefreshFNPHList.Image = Resources.Refresh;
            this.Ckb_RefreshFNPHList.Location = new Point(4, 4);
            this.Ckb_RefreshFNPHList.Name = "Ckb_RefreshFNPHList";
            this.Ckb_RefreshFNPHList.Size = new Size(80, 0x19);
            this.Ckb_RefreshFNPHList.TabIndex = 0x95;
            this.Ckb_RefreshFNPHList.Text = "刷新排行";
            this.Ckb_RefreshFNPHList.TextAlign = ContentAlignment.MiddleCenter;
            this.Ckb_RefreshFNPHList.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_RefreshFNPHList.UseVisualStyleBackColor = true;
            this.Ckb_RefreshFNPHList.Click += new EventHandler(this.Ckb_RefreshFNPHList_Click);
            this.Pnl_Top.Controls.Add(this.Pnl_TopInfo3);
            this.Pnl_Top.Controls.Add(this.Pnl_TopInfo2);
            this.Pnl_Top.Controls.Add(this.Pnl_TopInfo1);
            this.Pnl_Top.Dock = DockStyle.Top;
            this.Pnl_Top.Location = new Point(0, 0);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new Size(0x300, 0x23);
            this.Pnl_Top.TabIndex = 0x44;
            this.Pnl_TopInfo3.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_TopInfo3.Controls.Add(this.Cbb_Sort);
            this.Pnl_TopInfo3.Controls.Add(this.Lbl_Sort);
            this.Pnl_TopInfo3.Controls.Add(this.Ckb_Follow);
            this.Pnl_TopInfo3.Dock = DockStyle.Fill;
            this.Pnl_TopInfo3.Location = new Point(0x194, 0);
            this.Pnl_TopInfo3.Name = "Pnl_TopInfo3";
            this.Pnl_TopInfo3.Size = new Size(0x16c, 0x23);
            this.Pnl_TopInfo3.TabIndex = 130;
            this.Cbb_Sort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Sort.FormattingEnabled = true;
            this.Cbb_Sort.Items.AddRange(new object[] { "真实盈亏", "模拟盈亏", "准确率", "最新投注期号" });
            this.Cbb_Sort.Location = new Point(0x4c, 4);
            this.Cbb_Sort.Name = "Cbb_Sort";
            this.Cbb_Sort.Size = new Size(120, 0x19);
            this.Cbb_Sort.TabIndex = 0x81;
            this.Cbb_Sort.SelectedIndexChanged += new EventHandler(this.Cbb_Sort_SelectedIndexChanged);
            this.Lbl_Sort.AutoSize = true;
            this.Lbl_Sort.Location = new Point(5, 8);
            this.Lbl_Sort.Name = "Lbl_Sort";
            this.Lbl_Sort.Size = new Size(0x44, 0x11);
            this.Lbl_Sort.TabIndex = 0x80;
            this.Lbl_Sort.Text = "排行依据：";
            this.Ckb_Follow.Appearance = Appearance.Button;
            this.Ckb_Follow.AutoCheck = false;
            this.Ckb_Follow.FlatAppearance.BorderSize = 0;
            this.Ckb_Follow.FlatStyle = FlatStyle.Flat;
            this.Ckb_Follow.Image = Resources.Setting;
            this.Ckb_Follow.ImageAlign = ContentAlignment.MiddleLeft;
            this.Ckb_Follow.Location = new Point(0xca, 3);
            this.Ckb_Follow.Name = "Ckb_Follow";
            this.Ckb_Follow.Size = new Size(80, 0x19);
            this.Ckb_Follow.TabIndex = 0x7f;
            this.Ckb_Follow.Text = "设置跟单";
            this.Ckb_Follow.TextAlign = ContentAlignment.MiddleCenter;
            this.Ckb_Follow.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Follow.UseVisualStyleBackColor = true;
            this.Ckb_Follow.Click += new EventHandler(this.Ckb_Follow_Click);
            this.Pnl_TopInfo2.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_TopInfo2.Controls.Add(this.Txt_Search);
            this.Pnl_TopInfo2.Controls.Add(this.Lbl_Search);
            this.Pnl_TopInfo2.Controls.Add(this.Ckb_Search);
            this.Pnl_TopInfo2.Dock = DockStyle.Left;
            this.Pnl_TopInfo2.Location = new Point(90, 0);
            this.Pnl_TopInfo2.Name = "Pnl_TopInfo2";
            this.Pnl_TopInfo2.Size = new Size(0x13a, 0x23);
            this.Pnl_TopInfo2.TabIndex = 0x80;
            this.Txt_Search.Dock = DockStyle.Fill;
            this.Txt_Search.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.Txt_Search.Location = new Point(0x41, 0);
            this.Txt_Search.Multiline = true;
            this.Txt_Search.Name = "Txt_Search";
            this.Txt_Search.Size = new Size(0xd9, 0x21);
            this.Txt_Search.TabIndex = 0x81;
            this.Txt_Search.TextChanged += new EventHandler(this.Txt_Search_TextChanged);
            this.Lbl_Search.BorderStyle = BorderStyle.Fixed3D;
            this.Lbl_Search.Dock = DockStyle.Left;
            this.Lbl_Search.Font = new Font("微软雅黑", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.Lbl_Search.Location = new Point(0, 0);
            this.Lbl_Search.Name = "Lbl_Search";
            this.Lbl_Search.Size = new Size(0x41, 0x21);
            this.Lbl_Search.TabIndex = 130;
            this.Lbl_Search.Text = "搜索：";
            this.Lbl_Search.TextAlign = ContentAlignment.MiddleCenter;
            this.Ckb_Search.Appearance = Appearance.Button;
            this.Ckb_Search.Dock = DockStyle.Right;
            this.Ckb_Search.FlatAppearance.BorderSize = 0;
            this.Ckb_Search.FlatStyle = FlatStyle.Flat;
            this.Ckb_Search.Image = Resources.Search;
            this.Ckb_Search.Location = new Point(0x11a, 0);
            this.Ckb_Search.Name = "Ckb_Search";
            this.Ckb_Search.Size = new Size(30, 0x21);
            this.Ckb_Search.TabIndex = 0x7e;
            this.Ckb_Search.TextAlign = ContentAlignment.MiddleCenter;
            this.Ckb_Search.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Search.UseVisualStyleBackColor = true;
            this.Ckb_Search.CheckedChanged += new EventHandler(this.Ckb_Search_CheckedChanged);
            this.Pnl_TopInfo1.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_TopInfo1.Controls.Add(this.Ckb_Favorite);
            this.Pnl_TopInfo1.Dock = DockStyle.Left;
            this.Pnl_TopInfo1.Location = new Point(0, 0);
            this.Pnl_TopInfo1.Name = "Pnl_TopInfo1";
            this.Pnl_TopInfo1.Size = new Size(90, 0x23);
            this.Pnl_TopInfo1.TabIndex = 0x81;
            this.Ckb_Favorite.Appearance = Appearance.Button;
            this.Ckb_Favorite.FlatAppearance.BorderSize = 0;
            this.Ckb_Favorite.FlatStyle = FlatStyle.Flat;
            this.Ckb_Favorite.Image = Resources.FavoriteHot;
            this.Ckb_Favorite.ImageAlign = ContentAlignment.MiddleLeft;
            this.Ckb_Favorite.Location = new Point(4, 3);
            this.Ckb_Favorite.Name = "Ckb_Favorite";
            this.Ckb_Favorite.Size = new Size(80, 0x19);
            this.Ckb_Favorite.TabIndex = 0x7f;
            this.Ckb_Favorite.Text = "我的收藏";
            this.Ckb_Favorite.TextAlign = ContentAlignment.MiddleCenter;
            this.Ckb_Favorite.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Favorite.UseVisualStyleBackColor = true;
            this.Ckb_Favorite.Click += new EventHandler(this.Ckb_Favorite_Click);
            base.AutoScaleDimensions = new SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Pnl_Main);
            this.Font = new Font("微软雅黑", 9f);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.Name = "FNPHLine";
            base.Size = new Size(0x300, 0x233);
            base.Load += new EventHandler(this.FNPHLine_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_FNPHList2.ResumeLayout(false);
            ((ISupportInitialize)this.Egv_FNPHList).EndInit();
            this.Pnl_FNPHList1.ResumeLayout(false);
            this.Pnl_Bottom.ResumeLayout(false);
            this.Pnl_BottomInfo1.ResumeLayout(false);
            this.Pnl_BottomInfo1.PerformLayout();
            this.Pnl_Top.ResumeLayout(false);
            this.Pnl_TopInfo3.ResumeLayout(false);
            this.Pnl_TopInfo3.PerformLayout();
            this.Pnl_TopInfo2.ResumeLayout(false);
            this.Pnl_TopInfo2.PerformLayout();
            this.Pnl_TopInfo1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Ckb_Favorite auto-checks, so Checked has already flipped when Click fires. Only a
        /// refilter is needed, because favourites do not change the sort order.
        /// </summary>
        private void Ckb_Favorite_Click(object sender, EventArgs e)
        {
            if (this.isLoaded)
            {
                this.RefreshFNPHList(false, true);
                this.RefreshFNPHView();
            }
        }

        /// <summary>
        /// Passes the selected item's FNPHKey to the main window, cast to AutoBetsWindow; with no
        /// selection nothing happens.
        /// </summary>
        private void Ckb_Follow_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.FNPH fnph = this.GetSelectedFNPH();
            if (fnph != null)
            {
                string fNPHKey = fnph.FNPHKey;
                ((AutoBetsWindow)Class0.form_0).SetFNPHUserID(fNPHKey);
            }
        }

        /// <summary>
        /// The date is read only when the next fetch starts, so changing it alone does not reload
        /// the list.
        /// </summary>
        private void Ckb_LSFNPH_CheckedChanged(object sender, EventArgs e)
        {
            this.Dtp_LSFNPH.Enabled = this.Ckb_LSFNPH.Checked;
        }

        /// <summary>
        /// Starts a new fetch. It is ignored while a previous fetch thread is still running.
        /// </summary>
        private void Ckb_RefreshFNPHList_Click(object sender, EventArgs e)
        {
            this.RefreshMainFNPH();
        }

        private void Ckb_Search_CheckedChanged(object sender, EventArgs e)
        {
            if (this.isLoaded)
            {
                this.RefreshFNPHList(false, true);
                this.RefreshFNPHView();
            }
        }

        /// <summary>
        /// Shows the hint panel with a login message, empties the labels and disables the whole
        /// control. RefreshFNPHLater re-enables it after a successful fetch.
        /// </summary>
        public void DefaultFNPHOption()
        {
            this.Lbl_RGPlanNumValue.Text = "";
            this.Lbl_RefreshFNPHValue.Text = "";
            this.Pnl_FNPHList2.Visible = false;
            this.Lbl_FNPHHint.Text = "登录平台后才能获取方案排行";
            this.Pnl_FNPHList1.Visible = true;
            this.Pnl_Main.Enabled = false;
        }

        /// <summary>
        /// Returns null when the grid is empty or nothing is selected. Otherwise it returns the
        /// first selected row mapped through list_10.
        /// </summary>
        private ConfigurationStatus.FNPH GetSelectedFNPH()
        {
            ConfigurationStatus.FNPH fnph = null;
            if ((this.Egv_FNPHList.Rows.Count != 0) && (this.Egv_FNPHList.SelectedRows.Count != 0))
            {
                ConfigurationStatus.FNPH fnph2 = Class11.list_10[this.Egv_FNPHList.SelectedRows[0].Index];
                fnph = fnph2;
            }
            return fnph;
        }

        /// <summary>
        /// A new sort order reorders list_9, so the filter must be rebuilt too; list_10 is a
        /// separate list and would keep the old order.
        /// </summary>
        private void Cbb_Sort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isLoaded)
            {
                this.RefreshFNPHList(true, true);
                this.RefreshFNPHView();
            }
        }

        /// <summary>
        /// Each of the five lists has 13 entries, one per column, in the same order as the headers
        /// in list2. Index 12 is the favourite icon column that CellValueNeeded and
        /// CellContentClick treat specially.
        /// </summary>
        private void InitFNPHList()
        {
            List<int> col_withd = new List<int>
            {
                1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
                1, 1, 4
            };
            List<string> list2 = new List<string>
            {
                "排名", "用户名", "彩种", "最新投注期号", "投注金额范围", "方案个数范围", "真实盈亏", "真实下注", "模拟盈亏", "模拟下注",
                "统计期数", "准确率", "收藏"
            };
            List<int> list3 = new List<int>
            {
                40, 150, 90, 110, 120, 85, 0x55, 0x55, 0x55, 0x55,
                0x41, 0x41, 40
            };
            List<bool> list4 = new List<bool>
            {
                true, true, true, true, true, true, true, true, true, true,
                true, true, true
            };
            List<bool> list5 = new List<bool>
            {
                true, true, false, true, true, true, true, true, true, true,
                true, true, true
            };
            this.Egv_FNPHList.method_0(col_withd, list2, list3, list4, list5, null);
            // Overrides the designer's MultiSelect = false. GetSelectedFNPH then uses only the
            // first selected row.
            this.Egv_FNPHList.MultiSelect = true;
            this.Egv_FNPHList.VirtualMode = true;
            this.Egv_FNPHList.ScrollBars = ScrollBars.Both;
            Class1.smethod_395(this.Egv_FNPHList, 11);
            this.Egv_FNPHList.RowsDefaultCellStyle.ForeColor = Class11.color_2;
            // The second column absorbs any spare width.
            this.Egv_FNPHList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Egv_FNPHList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // In virtual mode the grid stores no values; every displayed cell is pulled from
            // list_10 through this handler.
            this.Egv_FNPHList.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_FNPHList_CellValueNeeded);
            // Header clicks never reorder rows, so row order comes only from SortFNPHList.
            for (int num = 0; num < this.Egv_FNPHList.ColumnCount; num++)
            {
                this.Egv_FNPHList.Columns[num].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.Egv_FNPHList.AllowUserToResizeColumns = true;
        }

        /// <summary>
        /// pSort reorders list_9 in place; pFilter rebuilds list_10 from list_9. The grid row count
        /// is then set from list_10 so that CellValueNeeded indexes stay in range.
        /// </summary>
        private void RefreshFNPHList(bool pSort, bool pFilter)
        {
            if (pSort)
            {
                this.SortFNPHList();
            }
            if (pFilter)
            {
                this.FilterFNPHList();
            }
            int rowCount = Class11.list_10.Count;
            Class1.smethod_397(this.Egv_FNPHList, rowCount);
            this.Lbl_RGPlanNumValue.Text = string.Format("{0} 条", rowCount);
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from the worker. It re-enables the panel that
        /// DefaultFNPHOption may have disabled, rebuilds the list, and stamps the refresh time.
        /// </summary>
        private void RefreshFNPHLater()
        {
            this.Pnl_Main.Enabled = true;
            this.RefreshFNPHList(true, true);
            this.RefreshFNPHView();
            this.Lbl_RefreshFNPHValue.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private void LoadFNPHListThread()
        {
            try
            {
                string s = "";
                string xmlStr = "";
                // list_9 is emptied before the request. If smethod_46 returns false, the callback
                // still runs and shows the no-data hint.
                Class11.list_9.Clear();
                // historyDate is empty for the current ranking, or a yyyy-MM-dd date for history
                // mode. The XML reply comes back through the ref argument.
                if (Class21.smethod_46(ref s, ref xmlStr, this.historyDate))
                {
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the reply are not
                    // fetched.
                    doc.XmlResolver = null;
                    doc.LoadXml(xmlStr);
                    // Each FNPH/Item element must contain every child element read below. A
                    // missing one makes SelectSingleNode return null, and the resulting exception
                    // ends the whole load in the catch.
                    XmlNodeList list = doc.SelectNodes("FNPH/Item");
                    // Used as a set of seen FNPHKey values: the first item with a key is kept and
                    // later duplicates are dropped.
                    Dictionary<string, string> dictionary = new Dictionary<string, string>();
                    for (int i = 0; i < list.Count; i++)
                    {
                        XmlNode xmlNode = list[i];
                        ConfigurationStatus.FNPH item = new ConfigurationStatus.FNPH
                        {
                            AppName = xmlNode.SelectSingleNode("AppName").InnerText,
                            PTName = xmlNode.SelectSingleNode("PTName").InnerText,
                            UserID = xmlNode.SelectSingleNode("UserID").InnerText,
                            PTID = xmlNode.SelectSingleNode("PTID").InnerText,
                            LotteryName = xmlNode.SelectSingleNode("LotteryName").InnerText,
                            LotteryID = xmlNode.SelectSingleNode("LotteryID").InnerText,
                            LastExpect = xmlNode.SelectSingleNode("LastExpect").InnerText,
                            FNCountRange = xmlNode.SelectSingleNode("FNCountRange").InnerText,
                            BetsMoneyRange = xmlNode.SelectSingleNode("BetsMoneyRange").InnerText,
                            BetsGain = xmlNode.SelectSingleNode("BetsGain").InnerText,
                            BetsMoney = xmlNode.SelectSingleNode("BetsMoney").InnerText,
                            string_0 = xmlNode.SelectSingleNode("MNBetsGain").InnerText,
                            string_1 = xmlNode.SelectSingleNode("MNBetsMoney").InnerText,
                            MaxLZ = xmlNode.SelectSingleNode("MaxLZ").InnerText,
                            MaxLG = xmlNode.SelectSingleNode("MaxLG").InnerText,
                            BetsCount = xmlNode.SelectSingleNode("BetsCount").InnerText,
                            ZQL = xmlNode.SelectSingleNode("ZQL").InnerText
                        };
                        // Favourite status comes from the keys loaded from the registry in
                        // SetFavoriteListInfo.
                        item.IsFavorite = this.favoriteList.Contains(item.FNPHKey);
                        if (!dictionary.ContainsKey(item.FNPHKey))
                        {
                            dictionary[item.FNPHKey] = "";
                            // Numeric sort keys are parsed once here with the current culture. For
                            // ZQL the percent sign is stripped first, so "62.5%" becomes 62.5.
                            item.SortBetsGain = Convert.ToDouble(item.BetsGain);
                            item.SortMNBetsGain = Convert.ToDouble(item.string_0);
                            item.SortZQL = Convert.ToDouble(item.ZQL.Replace("%", ""));
                            Class11.list_9.Add(item);
                        }
                    }
                }
                // Invoke blocks the worker until RefreshFNPHLater has finished on the UI thread.
                base.Invoke(Class11.refreshFNPHLaterDelegate_0);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adding a key is capped at 10000 entries; removing is not. At the cap a message is shown
        /// and nothing changes.
        /// </summary>
        private bool ToggleFavorite(ConfigurationStatus.FNPH fnph_0)
        {
            string fNPHKey = fnph_0.FNPHKey;
            if (!this.favoriteList.Contains(fNPHKey))
            {
                int num = 0x2710;
                if (this.favoriteList.Count >= 0x2710)
                {
                    Class1.smethod_55($"目前只支持收藏 {num} 个方案排名源！", true, MessageBoxIcon.Asterisk, "");
                    return false;
                }
                this.favoriteList.Add(fNPHKey);
            }
            else
            {
                this.favoriteList.Remove(fNPHKey);
            }
            // The item's flag flips in step with the list membership. The full list is then
            // written back to the registry on every toggle.
            fnph_0.IsFavorite = !fnph_0.IsFavorite;
            this.SaveFavoriteListInfo(this.regConfigPath);
            return true;
        }

        /// <summary>
        /// Reversed comparison, so larger values sort first. For example, (5, 3) returns -1,
        /// putting 5 ahead of 3. Equal values return 0.
        /// </summary>
        private static int CompareDescending(double pValue1, double pValue2)
        {
            if (pValue1 < pValue2)
            {
                return 1;
            }
            if (pValue1 > pValue2)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Orders by real gain descending, with ties broken by ZQL descending. CompareByMNBetsGain
        /// does the same with the simulated gain.
        /// </summary>
        private static int CompareByBetsGain(ConfigurationStatus.FNPH fnph_0, ConfigurationStatus.FNPH fnph_1)
        {
            int result = CompareDescending(fnph_0.SortBetsGain, fnph_1.SortBetsGain);
            if (result != 0)
            {
                return result;
            }
            return CompareDescending(fnph_0.SortZQL, fnph_1.SortZQL);
        }

        private static int CompareByMNBetsGain(ConfigurationStatus.FNPH fnph_0, ConfigurationStatus.FNPH fnph_1)
        {
            int result = CompareDescending(fnph_0.SortMNBetsGain, fnph_1.SortMNBetsGain);
            if (result != 0)
            {
                return result;
            }
            return CompareDescending(fnph_0.SortZQL, fnph_1.SortZQL);
        }

        /// <summary>
        /// Orders by ZQL descending, with ties broken by real gain descending.
        /// </summary>
        private static int CompareByZQL(ConfigurationStatus.FNPH fnph_0, ConfigurationStatus.FNPH fnph_1)
        {
            int result = CompareDescending(fnph_0.SortZQL, fnph_1.SortZQL);
            if (result != 0)
            {
                return result;
            }
            return CompareDescending(fnph_0.SortBetsGain, fnph_1.SortBetsGain);
        }

        /// <summary>
        /// Arguments are swapped in string.Compare so the larger LastExpect sorts first, and ties
        /// fall back to gain. The comparison is textual, so "99" sorts ahead of "100".
        /// </summary>
        private static int CompareByLastExpect(ConfigurationStatus.FNPH fnph_0, ConfigurationStatus.FNPH fnph_1)
        {
            string lastExpect = fnph_0.LastExpect;
            string strB = fnph_1.LastExpect;
            if (string.Compare(strB, lastExpect) > 0)
            {
                return 1;
            }
            if (string.Compare(strB, lastExpect) < 0)
            {
                return -1;
            }
            return CompareDescending(fnph_0.SortBetsGain, fnph_1.SortBetsGain);
        }

        private void SortFNPHList()
        {
            try
            {
                // Matches the combo text against its four item strings. Any other text, such as no
                // selection, leaves list_9 in fetched order.
                switch (this.Cbb_Sort.Text)
                {
                    case "真实盈亏":
                        Class11.list_9.Sort(CompareByBetsGain);
                        break;

                    case "模拟盈亏":
                        Class11.list_9.Sort(CompareByMNBetsGain);
                        break;

                    case "准确率":
                        Class11.list_9.Sort(CompareByZQL);
                        break;

                    case "最新投注期号":
                        Class11.list_9.Sort(CompareByLastExpect);
                        break;
                }
            }
            catch
            {
            }
            // Rank numbers are assigned from list_9 positions before filtering, so a filtered row
            // keeps its overall rank. For example, the third item shows "3" even if it is the only
            // row displayed.
            for (int i = 0; i < Class11.list_9.Count; i++)
            {
                ConfigurationStatus.FNPH fph = Class11.list_9[i];
                fph.PMNum = (i + 1).ToString();
                if (this.isHistory)
                {
                    fph.BackColor = (i < 3) ? this.topColorList[i] : Class11.color_1;
                }
                else
                {
                    fph.BackColor = Class11.color_1;
                }
            }
        }

        /// <summary>
        /// A null platform object counts as not logged in.
        /// </summary>
        private bool IsPTLogin()
        {
            if (Class11.ptbase_0 == null)
            {
                return false;
            }
            return Class11.ptbase_0.PTLoginStatus;
        }

        public void RefreshMainFNPH()
        {
            if (this.isRefreshAllowed)
            {
                if (this.IsPTLogin())
                {
                    // A fetch starts only when no thread exists or the last one has the Stopped
                    // state. A request made while one is running is dropped.
                    if ((Class11.class24_0.thread_8 == null) || ((Class11.class24_0.thread_8.ThreadState & ThreadState.Stopped) != 0))
                    {
                        this.Pnl_FNPHList2.Visible = false;
                        this.Lbl_FNPHHint.Text = "获取方案排行列表...";
                        this.Pnl_FNPHList1.Visible = true;
                        this.isHistory = this.Ckb_LSFNPH.Checked;
                        if (this.isHistory)
                        {
                            // The history date is formatted as yyyy-MM-dd for the request made in
                            // LoadFNPHListThread.
                            this.historyDate = this.Dtp_LSFNPH.Value.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            this.historyDate = "";
                        }
                        Class11.class24_0.thread_8 = new Thread(new ThreadStart(this.LoadFNPHListThread));
                        // As a background thread, the fetch does not keep the process alive on
                        // exit.
                        Class11.class24_0.thread_8.IsBackground = true;
                        Class11.class24_0.thread_8.Start();
                    }
                }
                else
                {
                    this.DefaultFNPHOption();
                }
            }
        }

        private void RefreshFNPHView()
        {
            // Follow is only usable with a selection, because Ckb_Follow_Click reads the selected
            // row.
            this.Ckb_Follow.Enabled = this.Egv_FNPHList.SelectedRows.Count > 0;
            if (Class11.list_10.Count > 0)
            {
                this.Pnl_FNPHList2.Visible = true;
                this.Pnl_FNPHList1.Visible = false;
            }
            else
            {
                this.Pnl_FNPHList2.Visible = false;
                this.Lbl_FNPHHint.Text = "没有符合的数据";
                this.Pnl_FNPHList1.Visible = true;
            }
        }

        private void Egv_FNPHList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Values are served only while the grid row count equals list_10.Count. This
                // avoids indexing past the list while the count is being changed.
                if (((this.Egv_FNPHList.RowCount != 0) && (Class11.list_10.Count != 0)) && (this.Egv_FNPHList.RowCount == Class11.list_10.Count))
                {
                    DataGridViewCell cell = this.Egv_FNPHList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    ConfigurationStatus.FNPH fph = Class11.list_10[e.RowIndex];
                    object obj2 = null;
                    // Each cell's background comes from the item's BackColor set in SortFNPHList,
                    // so history-mode top-three colours apply to the whole row.
                    cell.Style.BackColor = fph.BackColor;
                    if (e.ColumnIndex == 0)
                    {
                        obj2 = fph.PMNum;
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        obj2 = fph.ViewUserID;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        obj2 = fph.LotteryName;
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        obj2 = fph.LastExpect;
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        obj2 = fph.BetsMoneyRange;
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        obj2 = fph.FNCountRange;
                    }
                    else
                    {
                        Color color;
                        if (e.ColumnIndex == 6)
                        {
                            obj2 = fph.BetsGain;
                            // A positive gain uses the smethod_4 colour; zero or negative uses
                            // smethod_0. The selection fore colour is set to match so the colour
                            // survives selection.
                            color = (fph.SortBetsGain > 0.0) ? Class11.smethod_4() : Class11.smethod_0();
                            cell.Style.ForeColor = cell.Style.SelectionForeColor = color;
                        }
                        else if (e.ColumnIndex == 7)
                        {
                            obj2 = fph.BetsMoney;
                        }
                        else if (e.ColumnIndex == 8)
                        {
                            obj2 = fph.string_0;
                            color = (fph.SortMNBetsGain > 0.0) ? Class11.smethod_4() : Class11.smethod_0();
                            cell.Style.ForeColor = cell.Style.SelectionForeColor = color;
                        }
                        else if (e.ColumnIndex == 9)
                        {
                            obj2 = fph.string_1;
                        }
                        else if (e.ColumnIndex == 10)
                        {
                            obj2 = fph.BetsCount;
                        }
                        else if (e.ColumnIndex == 11)
                        {
                            obj2 = fph.ZQL;
                        }
                        else if (e.ColumnIndex == 12)
                        {
                            // Shows one of two image resources depending on the favourite flag.
                            obj2 = fph.IsFavorite ? Resources.FavoriteHot : Resources.FavoriteDefult;
                        }
                    }
                    e.Value = obj2;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a new list so that list_9 keeps every fetched item. Callers must resize the grid
        /// afterwards, as RefreshFNPHList does.
        /// </summary>
        private void FilterFNPHList()
        {
            List<ConfigurationStatus.FNPH> list = new List<ConfigurationStatus.FNPH>();
            // The search text is wrapped in asterisks and passed, with each item's String_0, to
            // Class1.smethod_189.
            string pattern = $"*{this.Txt_Search.Text}*";
            bool flag = this.Ckb_Search.Checked;
            bool favoriteOnly = this.Ckb_Favorite.Checked;
            foreach (ConfigurationStatus.FNPH fnph2 in Class11.list_9)
            {
                // An item is kept when search is off or it matches, and also when favourites-only
                // is off or it is a favourite.
                if (((!flag || (pattern == "")) || Class1.smethod_189(fnph2.String_0, pattern)) && (!favoriteOnly || fnph2.IsFavorite))
                {
                    list.Add(fnph2);
                }
            }
            Class11.list_10 = list;
        }

        /// <summary>
        /// Needs SetControlInfoByReg to have run, since it fills both control lists and
        /// regConfigPath.
        /// </summary>
        public void SaveControlInfoByReg()
        {
            Class1.smethod_0(this.textControlList, this.regConfigPath);
            Class1.smethod_2(this.comboControlList, this.regConfigPath);
        }

        public void SaveFavoriteListInfo(string pRegConfigPath)
        {
            // Favourites live in a FavoriteList subkey under the control's path, with each key
            // written as both name and value after smethod_11 is called on that path.
            string regConfigPath = pRegConfigPath + @"\FavoriteList";
            Class1.smethod_11(regConfigPath);
            foreach (string str2 in this.favoriteList)
            {
                Class1.smethod_13(regConfigPath, str2, str2);
            }
        }

        public void SetControlInfoByReg()
        {
            // The path includes Class11.AppCnName and this control's Name, so differently named
            // instances keep separate settings.
            this.regConfigPath = @"software\GARVERIA\CXGGJ\DlgConfig\" + Class11.AppCnName + @"\" + this.Name;
            this.textControlList = new List<Control> { this.Txt_Search };
            this.comboControlList = new List<Control> { this.Cbb_Sort };
            Class1.smethod_1(this.textControlList, this.regConfigPath);
            Class1.smethod_3(this.comboControlList, this.regConfigPath);
            this.SetFavoriteListInfo(this.regConfigPath);
            // The history date picker defaults to yesterday on every load; it is not restored from
            // the registry.
            this.Dtp_LSFNPH.Value = DateTime.Now.AddDays(-1.0);
        }

        public void SetFavoriteListInfo(string pRegConfigPath)
        {
            string regConfigPath = pRegConfigPath + @"\FavoriteList";
            // Cleared first so that a reload does not append to entries already held in memory.
            this.favoriteList.Clear();
            Class1.smethod_12(regConfigPath, ref this.favoriteList);
        }

        private void Txt_Search_TextChanged(object sender, EventArgs e)
        {
            // Typing only refilters while the search toggle is on. Otherwise the filter ignores
            // the text, and rebuilding would change nothing.
            if (this.isLoaded && this.Ckb_Search.Checked)
            {
                this.RefreshFNPHList(false, true);
                this.RefreshFNPHView();
            }
        }
    }
}
