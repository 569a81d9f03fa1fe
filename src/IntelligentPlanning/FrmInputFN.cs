/*
 * Shows a dialog for picking one scheme name from the account's schemes. On load it fills
 * SchemeNameList and the combo box with the eligible names. OK accepts only a listed name, stores
 * it in the static OutValue and sets DialogResult to OK, so callers should read OutValue only
 * after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IntelligentPlanning
{
	public class FrmInputFN : ExForm
	{
		/// <summary>
		/// Static, so it keeps the last accepted name across dialog instances. It is written only
		/// on a valid OK.
		/// </summary>
		public static string OutValue;
		public List<string> SchemeNameList = new List<string>();
		private IContainer components = null;
		private System.Windows.Forms.Panel Pnl_Bottom;
		private System.Windows.Forms.Label Lbl_FNName;
		private System.Windows.Forms.CheckBox Ckb_Cancel;
		private System.Windows.Forms.CheckBox Ckb_Ok;
		private System.Windows.Forms.Button button1;
        public List<string> ZHFNNameList = new List<string>(); 
		private Panel Pnl_Top;
		private IntelligentPlanning.CustomControls.ImageComboBox Cbb_FNName;
		/// <summary>
		/// pIsAdd only chooses the title. pZHFNNameList holds the names to leave out of the
		/// choices.
		/// </summary>
		public FrmInputFN(List<string> pZHFNNameList, bool pIsAdd)
		{
			this.InitializeComponent();
			base.ControlList = new List<Control>
			{
				this
			};
			base.CheckBoxList = new List<CheckBox>
			{
				this.Ckb_Ok,
				this.Ckb_Cancel
			};
			this.Cbb_FNName.SetSearchMode();
			this.Text = (pIsAdd ? "添加方案" : "修改方案");
            this.ZHFNNameList = pZHFNNameList;
		}

		private void FrmInputFN_Load(object sender, EventArgs e)
		{
			this.SchemeNameList.Clear();
			foreach (string current in Class11.scaccountData_0.SchemeDic.Keys)
			{
				ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[current];
				string text = scheme.Name;
                // Skips schemes whose Boolean_0 is set and names the caller already holds.
                if (!scheme.Boolean_0 && !ZHFNNameList.Contains(text))
				{
					SchemeNameList.Add(text);
				}
			}
			Class1.smethod_329(this.SchemeNameList);
			Class1.smethod_386(this.Cbb_FNName, this.SchemeNameList);
		}

		private void Ckb_Ok_Click(object sender, EventArgs e)
		{
			string text = this.Cbb_FNName.Text;
			// Rejects empty text or text not in the filtered list, and leaves the dialog open.
			if (!this.SchemeNameList.Contains(text))
			{
				Class1.smethod_55(string.Format("【{0}】输入错误，请重新设置！", text), true, MessageBoxIcon.Asterisk, "");
				return;
			}
			FrmInputFN.OutValue = text;
			base.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Wired to button1, the form's AcceptButton, so pressing Enter runs the same check.
		/// </summary>
		private void Ckb_Ok_Click2(object sender, EventArgs e)
		{
			this.Ckb_Ok_Click(sender, e);
		}

		private void Ckb_Cancel_Click(object sender, EventArgs e)
		{
			// Leaves OutValue unchanged.
			base.Close();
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
            this.Lbl_FNName = new System.Windows.Forms.Label();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Ckb_Cancel = new System.Windows.Forms.CheckBox();
            this.Ckb_Ok = new System.Windows.Forms.CheckBox();
            this.Pnl_Top = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.Cbb_FNName = new IntelligentPlanning.CustomControls.ImageComboBox();
            this.Pnl_Bottom.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            this.SuspendLayout();
            // 
            // Lbl_FNName
            // 
            this.Lbl_FNName.AutoSize = true;
            this.Lbl_FNName.Location = new System.Drawing.Point(7, 14);
            this.Lbl_FNName.Name = "Lbl_FNName";
            this.Lbl_FNName.Size = new System.Drawing.Size(68, 17);
            this.Lbl_FNName.TabIndex = 11;
            this.Lbl_FNName.Text = "选择方案：";
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Controls.Add(this.button1);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 46);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(304, 35);
            this.Pnl_Bottom.TabIndex = 10;
            // 
            // Ckb_Cancel
            // 
            this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Cancel.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Cancel.AutoCheck = false;
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Cancel.Image = IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new System.Drawing.Point(238, 4);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new System.Drawing.Size(60, 25);
            this.Ckb_Cancel.TabIndex = 159;
            this.Ckb_Cancel.Text = "取消";
            this.Ckb_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Cancel.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Click += new System.EventHandler(this.Ckb_Cancel_Click);
            // 
            // Ckb_Ok
            // 
            this.Ckb_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Ok.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Ok.AutoCheck = false;
            this.Ckb_Ok.FlatAppearance.BorderSize = 0;
            this.Ckb_Ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Ok.Image = IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new System.Drawing.Point(172, 4);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new System.Drawing.Size(60, 25);
            this.Ckb_Ok.TabIndex = 158;
            this.Ckb_Ok.Text = "确定";
            this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
            // 
            // Pnl_Top
            // 
            this.Pnl_Top.Controls.Add(this.Cbb_FNName);
            this.Pnl_Top.Controls.Add(this.Lbl_FNName);
            this.Pnl_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Top.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new System.Drawing.Size(304, 46);
            this.Pnl_Top.TabIndex = 164;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(241, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 25);
            this.button1.TabIndex = 157;
            this.button1.Text = "button";
            this.button1.Click += new System.EventHandler(this.Ckb_Ok_Click2);
            // 
            // Cbb_FNName
            // 
            this.Cbb_FNName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Cbb_FNName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbb_FNName.FormattingEnabled = true;
            this.Cbb_FNName.Location = new System.Drawing.Point(81, 11);
            this.Cbb_FNName.Name = "Cbb_FNName";
            this.Cbb_FNName.Size = new System.Drawing.Size(209, 24);
            this.Cbb_FNName.TabIndex = 164;
            // 
            // FrmInputFN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(304, 81);
            this.Controls.Add(this.Pnl_Top);
            this.Controls.Add(this.Pnl_Bottom);
            this.AcceptButton = this.button1;
            this.MaximizeBox = true;
            this.MinimizeBox = true;
            this.Name = "FrmInputFN";
            this.Load += new System.EventHandler(this.FrmInputFN_Load);
            this.Pnl_Bottom.ResumeLayout(false);
            this.Pnl_Top.ResumeLayout(false);
            this.Pnl_Top.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
