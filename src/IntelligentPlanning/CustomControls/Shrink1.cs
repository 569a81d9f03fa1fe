/*
 * A WinForms user control with ten checkboxes captioned 0 to 9 and two button-style boxes that
 * check or clear them all. The constructor gathers the ten boxes into RangeList, whose order
 * drives every loop here. On load, SetControlInfoByReg builds a per-control settings path and
 * hands it with the control lists to Class1; SaveControlInfoByReg later passes back the same lists
 * and path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IntelligentPlanning.CustomControls
{
	public class Shrink1 : UserControl
	{
		private CheckBox Ckb_UnSelect;

		private CheckBox Ckb_Select;

		private CheckBox Ckb_Range10;

		private CheckBox Ckb_Range9;

		private CheckBox Ckb_Range8;

		private CheckBox Ckb_Range7;

		private CheckBox Ckb_Range6;

		private CheckBox Ckb_Range5;

		private CheckBox Ckb_Range4;

		private CheckBox Ckb_Range3;

		private CheckBox Ckb_Range2;

		private CheckBox Ckb_Range1;

		private GroupBox Grp_Main;

		public List<CheckBox> RangeList = null;

		public List<CheckBox> StandardList = null;

		private string regConfigPath = "";

		private List<Control> savedControlList = null;

		private List<Control> savedOtherControlList = null;

		private IContainer components = null;

		public Shrink1()
		{
			this.InitializeComponent();
			// Must follow InitializeComponent, since the checkbox fields are null until it runs;
			// list order matches captions 0 to 9.
			this.RangeList = new List<CheckBox>
			{
				this.Ckb_Range1,
				this.Ckb_Range2,
				this.Ckb_Range3,
				this.Ckb_Range4,
				this.Ckb_Range5,
				this.Ckb_Range6,
				this.Ckb_Range7,
				this.Ckb_Range8,
				this.Ckb_Range9,
				this.Ckb_Range10
			};
		}

		private void Shrink1_Load(object sender, EventArgs e)
		{
			this.StandardList = new List<CheckBox>
			{
				this.Ckb_Select,
				this.Ckb_UnSelect
			};
			Class1.smethod_375(this.StandardList);
			this.SetControlInfoByReg();
		}

		public void SetControlInfoByReg()
		{
			// The path ends with this control's Name, so two instances with the same Name share
			// one stored configuration.
			this.regConfigPath = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + this.Name;
			this.savedControlList = new List<Control>
			{
				this
			};
			// Nothing is ever added here, so smethod_3 and smethod_2 always receive an empty list.
			this.savedOtherControlList = new List<Control>();
			foreach (CheckBox current in this.RangeList)
			{
				this.savedControlList.Add(current);
			}
			Class1.smethod_1(this.savedControlList, this.regConfigPath);
			Class1.smethod_3(this.savedOtherControlList, this.regConfigPath);
		}

		/// <summary>
		/// Needs SetControlInfoByReg to have run first; before that both lists are null and the
		/// path is empty.
		/// </summary>
		public void SaveControlInfoByReg()
		{
			Class1.smethod_0(this.savedControlList, this.regConfigPath);
			Class1.smethod_2(this.savedOtherControlList, this.regConfigPath);
		}

		public List<int> GetSelectRange()
		{
			List<int> list = new List<int>();
			for (int i = 0; i < this.RangeList.Count; i++)
			{
				// Conversion runs before the Checked test, so a caption that fails to convert
				// throws even when its box is unchecked.
				int item = Convert.ToInt32(Class1.smethod_80(this.RangeList[i].Text));
				if (this.RangeList[i].Checked)
				{
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// AutoCheck is off on this box, so only the ten range boxes change state.
		/// </summary>
		public void Ckb_Select_Click(object sender, EventArgs e)
		{
			foreach (CheckBox current in this.RangeList)
			{
				current.Checked = true;
			}
		}

		public void Ckb_UnSelect_Click(object sender, EventArgs e)
		{
			foreach (CheckBox current in this.RangeList)
			{
				current.Checked = false;
			}
		}

		/// <summary>
		/// Matches the designer default, where all ten boxes start checked.
		/// </summary>
		public void ResetDefult()
		{
			foreach (CheckBox current in this.RangeList)
			{
				current.Checked = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Ckb_UnSelect = new System.Windows.Forms.CheckBox();
			this.Ckb_Select = new System.Windows.Forms.CheckBox();
			this.Ckb_Range10 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range9 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range8 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range7 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range6 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range5 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range4 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range3 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range2 = new System.Windows.Forms.CheckBox();
			this.Ckb_Range1 = new System.Windows.Forms.CheckBox();
			this.Grp_Main = new System.Windows.Forms.GroupBox();
			this.Grp_Main.SuspendLayout();
			base.SuspendLayout();
			this.Ckb_UnSelect.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_UnSelect.AutoCheck = false;
			this.Ckb_UnSelect.FlatAppearance.BorderSize = 0;
			this.Ckb_UnSelect.FlatStyle = FlatStyle.Flat;
			this.Ckb_UnSelect.Location = new System.Drawing.Point(206, 72);
			this.Ckb_UnSelect.Name = "Ckb_UnSelect";
			this.Ckb_UnSelect.Size = new System.Drawing.Size(25, 25);
			this.Ckb_UnSelect.TabIndex = 129;
			this.Ckb_UnSelect.Text = "清";
			this.Ckb_UnSelect.TextAlign = ContentAlignment.MiddleCenter;
			this.Ckb_UnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Ckb_UnSelect.UseVisualStyleBackColor = true;
			this.Ckb_UnSelect.Click += new System.EventHandler(this.Ckb_UnSelect_Click);
			this.Ckb_Select.Appearance = System.Windows.Forms.Appearance.Button;
			this.Ckb_Select.AutoCheck = false;
			this.Ckb_Select.FlatAppearance.BorderSize = 0;
			this.Ckb_Select.FlatStyle = FlatStyle.Flat;
			this.Ckb_Select.Location = new System.Drawing.Point(180, 72);
			this.Ckb_Select.Name = "Ckb_Select";
			this.Ckb_Select.Size = new System.Drawing.Size(25, 25);
			this.Ckb_Select.TabIndex = 128;
			this.Ckb_Select.Text = "全";
			this.Ckb_Select.TextAlign = ContentAlignment.MiddleCenter;
			this.Ckb_Select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.Ckb_Select.UseVisualStyleBackColor = true;
			this.Ckb_Select.Click += new System.EventHandler(this.Ckb_Select_Click);
			this.Ckb_Range10.AutoSize = true;
			this.Ckb_Range10.Checked = true;
			this.Ckb_Range10.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range10.Location = new System.Drawing.Point(194, 49);
			this.Ckb_Range10.Name = "Ckb_Range10";
			this.Ckb_Range10.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range10.TabIndex = 139;
			this.Ckb_Range10.Text = "9";
			this.Ckb_Range10.UseVisualStyleBackColor = true;
			this.Ckb_Range9.AutoSize = true;
			this.Ckb_Range9.Checked = true;
			this.Ckb_Range9.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range9.Location = new System.Drawing.Point(147, 49);
			this.Ckb_Range9.Name = "Ckb_Range9";
			this.Ckb_Range9.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range9.TabIndex = 138;
			this.Ckb_Range9.Text = "8";
			this.Ckb_Range9.UseVisualStyleBackColor = true;
			this.Ckb_Range8.AutoSize = true;
			this.Ckb_Range8.Checked = true;
			this.Ckb_Range8.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range8.Location = new System.Drawing.Point(100, 49);
			this.Ckb_Range8.Name = "Ckb_Range8";
			this.Ckb_Range8.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range8.TabIndex = 137;
			this.Ckb_Range8.Text = "7";
			this.Ckb_Range8.UseVisualStyleBackColor = true;
			this.Ckb_Range7.AutoSize = true;
			this.Ckb_Range7.Checked = true;
			this.Ckb_Range7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range7.Location = new System.Drawing.Point(53, 49);
			this.Ckb_Range7.Name = "Ckb_Range7";
			this.Ckb_Range7.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range7.TabIndex = 136;
			this.Ckb_Range7.Text = "6";
			this.Ckb_Range7.UseVisualStyleBackColor = true;
			this.Ckb_Range6.AutoSize = true;
			this.Ckb_Range6.Checked = true;
			this.Ckb_Range6.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range6.Location = new System.Drawing.Point(6, 49);
			this.Ckb_Range6.Name = "Ckb_Range6";
			this.Ckb_Range6.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range6.TabIndex = 135;
			this.Ckb_Range6.Text = "5";
			this.Ckb_Range6.UseVisualStyleBackColor = true;
			this.Ckb_Range5.AutoSize = true;
			this.Ckb_Range5.Checked = true;
			this.Ckb_Range5.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range5.Location = new System.Drawing.Point(194, 22);
			this.Ckb_Range5.Name = "Ckb_Range5";
			this.Ckb_Range5.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range5.TabIndex = 134;
			this.Ckb_Range5.Text = "4";
			this.Ckb_Range5.UseVisualStyleBackColor = true;
			this.Ckb_Range4.AutoSize = true;
			this.Ckb_Range4.Checked = true;
			this.Ckb_Range4.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range4.Location = new System.Drawing.Point(147, 22);
			this.Ckb_Range4.Name = "Ckb_Range4";
			this.Ckb_Range4.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range4.TabIndex = 133;
			this.Ckb_Range4.Text = "3";
			this.Ckb_Range4.UseVisualStyleBackColor = true;
			this.Ckb_Range3.AutoSize = true;
			this.Ckb_Range3.Checked = true;
			this.Ckb_Range3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range3.Location = new System.Drawing.Point(100, 22);
			this.Ckb_Range3.Name = "Ckb_Range3";
			this.Ckb_Range3.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range3.TabIndex = 132;
			this.Ckb_Range3.Text = "2";
			this.Ckb_Range3.UseVisualStyleBackColor = true;
			this.Ckb_Range2.AutoSize = true;
			this.Ckb_Range2.Checked = true;
			this.Ckb_Range2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range2.Location = new System.Drawing.Point(53, 22);
			this.Ckb_Range2.Name = "Ckb_Range2";
			this.Ckb_Range2.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range2.TabIndex = 131;
			this.Ckb_Range2.Text = "1";
			this.Ckb_Range2.UseVisualStyleBackColor = true;
			this.Ckb_Range1.AutoSize = true;
			this.Ckb_Range1.Checked = true;
			this.Ckb_Range1.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Ckb_Range1.Location = new System.Drawing.Point(6, 22);
			this.Ckb_Range1.Name = "Ckb_Range1";
			this.Ckb_Range1.Size = new System.Drawing.Size(34, 21);
			this.Ckb_Range1.TabIndex = 130;
			this.Ckb_Range1.Text = "0";
			this.Ckb_Range1.UseVisualStyleBackColor = true;
			this.Grp_Main.Controls.Add(this.Ckb_Range1);
			this.Grp_Main.Controls.Add(this.Ckb_Select);
			this.Grp_Main.Controls.Add(this.Ckb_UnSelect);
			this.Grp_Main.Controls.Add(this.Ckb_Range2);
			this.Grp_Main.Controls.Add(this.Ckb_Range3);
			this.Grp_Main.Controls.Add(this.Ckb_Range4);
			this.Grp_Main.Controls.Add(this.Ckb_Range5);
			this.Grp_Main.Controls.Add(this.Ckb_Range6);
			this.Grp_Main.Controls.Add(this.Ckb_Range7);
			this.Grp_Main.Controls.Add(this.Ckb_Range8);
			this.Grp_Main.Controls.Add(this.Ckb_Range9);
			this.Grp_Main.Controls.Add(this.Ckb_Range10);
			this.Grp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grp_Main.Location = new System.Drawing.Point(0, 0);
			this.Grp_Main.Name = "Grp_Main";
			this.Grp_Main.Size = new System.Drawing.Size(240, 105);
			this.Grp_Main.TabIndex = 163;
			this.Grp_Main.TabStop = false;
			this.Grp_Main.Text = "胆码选择";
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.Grp_Main);
			this.Font = new System.Drawing.Font("微软雅黑", 9f);
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "Shrink1";
			base.Size = new System.Drawing.Size(240, 105);
			base.Load += new System.EventHandler(this.Shrink1_Load);
			this.Grp_Main.ResumeLayout(false);
			this.Grp_Main.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
