using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public partial class FNZHFNLTLine
    {
        private System.Windows.Forms.Label Lbl_Name;
        private System.Windows.Forms.TextBox Txt_BTPlan;
        private System.Windows.Forms.Label Lbl_FBType;
        private System.Windows.Forms.ComboBox Cbb_FBType;
        private System.Windows.Forms.Label Lbl_MNBets;
        private NumTextBox Txt_MN4;
        private System.Windows.Forms.CheckBox Ckb_MN4;
        private NumTextBox Txt_MN3;
        private System.Windows.Forms.CheckBox Ckb_MN3;
        private NumTextBox Txt_MN2;
        private System.Windows.Forms.CheckBox Ckb_MN2;
        private NumTextBox Txt_MN1;
        private System.Windows.Forms.CheckBox Ckb_MN1;
        private NumTextBox Txt_YLStopBets;
        private System.Windows.Forms.Label Lbl_StopBets;
        private System.Windows.Forms.CheckBox Ckb_YLStopBets;
        private System.Windows.Forms.CheckBox Ckb_KSStopBets;
        private NumTextBox Txt_KSStopBets;
        private System.Windows.Forms.RadioButton Rdb_BTPlan;
        private System.Windows.Forms.Panel Pnl_Times;
        private System.Windows.Forms.RadioButton Rdb_BTFN;
        private System.Windows.Forms.ComboBox Cbb_BTFN;
        private System.Windows.Forms.Panel Pnl_More;
        private System.Windows.Forms.Label Lbl_MoreHint;
        private System.Windows.Forms.ErrorProvider Err_Hint;
        private BetsTimeLine BT_Time;
        private System.Windows.Forms.Panel Pnl_ZHFNLT;
        private System.Windows.Forms.Panel Pnl_ZHFNLTBottom;
        private System.Windows.Forms.NumericUpDown Nm_KSHT;
        private System.Windows.Forms.Label Lbl_KSHT;
        private NumTextBox Txt_KSHT;
        private System.Windows.Forms.CheckBox Ckb_KSHT;
        private System.Windows.Forms.NumericUpDown Nm_YLHT;
        private System.Windows.Forms.Label Lbl_YLHT;
        private System.Windows.Forms.Label Lbl_YKHT;
        private NumTextBox Txt_YLHT;
        private System.Windows.Forms.CheckBox Ckb_YLHT;
        private System.Windows.Forms.CheckBox Ckb_DeleteZHFNLT;
        private System.Windows.Forms.CheckBox Ckb_EditZHFNLT;
        private System.Windows.Forms.CheckBox Ckb_AddZHFNLT;
        private System.Windows.Forms.CheckBox Ckb_ClearZHFNLT;
        private System.Windows.Forms.CheckBox Ckb_BTCount;
        private System.Windows.Forms.CheckBox Ckb_BTFN;
        private System.Windows.Forms.CheckBox Ckb_More;
        private welteno.CustomDataGridView Egv_ZHFNLTList;








        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNZHFNLTLine));
            System.Windows.Forms.DataGridViewCellStyle PS_3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PS_1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle PS_2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Lbl_Name = new System.Windows.Forms.Label();
            this.Txt_BTPlan = new System.Windows.Forms.TextBox();
            this.Lbl_FBType = new System.Windows.Forms.Label();
            this.Cbb_FBType = new System.Windows.Forms.ComboBox();
            this.Lbl_MNBets = new System.Windows.Forms.Label();
            this.Txt_MN4 = new NumTextBox();
            this.Ckb_MN4 = new System.Windows.Forms.CheckBox();
            this.Txt_MN3 = new NumTextBox();
            this.Ckb_MN3 = new System.Windows.Forms.CheckBox();
            this.Txt_MN2 = new NumTextBox();
            this.Ckb_MN2 = new System.Windows.Forms.CheckBox();
            this.Txt_MN1 = new NumTextBox();
            this.Ckb_MN1 = new System.Windows.Forms.CheckBox();
            this.Txt_YLStopBets = new NumTextBox();
            this.Lbl_StopBets = new System.Windows.Forms.Label();
            this.Ckb_YLStopBets = new System.Windows.Forms.CheckBox();
            this.Ckb_KSStopBets = new System.Windows.Forms.CheckBox();
            this.Txt_KSStopBets = new NumTextBox();
            this.Rdb_BTPlan = new System.Windows.Forms.RadioButton();
            this.Pnl_Times = new System.Windows.Forms.Panel();
            this.Ckb_BTCount = new System.Windows.Forms.CheckBox();
            this.Ckb_BTFN = new System.Windows.Forms.CheckBox();
            this.Cbb_BTFN = new System.Windows.Forms.ComboBox();
            this.Rdb_BTFN = new System.Windows.Forms.RadioButton();
            this.Pnl_More = new System.Windows.Forms.Panel();
            this.Nm_KSHT = new System.Windows.Forms.NumericUpDown();
            this.Lbl_KSHT = new System.Windows.Forms.Label();
            this.Txt_KSHT = new NumTextBox();
            this.Ckb_KSHT = new System.Windows.Forms.CheckBox();
            this.Nm_YLHT = new System.Windows.Forms.NumericUpDown();
            this.Lbl_YLHT = new System.Windows.Forms.Label();
            this.Lbl_YKHT = new System.Windows.Forms.Label();
            this.Txt_YLHT = new NumTextBox();
            this.Ckb_YLHT = new System.Windows.Forms.CheckBox();
            this.BT_Time = new BetsTimeLine();
            this.Lbl_MoreHint = new System.Windows.Forms.Label();
            this.Err_Hint = new System.Windows.Forms.ErrorProvider(this.components);
            this.Pnl_ZHFNLT = new System.Windows.Forms.Panel();
            this.Egv_ZHFNLTList = new welteno.CustomDataGridView(this.components);
            this.Pnl_ZHFNLTBottom = new System.Windows.Forms.Panel();
            this.Ckb_AddZHFNLT = new System.Windows.Forms.CheckBox();
            this.Ckb_EditZHFNLT = new System.Windows.Forms.CheckBox();
            this.Ckb_DeleteZHFNLT = new System.Windows.Forms.CheckBox();
            this.Ckb_ClearZHFNLT = new System.Windows.Forms.CheckBox();
            this.Ckb_More = new System.Windows.Forms.CheckBox();
            this.Pnl_Times.SuspendLayout();
            this.Pnl_More.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_KSHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_YLHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Err_Hint)).BeginInit();
            this.Pnl_ZHFNLT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Egv_ZHFNLTList)).BeginInit();
            this.Pnl_ZHFNLTBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_Name
            // 
            this.Lbl_Name.AutoSize = true;
            this.Lbl_Name.Location = new System.Drawing.Point(3, 7);
            this.Lbl_Name.Name = "Lbl_Name";
            this.Lbl_Name.Size = new System.Drawing.Size(80, 17);
            this.Lbl_Name.TabIndex = 0;
            this.Lbl_Name.Text = "组合方案轮投";
            // 
            // Txt_BTPlan
            // 
            this.Txt_BTPlan.Location = new System.Drawing.Point(93, 5);
            this.Txt_BTPlan.Multiline = true;
            this.Txt_BTPlan.Name = "Txt_BTPlan";
            this.Txt_BTPlan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_BTPlan.Size = new System.Drawing.Size(233, 75);
            this.Txt_BTPlan.TabIndex = 26;
            this.Txt_BTPlan.Text = "1,2,3";
            // 
            // Lbl_FBType
            // 
            this.Lbl_FBType.AutoSize = true;
            this.Lbl_FBType.Location = new System.Drawing.Point(3, 8);
            this.Lbl_FBType.Name = "Lbl_FBType";
            this.Lbl_FBType.Size = new System.Drawing.Size(68, 17);
            this.Lbl_FBType.TabIndex = 30;
            this.Lbl_FBType.Text = "翻倍方式：";
            // 
            // Cbb_FBType
            // 
            this.Cbb_FBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_FBType.FormattingEnabled = true;
            this.Cbb_FBType.Items.AddRange(new object[] {
            "挂翻倍",
            "中翻倍"});
            this.Cbb_FBType.Location = new System.Drawing.Point(77, 5);
            this.Cbb_FBType.Name = "Cbb_FBType";
            this.Cbb_FBType.Size = new System.Drawing.Size(120, 25);
            this.Cbb_FBType.TabIndex = 247;
            // 
            // Lbl_MNBets
            // 
            this.Lbl_MNBets.AutoSize = true;
            this.Lbl_MNBets.Location = new System.Drawing.Point(161, 125);
            this.Lbl_MNBets.Name = "Lbl_MNBets";
            this.Lbl_MNBets.Size = new System.Drawing.Size(56, 17);
            this.Lbl_MNBets.TabIndex = 257;
            this.Lbl_MNBets.Text = "循环切换";
            // 
            // Txt_MN4
            // 
            this.Txt_MN4.Enabled = false;
            this.Txt_MN4.Location = new System.Drawing.Point(313, 133);
            this.Txt_MN4.Name = "Txt_MN4";
            this.Txt_MN4.Size = new System.Drawing.Size(60, 23);
            this.Txt_MN4.TabIndex = 256;
            this.Txt_MN4.Text = "50000";
            // 
            // Ckb_MN4
            // 
            this.Ckb_MN4.AutoSize = true;
            this.Ckb_MN4.Location = new System.Drawing.Point(222, 135);
            this.Ckb_MN4.Name = "Ckb_MN4";
            this.Ckb_MN4.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN4.TabIndex = 255;
            this.Ckb_MN4.Text = "真实投注输";
            this.Ckb_MN4.UseVisualStyleBackColor = true;
            this.Ckb_MN4.CheckedChanged += new System.EventHandler(this.Ckb_MN4_CheckedChanged);
            // 
            // Txt_MN3
            // 
            this.Txt_MN3.Enabled = false;
            this.Txt_MN3.Location = new System.Drawing.Point(97, 133);
            this.Txt_MN3.Name = "Txt_MN3";
            this.Txt_MN3.Size = new System.Drawing.Size(60, 23);
            this.Txt_MN3.TabIndex = 254;
            this.Txt_MN3.Text = "50000";
            // 
            // Ckb_MN3
            // 
            this.Ckb_MN3.AutoSize = true;
            this.Ckb_MN3.Location = new System.Drawing.Point(6, 135);
            this.Ckb_MN3.Name = "Ckb_MN3";
            this.Ckb_MN3.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN3.TabIndex = 253;
            this.Ckb_MN3.Text = "模拟投注赢";
            this.Ckb_MN3.UseVisualStyleBackColor = true;
            this.Ckb_MN3.CheckedChanged += new System.EventHandler(this.Ckb_MN3_CheckedChanged);
            // 
            // Txt_MN2
            // 
            this.Txt_MN2.Enabled = false;
            this.Txt_MN2.Location = new System.Drawing.Point(313, 108);
            this.Txt_MN2.Name = "Txt_MN2";
            this.Txt_MN2.Size = new System.Drawing.Size(60, 23);
            this.Txt_MN2.TabIndex = 252;
            this.Txt_MN2.Text = "50000";
            // 
            // Ckb_MN2
            // 
            this.Ckb_MN2.AutoSize = true;
            this.Ckb_MN2.Location = new System.Drawing.Point(222, 110);
            this.Ckb_MN2.Name = "Ckb_MN2";
            this.Ckb_MN2.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN2.TabIndex = 251;
            this.Ckb_MN2.Text = "真实投注赢";
            this.Ckb_MN2.UseVisualStyleBackColor = true;
            this.Ckb_MN2.CheckedChanged += new System.EventHandler(this.Ckb_MN2_CheckedChanged);
            // 
            // Txt_MN1
            // 
            this.Txt_MN1.Enabled = false;
            this.Txt_MN1.Location = new System.Drawing.Point(97, 108);
            this.Txt_MN1.Name = "Txt_MN1";
            this.Txt_MN1.Size = new System.Drawing.Size(60, 23);
            this.Txt_MN1.TabIndex = 250;
            this.Txt_MN1.Text = "50000";
            // 
            // Ckb_MN1
            // 
            this.Ckb_MN1.AutoSize = true;
            this.Ckb_MN1.Location = new System.Drawing.Point(6, 110);
            this.Ckb_MN1.Name = "Ckb_MN1";
            this.Ckb_MN1.Size = new System.Drawing.Size(87, 21);
            this.Ckb_MN1.TabIndex = 249;
            this.Ckb_MN1.Text = "模拟投注输";
            this.Ckb_MN1.UseVisualStyleBackColor = true;
            this.Ckb_MN1.CheckedChanged += new System.EventHandler(this.Ckb_MN1_CheckedChanged);
            // 
            // Txt_YLStopBets
            // 
            this.Txt_YLStopBets.Enabled = false;
            this.Txt_YLStopBets.Location = new System.Drawing.Point(155, 76);
            this.Txt_YLStopBets.Name = "Txt_YLStopBets";
            this.Txt_YLStopBets.Size = new System.Drawing.Size(60, 23);
            this.Txt_YLStopBets.TabIndex = 287;
            this.Txt_YLStopBets.Text = "50000";
            // 
            // Lbl_StopBets
            // 
            this.Lbl_StopBets.AutoSize = true;
            this.Lbl_StopBets.Location = new System.Drawing.Point(3, 78);
            this.Lbl_StopBets.Name = "Lbl_StopBets";
            this.Lbl_StopBets.Size = new System.Drawing.Size(68, 17);
            this.Lbl_StopBets.TabIndex = 284;
            this.Lbl_StopBets.Text = "止损盈亏：";
            // 
            // Ckb_YLStopBets
            // 
            this.Ckb_YLStopBets.AutoSize = true;
            this.Ckb_YLStopBets.Location = new System.Drawing.Point(75, 77);
            this.Ckb_YLStopBets.Name = "Ckb_YLStopBets";
            this.Ckb_YLStopBets.Size = new System.Drawing.Size(75, 21);
            this.Ckb_YLStopBets.TabIndex = 293;
            this.Ckb_YLStopBets.Text = "盈利大于";
            this.Ckb_YLStopBets.UseVisualStyleBackColor = true;
            this.Ckb_YLStopBets.CheckedChanged += new System.EventHandler(this.Ckb_YLStopBets_CheckedChanged);
            // 
            // Ckb_KSStopBets
            // 
            this.Ckb_KSStopBets.AutoSize = true;
            this.Ckb_KSStopBets.Location = new System.Drawing.Point(226, 77);
            this.Ckb_KSStopBets.Name = "Ckb_KSStopBets";
            this.Ckb_KSStopBets.Size = new System.Drawing.Size(75, 21);
            this.Ckb_KSStopBets.TabIndex = 295;
            this.Ckb_KSStopBets.Text = "亏损大于";
            this.Ckb_KSStopBets.UseVisualStyleBackColor = true;
            this.Ckb_KSStopBets.CheckedChanged += new System.EventHandler(this.Ckb_KSStopBets_CheckedChanged);
            // 
            // Txt_KSStopBets
            // 
            this.Txt_KSStopBets.Enabled = false;
            this.Txt_KSStopBets.Location = new System.Drawing.Point(306, 76);
            this.Txt_KSStopBets.Name = "Txt_KSStopBets";
            this.Txt_KSStopBets.Size = new System.Drawing.Size(60, 23);
            this.Txt_KSStopBets.TabIndex = 294;
            this.Txt_KSStopBets.Text = "50000";
            // 
            // Rdb_BTPlan
            // 
            this.Rdb_BTPlan.AutoSize = true;
            this.Rdb_BTPlan.Checked = true;
            this.Rdb_BTPlan.Location = new System.Drawing.Point(3, 6);
            this.Rdb_BTPlan.Name = "Rdb_BTPlan";
            this.Rdb_BTPlan.Size = new System.Drawing.Size(86, 21);
            this.Rdb_BTPlan.TabIndex = 299;
            this.Rdb_BTPlan.TabStop = true;
            this.Rdb_BTPlan.Text = "直线倍投：";
            this.Rdb_BTPlan.UseVisualStyleBackColor = true;
            this.Rdb_BTPlan.CheckedChanged += new System.EventHandler(this.Rdb_BTFN_CheckedChanged);
            // 
            // Pnl_Times
            // 
            this.Pnl_Times.Controls.Add(this.Ckb_BTCount);
            this.Pnl_Times.Controls.Add(this.Ckb_BTFN);
            this.Pnl_Times.Controls.Add(this.Cbb_BTFN);
            this.Pnl_Times.Controls.Add(this.Rdb_BTFN);
            this.Pnl_Times.Controls.Add(this.Rdb_BTPlan);
            this.Pnl_Times.Controls.Add(this.Txt_BTPlan);
            this.Pnl_Times.Location = new System.Drawing.Point(0, 294);
            this.Pnl_Times.Name = "Pnl_Times";
            this.Pnl_Times.Size = new System.Drawing.Size(525, 85);
            this.Pnl_Times.TabIndex = 301;
            // 
            // Ckb_BTCount
            // 
            this.Ckb_BTCount.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BTCount.AutoCheck = false;
            this.Ckb_BTCount.FlatAppearance.BorderSize = 0;
            this.Ckb_BTCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BTCount.Image = global::IntelligentPlanning.Properties.Resources.MathCount;
            this.Ckb_BTCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_BTCount.Location = new System.Drawing.Point(3, 33);
            this.Ckb_BTCount.Name = "Ckb_BTCount";
            this.Ckb_BTCount.Size = new System.Drawing.Size(80, 25);
            this.Ckb_BTCount.TabIndex = 339;
            this.Ckb_BTCount.Text = "计算倍投";
            this.Ckb_BTCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_BTCount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_BTCount.UseVisualStyleBackColor = true;
            this.Ckb_BTCount.Click += new System.EventHandler(this.Ckb_BTCount_Click);
            // 
            // Ckb_BTFN
            // 
            this.Ckb_BTFN.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_BTFN.AutoCheck = false;
            this.Ckb_BTFN.FlatAppearance.BorderSize = 0;
            this.Ckb_BTFN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_BTFN.Image = global::IntelligentPlanning.Properties.Resources.PlanEdit;
            this.Ckb_BTFN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_BTFN.Location = new System.Drawing.Point(332, 33);
            this.Ckb_BTFN.Name = "Ckb_BTFN";
            this.Ckb_BTFN.Size = new System.Drawing.Size(80, 25);
            this.Ckb_BTFN.TabIndex = 338;
            this.Ckb_BTFN.Text = "方案设置";
            this.Ckb_BTFN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_BTFN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_BTFN.UseVisualStyleBackColor = true;
            this.Ckb_BTFN.Click += new System.EventHandler(this.Ckb_BTFN_Click);
            // 
            // Cbb_BTFN
            // 
            this.Cbb_BTFN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_BTFN.Enabled = false;
            this.Cbb_BTFN.FormattingEnabled = true;
            this.Cbb_BTFN.Location = new System.Drawing.Point(423, 5);
            this.Cbb_BTFN.Name = "Cbb_BTFN";
            this.Cbb_BTFN.Size = new System.Drawing.Size(95, 25);
            this.Cbb_BTFN.TabIndex = 301;
            // 
            // Rdb_BTFN
            // 
            this.Rdb_BTFN.AutoSize = true;
            this.Rdb_BTFN.Location = new System.Drawing.Point(332, 6);
            this.Rdb_BTFN.Name = "Rdb_BTFN";
            this.Rdb_BTFN.Size = new System.Drawing.Size(86, 21);
            this.Rdb_BTFN.TabIndex = 300;
            this.Rdb_BTFN.Text = "高级倍投：";
            this.Rdb_BTFN.UseVisualStyleBackColor = true;
            this.Rdb_BTFN.CheckedChanged += new System.EventHandler(this.Rdb_BTFN_CheckedChanged);
            // 
            // Pnl_More
            // 
            this.Pnl_More.Controls.Add(this.Nm_KSHT);
            this.Pnl_More.Controls.Add(this.Lbl_KSHT);
            this.Pnl_More.Controls.Add(this.Txt_KSHT);
            this.Pnl_More.Controls.Add(this.Ckb_KSHT);
            this.Pnl_More.Controls.Add(this.Nm_YLHT);
            this.Pnl_More.Controls.Add(this.Lbl_YLHT);
            this.Pnl_More.Controls.Add(this.Lbl_YKHT);
            this.Pnl_More.Controls.Add(this.Txt_YLHT);
            this.Pnl_More.Controls.Add(this.Ckb_YLHT);
            this.Pnl_More.Controls.Add(this.BT_Time);
            this.Pnl_More.Controls.Add(this.Ckb_MN1);
            this.Pnl_More.Controls.Add(this.Txt_MN1);
            this.Pnl_More.Controls.Add(this.Ckb_MN2);
            this.Pnl_More.Controls.Add(this.Txt_MN2);
            this.Pnl_More.Controls.Add(this.Ckb_MN3);
            this.Pnl_More.Controls.Add(this.Txt_MN3);
            this.Pnl_More.Controls.Add(this.Ckb_MN4);
            this.Pnl_More.Controls.Add(this.Txt_MN4);
            this.Pnl_More.Controls.Add(this.Lbl_MNBets);
            this.Pnl_More.Controls.Add(this.Ckb_KSStopBets);
            this.Pnl_More.Controls.Add(this.Lbl_StopBets);
            this.Pnl_More.Controls.Add(this.Txt_KSStopBets);
            this.Pnl_More.Controls.Add(this.Txt_YLStopBets);
            this.Pnl_More.Controls.Add(this.Ckb_YLStopBets);
            this.Pnl_More.Controls.Add(this.Lbl_FBType);
            this.Pnl_More.Controls.Add(this.Cbb_FBType);
            this.Pnl_More.Location = new System.Drawing.Point(0, 417);
            this.Pnl_More.Name = "Pnl_More";
            this.Pnl_More.Size = new System.Drawing.Size(525, 195);
            this.Pnl_More.TabIndex = 309;
            this.Pnl_More.Visible = false;
            // 
            // Nm_KSHT
            // 
            this.Nm_KSHT.Enabled = false;
            this.Nm_KSHT.Location = new System.Drawing.Point(457, 43);
            this.Nm_KSHT.Name = "Nm_KSHT";
            this.Nm_KSHT.Size = new System.Drawing.Size(50, 23);
            this.Nm_KSHT.TabIndex = 336;
            this.Nm_KSHT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lbl_KSHT
            // 
            this.Lbl_KSHT.AutoSize = true;
            this.Lbl_KSHT.Enabled = false;
            this.Lbl_KSHT.Location = new System.Drawing.Point(409, 45);
            this.Lbl_KSHT.Name = "Lbl_KSHT";
            this.Lbl_KSHT.Size = new System.Drawing.Size(44, 17);
            this.Lbl_KSHT.TabIndex = 335;
            this.Lbl_KSHT.Text = "跳局数";
            // 
            // Txt_KSHT
            // 
            this.Txt_KSHT.Enabled = false;
            this.Txt_KSHT.Location = new System.Drawing.Point(355, 42);
            this.Txt_KSHT.Name = "Txt_KSHT";
            this.Txt_KSHT.Size = new System.Drawing.Size(50, 23);
            this.Txt_KSHT.TabIndex = 333;
            this.Txt_KSHT.Text = "50000";
            // 
            // Ckb_KSHT
            // 
            this.Ckb_KSHT.AutoSize = true;
            this.Ckb_KSHT.Location = new System.Drawing.Point(300, 43);
            this.Ckb_KSHT.Name = "Ckb_KSHT";
            this.Ckb_KSHT.Size = new System.Drawing.Size(51, 21);
            this.Ckb_KSHT.TabIndex = 334;
            this.Ckb_KSHT.Text = "亏损";
            this.Ckb_KSHT.UseVisualStyleBackColor = true;
            this.Ckb_KSHT.CheckedChanged += new System.EventHandler(this.Ckb_KSHT_CheckedChanged);
            // 
            // Nm_YLHT
            // 
            this.Nm_YLHT.Enabled = false;
            this.Nm_YLHT.Location = new System.Drawing.Point(232, 42);
            this.Nm_YLHT.Name = "Nm_YLHT";
            this.Nm_YLHT.Size = new System.Drawing.Size(50, 23);
            this.Nm_YLHT.TabIndex = 332;
            this.Nm_YLHT.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Lbl_YLHT
            // 
            this.Lbl_YLHT.AutoSize = true;
            this.Lbl_YLHT.Enabled = false;
            this.Lbl_YLHT.Location = new System.Drawing.Point(184, 44);
            this.Lbl_YLHT.Name = "Lbl_YLHT";
            this.Lbl_YLHT.Size = new System.Drawing.Size(44, 17);
            this.Lbl_YLHT.TabIndex = 331;
            this.Lbl_YLHT.Text = "跳局数";
            // 
            // Lbl_YKHT
            // 
            this.Lbl_YKHT.AutoSize = true;
            this.Lbl_YKHT.Location = new System.Drawing.Point(3, 43);
            this.Lbl_YKHT.Name = "Lbl_YKHT";
            this.Lbl_YKHT.Size = new System.Drawing.Size(68, 17);
            this.Lbl_YKHT.TabIndex = 328;
            this.Lbl_YKHT.Text = "盈亏跳转：";
            // 
            // Txt_YLHT
            // 
            this.Txt_YLHT.Enabled = false;
            this.Txt_YLHT.Location = new System.Drawing.Point(130, 41);
            this.Txt_YLHT.Name = "Txt_YLHT";
            this.Txt_YLHT.Size = new System.Drawing.Size(50, 23);
            this.Txt_YLHT.TabIndex = 329;
            this.Txt_YLHT.Text = "50000";
            // 
            // Ckb_YLHT
            // 
            this.Ckb_YLHT.AutoSize = true;
            this.Ckb_YLHT.Location = new System.Drawing.Point(75, 42);
            this.Ckb_YLHT.Name = "Ckb_YLHT";
            this.Ckb_YLHT.Size = new System.Drawing.Size(51, 21);
            this.Ckb_YLHT.TabIndex = 330;
            this.Ckb_YLHT.Text = "盈利";
            this.Ckb_YLHT.UseVisualStyleBackColor = true;
            this.Ckb_YLHT.CheckedChanged += new System.EventHandler(this.Ckb_YLHT_CheckedChanged);
            // 
            // BT_Time
            // 
            this.BT_Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.BT_Time.Location = new System.Drawing.Point(1, 158);
            this.BT_Time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BT_Time.Name = "BT_Time";
            this.BT_Time.Size = new System.Drawing.Size(520, 35);
            this.BT_Time.TabIndex = 316;
            // 
            // Lbl_MoreHint
            // 
            this.Lbl_MoreHint.AutoSize = true;
            this.Lbl_MoreHint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Lbl_MoreHint.Location = new System.Drawing.Point(88, 389);
            this.Lbl_MoreHint.Name = "Lbl_MoreHint";
            this.Lbl_MoreHint.Size = new System.Drawing.Size(140, 17);
            this.Lbl_MoreHint.TabIndex = 314;
            this.Lbl_MoreHint.Text = "【设置更多参数请点击】\r\n";
            // 
            // Err_Hint
            // 
            this.Err_Hint.ContainerControl = this;
            this.Err_Hint.Icon = ((System.Drawing.Icon)(resources.GetObject("Err_Hint.Icon")));
            // 
            // Pnl_ZHFNLT
            // 
            this.Pnl_ZHFNLT.Controls.Add(this.Egv_ZHFNLTList);
            this.Pnl_ZHFNLT.Controls.Add(this.Pnl_ZHFNLTBottom);
            this.Pnl_ZHFNLT.Location = new System.Drawing.Point(6, 26);
            this.Pnl_ZHFNLT.Name = "Pnl_ZHFNLT";
            this.Pnl_ZHFNLT.Size = new System.Drawing.Size(512, 262);
            this.Pnl_ZHFNLT.TabIndex = 319;
            // 
            // Egv_ZHFNLTList
            // 
            this.Egv_ZHFNLTList.AllowUserToAddRows = false;
            this.Egv_ZHFNLTList.AllowUserToDeleteRows = false;
            this.Egv_ZHFNLTList.AllowUserToResizeColumns = false;
            this.Egv_ZHFNLTList.AllowUserToResizeRows = false;
            this.Egv_ZHFNLTList.BackgroundColor = System.Drawing.SystemColors.Control;
            this.Egv_ZHFNLTList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Egv_ZHFNLTList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            PS_3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            PS_3.BackColor = System.Drawing.SystemColors.Window;
            PS_3.Font = new System.Drawing.Font("微软雅黑", 9F);
            PS_3.ForeColor = System.Drawing.SystemColors.ControlText;
            PS_3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            PS_3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            PS_3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Egv_ZHFNLTList.ColumnHeadersDefaultCellStyle = PS_3;
            this.Egv_ZHFNLTList.ColumnHeadersHeight = 30;
            this.Egv_ZHFNLTList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            PS_1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            PS_1.BackColor = System.Drawing.SystemColors.Control;
            PS_1.Font = new System.Drawing.Font("微软雅黑", 9F);
            PS_1.ForeColor = System.Drawing.SystemColors.ControlText;
            PS_1.SelectionBackColor = System.Drawing.Color.SteelBlue;
            PS_1.SelectionForeColor = System.Drawing.Color.White;
            PS_1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Egv_ZHFNLTList.DefaultCellStyle = PS_1;
            this.Egv_ZHFNLTList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Egv_ZHFNLTList.LineColor = System.Drawing.Color.Silver;
            this.Egv_ZHFNLTList.ShowLine = true;
            this.Egv_ZHFNLTList.GridColor = System.Drawing.Color.Silver;
            this.Egv_ZHFNLTList.HeaderCheckState = System.Windows.Forms.CheckState.Checked;
            this.Egv_ZHFNLTList.Location = new System.Drawing.Point(0, 0);
            this.Egv_ZHFNLTList.HeaderBackColor = System.Drawing.SystemColors.Control;
            this.Egv_ZHFNLTList.HeaderForeColor = System.Drawing.Color.Black;
            this.Egv_ZHFNLTList.MultiSelect = false;
            this.Egv_ZHFNLTList.Name = "Egv_ZHFNLTList";
            this.Egv_ZHFNLTList.RowHeadersVisible = false;
            this.Egv_ZHFNLTList.ScrollBarWidth = 17;
            PS_2.BackColor = System.Drawing.SystemColors.Control;
            PS_2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(232)))), ((int)(((byte)(252)))));
            PS_2.SelectionForeColor = System.Drawing.Color.Black;
            this.Egv_ZHFNLTList.RowsDefaultCellStyle = PS_2;
            this.Egv_ZHFNLTList.RowTemplate.Height = 23;
            this.Egv_ZHFNLTList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Egv_ZHFNLTList.Size = new System.Drawing.Size(512, 227);
            this.Egv_ZHFNLTList.TabIndex = 77;
            this.Egv_ZHFNLTList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Egv_ZHFNLTList_CellMouseDoubleClick);
            // 
            // Pnl_ZHFNLTBottom
            // 
            this.Pnl_ZHFNLTBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_ZHFNLTBottom.Controls.Add(this.Ckb_AddZHFNLT);
            this.Pnl_ZHFNLTBottom.Controls.Add(this.Ckb_EditZHFNLT);
            this.Pnl_ZHFNLTBottom.Controls.Add(this.Ckb_DeleteZHFNLT);
            this.Pnl_ZHFNLTBottom.Controls.Add(this.Ckb_ClearZHFNLT);
            this.Pnl_ZHFNLTBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_ZHFNLTBottom.Location = new System.Drawing.Point(0, 227);
            this.Pnl_ZHFNLTBottom.Name = "Pnl_ZHFNLTBottom";
            this.Pnl_ZHFNLTBottom.Size = new System.Drawing.Size(512, 35);
            this.Pnl_ZHFNLTBottom.TabIndex = 75;
            // 
            // Ckb_AddZHFNLT
            // 
            this.Ckb_AddZHFNLT.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_AddZHFNLT.AutoCheck = false;
            this.Ckb_AddZHFNLT.FlatAppearance.BorderSize = 0;
            this.Ckb_AddZHFNLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_AddZHFNLT.Image = global::IntelligentPlanning.Properties.Resources.Add;
            this.Ckb_AddZHFNLT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_AddZHFNLT.Location = new System.Drawing.Point(4, 5);
            this.Ckb_AddZHFNLT.Name = "Ckb_AddZHFNLT";
            this.Ckb_AddZHFNLT.Size = new System.Drawing.Size(60, 25);
            this.Ckb_AddZHFNLT.TabIndex = 335;
            this.Ckb_AddZHFNLT.Text = "添加";
            this.Ckb_AddZHFNLT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_AddZHFNLT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_AddZHFNLT.UseVisualStyleBackColor = true;
            this.Ckb_AddZHFNLT.Click += new System.EventHandler(this.Ckb_AddZHFNLT_Click);
            // 
            // Ckb_EditZHFNLT
            // 
            this.Ckb_EditZHFNLT.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_EditZHFNLT.AutoCheck = false;
            this.Ckb_EditZHFNLT.FlatAppearance.BorderSize = 0;
            this.Ckb_EditZHFNLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_EditZHFNLT.Image = global::IntelligentPlanning.Properties.Resources.EditHot;
            this.Ckb_EditZHFNLT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_EditZHFNLT.Location = new System.Drawing.Point(70, 5);
            this.Ckb_EditZHFNLT.Name = "Ckb_EditZHFNLT";
            this.Ckb_EditZHFNLT.Size = new System.Drawing.Size(60, 25);
            this.Ckb_EditZHFNLT.TabIndex = 336;
            this.Ckb_EditZHFNLT.Text = "修改";
            this.Ckb_EditZHFNLT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_EditZHFNLT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_EditZHFNLT.UseVisualStyleBackColor = true;
            this.Ckb_EditZHFNLT.Click += new System.EventHandler(this.Ckb_EditZHFNLT_Click);
            // 
            // Ckb_DeleteZHFNLT
            // 
            this.Ckb_DeleteZHFNLT.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_DeleteZHFNLT.AutoCheck = false;
            this.Ckb_DeleteZHFNLT.FlatAppearance.BorderSize = 0;
            this.Ckb_DeleteZHFNLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_DeleteZHFNLT.Image = global::IntelligentPlanning.Properties.Resources.Remove;
            this.Ckb_DeleteZHFNLT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_DeleteZHFNLT.Location = new System.Drawing.Point(136, 5);
            this.Ckb_DeleteZHFNLT.Name = "Ckb_DeleteZHFNLT";
            this.Ckb_DeleteZHFNLT.Size = new System.Drawing.Size(60, 25);
            this.Ckb_DeleteZHFNLT.TabIndex = 337;
            this.Ckb_DeleteZHFNLT.Text = "删除";
            this.Ckb_DeleteZHFNLT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_DeleteZHFNLT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_DeleteZHFNLT.UseVisualStyleBackColor = true;
            this.Ckb_DeleteZHFNLT.Click += new System.EventHandler(this.Ckb_DeleteZHFNLT_Click);
            // 
            // Ckb_ClearZHFNLT
            // 
            this.Ckb_ClearZHFNLT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_ClearZHFNLT.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_ClearZHFNLT.AutoCheck = false;
            this.Ckb_ClearZHFNLT.FlatAppearance.BorderSize = 0;
            this.Ckb_ClearZHFNLT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_ClearZHFNLT.Image = global::IntelligentPlanning.Properties.Resources.ClearAll;
            this.Ckb_ClearZHFNLT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_ClearZHFNLT.Location = new System.Drawing.Point(447, 5);
            this.Ckb_ClearZHFNLT.Name = "Ckb_ClearZHFNLT";
            this.Ckb_ClearZHFNLT.Size = new System.Drawing.Size(60, 25);
            this.Ckb_ClearZHFNLT.TabIndex = 338;
            this.Ckb_ClearZHFNLT.Text = "清空";
            this.Ckb_ClearZHFNLT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_ClearZHFNLT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_ClearZHFNLT.UseVisualStyleBackColor = true;
            this.Ckb_ClearZHFNLT.Click += new System.EventHandler(this.Ckb_ClearZHFNLT_Click);
            // 
            // Ckb_More
            // 
            this.Ckb_More.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_More.AutoCheck = false;
            this.Ckb_More.FlatAppearance.BorderSize = 0;
            this.Ckb_More.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_More.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.Ckb_More.Image = global::IntelligentPlanning.Properties.Resources.WindowDown;
            this.Ckb_More.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_More.Location = new System.Drawing.Point(6, 382);
            this.Ckb_More.Name = "Ckb_More";
            this.Ckb_More.Size = new System.Drawing.Size(80, 25);
            this.Ckb_More.TabIndex = 339;
            this.Ckb_More.Text = "更多设置";
            this.Ckb_More.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_More.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Ckb_More.UseVisualStyleBackColor = true;
            this.Ckb_More.Click += new System.EventHandler(this.Ckb_More_Click);
            // 
            // FNZHFNLTLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.Ckb_More);
            this.Controls.Add(this.Pnl_ZHFNLT);
            this.Controls.Add(this.Lbl_MoreHint);
            this.Controls.Add(this.Pnl_More);
            this.Controls.Add(this.Pnl_Times);
            this.Controls.Add(this.Lbl_Name);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FNZHFNLTLine";
            this.Size = new System.Drawing.Size(525, 615);
            this.Load += new System.EventHandler(this.FNZHFNLTLine_Load);
            this.Pnl_Times.ResumeLayout(false);
            this.Pnl_Times.PerformLayout();
            this.Pnl_More.ResumeLayout(false);
            this.Pnl_More.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_KSHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Nm_YLHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Err_Hint)).EndInit();
            this.Pnl_ZHFNLT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Egv_ZHFNLTList)).EndInit();
            this.Pnl_ZHFNLTBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
