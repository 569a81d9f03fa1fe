/*
 * A WinForms panel that edits one combined-plan setting: a list of plan entries shown in a grid, a
 * winning-count text, a multiplier choice (a typed comma list or a named scheme), and extra
 * options shown on demand. SetControlValue copies a stored FNZHFNCH into the controls and rebuilds
 * each ZHFNCH into the private zhfnchList. GetControlValue validates the controls and writes them
 * into a new FNZHFNCH, returning null with a message in pError on failure. The grid stores no
 * data: it reads names from zhfnchList through CellValueNeeded, so every list change must be
 * followed by RefreshZHFNCHList to resync the row count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
	public class FNZHFNCHLine : UserControl
	{
		private System.Windows.Forms.Label Lbl_Name;
		private System.Windows.Forms.TextBox Txt_BTPlan;
		private System.Windows.Forms.Label Lbl_FBType;
		private System.Windows.Forms.ComboBox Cbb_FBType;
		private System.Windows.Forms.Label Lbl_MNBets;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_MN4;
		private System.Windows.Forms.CheckBox Ckb_MN4;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_MN3;
		private System.Windows.Forms.CheckBox Ckb_MN3;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_MN2;
		private System.Windows.Forms.CheckBox Ckb_MN2;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_MN1;
		private System.Windows.Forms.CheckBox Ckb_MN1;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_YLStopBets;
		private System.Windows.Forms.Label Lbl_StopBets;
		private System.Windows.Forms.CheckBox Ckb_YLStopBets;
		private System.Windows.Forms.CheckBox Ckb_KSStopBets;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_KSStopBets;
		private System.Windows.Forms.RadioButton Rdb_BTPlan;
		private System.Windows.Forms.Panel Pnl_Times;
		private System.Windows.Forms.RadioButton Rdb_BTFN;
		private System.Windows.Forms.ComboBox Cbb_BTFN;
		private System.Windows.Forms.Panel Pnl_More;
		private System.Windows.Forms.Label Lbl_MoreHint;
		private System.Windows.Forms.ErrorProvider Err_Hint;
		private IntelligentPlanning.CustomControls.BetsTimeLine BT_Time;
		private System.Windows.Forms.Panel Pnl_ZHFNLTCH;
		private System.Windows.Forms.Panel Pnl_ZHFNCHBottom;
		private System.Windows.Forms.NumericUpDown Nm_KSHT;
		private System.Windows.Forms.Label Lbl_KSHT;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_KSHT;
		private System.Windows.Forms.CheckBox Ckb_KSHT;
		private System.Windows.Forms.NumericUpDown Nm_YLHT;
		private System.Windows.Forms.Label Lbl_YLHT;
		private System.Windows.Forms.Label Lbl_YKHT;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_YLHT;
		private System.Windows.Forms.CheckBox Ckb_YLHT;
		private System.Windows.Forms.CheckBox Ckb_DeleteZHFNCH;
		private System.Windows.Forms.CheckBox Ckb_EditZHFNCH;
		private System.Windows.Forms.CheckBox Ckb_AddZHFNCH;
		private System.Windows.Forms.CheckBox Ckb_ClearZHFNCH;
		private System.Windows.Forms.CheckBox Ckb_BTCount;
		private System.Windows.Forms.CheckBox Ckb_BTFN;
		private System.Windows.Forms.CheckBox Ckb_More;
		private System.Windows.Forms.Label Lbl_ZHFNCHZJ;
		private IntelligentPlanning.CustomControls.NumTextBox Txt_ZHFNCHZJ;
		private welteno.CustomDataGridView Egv_ZHFNCHList;
		private System.Windows.Forms.Label Lbl_ZHFNCHZJHint;

		/// <summary>
		/// Reads and writes the top label's text directly.
		/// </summary>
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
		/// Disposing the container also disposes the ErrorProvider, which was constructed with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Pnl_More starts hidden, and every amount or jump box starts disabled until its checkbox
		/// turns it on. The Ckb_ buttons have AutoCheck off, so they act as push buttons through
		/// Click and never hold a checked state.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FNZHFNCHLine));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.Lbl_Name = new System.Windows.Forms.Label();
			this.Txt_BTPlan = new System.Windows.Forms.TextBox();
			this.Lbl_FBType = new System.Windows.Forms.Label();
			this.Cbb_FBType = new System.Windows.Forms.ComboBox();
			this.Lbl_MNBets = new System.Windows.Forms.Label();
			this.Txt_MN4 = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Ckb_MN4 = new System.Windows.Forms.CheckBox();
			this.Txt_MN3 = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Ckb_MN3 = new System.Windows.Forms.CheckBox();
			this.Txt_MN2 = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Ckb_MN2 = new System.Windows.Forms.CheckBox();
			this.Txt_MN1 = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Ckb_MN1 = new System.Windows.Forms.CheckBox();
			this.Txt_YLStopBets = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Lbl_StopBets = new System.Windows.Forms.Label();
			this.Ckb_YLStopBets = new System.Windows.Forms.CheckBox();
			this.Ckb_KSStopBets = new System.Windows.Forms.CheckBox();
			this.Txt_KSStopBets = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Rdb_BTPlan = new System.Windows.Forms.RadioButton();
			this.Pnl_Times = new System.Windows.Forms.Panel();
			this.Ckb_BTCount = new System.Windows.Forms.CheckBox();
			this.Ckb_BTFN = new System.Windows.Forms.CheckBox();
			this.Cbb_BTFN = new System.Windows.Forms.ComboBox();
			this.Rdb_BTFN = new System.Windows.Forms.RadioButton();
			this.Pnl_More = new System.Windows.Forms.Panel();
			this.Nm_KSHT = new System.Windows.Forms.NumericUpDown();
			this.Lbl_KSHT = new System.Windows.Forms.Label();
			this.Txt_KSHT = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Ckb_KSHT = new System.Windows.Forms.CheckBox();
			this.Nm_YLHT = new System.Windows.Forms.NumericUpDown();
			this.Lbl_YLHT = new System.Windows.Forms.Label();
			this.Lbl_YKHT = new System.Windows.Forms.Label();
			this.Txt_YLHT = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Ckb_YLHT = new System.Windows.Forms.CheckBox();
			this.BT_Time = new IntelligentPlanning.CustomControls.BetsTimeLine();
			this.Lbl_MoreHint = new System.Windows.Forms.Label();
			this.Err_Hint = new System.Windows.Forms.ErrorProvider(this.components);
			this.Pnl_ZHFNLTCH = new System.Windows.Forms.Panel();
			this.Egv_ZHFNCHList = new welteno.CustomDataGridView(this.components);
			this.Pnl_ZHFNCHBottom = new System.Windows.Forms.Panel();
			this.Ckb_AddZHFNCH = new System.Windows.Forms.CheckBox();
			this.Ckb_EditZHFNCH = new System.Windows.Forms.CheckBox();
			this.Ckb_DeleteZHFNCH = new System.Windows.Forms.CheckBox();
			this.Ckb_ClearZHFNCH = new System.Windows.Forms.CheckBox();
			this.Ckb_More = new System.Windows.Forms.CheckBox();
			this.Lbl_ZHFNCHZJ = new System.Windows.Forms.Label();
			this.Txt_ZHFNCHZJ = new IntelligentPlanning.CustomControls.NumTextBox();
			this.Lbl_ZHFNCHZJHint = new System.Windows.Forms.Label();
			this.Pnl_Times.SuspendLayout();
			this.Pnl_More.SuspendLayout();
			this.Nm_KSHT.BeginInit();
			this.Nm_YLHT.BeginInit();
			((System.ComponentModel.ISupportInitialize)this.Err_Hint).BeginInit();
			this.Pnl_ZHFNLTCH.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.Egv_ZHFNCHList).BeginInit();
			this.Pnl_ZHFNCHBottom.SuspendLayout();
			base.SuspendLayout();
			this.Lbl_Name.AutoSize = true;
			this.Lbl_Name.Location = new System.Drawing.Point(3, 7);
			this.Lbl_Name.Name = "Lbl_Name";
			this.Lbl_Name.Size = new System.Drawing.Size(80, 17);
			this.Lbl_Name.TabIndex = 0;
			this.Lbl_Name.Text = "组合方案出号";
			this.Txt_BTPlan.Location = new System.Drawing.Point(93, 5);
			this.Txt_BTPlan.Multiline = true;
			this.Txt_BTPlan.Name = "Txt_BTPlan";
			this.Txt_BTPlan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.Txt_BTPlan.Size = new System.Drawing.Size(233, 75);
			this.Txt_BTPlan.TabIndex = 26;
			this.Txt_BTPlan.Text = "1,2,3";
			this.Lbl_FBType.AutoSize = true;
			this.Lbl_FBType.Location = new System.Drawing.Point(3, 8);
			this.Lbl_FBType.Name = "Lbl_FBType";
			this.Lbl_FBType.Size = new System.Drawing.Size(68, 17);
			this.Lbl_FBType.TabIndex = 30;
			this.Lbl_FBType.Text = "翻倍方式：";
			this.Cbb_FBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Cbb_FBType.FormattingEnabled = true;
			this.Cbb_FBType.Items.AddRange(new object[]
			{
				"挂翻倍",
				"中翻倍"
			});
			this.Cbb_FBType.Location = new System.Drawing.Point(77, 5);
			this.Cbb_FBType.Name = "Cbb_FBType";
			this.Cbb_FBType.Size = new System.Drawing.Size(120, 25);
			this.Cbb_FBType.TabIndex = 247;
			this.Lbl_MNBets.AutoSize = true;
			this.Lbl_MNBets.Location = new System.Drawing.Point(161, 125);
			this.Lbl_MNBets.Name = "Lbl_MNBets";
			this.Lbl_MNBets.Size = new System.Drawing.Size(56, 17);
			this.Lbl_MNBets.TabIndex = 257;
			this.Lbl_MNBets.Text = "循环切换";
			this.Txt_MN4.Enabled = false;
			this.Txt_MN4.Location = new System.Drawing.Point(313, 133);
			this.Txt_MN4.Name = "Txt_MN4";
			this.Txt_MN4.Size = new System.Drawing.Size(60, 23);
			this.Txt_MN4.TabIndex = 256;
			this.Txt_MN4.Text = "50000";
			this.Ckb_MN4.AutoSize = true;
			this.Ckb_MN4.Location = new System.Drawing.Point(222, 135);
			this.Ckb_MN4.Name = "Ckb_MN4";
			this.Ckb_MN4.Size = new System.Drawing.Size(87, 21);
			this.Ckb_MN4.TabIndex = 255;
			this.Ckb_MN4.Text = "真实投注输";
			this.Ckb_MN4.UseVisualStyleBackColor = true;
			this.Ckb_MN4.CheckedChanged += new System.EventHandler(this.Ckb_MN4_CheckedChanged);
			this.Txt_MN3.Enabled = false;
			this.Txt_MN3.Location = new System.Drawing.Point(97, 133);
			this.Txt_MN3.Name = "Txt_MN3";
			this.Txt_MN3.Size = new System.Drawing.Size(60, 23);
			this.Txt_MN3.TabIndex = 254;
			this.Txt_MN3.Text = "50000";
			this.Ckb_MN3.AutoSize = true;
			this.Ckb_MN3.Location = new System.Drawing.Point(6, 135);
			this.Ckb_MN3.Name = "Ckb_MN3";
			this.Ckb_MN3.Size = new System.Drawing.Size(87, 21);
			this.Ckb_MN3.TabIndex = 253;
			this.Ckb_MN3.Text = "模拟投注赢";
			this.Ckb_MN3.UseVisualStyleBackColor = true;
			this.Ckb_MN3.CheckedChanged += new System.EventHandler(this.Ckb_MN3_CheckedChanged);
			this.Txt_MN2.Enabled = false;
			this.Txt_MN2.Location = new System.Drawing.Point(313, 108);
			this.Txt_MN2.Name = "Txt_MN2";
			this.Txt_MN2.Size = new System.Drawing.Size(60, 23);
			this.Txt_MN2.TabIndex = 252;
			this.Txt_MN2.Text = "50000";
			this.Ckb_MN2.AutoSize = true;
			this.Ckb_MN2.Location = new System.Drawing.Point(222, 110);
			this.Ckb_MN2.Name = "Ckb_MN2";
			this.Ckb_MN2.Size = new System.Drawing.Size(87, 21);
			this.Ckb_MN2.TabIndex = 251;
			this.Ckb_MN2.Text = "真实投注赢";
			this.Ckb_MN2.UseVisualStyleBackColor = true;
			this.Ckb_MN2.CheckedChanged += new System.EventHandler(this.Ckb_MN2_CheckedChanged);
			this.Txt_MN1.Enabled = false;
			this.Txt_MN1.Location = new System.Drawing.Point(97, 108);
			this.Txt_MN1.Name = "Txt_MN1";
			this.Txt_MN1.Size = new System.Drawing.Size(60, 23);
			this.Txt_MN1.TabIndex = 250;
			this.Txt_MN1.Text = "50000";
			this.Ckb_MN1.AutoSize = true;
			this.Ckb_MN1.Location = new System.Drawing.Point(6, 110);
			this.Ckb_MN1.Name = "Ckb_MN1";
			this.Ckb_MN1.Size = new System.Drawing.Size(87, 21);
			this.Ckb_MN1.TabIndex = 249;
			this.Ckb_MN1.Text = "模拟投注输";
			this.Ckb_MN1.UseVisualStyleBackColor = true;
			this.Ckb_MN1.CheckedChanged += new System.EventHandler(this.Ckb_MN1_CheckedChanged);
			this.Txt_YLStopBets.Enabled = false;
			this.Txt_YLStopBets.Location = new System.Drawing.Point(155, 76);
			this.Txt_YLStopBets.Name = "Txt_YLStopBets";
			this.Txt_YLStopBets.Size = new System.Drawing.Size(60, 23);
			this.Txt_YLStopBets.TabIndex = 287;
			this.Txt_YLStopBets.Text = "50000";
			this.Lbl_StopBets.AutoSize = true;
			this.Lbl_StopBets.Location = new System.Drawing.Point(3, 78);
			this.Lbl_StopBets.Name = "Lbl_StopBets";
			this.Lbl_StopBets.Size = new System.Drawing.Size(68, 17);
			this.Lbl_StopBets.TabIndex = 284;
			this.Lbl_StopBets.Text = "止损盈亏：";
			this.Ckb_YLStopBets.AutoSize = true;
			this.Ckb_YLStopBets.Location = new System.Drawing.Point(75, 77);
			this.Ckb_YLStopBets.Name = "Ckb_YLStopBets";
			this.Ckb_YLStopBets.Size = new System.Drawing.Size(75, 21);
			this.Ckb_YLStopBets.TabIndex = 293;
			this.Ckb_YLStopBets.Text = "盈利大于";
			this.Ckb_YLStopBets.UseVisualStyleBackColor = true;
			this.Ckb_YLStopBets.CheckedChanged += new System.EventHandler(this.Ckb_YLStopBets_CheckedChanged);
			this.Ckb_KSStopBets.AutoSize = true;
			this.Ckb_KSStopBets.Location = new System.Drawing.Point(226, 77);
			this.Ckb_KSStopBets.Name = "Ckb_KSStopBets";
			this.Ckb_KSStopBets.Size = new System.Drawing.Size(75, 21);
			this.Ckb_KSStopBets.TabIndex = 295;
			this.Ckb_KSStopBets.Text = "亏损大于";
			this.Ckb_KSStopBets.UseVisualStyleBackColor = true;
			this.Ckb_KSStopBets.CheckedChanged += new System.EventHandler(this.Ckb_KSStopBets_CheckedChanged);
			this.Txt_KSStopBets.Enabled = false;
			this.Txt_KSStopBets.Location = new System.Drawing.Point(306, 76);
			this.Txt_KSStopBets.Name = "Txt_KSStopBets";
			this.Txt_KSStopBets.Size = new System.Drawing.Size(60, 23);
			this.Txt_KSStopBets.TabIndex = 294;
			this.Txt_KSStopBets.Text = "50000";
			this.Rdb_BTPlan.AutoSize = true;
			this.Rdb_BTPlan.Checked = true;
			this.Rdb_BTPlan.Location = new System.Drawing.Point(3, 6);
			this.Rdb_BTPlan.Name = "Rdb_BTPlan";
			this.Rdb_BTPlan.Size = new System.Drawing.Size(86, 21);
			this.Rdb_BTPlan.TabIndex = 299;
			this.Rdb_BTPlan.TabStop = true;
			this.Rdb_BTPlan.Text = "直线倍投：";
			this.Rdb_BTPlan.UseVisualStyleBackColor = true;
			this.Rdb_BTPlan.CheckedChanged += new System.EventHandler(this.Rdb_BT_CheckedChanged);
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
			this.Cbb_BTFN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Cbb_BTFN.Enabled = false;
			this.Cbb_BTFN.FormattingEnabled = true;
			this.Cbb_BTFN.Location = new System.Drawing.Point(423, 5);
			this.Cbb_BTFN.Name = "Cbb_BTFN";
			this.Cbb_BTFN.Size = new System.Drawing.Size(95, 25);
			this.Cbb_BTFN.TabIndex = 301;
			this.Rdb_BTFN.AutoSize = true;
			this.Rdb_BTFN.Location = new System.Drawing.Point(332, 6);
			this.Rdb_BTFN.Name = "Rdb_BTFN";
			this.Rdb_BTFN.Size = new System.Drawing.Size(86, 21);
			this.Rdb_BTFN.TabIndex = 300;
			this.Rdb_BTFN.Text = "高级倍投：";
			this.Rdb_BTFN.UseVisualStyleBackColor = true;
			this.Rdb_BTFN.CheckedChanged += new System.EventHandler(this.Rdb_BT_CheckedChanged);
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
			this.Nm_KSHT.Enabled = false;
			this.Nm_KSHT.Location = new System.Drawing.Point(457, 43);
			this.Nm_KSHT.Name = "Nm_KSHT";
			this.Nm_KSHT.Size = new System.Drawing.Size(50, 23);
			this.Nm_KSHT.TabIndex = 336;
			this.Nm_KSHT.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.Lbl_KSHT.AutoSize = true;
			this.Lbl_KSHT.Enabled = false;
			this.Lbl_KSHT.Location = new System.Drawing.Point(409, 45);
			this.Lbl_KSHT.Name = "Lbl_KSHT";
			this.Lbl_KSHT.Size = new System.Drawing.Size(44, 17);
			this.Lbl_KSHT.TabIndex = 335;
			this.Lbl_KSHT.Text = "跳局数";
			this.Txt_KSHT.Enabled = false;
			this.Txt_KSHT.Location = new System.Drawing.Point(355, 42);
			this.Txt_KSHT.Name = "Txt_KSHT";
			this.Txt_KSHT.Size = new System.Drawing.Size(50, 23);
			this.Txt_KSHT.TabIndex = 333;
			this.Txt_KSHT.Text = "50000";
			this.Ckb_KSHT.AutoSize = true;
			this.Ckb_KSHT.Location = new System.Drawing.Point(300, 43);
			this.Ckb_KSHT.Name = "Ckb_KSHT";
			this.Ckb_KSHT.Size = new System.Drawing.Size(51, 21);
			this.Ckb_KSHT.TabIndex = 334;
			this.Ckb_KSHT.Text = "亏损";
			this.Ckb_KSHT.UseVisualStyleBackColor = true;
			this.Ckb_KSHT.CheckedChanged += new System.EventHandler(this.Ckb_KSHT_CheckedChanged);
			this.Nm_YLHT.Enabled = false;
			this.Nm_YLHT.Location = new System.Drawing.Point(232, 42);
			this.Nm_YLHT.Name = "Nm_YLHT";
			this.Nm_YLHT.Size = new System.Drawing.Size(50, 23);
			this.Nm_YLHT.TabIndex = 332;
			this.Nm_YLHT.Value = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.Lbl_YLHT.AutoSize = true;
			this.Lbl_YLHT.Enabled = false;
			this.Lbl_YLHT.Location = new System.Drawing.Point(184, 44);
			this.Lbl_YLHT.Name = "Lbl_YLHT";
			this.Lbl_YLHT.Size = new System.Drawing.Size(44, 17);
			this.Lbl_YLHT.TabIndex = 331;
			this.Lbl_YLHT.Text = "跳局数";
			this.Lbl_YKHT.AutoSize = true;
			this.Lbl_YKHT.Location = new System.Drawing.Point(3, 43);
			this.Lbl_YKHT.Name = "Lbl_YKHT";
			this.Lbl_YKHT.Size = new System.Drawing.Size(68, 17);
			this.Lbl_YKHT.TabIndex = 328;
			this.Lbl_YKHT.Text = "盈亏跳转：";
			this.Txt_YLHT.Enabled = false;
			this.Txt_YLHT.Location = new System.Drawing.Point(130, 41);
			this.Txt_YLHT.Name = "Txt_YLHT";
			this.Txt_YLHT.Size = new System.Drawing.Size(50, 23);
			this.Txt_YLHT.TabIndex = 329;
			this.Txt_YLHT.Text = "50000";
			this.Ckb_YLHT.AutoSize = true;
			this.Ckb_YLHT.Location = new System.Drawing.Point(75, 42);
			this.Ckb_YLHT.Name = "Ckb_YLHT";
			this.Ckb_YLHT.Size = new System.Drawing.Size(51, 21);
			this.Ckb_YLHT.TabIndex = 330;
			this.Ckb_YLHT.Text = "盈利";
			this.Ckb_YLHT.UseVisualStyleBackColor = true;
			this.Ckb_YLHT.CheckedChanged += new System.EventHandler(this.Ckb_YLHT_CheckedChanged);
			this.BT_Time.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.BT_Time.Location = new System.Drawing.Point(1, 158);
			this.BT_Time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.BT_Time.Name = "BT_Time";
			this.BT_Time.Size = new System.Drawing.Size(520, 35);
			this.BT_Time.TabIndex = 316;
			this.Lbl_MoreHint.AutoSize = true;
			this.Lbl_MoreHint.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
			this.Lbl_MoreHint.Location = new System.Drawing.Point(88, 389);
			this.Lbl_MoreHint.Name = "Lbl_MoreHint";
			this.Lbl_MoreHint.Size = new System.Drawing.Size(140, 17);
			this.Lbl_MoreHint.TabIndex = 314;
			this.Lbl_MoreHint.Text = "【设置更多参数请点击】\r\n";
			this.Err_Hint.ContainerControl = this;
			this.Err_Hint.Icon = (System.Drawing.Icon)resources.GetObject("Err_Hint.Icon");
			this.Pnl_ZHFNLTCH.Controls.Add(this.Egv_ZHFNCHList);
			this.Pnl_ZHFNLTCH.Controls.Add(this.Pnl_ZHFNCHBottom);
			this.Pnl_ZHFNLTCH.Location = new System.Drawing.Point(6, 26);
			this.Pnl_ZHFNLTCH.Name = "Pnl_ZHFNLTCH";
			this.Pnl_ZHFNLTCH.Size = new System.Drawing.Size(320, 262);
			this.Pnl_ZHFNLTCH.TabIndex = 319;
			this.Egv_ZHFNCHList.AllowUserToAddRows = false;
			this.Egv_ZHFNCHList.AllowUserToDeleteRows = false;
			this.Egv_ZHFNCHList.AllowUserToResizeColumns = false;
			this.Egv_ZHFNCHList.AllowUserToResizeRows = false;
			this.Egv_ZHFNCHList.BackgroundColor = System.Drawing.SystemColors.Control;
			this.Egv_ZHFNCHList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Egv_ZHFNCHList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Egv_ZHFNCHList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.Egv_ZHFNCHList.ColumnHeadersHeight = 30;
			this.Egv_ZHFNCHList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.Egv_ZHFNCHList.DefaultCellStyle = dataGridViewCellStyle2;
			this.Egv_ZHFNCHList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Egv_ZHFNCHList.Color_0 = System.Drawing.Color.Silver;
			this.Egv_ZHFNCHList.Boolean_4 = true;
			this.Egv_ZHFNCHList.GridColor = System.Drawing.Color.Silver;
			this.Egv_ZHFNCHList.CheckState_0 = System.Windows.Forms.CheckState.Checked;
			this.Egv_ZHFNCHList.Location = new System.Drawing.Point(0, 0);
			this.Egv_ZHFNCHList.Color_1 = System.Drawing.SystemColors.Control;
			this.Egv_ZHFNCHList.Color_2 = System.Drawing.Color.Black;
			this.Egv_ZHFNCHList.MultiSelect = false;
			this.Egv_ZHFNCHList.Name = "Egv_ZHFNCHList";
			this.Egv_ZHFNCHList.RowHeadersVisible = false;
			this.Egv_ZHFNCHList.Int32_0 = 17;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(222, 232, 252);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
			this.Egv_ZHFNCHList.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.Egv_ZHFNCHList.RowTemplate.Height = 23;
			this.Egv_ZHFNCHList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.Egv_ZHFNCHList.Size = new System.Drawing.Size(320, 227);
			this.Egv_ZHFNCHList.TabIndex = 77;
			this.Egv_ZHFNCHList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Egv_ZHFNCHList_CellMouseDoubleClick);
			this.Pnl_ZHFNCHBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Pnl_ZHFNCHBottom.Controls.Add(this.Ckb_AddZHFNCH);
			this.Pnl_ZHFNCHBottom.Controls.Add(this.Ckb_EditZHFNCH);
			this.Pnl_ZHFNCHBottom.Controls.Add(this.Ckb_DeleteZHFNCH);
			this.Pnl_ZHFNCHBottom.Controls.Add(this.Ckb_ClearZHFNCH);
			this.Pnl_ZHFNCHBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.Pnl_ZHFNCHBottom.Location = new System.Drawing.Point(0, 227);
			this.Pnl_ZHFNCHBottom.Name = "Pnl_ZHFNCHBottom";
			this.Pnl_ZHFNCHBottom.Size = new System.Drawing.Size(320, 35);
			this.Pnl_ZHFNCHBottom.TabIndex = 75;
			this.Ckb_AddZHFNCH.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_AddZHFNCH.AutoCheck = false;
			this.Ckb_AddZHFNCH.FlatAppearance.BorderSize = 0;
			this.Ckb_AddZHFNCH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Ckb_AddZHFNCH.Image = global::IntelligentPlanning.Properties.Resources.Add;
			this.Ckb_AddZHFNCH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Ckb_AddZHFNCH.Location = new System.Drawing.Point(4, 5);
			this.Ckb_AddZHFNCH.Name = "Ckb_AddZHFNCH";
			this.Ckb_AddZHFNCH.Size = new System.Drawing.Size(60, 25);
			this.Ckb_AddZHFNCH.TabIndex = 335;
			this.Ckb_AddZHFNCH.Text = "添加";
			this.Ckb_AddZHFNCH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Ckb_AddZHFNCH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Ckb_AddZHFNCH.UseVisualStyleBackColor = true;
			this.Ckb_AddZHFNCH.Click += new System.EventHandler(this.Ckb_AddZHFNCH_Click);
			this.Ckb_EditZHFNCH.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_EditZHFNCH.AutoCheck = false;
			this.Ckb_EditZHFNCH.FlatAppearance.BorderSize = 0;
			this.Ckb_EditZHFNCH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Ckb_EditZHFNCH.Image = global::IntelligentPlanning.Properties.Resources.EditHot;
			this.Ckb_EditZHFNCH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Ckb_EditZHFNCH.Location = new System.Drawing.Point(70, 5);
			this.Ckb_EditZHFNCH.Name = "Ckb_EditZHFNCH";
			this.Ckb_EditZHFNCH.Size = new System.Drawing.Size(60, 25);
			this.Ckb_EditZHFNCH.TabIndex = 336;
			this.Ckb_EditZHFNCH.Text = "修改";
			this.Ckb_EditZHFNCH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Ckb_EditZHFNCH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Ckb_EditZHFNCH.UseVisualStyleBackColor = true;
			this.Ckb_EditZHFNCH.Click += new System.EventHandler(this.Ckb_EditZHFNCH_Click);
			this.Ckb_DeleteZHFNCH.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_DeleteZHFNCH.AutoCheck = false;
			this.Ckb_DeleteZHFNCH.FlatAppearance.BorderSize = 0;
			this.Ckb_DeleteZHFNCH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Ckb_DeleteZHFNCH.Image = global::IntelligentPlanning.Properties.Resources.Remove;
			this.Ckb_DeleteZHFNCH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Ckb_DeleteZHFNCH.Location = new System.Drawing.Point(136, 5);
			this.Ckb_DeleteZHFNCH.Name = "Ckb_DeleteZHFNCH";
			this.Ckb_DeleteZHFNCH.Size = new System.Drawing.Size(60, 25);
			this.Ckb_DeleteZHFNCH.TabIndex = 337;
			this.Ckb_DeleteZHFNCH.Text = "删除";
			this.Ckb_DeleteZHFNCH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Ckb_DeleteZHFNCH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Ckb_DeleteZHFNCH.UseVisualStyleBackColor = true;
			this.Ckb_DeleteZHFNCH.Click += new System.EventHandler(this.Ckb_DeleteZHFNCH_Click);
			this.Ckb_ClearZHFNCH.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.Ckb_ClearZHFNCH.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_ClearZHFNCH.AutoCheck = false;
			this.Ckb_ClearZHFNCH.FlatAppearance.BorderSize = 0;
			this.Ckb_ClearZHFNCH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Ckb_ClearZHFNCH.Image = global::IntelligentPlanning.Properties.Resources.ClearAll;
			this.Ckb_ClearZHFNCH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Ckb_ClearZHFNCH.Location = new System.Drawing.Point(255, 5);
			this.Ckb_ClearZHFNCH.Name = "Ckb_ClearZHFNCH";
			this.Ckb_ClearZHFNCH.Size = new System.Drawing.Size(60, 25);
			this.Ckb_ClearZHFNCH.TabIndex = 338;
			this.Ckb_ClearZHFNCH.Text = "清空";
			this.Ckb_ClearZHFNCH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.Ckb_ClearZHFNCH.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.Ckb_ClearZHFNCH.UseVisualStyleBackColor = true;
			this.Ckb_ClearZHFNCH.Click += new System.EventHandler(this.Ckb_ClearZHFNCH_Click);
			this.Ckb_More.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_More.AutoCheck = false;
			this.Ckb_More.FlatAppearance.BorderSize = 0;
			this.Ckb_More.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Ckb_More.Font = new System.Drawing.Font("微软雅黑", 9f, System.Drawing.FontStyle.Bold);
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
			this.Lbl_ZHFNCHZJ.AutoSize = true;
			this.Lbl_ZHFNCHZJ.Location = new System.Drawing.Point(332, 30);
			this.Lbl_ZHFNCHZJ.Name = "Lbl_ZHFNCHZJ";
			this.Lbl_ZHFNCHZJ.Size = new System.Drawing.Size(65, 17);
			this.Lbl_ZHFNCHZJ.TabIndex = 340;
			this.Lbl_ZHFNCHZJ.Text = "中几=中：";
			this.Txt_ZHFNCHZJ.IsIntNum = true;
			this.Txt_ZHFNCHZJ.Location = new System.Drawing.Point(406, 27);
			this.Txt_ZHFNCHZJ.Name = "Txt_ZHFNCHZJ";
			this.Txt_ZHFNCHZJ.Size = new System.Drawing.Size(110, 23);
			this.Txt_ZHFNCHZJ.SkipChar = ",-";
			this.Txt_ZHFNCHZJ.TabIndex = 341;
			this.Txt_ZHFNCHZJ.Text = "1-10";
			this.Lbl_ZHFNCHZJHint.AutoSize = true;
			this.Lbl_ZHFNCHZJHint.Location = new System.Drawing.Point(332, 60);
			this.Lbl_ZHFNCHZJHint.Name = "Lbl_ZHFNCHZJHint";
			this.Lbl_ZHFNCHZJHint.Size = new System.Drawing.Size(176, 17);
			this.Lbl_ZHFNCHZJHint.TabIndex = 342;
			this.Lbl_ZHFNCHZJHint.Text = "输入空表示全部方案中奖才算中";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			base.Controls.Add(this.Lbl_ZHFNCHZJHint);
			base.Controls.Add(this.Lbl_ZHFNCHZJ);
			base.Controls.Add(this.Txt_ZHFNCHZJ);
			base.Controls.Add(this.Ckb_More);
			base.Controls.Add(this.Pnl_ZHFNLTCH);
			base.Controls.Add(this.Lbl_MoreHint);
			base.Controls.Add(this.Pnl_More);
			base.Controls.Add(this.Pnl_Times);
			base.Controls.Add(this.Lbl_Name);
			this.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "FNZHFNCHLine";
			base.Size = new System.Drawing.Size(525, 615);
			base.Load += new System.EventHandler(this.FNZHFNCHLine_Load);
			this.Pnl_Times.ResumeLayout(false);
			this.Pnl_Times.PerformLayout();
			this.Pnl_More.ResumeLayout(false);
			this.Pnl_More.PerformLayout();
			this.Nm_KSHT.EndInit();
			this.Nm_YLHT.EndInit();
			((System.ComponentModel.ISupportInitialize)this.Err_Hint).EndInit();
			this.Pnl_ZHFNLTCH.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.Egv_ZHFNCHList).EndInit();
			this.Pnl_ZHFNCHBottom.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Collects the current plan names in list order for the FrmInputFN constructor.
		/// </summary>
		private List<string> GetFNNames()
		{
			List<string> list = new List<string>();
			foreach (ConfigurationStatus.ZHFNCH current in this.zhfnchList)
			{
				list.Add(current.FNName);
			}
			return list;
		}

		private IContainer components = null;
		/// <summary>
		/// Built on first Load and handed to Class1.smethod_382; null before then.
		/// </summary>
		public List<Label> LabelList = null;
		public List<Button> ButtonList = null;
		/// <summary>
		/// Null until Load, so RefreshMore called earlier only updates the toggle image and hint
		/// label.
		/// </summary>
		private List<Control> moreControls = null;
		/// <summary>
		/// Working list behind the grid; grid row i shows entry i. Entries are wrapped in new
		/// ZHFNCH objects when loaded and when saved, rather than stored by reference.
		/// </summary>
		private List<ConfigurationStatus.ZHFNCH> zhfnchList = new List<ConfigurationStatus.ZHFNCH>();
		/// <summary>
		/// Toggled by Ckb_More, and loaded from and saved to VisibleMore.
		/// </summary>
		private bool visibleMore = false;
		/// <summary>
		/// Keeps the Load setup to one run; a second run would attach CellValueNeeded twice.
		/// </summary>
		private bool isLoaded = false;

		public FNZHFNCHLine()
		{
			this.InitializeComponent();
		}

		private void FNZHFNCHLine_Load(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				this.LabelList = new List<Label>
				{
					this.Lbl_Name
				};
				Class1.smethod_382(this.LabelList);
				this.moreControls = new List<Control>
				{
					this.Pnl_More
				};
				this.Ckb_More.ForeColor = Class11.duTmTxKopf();
				this.Lbl_MoreHint.ForeColor = Class11.smethod_4();
				this.Lbl_ZHFNCHZJHint.ForeColor = Class11.smethod_4();
				// Must run before any RefreshZHFNCHList can give the grid rows to fill.
				this.InitZHFNCHList();
				Class1.smethod_375(new List<CheckBox>
				{
					this.Ckb_AddZHFNCH,
					this.Ckb_EditZHFNCH,
					this.Ckb_DeleteZHFNCH,
					this.Ckb_ClearZHFNCH,
					this.Ckb_BTCount,
					this.Ckb_BTFN,
					this.Ckb_More
				});
				// The chained assignment gives all nine simulation controls one visibility, hidden
				// when IsHideMNBets is true.
				this.Lbl_MNBets.Visible = (this.Txt_MN4.Visible = (this.Ckb_MN4.Visible = (this.Txt_MN3.Visible = (this.Ckb_MN3.Visible = (this.Txt_MN2.Visible = (this.Ckb_MN2.Visible = (this.Txt_MN1.Visible = (this.Ckb_MN1.Visible = !Class11.scaccountData_0.Configuration.IsHideMNBets))))))));
				this.isLoaded = true;
			}
		}

		/// <summary>
		/// Only toggles editability; the text is still saved by GetControlValue when the box is
		/// unchecked.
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
		/// Shared by both radio buttons, which sit in one panel, so exactly one is checked. For
		/// example, checking Rdb_BTFN disables Txt_BTPlan and Ckb_BTCount and enables Cbb_BTFN and
		/// Ckb_BTFN.
		/// </summary>
		private void Rdb_BT_CheckedChanged(object sender, EventArgs e)
		{
			this.Ckb_BTCount.Enabled = (this.Txt_BTPlan.Enabled = this.Rdb_BTPlan.Checked);
			this.Ckb_BTFN.Enabled = (this.Cbb_BTFN.Enabled = this.Rdb_BTFN.Checked);
		}

		private void Ckb_AddZHFNCH_Click(object sender, EventArgs e)
		{
			// On OK the new name is read from the static FrmInputFN.OutValue, not from the dialog
			// instance.
			FrmInputFN frmInputFN = new FrmInputFN(this.GetFNNames(), true);
			if (frmInputFN.ShowDialog() == DialogResult.OK)
			{
				string outValue = FrmInputFN.OutValue;
				ConfigurationStatus.ZHFNCH item = new ConfigurationStatus.ZHFNCH(outValue);
				this.zhfnchList.Add(item);
				// The list goes to Class1.smethod_330 before the row count is refreshed.
				// smethod_387 runs last so it sees the new row.
				Class1.smethod_330(this.zhfnchList);
				this.RefreshZHFNCHList();
				Class1.smethod_387(this.Egv_ZHFNCHList, outValue, 0);
			}
		}

		private void Ckb_EditZHFNCH_Click(object sender, EventArgs e)
		{
			// The grid row index is used as the list index; this holds because rows map one to one
			// onto zhfnchList and sorting is disabled.
			int num = this.GetSelectedIndex();
			if (num != -1)
			{
				ConfigurationStatus.ZHFNCH zHFNCH = this.zhfnchList[num];
				FrmInputFN frmInputFN = new FrmInputFN(this.GetFNNames(), false);
				if (frmInputFN.ShowDialog() == DialogResult.OK)
				{
					zHFNCH.FNName = FrmInputFN.OutValue;
					this.RefreshZHFNCHList();
				}
			}
		}

		/// <summary>
		/// After removal the last row is selected, not the removed row's neighbour. For example,
		/// deleting index 0 of three entries leaves two and selects row 1.
		/// </summary>
		private void Ckb_DeleteZHFNCH_Click(object sender, EventArgs e)
		{
			int num = this.GetSelectedIndex();
			if (num != -1)
			{
				this.zhfnchList.RemoveAt(num);
				this.RefreshZHFNCHList();
				if (this.zhfnchList.Count > 0)
				{
					this.Egv_ZHFNCHList.Rows[this.zhfnchList.Count - 1].Selected = true;
				}
			}
		}

		private void Ckb_ClearZHFNCH_Click(object sender, EventArgs e)
		{
			this.zhfnchList.Clear();
			this.RefreshZHFNCHList();
		}

		/// <summary>
		/// Returns -1 when nothing is selected. MultiSelect is off, so at most one row counts.
		/// </summary>
		private int GetSelectedIndex()
		{
			int result = -1;
			if (this.Egv_ZHFNCHList.SelectedRows.Count != 0)
			{
				result = this.Egv_ZHFNCHList.SelectedRows[0].Index;
			}
			return result;
		}

		/// <summary>
		/// Text box, label and counter are enabled together from the one checkbox.
		/// </summary>
		private void Ckb_YLHT_CheckedChanged(object sender, EventArgs e)
		{
			this.Txt_YLHT.Enabled = (this.Lbl_YLHT.Enabled = (this.Nm_YLHT.Enabled = this.Ckb_YLHT.Checked));
		}

		private void Ckb_KSHT_CheckedChanged(object sender, EventArgs e)
		{
			this.Txt_KSHT.Enabled = (this.Lbl_KSHT.Enabled = (this.Nm_KSHT.Enabled = this.Ckb_KSHT.Checked));
		}

		/// <summary>
		/// pInfo must really be an FNZHFNCH, or the cast below throws InvalidCastException. Setting
		/// the checkboxes raises their CheckedChanged handlers, which set the matching boxes'
		/// enabled state.
		/// </summary>
		public void SetControlValue(ConfigurationStatus.FNBase pInfo)
		{
			// For the UpDown lottery group the whole multiplier panel is disabled.
			if (Class11.configurationStatus_0.Lottery != null && Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				this.Pnl_Times.Enabled = false;
			}
			else
			{
				this.Pnl_Times.Enabled = true;
			}
			// Cbb_BTFN is filled from Class11.list_7 before smethod_385 picks BTFNName in it.
			Class1.smethod_386(this.Cbb_BTFN, Class11.list_7);
			ConfigurationStatus.FNZHFNCH fNZHFNCH = (ConfigurationStatus.FNZHFNCH)pInfo;
			this.Cbb_FBType.SelectedIndex = (int)pInfo.FBInfo;
			// Both radios are set; when one becomes true the other clears because they share a
			// panel.
			this.Rdb_BTPlan.Checked = (pInfo.BTType == ConfigurationStatus.SCTimesType.Plan);
			this.Rdb_BTFN.Checked = (pInfo.BTType == ConfigurationStatus.SCTimesType.FN);
			this.Txt_BTPlan.Text = Class1.smethod_95(pInfo.list_0, ",");
			Class1.smethod_385(this.Cbb_BTFN, pInfo.BTFNName);
			this.visibleMore = pInfo.VisibleMore;
			// The pairing is crossed: Ckb_MN1/3 hold ZSBets 1/2 and Ckb_MN2/4 hold MNBets 1/2.
			// GetControlValue must keep the same pairing.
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
			// NumericUpDown throws ArgumentOutOfRangeException if the value is outside its Minimum
			// and Maximum (default 0 to 100).
			this.Nm_YLHT.Value = pInfo.YLHTID;
			this.Nm_KSHT.Value = pInfo.KSHTID;
			this.Ckb_YLStopBets.Checked = pInfo.YLStopSelect;
			this.Ckb_KSStopBets.Checked = pInfo.KSStopSelect;
			this.Txt_YLStopBets.Text = pInfo.string_6;
			this.Txt_KSStopBets.Text = pInfo.string_7;
			this.BT_Time.SetControlValue(pInfo);
			// Runs after visibleMore is set from pInfo, so the panel matches the stored state.
			this.RefreshMore();
			this.Txt_ZHFNCHZJ.Text = fNZHFNCH.ZHFNCHZJ;
			this.zhfnchList.Clear();
			foreach (ConfigurationStatus.ZHFNCH current in fNZHFNCH.ZHFNCHValueList)
			{
				ConfigurationStatus.ZHFNCH item = new ConfigurationStatus.ZHFNCH(current);
				this.zhfnchList.Add(item);
			}
			this.RefreshZHFNCHList();
		}

		/// <summary>
		/// BT_Time fills the new object through ref first; the cast comes after that call because
		/// it may replace the object. Checks run in order: an empty plan list, then an empty direct
		/// list in Plan mode, then each value through smethod_281, which sets pError itself.
		/// </summary>
		public ConfigurationStatus.FNZHFNCH GetControlValue(ref string pError)
		{
			ConfigurationStatus.FNBase fNBase = new ConfigurationStatus.FNZHFNCH();
			this.BT_Time.GetControlValue(ref fNBase);
			ConfigurationStatus.FNZHFNCH fNZHFNCH = (ConfigurationStatus.FNZHFNCH)fNBase;
			if (this.zhfnchList.Count == 0)
			{
				pError = "至少要有一个方案！";
				return null;
			}
			Class1.smethod_330(this.zhfnchList);
			fNZHFNCH.ZHFNCHZJ = this.Txt_ZHFNCHZJ.Text;
			fNZHFNCH.ZHFNCHValueList.Clear();
			foreach (ConfigurationStatus.ZHFNCH current in this.zhfnchList)
			{
				ConfigurationStatus.ZHFNCH item = new ConfigurationStatus.ZHFNCH(current);
				fNZHFNCH.ZHFNCHValueList.Add(item);
			}
			fNZHFNCH.FBInfo = this.GetFBType();
			fNZHFNCH.BTType = this.GetBTType();
			// Full-width commas are turned into ASCII ones before the call, so "1，2" is passed as
			// "1,2".
			fNZHFNCH.list_0 = Class1.smethod_86(this.Txt_BTPlan.Text.Replace("，", ","), ",", -1);
			if (this.Rdb_BTPlan.Checked && fNZHFNCH.list_0.Count == 0)
			{
				pError = "至少要输入一个直线倍投！";
				this.Txt_BTPlan.Focus();
				return null;
			}
			// Values are checked even when the named-scheme radio is selected.
			foreach (string value in fNZHFNCH.list_0)
			{
				if (!Class1.smethod_281(value, ref pError))
				{
					this.Txt_BTPlan.SelectAll();
					this.Txt_BTPlan.Focus();
					return null;
				}
			}
			fNZHFNCH.BTFNName = this.Cbb_BTFN.Text;
			fNZHFNCH.VisibleMore = this.visibleMore;
			fNZHFNCH.ZSBetsSelect1 = this.Ckb_MN1.Checked;
			fNZHFNCH.ZSBetsSelect2 = this.Ckb_MN3.Checked;
			fNZHFNCH.MNBetsSelect1 = this.Ckb_MN2.Checked;
			fNZHFNCH.MNBetsSelect2 = this.Ckb_MN4.Checked;
			fNZHFNCH.ZSBetsMoney1 = this.Txt_MN1.Text;
			fNZHFNCH.ZSBetsMoney2 = this.Txt_MN3.Text;
			fNZHFNCH.MNBetsMoney1 = this.Txt_MN2.Text;
			fNZHFNCH.MNBetsMoney2 = this.Txt_MN4.Text;
			fNZHFNCH.bool_0 = this.Ckb_YLHT.Checked;
			fNZHFNCH.bool_1 = this.Ckb_KSHT.Checked;
			fNZHFNCH.string_4 = this.Txt_YLHT.Text;
			fNZHFNCH.string_5 = this.Txt_KSHT.Text;
			// Convert.ToInt32 rounds the decimal; with no decimal places set, the value is already
			// whole.
			fNZHFNCH.YLHTID = Convert.ToInt32(this.Nm_YLHT.Value);
			fNZHFNCH.KSHTID = Convert.ToInt32(this.Nm_KSHT.Value);
			fNZHFNCH.YLStopSelect = this.Ckb_YLStopBets.Checked;
			fNZHFNCH.KSStopSelect = this.Ckb_KSStopBets.Checked;
			fNZHFNCH.string_6 = this.Txt_YLStopBets.Text;
			fNZHFNCH.string_7 = this.Txt_KSStopBets.Text;
			return fNZHFNCH;
		}

		/// <summary>
		/// Lets other code write the direct multiplier text, then selects and focuses it for
		/// editing.
		/// </summary>
		public void SetBTPlanValue(string pValue)
		{
			this.Txt_BTPlan.Text = pValue;
			this.Txt_BTPlan.SelectAll();
			this.Txt_BTPlan.Focus();
		}

		/// <summary>
		/// Uses the combo index as the enum value, mirroring the cast in SetControlValue.
		/// </summary>
		private ConfigurationStatus.FBType GetFBType()
		{
			return (ConfigurationStatus.FBType)this.Cbb_FBType.SelectedIndex;
		}

		/// <summary>
		/// Any state other than Rdb_BTPlan checked yields FN.
		/// </summary>
		private ConfigurationStatus.SCTimesType GetBTType()
		{
			if (this.Rdb_BTPlan.Checked)
			{
				return ConfigurationStatus.SCTimesType.Plan;
			}
			return ConfigurationStatus.SCTimesType.FN;
		}

		private void Ckb_More_Click(object sender, EventArgs e)
		{
			this.visibleMore = !this.visibleMore;
			this.RefreshMore();
		}

		/// <summary>
		/// The image and hint always follow visibleMore; the panels follow only after Load has
		/// filled moreControls.
		/// </summary>
		private void RefreshMore()
		{
			this.Ckb_More.Image = (this.visibleMore ? global::IntelligentPlanning.Properties.Resources.WindowUp : global::IntelligentPlanning.Properties.Resources.WindowDown);
			this.Lbl_MoreHint.Visible = !this.visibleMore;
			if (this.moreControls != null)
			{
				foreach (Control current in this.moreControls)
				{
					current.Visible = this.visibleMore;
				}
			}
		}

		/// <summary>
		/// Forwards the typed plan text to the main window. The cast throws if Class0.form_0 is not
		/// an AutoBetsWindow.
		/// </summary>
		private void Ckb_BTCount_Click(object sender, EventArgs e)
		{
			string plan = this.Txt_BTPlan.Text;
			((AutoBetsWindow)Class0.form_0).method_39(plan);
		}

		/// <summary>
		/// Passes the selected scheme name to the main window, with the same cast requirement.
		/// </summary>
		private void Ckb_BTFN_Click(object sender, EventArgs e)
		{
			string fName = this.Cbb_BTFN.Text;
			((AutoBetsWindow)Class0.form_0).QHBTFN(fName);
		}

		/// <summary>
		/// One filling column. VirtualMode makes cell text come from CellValueNeeded, and disabling
		/// sort keeps row order equal to list order.
		/// </summary>
		private void InitZHFNCHList()
		{
			this.Egv_ZHFNCHList.method_0(new List<int>
			{
				1
			}, new List<string>
			{
				"方案"
			}, new List<int>
			{
				10
			}, new List<bool>
			{
				true
			}, new List<bool>
			{
				true
			}, null);
			this.Egv_ZHFNCHList.MultiSelect = false;
			this.Egv_ZHFNCHList.VirtualMode = true;
			Class1.smethod_395(this.Egv_ZHFNCHList, 9);
			this.Egv_ZHFNCHList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Egv_ZHFNCHList.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_ZHFNCHList_CellValueNeeded);
			for (int i = 0; i < this.Egv_ZHFNCHList.ColumnCount; i++)
			{
				this.Egv_ZHFNCHList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		private void Egv_ZHFNCHList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Guards against an empty grid or list; e.RowIndex then indexes zhfnchList directly.
			if (this.Egv_ZHFNCHList.RowCount != 0 && this.zhfnchList.Count != 0)
			{
				ConfigurationStatus.ZHFNCH zHFNCH = this.zhfnchList[e.RowIndex];
				if (e.ColumnIndex == 0)
				{
					e.Value = zHFNCH.FNName;
				}
			}
		}

		private void Egv_ZHFNCHList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Double-click reuses the edit path; that handler ignores its arguments, so nulls are
			// fine.
			this.Ckb_EditZHFNCH_Click(null, null);
		}

		/// <summary>
		/// Resizes the grid's rows to the list count via smethod_397. Edit and Delete stay enabled
		/// only while the list has entries.
		/// </summary>
		private void RefreshZHFNCHList()
		{
			Class1.smethod_397(this.Egv_ZHFNCHList, this.zhfnchList.Count);
			this.Ckb_EditZHFNCH.Enabled = (this.Ckb_DeleteZHFNCH.Enabled = (this.zhfnchList.Count > 0));
		}
	}
}
