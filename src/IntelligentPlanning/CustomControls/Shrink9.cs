/*
 * Shows a group box with two rows of ten digit check boxes, labelled for the tens place and the
 * ones place. Each row has an all button and a clear button that check or uncheck every box in
 * that row. The constructor gathers the rows into RangeList1 and RangeList2. On Load, the four row
 * buttons go to Class1.smethod_375 and SetControlInfoByReg runs, fixing the control list and key
 * path that SaveControlInfoByReg later reuses. Callers read each row's checked digits as integers
 * through GetSelectRange1 and GetSelectRange2.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public class Shrink9 : UserControl
    {
		private System.Windows.Forms.CheckBox Ckb_UnSelect1;
		private System.Windows.Forms.CheckBox Ckb_Select1;
		private System.Windows.Forms.CheckBox Ckb_Range9;
		private System.Windows.Forms.CheckBox Ckb_Range8;
		private System.Windows.Forms.CheckBox Ckb_Range7;
		private System.Windows.Forms.CheckBox Ckb_Range6;
		private System.Windows.Forms.CheckBox Ckb_Range5;
		private System.Windows.Forms.CheckBox Ckb_Range4;
		private System.Windows.Forms.CheckBox Ckb_Range3;
		private System.Windows.Forms.CheckBox Ckb_Range2;
		private System.Windows.Forms.CheckBox Ckb_Range1;
		private System.Windows.Forms.GroupBox Grp_Main;
        private System.Windows.Forms.CheckBox Ckb_Range10;
        private System.Windows.Forms.Label Lbl_Hint1;
        private System.Windows.Forms.Label Lbl_Hint2;
        private System.Windows.Forms.CheckBox Ckb_Range20;
        private System.Windows.Forms.CheckBox Ckb_Range11;
        private System.Windows.Forms.CheckBox Ckb_Select2;
        private System.Windows.Forms.CheckBox Ckb_UnSelect2;
        private System.Windows.Forms.CheckBox Ckb_Range12;
        private System.Windows.Forms.CheckBox Ckb_Range13;
        private System.Windows.Forms.CheckBox Ckb_Range14;
        private System.Windows.Forms.CheckBox Ckb_Range15;
        private System.Windows.Forms.CheckBox Ckb_Range16;
        private System.Windows.Forms.CheckBox Ckb_Range17;
        private System.Windows.Forms.CheckBox Ckb_Range18;
        private System.Windows.Forms.CheckBox Ckb_Range19;
        /// <summary>
        /// Nothing in this class adds to this container, so it stays null and the check in Dispose
        /// skips it.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Ckb_UnSelect1 = new System.Windows.Forms.CheckBox();
            this.Ckb_Select1 = new System.Windows.Forms.CheckBox();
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
            this.Lbl_Hint2 = new System.Windows.Forms.Label();
            this.Ckb_Range20 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range11 = new System.Windows.Forms.CheckBox();
            this.Ckb_Select2 = new System.Windows.Forms.CheckBox();
            this.Ckb_UnSelect2 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range12 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range13 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range14 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range15 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range16 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range17 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range18 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range19 = new System.Windows.Forms.CheckBox();
            this.Lbl_Hint1 = new System.Windows.Forms.Label();
            this.Ckb_Range10 = new System.Windows.Forms.CheckBox();
            this.Grp_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ckb_UnSelect1
            // 
            this.Ckb_UnSelect1.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_UnSelect1.AutoCheck = false;
            this.Ckb_UnSelect1.FlatAppearance.BorderSize = 0;
            this.Ckb_UnSelect1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_UnSelect1.Location = new System.Drawing.Point(484, 19);
            this.Ckb_UnSelect1.Name = "Ckb_UnSelect1";
            this.Ckb_UnSelect1.Size = new System.Drawing.Size(25, 25);
            this.Ckb_UnSelect1.TabIndex = 129;
            this.Ckb_UnSelect1.Text = "清";
            this.Ckb_UnSelect1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_UnSelect1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_UnSelect1.UseVisualStyleBackColor = true;
            this.Ckb_UnSelect1.Click += new System.EventHandler(this.Ckb_UnSelect1_Click);
            // 
            // Ckb_Select1
            // 
            this.Ckb_Select1.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Select1.AutoCheck = false;
            this.Ckb_Select1.FlatAppearance.BorderSize = 0;
            this.Ckb_Select1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Select1.Location = new System.Drawing.Point(458, 19);
            this.Ckb_Select1.Name = "Ckb_Select1";
            this.Ckb_Select1.Size = new System.Drawing.Size(25, 25);
            this.Ckb_Select1.TabIndex = 128;
            this.Ckb_Select1.Text = "全";
            this.Ckb_Select1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_Select1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Select1.UseVisualStyleBackColor = true;
            this.Ckb_Select1.Click += new System.EventHandler(this.Ckb_Select1_Click);
            // 
            // Ckb_Range9
            // 
            this.Ckb_Range9.AutoSize = true;
            this.Ckb_Range9.Location = new System.Drawing.Point(376, 22);
            this.Ckb_Range9.Name = "Ckb_Range9";
            this.Ckb_Range9.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range9.TabIndex = 138;
            this.Ckb_Range9.Text = "8";
            this.Ckb_Range9.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range8
            // 
            this.Ckb_Range8.AutoSize = true;
            this.Ckb_Range8.Location = new System.Drawing.Point(336, 22);
            this.Ckb_Range8.Name = "Ckb_Range8";
            this.Ckb_Range8.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range8.TabIndex = 137;
            this.Ckb_Range8.Text = "7";
            this.Ckb_Range8.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range7
            // 
            this.Ckb_Range7.AutoSize = true;
            this.Ckb_Range7.Location = new System.Drawing.Point(296, 22);
            this.Ckb_Range7.Name = "Ckb_Range7";
            this.Ckb_Range7.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range7.TabIndex = 136;
            this.Ckb_Range7.Text = "6";
            this.Ckb_Range7.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range6
            // 
            this.Ckb_Range6.AutoSize = true;
            this.Ckb_Range6.Location = new System.Drawing.Point(256, 22);
            this.Ckb_Range6.Name = "Ckb_Range6";
            this.Ckb_Range6.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range6.TabIndex = 135;
            this.Ckb_Range6.Text = "5";
            this.Ckb_Range6.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range5
            // 
            this.Ckb_Range5.AutoSize = true;
            this.Ckb_Range5.Location = new System.Drawing.Point(216, 22);
            this.Ckb_Range5.Name = "Ckb_Range5";
            this.Ckb_Range5.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range5.TabIndex = 134;
            this.Ckb_Range5.Text = "4";
            this.Ckb_Range5.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range4
            // 
            this.Ckb_Range4.AutoSize = true;
            this.Ckb_Range4.Location = new System.Drawing.Point(176, 22);
            this.Ckb_Range4.Name = "Ckb_Range4";
            this.Ckb_Range4.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range4.TabIndex = 133;
            this.Ckb_Range4.Text = "3";
            this.Ckb_Range4.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range3
            // 
            this.Ckb_Range3.AutoSize = true;
            this.Ckb_Range3.Location = new System.Drawing.Point(136, 22);
            this.Ckb_Range3.Name = "Ckb_Range3";
            this.Ckb_Range3.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range3.TabIndex = 132;
            this.Ckb_Range3.Text = "2";
            this.Ckb_Range3.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range2
            // 
            this.Ckb_Range2.AutoSize = true;
            this.Ckb_Range2.Location = new System.Drawing.Point(96, 22);
            this.Ckb_Range2.Name = "Ckb_Range2";
            this.Ckb_Range2.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range2.TabIndex = 131;
            this.Ckb_Range2.Text = "1";
            this.Ckb_Range2.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range1
            // 
            this.Ckb_Range1.AutoSize = true;
            this.Ckb_Range1.Location = new System.Drawing.Point(56, 22);
            this.Ckb_Range1.Name = "Ckb_Range1";
            this.Ckb_Range1.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range1.TabIndex = 130;
            this.Ckb_Range1.Text = "0";
            this.Ckb_Range1.UseVisualStyleBackColor = true;
            // 
            // Grp_Main
            // 
            this.Grp_Main.Controls.Add(this.Lbl_Hint2);
            this.Grp_Main.Controls.Add(this.Ckb_Range20);
            this.Grp_Main.Controls.Add(this.Ckb_Range11);
            this.Grp_Main.Controls.Add(this.Ckb_Select2);
            this.Grp_Main.Controls.Add(this.Ckb_UnSelect2);
            this.Grp_Main.Controls.Add(this.Ckb_Range12);
            this.Grp_Main.Controls.Add(this.Ckb_Range13);
            this.Grp_Main.Controls.Add(this.Ckb_Range14);
            this.Grp_Main.Controls.Add(this.Ckb_Range15);
            this.Grp_Main.Controls.Add(this.Ckb_Range16);
            this.Grp_Main.Controls.Add(this.Ckb_Range17);
            this.Grp_Main.Controls.Add(this.Ckb_Range18);
            this.Grp_Main.Controls.Add(this.Ckb_Range19);
            this.Grp_Main.Controls.Add(this.Lbl_Hint1);
            this.Grp_Main.Controls.Add(this.Ckb_Range10);
            this.Grp_Main.Controls.Add(this.Ckb_Range1);
            this.Grp_Main.Controls.Add(this.Ckb_Select1);
            this.Grp_Main.Controls.Add(this.Ckb_UnSelect1);
            this.Grp_Main.Controls.Add(this.Ckb_Range2);
            this.Grp_Main.Controls.Add(this.Ckb_Range3);
            this.Grp_Main.Controls.Add(this.Ckb_Range4);
            this.Grp_Main.Controls.Add(this.Ckb_Range5);
            this.Grp_Main.Controls.Add(this.Ckb_Range6);
            this.Grp_Main.Controls.Add(this.Ckb_Range7);
            this.Grp_Main.Controls.Add(this.Ckb_Range8);
            this.Grp_Main.Controls.Add(this.Ckb_Range9);
            this.Grp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_Main.Location = new System.Drawing.Point(0, 0);
            this.Grp_Main.Name = "Grp_Main";
            this.Grp_Main.Size = new System.Drawing.Size(515, 80);
            this.Grp_Main.TabIndex = 163;
            this.Grp_Main.TabStop = false;
            this.Grp_Main.Text = "定位排除";
            // 
            // Lbl_Hint2
            // 
            this.Lbl_Hint2.AutoSize = true;
            this.Lbl_Hint2.Location = new System.Drawing.Point(3, 51);
            this.Lbl_Hint2.Name = "Lbl_Hint2";
            this.Lbl_Hint2.Size = new System.Drawing.Size(44, 17);
            this.Lbl_Hint2.TabIndex = 153;
            this.Lbl_Hint2.Text = "个位：";
            // 
            // Ckb_Range20
            // 
            this.Ckb_Range20.AutoSize = true;
            this.Ckb_Range20.Location = new System.Drawing.Point(416, 50);
            this.Ckb_Range20.Name = "Ckb_Range20";
            this.Ckb_Range20.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range20.TabIndex = 152;
            this.Ckb_Range20.Text = "9";
            this.Ckb_Range20.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range11
            // 
            this.Ckb_Range11.AutoSize = true;
            this.Ckb_Range11.Location = new System.Drawing.Point(56, 50);
            this.Ckb_Range11.Name = "Ckb_Range11";
            this.Ckb_Range11.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range11.TabIndex = 143;
            this.Ckb_Range11.Text = "0";
            this.Ckb_Range11.UseVisualStyleBackColor = true;
            // 
            // Ckb_Select2
            // 
            this.Ckb_Select2.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Select2.AutoCheck = false;
            this.Ckb_Select2.FlatAppearance.BorderSize = 0;
            this.Ckb_Select2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Select2.Location = new System.Drawing.Point(458, 47);
            this.Ckb_Select2.Name = "Ckb_Select2";
            this.Ckb_Select2.Size = new System.Drawing.Size(25, 25);
            this.Ckb_Select2.TabIndex = 141;
            this.Ckb_Select2.Text = "全";
            this.Ckb_Select2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_Select2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Select2.UseVisualStyleBackColor = true;
            this.Ckb_Select2.Click += new System.EventHandler(this.Ckb_Select2_Click);
            // 
            // Ckb_UnSelect2
            // 
            this.Ckb_UnSelect2.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_UnSelect2.AutoCheck = false;
            this.Ckb_UnSelect2.FlatAppearance.BorderSize = 0;
            this.Ckb_UnSelect2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_UnSelect2.Location = new System.Drawing.Point(484, 47);
            this.Ckb_UnSelect2.Name = "Ckb_UnSelect2";
            this.Ckb_UnSelect2.Size = new System.Drawing.Size(25, 25);
            this.Ckb_UnSelect2.TabIndex = 142;
            this.Ckb_UnSelect2.Text = "清";
            this.Ckb_UnSelect2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_UnSelect2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_UnSelect2.UseVisualStyleBackColor = true;
            this.Ckb_UnSelect2.Click += new System.EventHandler(this.Ckb_UnSelect2_Click);
            // 
            // Ckb_Range12
            // 
            this.Ckb_Range12.AutoSize = true;
            this.Ckb_Range12.Location = new System.Drawing.Point(96, 50);
            this.Ckb_Range12.Name = "Ckb_Range12";
            this.Ckb_Range12.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range12.TabIndex = 144;
            this.Ckb_Range12.Text = "1";
            this.Ckb_Range12.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range13
            // 
            this.Ckb_Range13.AutoSize = true;
            this.Ckb_Range13.Location = new System.Drawing.Point(136, 50);
            this.Ckb_Range13.Name = "Ckb_Range13";
            this.Ckb_Range13.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range13.TabIndex = 145;
            this.Ckb_Range13.Text = "2";
            this.Ckb_Range13.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range14
            // 
            this.Ckb_Range14.AutoSize = true;
            this.Ckb_Range14.Location = new System.Drawing.Point(176, 50);
            this.Ckb_Range14.Name = "Ckb_Range14";
            this.Ckb_Range14.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range14.TabIndex = 146;
            this.Ckb_Range14.Text = "3";
            this.Ckb_Range14.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range15
            // 
            this.Ckb_Range15.AutoSize = true;
            this.Ckb_Range15.Location = new System.Drawing.Point(216, 50);
            this.Ckb_Range15.Name = "Ckb_Range15";
            this.Ckb_Range15.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range15.TabIndex = 147;
            this.Ckb_Range15.Text = "4";
            this.Ckb_Range15.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range16
            // 
            this.Ckb_Range16.AutoSize = true;
            this.Ckb_Range16.Location = new System.Drawing.Point(256, 50);
            this.Ckb_Range16.Name = "Ckb_Range16";
            this.Ckb_Range16.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range16.TabIndex = 148;
            this.Ckb_Range16.Text = "5";
            this.Ckb_Range16.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range17
            // 
            this.Ckb_Range17.AutoSize = true;
            this.Ckb_Range17.Location = new System.Drawing.Point(296, 50);
            this.Ckb_Range17.Name = "Ckb_Range17";
            this.Ckb_Range17.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range17.TabIndex = 149;
            this.Ckb_Range17.Text = "6";
            this.Ckb_Range17.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range18
            // 
            this.Ckb_Range18.AutoSize = true;
            this.Ckb_Range18.Location = new System.Drawing.Point(336, 50);
            this.Ckb_Range18.Name = "Ckb_Range18";
            this.Ckb_Range18.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range18.TabIndex = 150;
            this.Ckb_Range18.Text = "7";
            this.Ckb_Range18.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range19
            // 
            this.Ckb_Range19.AutoSize = true;
            this.Ckb_Range19.Location = new System.Drawing.Point(376, 50);
            this.Ckb_Range19.Name = "Ckb_Range19";
            this.Ckb_Range19.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range19.TabIndex = 151;
            this.Ckb_Range19.Text = "8";
            this.Ckb_Range19.UseVisualStyleBackColor = true;
            // 
            // Lbl_Hint1
            // 
            this.Lbl_Hint1.AutoSize = true;
            this.Lbl_Hint1.Location = new System.Drawing.Point(3, 23);
            this.Lbl_Hint1.Name = "Lbl_Hint1";
            this.Lbl_Hint1.Size = new System.Drawing.Size(44, 17);
            this.Lbl_Hint1.TabIndex = 140;
            this.Lbl_Hint1.Text = "十位：";
            // 
            // Ckb_Range10
            // 
            this.Ckb_Range10.AutoSize = true;
            this.Ckb_Range10.Location = new System.Drawing.Point(416, 22);
            this.Ckb_Range10.Name = "Ckb_Range10";
            this.Ckb_Range10.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range10.TabIndex = 139;
            this.Ckb_Range10.Text = "9";
            this.Ckb_Range10.UseVisualStyleBackColor = true;
            // 
            // Shrink9
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grp_Main);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Shrink9";
            this.Size = new System.Drawing.Size(515, 80);
            this.Load += new System.EventHandler(this.Shrink9_Load);
            this.Grp_Main.ResumeLayout(false);
            this.Grp_Main.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Index i holds the box whose Text is digit i: Ckb_Range1 shows "0" and Ckb_Range10 shows
        /// "9". RangeList2 keeps the same order for the ones row.
        /// </summary>
        public List<CheckBox> RangeList1 = null;
        public List<CheckBox> RangeList2 = null;
        /// <summary>
        /// Stays null until the Load event fires, since it is built in Shrink9_Load and not in the
        /// constructor.
        /// </summary>
        public List<CheckBox> StandardList = null;
        /// <summary>
        /// These three fields are set by SetControlInfoByReg, so SaveControlInfoByReg must run
        /// after it, or it passes null lists and an empty path.
        /// </summary>
        private string regKeyPath = "";
        private List<Control> regControlList = null;
        private List<Control> regExtraControlList = null;

        public Shrink9()
        {
            InitializeComponent();
            RangeList1 = new List<CheckBox> {
                Ckb_Range1,
                Ckb_Range2,
                Ckb_Range3,
                Ckb_Range4,
                Ckb_Range5,
                Ckb_Range6,
                Ckb_Range7,
                Ckb_Range8,
                Ckb_Range9,
                Ckb_Range10
            };
            RangeList2 = new List<CheckBox> {
                Ckb_Range11,
                Ckb_Range12,
                Ckb_Range13,
                Ckb_Range14,
                Ckb_Range15,
                Ckb_Range16,
                Ckb_Range17,
                Ckb_Range18,
                Ckb_Range19,
                Ckb_Range20
            };
        }

        private void Shrink9_Load(object sender, System.EventArgs e)
        {
            StandardList = new List<CheckBox> {
                Ckb_Select1,
                Ckb_UnSelect1,
                Ckb_Select2,
                Ckb_UnSelect2
            };
            // The four buttons exist by now because InitializeComponent ran in the constructor.
            Class1.smethod_375(StandardList);
            SetControlInfoByReg();
        }

        public void SetControlInfoByReg()
        {
            // The control's Name is part of the path, so two Shrink9 instances with different
            // Names keep separate settings.
            regKeyPath = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + Name;
            // The control itself comes first, then the ten tens boxes, then the ten ones boxes: 21
            // entries in all.
            regControlList = new List<Control> {
                this
            };
            // Created empty, and nothing in this class adds to it.
            regExtraControlList = new List<Control>();
            foreach (CheckBox cb in RangeList1)
            {
                regControlList.Add(cb);
            }
            foreach (CheckBox cb in RangeList2)
            {
                regControlList.Add(cb);
            }
            // The lists and the path are kept in fields so that a later save uses the same
            // controls and the same key.
            Class1.smethod_1(regControlList, regKeyPath);
            Class1.smethod_3(regExtraControlList, regKeyPath);
        }

        public void SaveControlInfoByReg()
        {
            Class1.smethod_0(regControlList, regKeyPath);
            Class1.smethod_2(regExtraControlList, regKeyPath);
        }

        public List<int> GetSelectRange1()
        {
            List<int> list = new List<int>();
            for (int i = 0; i < RangeList1.Count; i++)
            {
                // Every box's text goes through Class1.smethod_80 and is converted, checked or
                // not. A text that fails to convert therefore throws even for an unchecked box.
                // Example: with boxes "2" and "7" checked, the result is [2, 7], in list order.
                int num2 = System.Convert.ToInt32(Class1.smethod_80(RangeList1[i].Text));
                if (RangeList1[i].Checked)
                {
                    list.Add(num2);
                }
            }
            return list;
        }

        public List<int> GetSelectRange2()
        {
            List<int> list = new List<int>();
            for (int i = 0; i < RangeList2.Count; i++)
            {
                int num2 = System.Convert.ToInt32(Class1.smethod_80(RangeList2[i].Text));
                if (RangeList2[i].Checked)
                {
                    list.Add(num2);
                }
            }
            return list;
        }

        /// <summary>
        /// AutoCheck is off on this button, so a click never toggles its own state; it only checks
        /// the ten tens boxes.
        /// </summary>
        public void Ckb_Select1_Click(object sender, System.EventArgs e)
        {
            foreach (CheckBox box in RangeList1)
            {
                box.Checked = true;
            }
        }

        public void Ckb_UnSelect1_Click(object sender, System.EventArgs e)
        {
            foreach (CheckBox box in RangeList1)
            {
                box.Checked = false;
            }
        }

        /// <summary>
        /// Same as the tens-row handlers, but acts on RangeList2, the ones row.
        /// </summary>
        private void Ckb_Select2_Click(object sender, System.EventArgs e)
        {
            foreach (CheckBox box in RangeList2)
            {
                box.Checked = true;
            }
        }

        private void Ckb_UnSelect2_Click(object sender, System.EventArgs e)
        {
            foreach (CheckBox box in RangeList2)
            {
                box.Checked = false;
            }
        }

        /// <summary>
        /// Unchecks all twenty digit boxes; the all and clear buttons are left as they are.
        /// </summary>
        public void ResetDefult()
        {
            foreach (CheckBox box in RangeList1)
            {
                box.Checked = false;
            }
            foreach (CheckBox box in RangeList2)
            {
                box.Checked = false;
            }
        }
    }
}
