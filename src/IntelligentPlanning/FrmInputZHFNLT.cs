/*
 * Modal WinForms dialog that adds or edits one ConfigurationStatus.ZHFNLT entry: an ID, a list of
 * plan names, a ZJ text and the YesAfter/NoAfter counts. The constructor copies the input into the
 * controls and into the working list _FNNameList. The grid runs in virtual mode and reads each row
 * from that list through CellValueNeeded, so every change to the list is followed by
 * InitEgv_FNNameList. OK validates the input and publishes the result through the static OutValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
	public class FrmInputZHFNLT : ExForm
	{
		/// <summary>
		/// Static, so it is shared by every instance; Ckb_Ok_Click assigns it.
		/// </summary>
		public static ConfigurationStatus.ZHFNLT OutValue = null;

		public List<int> IDList = null;

		private Panel Pnl_Bottom;

		private GroupBox Grp_Input;

		private Panel Pnl_Top;

		private Label Lbl_ID;

		private Label Lbl_Hin1;

		private NumericUpDown Nm_ID;

		private Label Lbl_YesAfter;

		private NumericUpDown Nm_YesAfter;

		private Label Lbl_Hin2;

		private Label Lbl_NoAfter;

		private NumericUpDown Nm_NoAfter;

		private Label Lbl_Hin3;

		private CheckBox Ckb_Cancel;

		private CheckBox Ckb_Ok;

		private CheckBox Ckb_ClearFN;

		private CheckBox Ckb_AddFN;

		private CheckBox Ckb_EditFN;

		private CheckBox Ckb_DeleteFN;

		private welteno.CustomDataGridView Egv_FNNameList;

		private Label Lbl_ZJHint;

		private Label Lbl_ZJ;

		private CustomControls.NumTextBox Txt_ZJ;

		private Panel Pnl_Right;

		/// <summary>
		/// Union of this group's names and the other names, handed to FrmInputFN on add and edit.
		/// </summary>
		public List<string> GetAllZHFNNameList
		{
			get
			{
				return CommFunc.GetListUnion(_FNNameList, ZHFNNameList);
			}
		}

		public List<string> _FNNameList = new List<string>();

		public List<string> ZHFNNameList = new List<string>();

		private System.ComponentModel.IContainer components = null;

		public FrmInputZHFNLT(ConfigurationStatus.ZHFNLT pInput, bool pIsAdd, List<string> pZHFNNameList, List<int> pIDList = null)
		{
			InitializeComponent();
			ControlList = new List<Control> {this};
			IDList = pIDList;
			Nm_ID.Value = pInput.ID;
			Txt_ZJ.Text = pInput.ZJ;
			_FNNameList = pInput.FNNameList;
			Nm_YesAfter.Value = pInput.YesAfter;
			Nm_NoAfter.Value = pInput.NoAfter;
			Nm_ID.Enabled = pIsAdd;
			ZHFNNameList = pZHFNNameList;
			// Drops names already in this group from the passed-in list, so ZHFNNameList keeps
			// only the other names. Because it is the caller's list object, the caller's list
			// shrinks as well.
			foreach (string str in _FNNameList)
			{
				if (ZHFNNameList.Contains(str))
				{
					ZHFNNameList.Remove(str);
				}
			}
			Lbl_ZJHint.ForeColor = Class11.smethod_4();
			base.Text = ((pIsAdd ? "添加方案组" : "修改方案组"));
			CheckBoxList = new List<CheckBox> {
                    this.Ckb_AddFN,
                    this.Ckb_EditFN,
                    this.Ckb_DeleteFN,
                    this.Ckb_ClearFN,
                    this.Ckb_Ok,
                    this.Ckb_Cancel
                };
		}

		/// <summary>
		/// Columns and the CellValueNeeded handler are set up before the row count, so rows have a
		/// data source when they first ask for values.
		/// </summary>
		private void FrmInputZHFNLT_Load(object sender, EventArgs e)
		{
			SetEgv_FNNameList();
			InitEgv_FNNameList();
		}

		private void Ckb_AddFN_Click(object sender, EventArgs e)
		{
			FrmInputFN frmInputFN = new FrmInputFN(GetAllZHFNNameList, true);
			if (frmInputFN.ShowDialog() == DialogResult.OK)
			{
				string fNName = FrmInputFN.OutValue;
				_FNNameList.Add(fNName);
				Class1.smethod_329(_FNNameList);
				InitEgv_FNNameList();
				Class1.smethod_387(Egv_FNNameList, fNName, 0);
			}
		}

		private void Ckb_EditFN_Click(object sender, EventArgs e)
		{
			// -1 means no selection, and then nothing happens. Because the grid is virtual over
			// _FNNameList, a row index equals a list index.
			int selectRow = GetSelectRow();
			if (selectRow != -1)
			{
				FrmInputFN frmInputFN = new FrmInputFN(GetAllZHFNNameList, false);
				if (frmInputFN.ShowDialog() == DialogResult.OK)
				{
					_FNNameList[selectRow] = FrmInputFN.OutValue;
					InitEgv_FNNameList();
				}
			}
		}

		private void Ckb_DeleteFN_Click(object sender, EventArgs e)
		{
			int selectRow = GetSelectRow();
			if (selectRow != -1)
			{
				_FNNameList.RemoveAt(selectRow);
				InitEgv_FNNameList();
				if (_FNNameList.Count > 0)
				{
					// Selects the last remaining row, not the neighbour of the deleted one. For
					// example, deleting the middle of 3 names leaves 2, and row 1 is selected.
					Egv_FNNameList.Rows[_FNNameList.Count - 1].Selected = true;
				}
			}
		}

		private void Ckb_ClearFN_Click(object sender, EventArgs e)
		{
			_FNNameList.Clear();
			InitEgv_FNNameList();
		}

		private int GetSelectRow()
		{
			int result = -1;
			if (Egv_FNNameList.SelectedRows.Count != 0)
			{
				result = Egv_FNNameList.SelectedRows[0].Index;
			}
			return result;
		}

		private void Ckb_Ok_Click(object sender, EventArgs e)
		{
			// An empty list is rejected first, and the dialog stays open.
			if (_FNNameList.Count == 0)
			{
				Class1.smethod_55("至少要有一个方案！", true, MessageBoxIcon.Asterisk);
				return;
			}
			OutValue = new ConfigurationStatus.ZHFNLT
			{
				ID = Convert.ToInt32(Nm_ID.Value)
			};
			// A null IDList skips the duplicate-ID check. In edit mode Nm_ID is disabled, so the
			// ID cannot change.
			if (IDList != null && IDList.Contains(OutValue.ID))
			{
				Class1.smethod_55(string.Format("局数【{0}】已经存在，请重新输入！", OutValue.ID), true, MessageBoxIcon.Asterisk);
				return;
			}
			Class1.smethod_329(_FNNameList);
			OutValue.FNName = Class1.smethod_95(_FNNameList, ",");
			OutValue.ZJ = Txt_ZJ.Text;
			OutValue.YesAfter = Convert.ToInt32(Nm_YesAfter.Value);
			OutValue.NoAfter = Convert.ToInt32(Nm_NoAfter.Value);
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}

		private void Ckb_Cancel_Click(object sender, EventArgs e)
		{
			// Closing a dialog shown with ShowDialog returns DialogResult.Cancel, and OutValue is
			// not reassigned.
			Close();
		}

		private void SetEgv_FNNameList()
		{
			Egv_FNNameList.SetColumns(new List<int> {1}, new List<string> {"方案"}, new List<int> {10}, new List<bool> {true}, new List<bool> {true}, null);
			Egv_FNNameList.MultiSelect = false;
			Egv_FNNameList.VirtualMode = true;
			Class1.smethod_395(Egv_FNNameList, 9);
			Egv_FNNameList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			Egv_FNNameList.CellValueNeeded += Egv_FNNameList_CellValueNeeded;
			for (int i = 0; i < Egv_FNNameList.ColumnCount; i++)
			{
				Egv_FNNameList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		private void Egv_FNNameList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Returns no value while the list is empty or for any column but 0.
			if (Egv_FNNameList.RowCount != 0 && _FNNameList.Count != 0 && e.ColumnIndex == 0)
			{
				e.Value = _FNNameList[e.RowIndex];
			}
		}

		private void Egv_FNNameList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Double-clicking a row reuses the edit handler, which ignores its arguments.
			Ckb_EditFN_Click(null, null);
		}

		private void InitEgv_FNNameList()
		{
			int count = _FNNameList.Count;
			Class1.smethod_397(Egv_FNNameList, count);
			CheckBox ckb_EditFN = Ckb_EditFN;
			// Edit and Delete are enabled only while at least one name exists.
			bool flag2 = Ckb_DeleteFN.Enabled = count > 0;
			ckb_EditFN.Enabled = flag2;
			// The caption shows the count, for example "个数：3 " for three names.
			Grp_Input.Text = string.Format("个数：{0} ", count);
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
		/// The three spinners accept 1 to 500000. Txt_ZJ takes integers and also allows ',' and
		/// '-'.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			Grp_Input = new GroupBox();
			Egv_FNNameList = new welteno.CustomDataGridView(components);
			Pnl_Right = new Panel();
			Lbl_ZJ = new Label();
			Lbl_ZJHint = new Label();
			this.Txt_ZJ = new IntelligentPlanning.CustomControls.NumTextBox();
			Pnl_Top = new Panel();
			Lbl_NoAfter = new Label();
			Nm_NoAfter = new NumericUpDown();
			Lbl_Hin3 = new Label();
			Lbl_YesAfter = new Label();
			Nm_YesAfter = new NumericUpDown();
			Lbl_Hin2 = new Label();
			Lbl_ID = new Label();
			Lbl_Hin1 = new Label();
			Nm_ID = new NumericUpDown();
			Pnl_Bottom = new Panel();
			Ckb_AddFN = new CheckBox();
			Ckb_EditFN = new CheckBox();
			Ckb_DeleteFN = new CheckBox();
			Ckb_ClearFN = new CheckBox();
			Ckb_Cancel = new CheckBox();
			Ckb_Ok = new CheckBox();
			Grp_Input.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Egv_FNNameList).BeginInit();
			Pnl_Right.SuspendLayout();
			Pnl_Top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)Nm_NoAfter).BeginInit();
			((System.ComponentModel.ISupportInitialize)Nm_YesAfter).BeginInit();
			((System.ComponentModel.ISupportInitialize)Nm_ID).BeginInit();
			Pnl_Bottom.SuspendLayout();
			base.SuspendLayout();
			Grp_Input.Controls.Add(Egv_FNNameList);
			Grp_Input.Controls.Add(Pnl_Right);
			Grp_Input.Dock = DockStyle.Fill;
			Grp_Input.Location = new Point(0, 35);
			Grp_Input.Name = "Grp_Input";
			Grp_Input.Size = new Size(511, 308);
			Grp_Input.TabIndex = 11;
			Grp_Input.TabStop = false;
			Grp_Input.Text = "个数：";
			Egv_FNNameList.AllowUserToAddRows = false;
			Egv_FNNameList.AllowUserToDeleteRows = false;
			Egv_FNNameList.AllowUserToResizeColumns = false;
			Egv_FNNameList.AllowUserToResizeRows = false;
			Egv_FNNameList.BackgroundColor = SystemColors.Control;
			Egv_FNNameList.BorderStyle = BorderStyle.Fixed3D;
			Egv_FNNameList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Window;
			dataGridViewCellStyle1.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
			Egv_FNNameList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			Egv_FNNameList.ColumnHeadersHeight = 30;
			Egv_FNNameList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("微软雅黑", 9f);
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = Color.SteelBlue;
			dataGridViewCellStyle2.SelectionForeColor = Color.White;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			Egv_FNNameList.DefaultCellStyle = dataGridViewCellStyle2;
			Egv_FNNameList.Dock = DockStyle.Fill;
			Egv_FNNameList.El1 = Color.Silver;
			Egv_FNNameList.HeadVisualStyles = true;
			Egv_FNNameList.GridColor = Color.Silver;
			Egv_FNNameList.HeadCheckBoxState = CheckState.Checked;
			Egv_FNNameList.Location = new Point(3, 19);
			Egv_FNNameList.MultiSelect = false;
			Egv_FNNameList.Name = "Egv_FNNameList";
			Egv_FNNameList.RowHeadColor = SystemColors.Control;
			Egv_FNNameList.RowHeadFontColor = Color.Black;
			Egv_FNNameList.RowHeadHeight = 17;
			Egv_FNNameList.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(222, 232, 252);
			dataGridViewCellStyle3.SelectionForeColor = Color.Black;
			Egv_FNNameList.RowsDefaultCellStyle = dataGridViewCellStyle3;
			Egv_FNNameList.RowTemplate.Height = 23;
			Egv_FNNameList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Egv_FNNameList.Size = new Size(310, 286);
			Egv_FNNameList.TabIndex = 78;
			Egv_FNNameList.CellMouseDoubleClick += Egv_FNNameList_CellMouseDoubleClick;
			Pnl_Right.Controls.Add(Lbl_ZJ);
			Pnl_Right.Controls.Add(Lbl_ZJHint);
			Pnl_Right.Controls.Add(Txt_ZJ);
			Pnl_Right.Dock = DockStyle.Right;
			Pnl_Right.Location = new Point(313, 19);
			Pnl_Right.Name = "Pnl_Right";
			Pnl_Right.Size = new Size(195, 286);
			Pnl_Right.TabIndex = 346;
			Lbl_ZJ.AutoSize = true;
			Lbl_ZJ.Location = new Point(5, 7);
			Lbl_ZJ.Name = "Lbl_ZJ";
			Lbl_ZJ.Size = new Size(65, 17);
			Lbl_ZJ.TabIndex = 343;
			Lbl_ZJ.Text = "中几=中：";
			Lbl_ZJHint.AutoSize = true;
			Lbl_ZJHint.Location = new Point(5, 37);
			Lbl_ZJHint.Name = "Lbl_ZJHint";
			Lbl_ZJHint.Size = new Size(176, 17);
			Lbl_ZJHint.TabIndex = 345;
			Lbl_ZJHint.Text = "输入空表示全部方案中奖才算中";
			Txt_ZJ.IsIntNum = true;
			Txt_ZJ.Location = new Point(79, 4);
			Txt_ZJ.Name = "Txt_ZJ";
			Txt_ZJ.Size = new Size(110, 23);
			Txt_ZJ.SkipChar = ",-";
			Txt_ZJ.TabIndex = 344;
			Txt_ZJ.Text = "1-10";
			Pnl_Top.BorderStyle = BorderStyle.FixedSingle;
			Pnl_Top.Controls.Add(Lbl_NoAfter);
			Pnl_Top.Controls.Add(Nm_NoAfter);
			Pnl_Top.Controls.Add(Lbl_Hin3);
			Pnl_Top.Controls.Add(Lbl_YesAfter);
			Pnl_Top.Controls.Add(Nm_YesAfter);
			Pnl_Top.Controls.Add(Lbl_Hin2);
			Pnl_Top.Controls.Add(Lbl_ID);
			Pnl_Top.Controls.Add(Lbl_Hin1);
			Pnl_Top.Controls.Add(Nm_ID);
			Pnl_Top.Dock = DockStyle.Top;
			Pnl_Top.Location = new Point(0, 0);
			Pnl_Top.Name = "Pnl_Top";
			Pnl_Top.Size = new Size(511, 35);
			Pnl_Top.TabIndex = 29;
			Lbl_NoAfter.AutoSize = true;
			Lbl_NoAfter.Location = new Point(366, 8);
			Lbl_NoAfter.Name = "Lbl_NoAfter";
			Lbl_NoAfter.Size = new Size(44, 17);
			Lbl_NoAfter.TabIndex = 30;
			Lbl_NoAfter.Text = "挂后：";
			Nm_NoAfter.Location = new Point(416, 6);
			Nm_NoAfter.Maximum = new decimal(new int[] {500000,
                            0,
                            0,
                            0});
			Nm_NoAfter.Minimum = new decimal(new int[] {1,
                            0,
                            0,
                            0});
			Nm_NoAfter.Name = "Nm_NoAfter";
			Nm_NoAfter.Size = new Size(60, 23);
			Nm_NoAfter.TabIndex = 31;
			Nm_NoAfter.Value = new decimal(new int[] {1,
                            0,
                            0,
                            0});
			Lbl_Hin3.AutoSize = true;
			Lbl_Hin3.Location = new Point(482, 8);
			Lbl_Hin3.Name = "Lbl_Hin3";
			Lbl_Hin3.Size = new Size(20, 17);
			Lbl_Hin3.TabIndex = 32;
			Lbl_Hin3.Text = "局";
			Lbl_YesAfter.AutoSize = true;
			Lbl_YesAfter.Location = new Point(181, 8);
			Lbl_YesAfter.Name = "Lbl_YesAfter";
			Lbl_YesAfter.Size = new Size(44, 17);
			Lbl_YesAfter.TabIndex = 27;
			Lbl_YesAfter.Text = "中后：";
			Nm_YesAfter.Location = new Point(231, 6);
			Nm_YesAfter.Maximum = new decimal(new int[] {500000,
                            0,
                            0,
                            0});
			Nm_YesAfter.Minimum = new decimal(new int[] {1,
                            0,
                            0,
                            0});
			Nm_YesAfter.Name = "Nm_YesAfter";
			Nm_YesAfter.Size = new Size(60, 23);
			Nm_YesAfter.TabIndex = 28;
			Nm_YesAfter.Value = new decimal(new int[] {1,
                            0,
                            0,
                            0});
			Lbl_Hin2.AutoSize = true;
			Lbl_Hin2.Location = new Point(297, 8);
			Lbl_Hin2.Name = "Lbl_Hin2";
			Lbl_Hin2.Size = new Size(20, 17);
			Lbl_Hin2.TabIndex = 29;
			Lbl_Hin2.Text = "局";
			Lbl_ID.AutoSize = true;
			Lbl_ID.Location = new Point(5, 8);
			Lbl_ID.Name = "Lbl_ID";
			Lbl_ID.Size = new Size(44, 17);
			Lbl_ID.TabIndex = 24;
			Lbl_ID.Text = "局数：";
			Lbl_Hin1.AutoSize = true;
			Lbl_Hin1.Location = new Point(121, 8);
			Lbl_Hin1.Name = "Lbl_Hin1";
			Lbl_Hin1.Size = new Size(20, 17);
			Lbl_Hin1.TabIndex = 26;
			Lbl_Hin1.Text = "局";
			Nm_ID.Location = new Point(55, 6);
			Nm_ID.Maximum = new decimal(new int[] {500000,
                            0,
                            0,
                            0});
			Nm_ID.Minimum = new decimal(new int[] {1,
                            0,
                            0,
                            0});
			Nm_ID.Name = "Nm_ID";
			Nm_ID.Size = new Size(60, 23);
			Nm_ID.TabIndex = 25;
			Nm_ID.Value = new decimal(new int[] {1,
                            0,
                            0,
                            0});
			Pnl_Bottom.Controls.Add(Ckb_AddFN);
			Pnl_Bottom.Controls.Add(Ckb_EditFN);
			Pnl_Bottom.Controls.Add(Ckb_DeleteFN);
			Pnl_Bottom.Controls.Add(Ckb_ClearFN);
			Pnl_Bottom.Controls.Add(Ckb_Cancel);
			Pnl_Bottom.Controls.Add(Ckb_Ok);
			Pnl_Bottom.Dock = DockStyle.Bottom;
			Pnl_Bottom.Location = new Point(0, 343);
			Pnl_Bottom.Name = "Pnl_Bottom";
			Pnl_Bottom.Size = new Size(511, 35);
			Pnl_Bottom.TabIndex = 10;
			Ckb_AddFN.Appearance = Appearance.Button;
			Ckb_AddFN.AutoCheck = false;
			Ckb_AddFN.FlatAppearance.BorderSize = 0;
			Ckb_AddFN.FlatStyle = FlatStyle.Flat;
			Ckb_AddFN.Image = Properties.Resources.Add;
			Ckb_AddFN.ImageAlign = ContentAlignment.MiddleLeft;
			Ckb_AddFN.Location = new Point(4, 5);
			Ckb_AddFN.Name = "Ckb_AddFN";
			Ckb_AddFN.Size = new Size(60, 25);
			Ckb_AddFN.TabIndex = 338;
			Ckb_AddFN.Text = "添加";
			Ckb_AddFN.TextAlign = ContentAlignment.MiddleRight;
			Ckb_AddFN.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_AddFN.UseVisualStyleBackColor = true;
			Ckb_AddFN.Click += Ckb_AddFN_Click;
			Ckb_EditFN.Appearance = Appearance.Button;
			Ckb_EditFN.AutoCheck = false;
			Ckb_EditFN.FlatAppearance.BorderSize = 0;
			Ckb_EditFN.FlatStyle = FlatStyle.Flat;
			Ckb_EditFN.Image = Properties.Resources.EditHot;
			Ckb_EditFN.ImageAlign = ContentAlignment.MiddleLeft;
			Ckb_EditFN.Location = new Point(70, 5);
			Ckb_EditFN.Name = "Ckb_EditFN";
			Ckb_EditFN.Size = new Size(60, 25);
			Ckb_EditFN.TabIndex = 339;
			Ckb_EditFN.Text = "修改";
			Ckb_EditFN.TextAlign = ContentAlignment.MiddleRight;
			Ckb_EditFN.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_EditFN.UseVisualStyleBackColor = true;
			Ckb_EditFN.Click += Ckb_EditFN_Click;
			Ckb_DeleteFN.Appearance = Appearance.Button;
			Ckb_DeleteFN.AutoCheck = false;
			Ckb_DeleteFN.FlatAppearance.BorderSize = 0;
			Ckb_DeleteFN.FlatStyle = FlatStyle.Flat;
			Ckb_DeleteFN.Image = Properties.Resources.Remove;
			Ckb_DeleteFN.ImageAlign = ContentAlignment.MiddleLeft;
			Ckb_DeleteFN.Location = new Point(136, 5);
			Ckb_DeleteFN.Name = "Ckb_DeleteFN";
			Ckb_DeleteFN.Size = new Size(60, 25);
			Ckb_DeleteFN.TabIndex = 340;
			Ckb_DeleteFN.Text = "删除";
			Ckb_DeleteFN.TextAlign = ContentAlignment.MiddleRight;
			Ckb_DeleteFN.TextImageRelation = TextImageRelation.ImageAboveText;
			Ckb_DeleteFN.UseVisualStyleBackColor = true;
			Ckb_DeleteFN.Click += Ckb_DeleteFN_Click;
			Ckb_ClearFN.Appearance = Appearance.Button;
			Ckb_ClearFN.AutoCheck = false;
			Ckb_ClearFN.FlatAppearance.BorderSize = 0;
			Ckb_ClearFN.FlatStyle = FlatStyle.Flat;
			Ckb_ClearFN.Image = Properties.Resources.ClearAll;
			Ckb_ClearFN.ImageAlign = ContentAlignment.MiddleLeft;
			Ckb_ClearFN.Location = new Point(202, 5);
			Ckb_ClearFN.Name = "Ckb_ClearFN";
			Ckb_ClearFN.Size = new Size(60, 25);
			Ckb_ClearFN.TabIndex = 163;
			Ckb_ClearFN.Text = "清空";
			Ckb_ClearFN.TextAlign = ContentAlignment.MiddleRight;
			Ckb_ClearFN.TextImageRelation = TextImageRelation.ImageBeforeText;
			Ckb_ClearFN.UseVisualStyleBackColor = true;
			Ckb_ClearFN.Click += Ckb_ClearFN_Click;
			Ckb_Cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			Ckb_Cancel.Appearance = Appearance.Button;
			Ckb_Cancel.AutoCheck = false;
			Ckb_Cancel.FlatAppearance.BorderSize = 0;
			Ckb_Cancel.FlatStyle = FlatStyle.Flat;
			Ckb_Cancel.Image = Properties.Resources.CancelRound;
			Ckb_Cancel.ImageAlign = ContentAlignment.MiddleLeft;
			Ckb_Cancel.Location = new Point(443, 5);
			Ckb_Cancel.Name = "Ckb_Cancel";
			Ckb_Cancel.Size = new Size(60, 25);
			Ckb_Cancel.TabIndex = 161;
			Ckb_Cancel.Text = "取消";
			Ckb_Cancel.TextAlign = ContentAlignment.MiddleRight;
			Ckb_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			Ckb_Cancel.UseVisualStyleBackColor = true;
			Ckb_Cancel.Click += Ckb_Cancel_Click;
			Ckb_Ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			Ckb_Ok.Appearance = Appearance.Button;
			Ckb_Ok.AutoCheck = false;
			Ckb_Ok.FlatAppearance.BorderSize = 0;
			Ckb_Ok.FlatStyle = FlatStyle.Flat;
			Ckb_Ok.Image = Properties.Resources.OkRound;
			Ckb_Ok.ImageAlign = ContentAlignment.MiddleLeft;
			Ckb_Ok.Location = new Point(377, 5);
			Ckb_Ok.Name = "Ckb_Ok";
			Ckb_Ok.Size = new Size(60, 25);
			Ckb_Ok.TabIndex = 160;
			Ckb_Ok.Text = "确定";
			Ckb_Ok.TextAlign = ContentAlignment.MiddleRight;
			Ckb_Ok.TextImageRelation = TextImageRelation.ImageBeforeText;
			Ckb_Ok.UseVisualStyleBackColor = true;
			Ckb_Ok.Click += Ckb_Ok_Click;
			AutoScaleDimensions = new SizeF(7f, 17f);
			AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(511, 378);
			base.Controls.Add(Grp_Input);
			base.Controls.Add(Pnl_Top);
			base.Controls.Add(Pnl_Bottom);
			MaximizeBox = true;
			MinimizeBox = true;
			base.Name = "FrmInputZHFNLT";
			base.Load += FrmInputZHFNLT_Load;
			Grp_Input.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)Egv_FNNameList).EndInit();
			Pnl_Right.ResumeLayout(false);
			Pnl_Right.PerformLayout();
			Pnl_Top.ResumeLayout(false);
			Pnl_Top.PerformLayout();
			((System.ComponentModel.ISupportInitialize)Nm_NoAfter).EndInit();
			((System.ComponentModel.ISupportInitialize)Nm_YesAfter).EndInit();
			((System.ComponentModel.ISupportInitialize)Nm_ID).EndInit();
			Pnl_Bottom.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
