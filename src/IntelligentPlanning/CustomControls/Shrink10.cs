/*
 * Shows 28 check boxes labelled 0 to 27 in a grouped grid, plus two button-style boxes that check
 * or clear them all, and returns the checked labels as integers. The constructor collects the
 * boxes into RangeList in label order, and every other method walks that list. On Load the control
 * builds a storage path from the application name and its own Name, then passes itself and
 * RangeList to Class1 helpers. SaveControlInfoByReg hands the same lists and path to the matching
 * save helpers, so Load must have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    public class Shrink10 : UserControl
    {
        private CheckBox Ckb_UnSelect;
        private CheckBox Ckb_Select;
        private CheckBox Ckb_Range11;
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
        private CheckBox Ckb_Range19;
        private CheckBox Ckb_Range18;
        private CheckBox Ckb_Range17;
        private CheckBox Ckb_Range16;
        private CheckBox Ckb_Range15;
        private CheckBox Ckb_Range14;
        private CheckBox Ckb_Range13;
        private CheckBox Ckb_Range12;
        private GroupBox Grp_Main;
        private CheckBox Ckb_Range28;
        private CheckBox Ckb_Range27;
        private CheckBox Ckb_Range26;
        private CheckBox Ckb_Range25;
        private CheckBox Ckb_Range24;
        private CheckBox Ckb_Range23;
        private CheckBox Ckb_Range22;
        private CheckBox Ckb_Range21;
        private CheckBox Ckb_Range20;

        /// <summary>
        /// Index i holds Ckb_Range(i+1), whose Text is i, so list order follows the numeric labels;
        /// the methods below rely on this list, not on Grp_Main's child order.
        /// </summary>
        public List<CheckBox> RangeList = null;
        public List<CheckBox> StandardList = null;
        private string regPath = "";
        private List<Control> regControls1 = null;
        private List<Control> regControls2 = null;
        private IContainer components = null;

        public Shrink10()
        {
            InitializeComponent();
            RangeList = new List<CheckBox>
            {
                Ckb_Range1, Ckb_Range2, Ckb_Range3, Ckb_Range4, Ckb_Range5, Ckb_Range6, Ckb_Range7, Ckb_Range8, Ckb_Range9, Ckb_Range10,
                Ckb_Range11, Ckb_Range12, Ckb_Range13, Ckb_Range14, Ckb_Range15, Ckb_Range16, Ckb_Range17, Ckb_Range18, Ckb_Range19,
                Ckb_Range20, Ckb_Range21, Ckb_Range22, Ckb_Range23, Ckb_Range24, Ckb_Range25, Ckb_Range26, Ckb_Range27, Ckb_Range28
            };
        }

        private void Shrink10_Load(object sender, EventArgs e)
        {
            StandardList = new List<CheckBox> { Ckb_Select, Ckb_UnSelect };
            Class1.smethod_375(StandardList);
            SetControlInfoByReg();
        }

        public void SetControlInfoByReg()
        {
            // Because Name is part of the path, instances with different Names get different
            // paths.
            regPath = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + Name;
            regControls1 = new List<Control> { this };
            regControls2 = new List<Control>();
            foreach (CheckBox item in RangeList)
            {
                regControls1.Add(item);
            }
            Class1.smethod_1(regControls1, regPath);
            Class1.smethod_3(regControls2, regPath);
        }

        public void SaveControlInfoByReg()
        {
            // Before SetControlInfoByReg runs, the lists are null and the path is empty.
            Class1.smethod_0(regControls1, regPath);
            Class1.smethod_2(regControls2, regPath);
        }

        public List<int> GetSelectRange()
        {
            List<int> list = new List<int>();
            for (int i = 0; i < RangeList.Count; i++)
            {
                // Every box's label text is converted, even when the box is unchecked, so each
                // label must be accepted by Convert.ToInt32 after Class1.smethod_80.
                int item = Convert.ToInt32(Class1.smethod_80(RangeList[i].Text));
                if (RangeList[i].Checked)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// AutoCheck is off on Ckb_Select, so a click only runs this handler and never toggles
        /// Ckb_Select itself.
        /// </summary>
        public void Ckb_Select_Click(object sender, EventArgs e)
        {
            foreach (CheckBox range in RangeList)
            {
                range.Checked = true;
            }
        }

        public void Ckb_UnSelect_Click(object sender, EventArgs e)
        {
            foreach (CheckBox range in RangeList)
            {
                range.Checked = false;
            }
        }

        /// <summary>
        /// Ends in the same state as the clear button: every box in RangeList unchecked.
        /// </summary>
        public void ResetDefult()
        {
            foreach (CheckBox range in RangeList)
            {
                range.Checked = false;
            }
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
        /// Boxes sit in five columns at x 6, 53, 100, 147 and 194, in rows 27 pixels apart starting
        /// at y 22.
        /// </summary>
        private void InitializeComponent()
        {
            this.Ckb_UnSelect = new System.Windows.Forms.CheckBox();
            this.Ckb_Select = new System.Windows.Forms.CheckBox();
            this.Ckb_Range11 = new System.Windows.Forms.CheckBox();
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
            this.Ckb_Range19 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range18 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range17 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range16 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range15 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range14 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range13 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range12 = new System.Windows.Forms.CheckBox();
            this.Grp_Main = new System.Windows.Forms.GroupBox();
            this.Ckb_Range28 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range27 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range26 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range25 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range24 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range23 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range22 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range21 = new System.Windows.Forms.CheckBox();
            this.Ckb_Range20 = new System.Windows.Forms.CheckBox();

            this.Grp_Main.SuspendLayout();
            this.SuspendLayout();

            this.Ckb_UnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_UnSelect.AutoCheck = false;
            this.Ckb_UnSelect.FlatAppearance.BorderSize = 0;
            this.Ckb_UnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_UnSelect.Location = new System.Drawing.Point(207, 154);
            this.Ckb_UnSelect.Name = "Ckb_UnSelect";
            this.Ckb_UnSelect.Size = new System.Drawing.Size(25, 25);
            this.Ckb_UnSelect.TabIndex = 129;
            this.Ckb_UnSelect.Text = "清";
            this.Ckb_UnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_UnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_UnSelect.UseVisualStyleBackColor = true;
            this.Ckb_UnSelect.Click += new System.EventHandler(this.Ckb_UnSelect_Click);

            this.Ckb_Select.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Select.AutoCheck = false;
            this.Ckb_Select.FlatAppearance.BorderSize = 0;
            this.Ckb_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Select.Location = new System.Drawing.Point(181, 154);
            this.Ckb_Select.Name = "Ckb_Select";
            this.Ckb_Select.Size = new System.Drawing.Size(25, 25);
            this.Ckb_Select.TabIndex = 128;
            this.Ckb_Select.Text = "全";
            this.Ckb_Select.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_Select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Select.UseVisualStyleBackColor = true;
            this.Ckb_Select.Click += new System.EventHandler(this.Ckb_Select_Click);

            this.Ckb_Range11.AutoSize = true;
            this.Ckb_Range11.Location = new System.Drawing.Point(6, 76);
            this.Ckb_Range11.Name = "Ckb_Range11";
            this.Ckb_Range11.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range11.TabIndex = 140;
            this.Ckb_Range11.Text = "10";
            this.Ckb_Range11.UseVisualStyleBackColor = true;

            this.Ckb_Range10.AutoSize = true;
            this.Ckb_Range10.Location = new System.Drawing.Point(194, 49);
            this.Ckb_Range10.Name = "Ckb_Range10";
            this.Ckb_Range10.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range10.TabIndex = 139;
            this.Ckb_Range10.Text = "9";
            this.Ckb_Range10.UseVisualStyleBackColor = true;

            this.Ckb_Range9.AutoSize = true;
            this.Ckb_Range9.Location = new System.Drawing.Point(147, 49);
            this.Ckb_Range9.Name = "Ckb_Range9";
            this.Ckb_Range9.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range9.TabIndex = 138;
            this.Ckb_Range9.Text = "8";
            this.Ckb_Range9.UseVisualStyleBackColor = true;

            this.Ckb_Range8.AutoSize = true;
            this.Ckb_Range8.Location = new System.Drawing.Point(100, 49);
            this.Ckb_Range8.Name = "Ckb_Range8";
            this.Ckb_Range8.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range8.TabIndex = 137;
            this.Ckb_Range8.Text = "7";
            this.Ckb_Range8.UseVisualStyleBackColor = true;

            this.Ckb_Range7.AutoSize = true;
            this.Ckb_Range7.Location = new System.Drawing.Point(53, 49);
            this.Ckb_Range7.Name = "Ckb_Range7";
            this.Ckb_Range7.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range7.TabIndex = 136;
            this.Ckb_Range7.Text = "6";
            this.Ckb_Range7.UseVisualStyleBackColor = true;

            this.Ckb_Range6.AutoSize = true;
            this.Ckb_Range6.Location = new System.Drawing.Point(6, 49);
            this.Ckb_Range6.Name = "Ckb_Range6";
            this.Ckb_Range6.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range6.TabIndex = 135;
            this.Ckb_Range6.Text = "5";
            this.Ckb_Range6.UseVisualStyleBackColor = true;

            this.Ckb_Range5.AutoSize = true;
            this.Ckb_Range5.Location = new System.Drawing.Point(194, 22);
            this.Ckb_Range5.Name = "Ckb_Range5";
            this.Ckb_Range5.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range5.TabIndex = 134;
            this.Ckb_Range5.Text = "4";
            this.Ckb_Range5.UseVisualStyleBackColor = true;

            this.Ckb_Range4.AutoSize = true;
            this.Ckb_Range4.Location = new System.Drawing.Point(147, 22);
            this.Ckb_Range4.Name = "Ckb_Range4";
            this.Ckb_Range4.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range4.TabIndex = 133;
            this.Ckb_Range4.Text = "3";
            this.Ckb_Range4.UseVisualStyleBackColor = true;

            this.Ckb_Range3.AutoSize = true;
            this.Ckb_Range3.Location = new System.Drawing.Point(100, 22);
            this.Ckb_Range3.Name = "Ckb_Range3";
            this.Ckb_Range3.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range3.TabIndex = 132;
            this.Ckb_Range3.Text = "2";
            this.Ckb_Range3.UseVisualStyleBackColor = true;

            this.Ckb_Range2.AutoSize = true;
            this.Ckb_Range2.Location = new System.Drawing.Point(53, 22);
            this.Ckb_Range2.Name = "Ckb_Range2";
            this.Ckb_Range2.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range2.TabIndex = 131;
            this.Ckb_Range2.Text = "1";
            this.Ckb_Range2.UseVisualStyleBackColor = true;

            this.Ckb_Range1.AutoSize = true;
            this.Ckb_Range1.Location = new System.Drawing.Point(6, 22);
            this.Ckb_Range1.Name = "Ckb_Range1";
            this.Ckb_Range1.Size = new System.Drawing.Size(34, 21);
            this.Ckb_Range1.TabIndex = 130;
            this.Ckb_Range1.Text = "0";
            this.Ckb_Range1.UseVisualStyleBackColor = true;

            this.Ckb_Range19.AutoSize = true;
            this.Ckb_Range19.Location = new System.Drawing.Point(147, 103);
            this.Ckb_Range19.Name = "Ckb_Range19";
            this.Ckb_Range19.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range19.TabIndex = 148;
            this.Ckb_Range19.Text = "18";
            this.Ckb_Range19.UseVisualStyleBackColor = true;

            this.Ckb_Range18.AutoSize = true;
            this.Ckb_Range18.Location = new System.Drawing.Point(100, 103);
            this.Ckb_Range18.Name = "Ckb_Range18";
            this.Ckb_Range18.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range18.TabIndex = 147;
            this.Ckb_Range18.Text = "17";
            this.Ckb_Range18.UseVisualStyleBackColor = true;

            this.Ckb_Range17.AutoSize = true;
            this.Ckb_Range17.Location = new System.Drawing.Point(53, 103);
            this.Ckb_Range17.Name = "Ckb_Range17";
            this.Ckb_Range17.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range17.TabIndex = 146;
            this.Ckb_Range17.Text = "16";
            this.Ckb_Range17.UseVisualStyleBackColor = true;

            this.Ckb_Range16.AutoSize = true;
            this.Ckb_Range16.Location = new System.Drawing.Point(6, 103);
            this.Ckb_Range16.Name = "Ckb_Range16";
            this.Ckb_Range16.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range16.TabIndex = 145;
            this.Ckb_Range16.Text = "15";
            this.Ckb_Range16.UseVisualStyleBackColor = true;

            this.Ckb_Range15.AutoSize = true;
            this.Ckb_Range15.Location = new System.Drawing.Point(194, 76);
            this.Ckb_Range15.Name = "Ckb_Range15";
            this.Ckb_Range15.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range15.TabIndex = 144;
            this.Ckb_Range15.Text = "14";
            this.Ckb_Range15.UseVisualStyleBackColor = true;

            this.Ckb_Range14.AutoSize = true;
            this.Ckb_Range14.Location = new System.Drawing.Point(147, 76);
            this.Ckb_Range14.Name = "Ckb_Range14";
            this.Ckb_Range14.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range14.TabIndex = 143;
            this.Ckb_Range14.Text = "13";
            this.Ckb_Range14.UseVisualStyleBackColor = true;

            this.Ckb_Range13.AutoSize = true;
            this.Ckb_Range13.Location = new System.Drawing.Point(100, 76);
            this.Ckb_Range13.Name = "Ckb_Range13";
            this.Ckb_Range13.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range13.TabIndex = 142;
            this.Ckb_Range13.Text = "12";
            this.Ckb_Range13.UseVisualStyleBackColor = true;

            this.Ckb_Range12.AutoSize = true;
            this.Ckb_Range12.Location = new System.Drawing.Point(53, 76);
            this.Ckb_Range12.Name = "Ckb_Range12";
            this.Ckb_Range12.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range12.TabIndex = 141;
            this.Ckb_Range12.Text = "11";
            this.Ckb_Range12.UseVisualStyleBackColor = true;

            this.Grp_Main.Controls.Add(this.Ckb_Range28);
            this.Grp_Main.Controls.Add(this.Ckb_Range27);
            this.Grp_Main.Controls.Add(this.Ckb_Range26);
            this.Grp_Main.Controls.Add(this.Ckb_Range25);
            this.Grp_Main.Controls.Add(this.Ckb_Range24);
            this.Grp_Main.Controls.Add(this.Ckb_Range23);
            this.Grp_Main.Controls.Add(this.Ckb_Range22);
            this.Grp_Main.Controls.Add(this.Ckb_Range21);
            this.Grp_Main.Controls.Add(this.Ckb_Range20);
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
            this.Grp_Main.Controls.Add(this.Ckb_Range11);
            this.Grp_Main.Controls.Add(this.Ckb_Range12);
            this.Grp_Main.Controls.Add(this.Ckb_Range13);
            this.Grp_Main.Controls.Add(this.Ckb_Range19);
            this.Grp_Main.Controls.Add(this.Ckb_Range14);
            this.Grp_Main.Controls.Add(this.Ckb_Range18);
            this.Grp_Main.Controls.Add(this.Ckb_Range15);
            this.Grp_Main.Controls.Add(this.Ckb_Range17);
            this.Grp_Main.Controls.Add(this.Ckb_Range16);
            this.Grp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_Main.Location = new System.Drawing.Point(0, 0);
            this.Grp_Main.Name = "Grp_Main";
            this.Grp_Main.Size = new System.Drawing.Size(240, 185);
            this.Grp_Main.TabIndex = 163;
            this.Grp_Main.TabStop = false;
            this.Grp_Main.Text = "和值排除";

            this.Ckb_Range20.AutoSize = true;
            this.Ckb_Range20.Location = new System.Drawing.Point(194, 103);
            this.Ckb_Range20.Name = "Ckb_Range20";
            this.Ckb_Range20.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range20.TabIndex = 149;
            this.Ckb_Range20.Text = "19";
            this.Ckb_Range20.UseVisualStyleBackColor = true;

            this.Ckb_Range25.AutoSize = true;
            this.Ckb_Range25.Location = new System.Drawing.Point(194, 130);
            this.Ckb_Range25.Name = "Ckb_Range25";
            this.Ckb_Range25.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range25.TabIndex = 154;
            this.Ckb_Range25.Text = "24";
            this.Ckb_Range25.UseVisualStyleBackColor = true;

            this.Ckb_Range24.AutoSize = true;
            this.Ckb_Range24.Location = new System.Drawing.Point(147, 130);
            this.Ckb_Range24.Name = "Ckb_Range24";
            this.Ckb_Range24.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range24.TabIndex = 153;
            this.Ckb_Range24.Text = "23";
            this.Ckb_Range24.UseVisualStyleBackColor = true;

            this.Ckb_Range23.AutoSize = true;
            this.Ckb_Range23.Location = new System.Drawing.Point(100, 130);
            this.Ckb_Range23.Name = "Ckb_Range23";
            this.Ckb_Range23.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range23.TabIndex = 152;
            this.Ckb_Range23.Text = "22";
            this.Ckb_Range23.UseVisualStyleBackColor = true;

            this.Ckb_Range22.AutoSize = true;
            this.Ckb_Range22.Location = new System.Drawing.Point(53, 130);
            this.Ckb_Range22.Name = "Ckb_Range22";
            this.Ckb_Range22.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range22.TabIndex = 151;
            this.Ckb_Range22.Text = "21";
            this.Ckb_Range22.UseVisualStyleBackColor = true;

            this.Ckb_Range21.AutoSize = true;
            this.Ckb_Range21.Location = new System.Drawing.Point(6, 130);
            this.Ckb_Range21.Name = "Ckb_Range21";
            this.Ckb_Range21.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range21.TabIndex = 150;
            this.Ckb_Range21.Text = "20";
            this.Ckb_Range21.UseVisualStyleBackColor = true;

            this.Ckb_Range28.AutoSize = true;
            this.Ckb_Range28.Location = new System.Drawing.Point(100, 157);
            this.Ckb_Range28.Name = "Ckb_Range28";
            this.Ckb_Range28.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range28.TabIndex = 157;
            this.Ckb_Range28.Text = "27";
            this.Ckb_Range28.UseVisualStyleBackColor = true;

            this.Ckb_Range27.AutoSize = true;
            this.Ckb_Range27.Location = new System.Drawing.Point(53, 157);
            this.Ckb_Range27.Name = "Ckb_Range27";
            this.Ckb_Range27.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range27.TabIndex = 156;
            this.Ckb_Range27.Text = "26";
            this.Ckb_Range27.UseVisualStyleBackColor = true;

            this.Ckb_Range26.AutoSize = true;
            this.Ckb_Range26.Location = new System.Drawing.Point(6, 157);
            this.Ckb_Range26.Name = "Ckb_Range26";
            this.Ckb_Range26.Size = new System.Drawing.Size(41, 21);
            this.Ckb_Range26.TabIndex = 155;
            this.Ckb_Range26.Text = "25";
            this.Ckb_Range26.UseVisualStyleBackColor = true;

            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.Grp_Main);
            base.Font = new System.Drawing.Font("微软雅黑", 9f);
            base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.Name = "Shrink10";
            base.Size = new System.Drawing.Size(240, 185);
            base.Load += new System.EventHandler(Shrink10_Load);
            Grp_Main.ResumeLayout(false);
            Grp_Main.PerformLayout();
            ResumeLayout(false);
        }
    }
}
