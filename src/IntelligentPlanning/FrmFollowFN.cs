/*
 * Shows a small modal dialog for entering or pasting a share code and storing it under the key
 * "ShareCode" at the configuration path passed to the constructor. On load, the text box is filled
 * from Class1.smethod_10, called with that path, the key and "" as the third argument, and the box
 * gets focus with its text selected. Confirming through the OK checkbox, or by pressing Enter
 * through the accept button, passes the trimmed text to Class1.smethod_13 and sets
 * DialogResult.Yes. Cancel sets DialogResult.No without saving. The path must be set in the
 * constructor before Load runs, because both the read and the write use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace IntelligentPlanning
{
    /// <summary>
    /// Dialog form built on ExForm; callers learn the outcome from DialogResult, which is Yes after
    /// a save and No after a cancel.
    /// </summary>
    public class FrmFollowFN : ExForm
    {
        private Panel Pnl_Bottom;
        private Panel Pnl_Main;
        private CheckBox Ckb_Cancel;
        private CheckBox Ckb_Ok;
        private Button button1;
        private TextBox Txt_SharePaste;
        private CheckBox Ckb_SharePaste;
        private ErrorProvider errorProvider_0;
        private Label Lbl_ShareValue;
        /// <summary>
        /// Owns the components that must be disposed with the form; errorProvider_0 is created with
        /// this container, so disposing the container releases it too.
        /// </summary>
        private IContainer icontainer_1 = null;
        /// <summary>
        /// Configuration path shared by the load-time read and the OK-time write of "ShareCode"; it
        /// stays empty until the constructor overwrites it.
        /// </summary>
        private string string_0 = "";

        public FrmFollowFN(string pRegConfigPath1)
        {
            // Controls are built first, so the fields referenced below already hold instances when
            // CheckBoxList is filled.
            InitializeComponent_1();
            this.string_0 = pRegConfigPath1;
            
            // Hands the three button-style checkboxes to the CheckBoxList member inherited from
            // ExForm, in the order OK, Cancel, Paste.
            this.CheckBoxList = new List<CheckBox>() { this.Ckb_Ok,this.Ckb_Cancel ,this.Ckb_SharePaste};
        }

        protected override void Dispose(bool disposing)
        {
            // Runs only on explicit disposal: the container's Dispose also disposes
            // errorProvider_0, which is registered in it, and base.Dispose then releases the form
            // and its controls.
            if (disposing && (this.icontainer_1 != null))
            {
                this.icontainer_1.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two panels and their controls with layout suspended, so property changes do
        /// not trigger repeated layout passes; layout is resumed at the end.
        /// </summary>
        private void InitializeComponent_1()
        {
            this.icontainer_1 = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFollowFN));
            this.Pnl_Main = new System.Windows.Forms.Panel();
            this.Ckb_SharePaste = new System.Windows.Forms.CheckBox();
            this.Txt_SharePaste = new System.Windows.Forms.TextBox();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Ckb_Cancel = new System.Windows.Forms.CheckBox();
            this.Ckb_Ok = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.errorProvider_0 = new System.Windows.Forms.ErrorProvider(this.icontainer_1);
            this.Lbl_ShareValue = new System.Windows.Forms.Label();
            this.Pnl_Main.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_0)).BeginInit();
            this.SuspendLayout();
            // 
            // Pnl_Main
            // 
            this.Pnl_Main.BackColor = System.Drawing.SystemColors.Control;
            this.Pnl_Main.Controls.Add(this.Lbl_ShareValue);
            this.Pnl_Main.Controls.Add(this.Ckb_SharePaste);
            this.Pnl_Main.Controls.Add(this.Txt_SharePaste);
            // Pnl_Main fills whatever Pnl_Bottom leaves free: the client area is 111 pixels high
            // and Pnl_Bottom takes 35 at the bottom, so Pnl_Main gets 76, matching the size set
            // here.
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new System.Drawing.Size(308, 76);
            this.Pnl_Main.TabIndex = 12;
            // 
            // Ckb_SharePaste
            // 
            this.Ckb_SharePaste.Appearance = System.Windows.Forms.Appearance.Button;
            // With Appearance.Button and AutoCheck false, a click raises Click but never toggles
            // Checked, so this checkbox acts as a plain button; OK and Cancel use the same setup.
            this.Ckb_SharePaste.AutoCheck = false;
            this.Ckb_SharePaste.FlatAppearance.BorderSize = 0;
            this.Ckb_SharePaste.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_SharePaste.Image = global::IntelligentPlanning.Properties.Resources.Paste;
            this.Ckb_SharePaste.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_SharePaste.Location = new System.Drawing.Point(241, 37);
            this.Ckb_SharePaste.Name = "Ckb_SharePaste";
            this.Ckb_SharePaste.Size = new System.Drawing.Size(60, 25);
            this.Ckb_SharePaste.TabIndex = 312;
            // Caption reads "Paste".
            this.Ckb_SharePaste.Text = "粘贴";
            this.Ckb_SharePaste.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_SharePaste.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_SharePaste.UseVisualStyleBackColor = true;
            this.Ckb_SharePaste.Click += new System.EventHandler(this.Ckb_SharePaste_Click);
            // 
            // Txt_SharePaste
            // 
            this.Txt_SharePaste.Location = new System.Drawing.Point(8, 38);
            this.Txt_SharePaste.Name = "Txt_SharePaste";
            this.Txt_SharePaste.Size = new System.Drawing.Size(227, 23);
            this.Txt_SharePaste.TabIndex = 1;
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Controls.Add(this.button1);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 76);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(308, 35);
            this.Pnl_Bottom.TabIndex = 11;
            // 
            // Ckb_Cancel
            // 
            this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Cancel.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Cancel.AutoCheck = false;
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Cancel.Image = global::IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new System.Drawing.Point(239, 3);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new System.Drawing.Size(60, 25);
            this.Ckb_Cancel.TabIndex = 157;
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
            this.Ckb_Ok.Image = global::IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new System.Drawing.Point(173, 3);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new System.Drawing.Size(60, 25);
            this.Ckb_Ok.TabIndex = 156;
            this.Ckb_Ok.Text = "确定";
            this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(241, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 25);
            this.button1.TabIndex = 157;
            this.button1.Text = "button";
            // Routes to Ckb_Ok_Click2, which forwards to the same handler as the OK checkbox.
            this.button1.Click += new System.EventHandler(this.Ckb_Ok_Click2);
            // 
            // errorProvider_0
            // 
            this.errorProvider_0.ContainerControl = this;
            // The error icon is loaded from the form's resource file under the name Err_Hint.Icon.
            this.errorProvider_0.Icon = ((System.Drawing.Icon)(resources.GetObject("Err_Hint.Icon")));
            // 
            // Lbl_ShareValue
            // 
            this.Lbl_ShareValue.AutoSize = true;
            this.Lbl_ShareValue.Location = new System.Drawing.Point(10, 12);
            this.Lbl_ShareValue.Name = "Lbl_ShareValue";
            this.Lbl_ShareValue.Size = new System.Drawing.Size(128, 17);
            this.Lbl_ShareValue.TabIndex = 314;
            // Prompt asking for the superior's share code.
            this.Lbl_ShareValue.Text = "请输入上级的共享码：";
            // 
            // FrmFollowFN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            // Scales the layout by screen DPI relative to the 96 DPI design values.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(308, 111);
            // Docking is applied from the last-added control back to the first, so Pnl_Bottom
            // claims the bottom strip before Pnl_Main fills the rest; swapping these two Add calls
            // would let Pnl_Main take the whole client area, with Pnl_Bottom overlapping it.
            this.Controls.Add(this.Pnl_Main);
            this.Controls.Add(this.Pnl_Bottom);
            this.Name = "FrmFollowFN";
            // Pressing Enter anywhere in the dialog, including in the text box, clicks button1 and
            // so saves the code.
            this.AcceptButton = this.button1;
            // Title reads "Download settings".
            this.Text = "下载设置";
            this.Load += new System.EventHandler(this.FrmFollowFN_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider_0)).EndInit();
            this.ResumeLayout(false);

        }

        private void FrmFollowFN_Load(object sender, EventArgs e)
        {
            this.Txt_SharePaste.Text =Class1.smethod_10(string_0, "ShareCode", "");
            // With all the loaded text selected, the first keystroke replaces the stored code
            // instead of appending to it.
            this.ActiveControl = Txt_SharePaste;
            Txt_SharePaste.SelectAll();
            Txt_SharePaste.Focus();
        }
     
        private void Ckb_Ok_Click(object sender,EventArgs e)
        {
            // Whitespace around the entry is removed before saving, so "  AB12  " is passed as
            // "AB12". No other check is made, and an empty box passes an empty string.
            Class1.smethod_13(this.string_0, "ShareCode", Txt_SharePaste.Text.Trim());
            // Setting DialogResult on a form shown with ShowDialog closes it and returns Yes to
            // the caller; because the save runs first, the caller can read the new value as soon
            // as the dialog returns.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }
        private void Ckb_Ok_Click2(object sender, EventArgs e)
        {
            // Gives the same save and Yes result as the OK checkbox.
            Ckb_Ok_Click(sender,e);
        }

        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            // Closes a modal dialog with No and leaves the stored code untouched.
            this.DialogResult = System.Windows.Forms.DialogResult.No;
        }

        private void Ckb_SharePaste_Click(object sender, EventArgs e)
        {
            // Delegates the paste action to Class1.smethod_180, passing the text box as its
            // target.
            Class1.smethod_180(Txt_SharePaste);
        }

    }
}
