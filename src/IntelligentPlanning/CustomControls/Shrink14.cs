/*
 * A user control offering eight check boxes and two button-styled check boxes that check or clear
 * all eight at once. GetSelectRange returns the text of each checked box. On Load, the control and
 * the eight boxes have their state loaded through Class1 from a registry path built from
 * Class11.AppCnName and the control's Name. SaveControlInfoByReg writes that state back, but it
 * relies on the lists and path that SetControlInfoByReg sets, so it must run after that method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls {
    public class Shrink14 : UserControl {
        private CheckBox Ckb_UnSelect;

        private CheckBox Ckb_Select;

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

        private string regKeyPath = "";

        private List<Control> savedControls = null;

        private List<Control> extraControls = null;

        private IContainer components = null;

        /// <summary>
        /// RangeList is built after InitializeComponent because the fields are null before it runs;
        /// its order fixes the order of GetSelectRange's result.
        /// </summary>
        public Shrink14() {
            InitializeComponent();
            RangeList = new List<CheckBox>() {
                Ckb_Range1,
                Ckb_Range2,
                Ckb_Range3,
                Ckb_Range4,
                Ckb_Range5,
                Ckb_Range6,
                Ckb_Range7,
                Ckb_Range8
            };
        }
        /// <summary>
        /// StandardList goes to Class1.smethod_375 before the registry values are read.
        /// </summary>
        private void Shrink14_Load(object sender, EventArgs e) {
            StandardList = new List<CheckBox>() {
                Ckb_Select,
                Ckb_UnSelect
            };
            Class1.smethod_375(StandardList);
            SetControlInfoByReg();
        }
        public void SetControlInfoByReg() {
            // Name is read at call time, so two instances with the same Name use the same key.
            regKeyPath = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName + "\\" + base.Name;
            List<Control> list = new List<Control>() {
                this
            };
            foreach (CheckBox current in RangeList) {
                list.Add(current);
            }
            // savedControls holds this control first, then the eight boxes in RangeList order.
            // extraControls stays empty, so smethod_3 and smethod_2 receive no controls.
            savedControls = list;
            extraControls = new List<Control>();
            Class1.smethod_1(savedControls, regKeyPath);
            Class1.smethod_3(extraControls, regKeyPath);
        }
        public void SaveControlInfoByReg() {
            Class1.smethod_0(savedControls, regKeyPath);
            Class1.smethod_2(extraControls, regKeyPath);
        }
        /// <summary>
        /// Returns the box texts rather than indices; the list is empty when no box is checked.
        /// </summary>
        public List<string> GetSelectRange() {
            List<string> list = new List<string>();
            for (int i = 0; i < RangeList.Count; i++) {
                string text = RangeList[i].Text;
                if (RangeList[i].Checked) {
                    list.Add(text);
                }
            }
            return list;
        }
        /// <summary>
        /// AutoCheck is false on both buttons, so a click never toggles them; only the range boxes
        /// change.
        /// </summary>
        public void Ckb_Select_Click(object sender, EventArgs e) {
            foreach (CheckBox current in RangeList) {
                current.Checked = true;
            }
        }
        public void Ckb_UnSelect_Click(object sender, EventArgs e) {
            foreach (CheckBox current in RangeList) {
                current.Checked = false;
            }
        }
        public void ResetDefult() {
            foreach (CheckBox current in RangeList) {
                current.Checked = false;
            }
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            Ckb_UnSelect = new System.Windows.Forms.CheckBox();
            Ckb_Select = new System.Windows.Forms.CheckBox();
            Ckb_Range8 = new System.Windows.Forms.CheckBox();
            Ckb_Range7 = new System.Windows.Forms.CheckBox();
            Ckb_Range6 = new System.Windows.Forms.CheckBox();
            Ckb_Range5 = new System.Windows.Forms.CheckBox();
            Ckb_Range4 = new System.Windows.Forms.CheckBox();
            Ckb_Range3 = new System.Windows.Forms.CheckBox();
            Ckb_Range2 = new System.Windows.Forms.CheckBox();
            Ckb_Range1 = new System.Windows.Forms.CheckBox();
            Grp_Main = new System.Windows.Forms.GroupBox();
            Grp_Main.SuspendLayout();
            SuspendLayout();
            //
            // Ckb_UnSelect
            //
            Ckb_UnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            Ckb_UnSelect.AutoCheck = false;
            Ckb_UnSelect.FlatAppearance.BorderSize = 0;
            Ckb_UnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Ckb_UnSelect.Location = new System.Drawing.Point(244, 72);
            Ckb_UnSelect.Name = "Ckb_UnSelect";
            Ckb_UnSelect.Size = new System.Drawing.Size(25, 25);
            Ckb_UnSelect.TabIndex = 129;
            Ckb_UnSelect.Text = "清";
            Ckb_UnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Ckb_UnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Ckb_UnSelect.UseVisualStyleBackColor = true;
            Ckb_UnSelect.Click += new System.EventHandler(Ckb_UnSelect_Click);
            //
            // Ckb_Select
            //
            Ckb_Select.Appearance = System.Windows.Forms.Appearance.Button;
            Ckb_Select.AutoCheck = false;
            Ckb_Select.FlatAppearance.BorderSize = 0;
            Ckb_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Ckb_Select.Location = new System.Drawing.Point(218, 72);
            Ckb_Select.Name = "Ckb_Select";
            Ckb_Select.Size = new System.Drawing.Size(25, 25);
            Ckb_Select.TabIndex = 128;
            Ckb_Select.Text = "全";
            Ckb_Select.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Ckb_Select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            Ckb_Select.UseVisualStyleBackColor = true;
            Ckb_Select.Click += new System.EventHandler(Ckb_Select_Click);
            //
            // Ckb_Range8
            //
            Ckb_Range8.AutoSize = true;
            Ckb_Range8.Location = new System.Drawing.Point(210, 49);
            Ckb_Range8.Name = "Ckb_Range8";
            Ckb_Range8.Size = new System.Drawing.Size(63, 21);
            Ckb_Range8.TabIndex = 137;
            Ckb_Range8.Text = "质合合";
            Ckb_Range8.UseVisualStyleBackColor = true;
            //
            // Ckb_Range7
            //
            Ckb_Range7.AutoSize = true;
            Ckb_Range7.Location = new System.Drawing.Point(142, 49);
            Ckb_Range7.Name = "Ckb_Range7";
            Ckb_Range7.Size = new System.Drawing.Size(63, 21);
            Ckb_Range7.TabIndex = 136;
            Ckb_Range7.Text = "合质合";
            Ckb_Range7.UseVisualStyleBackColor = true;
            //
            // Ckb_Range6
            //
            Ckb_Range6.AutoSize = true;
            Ckb_Range6.Location = new System.Drawing.Point(74, 49);
            Ckb_Range6.Name = "Ckb_Range6";
            Ckb_Range6.Size = new System.Drawing.Size(63, 21);
            Ckb_Range6.TabIndex = 135;
            Ckb_Range6.Text = "合合质";
            Ckb_Range6.UseVisualStyleBackColor = true;
            //
            // Ckb_Range5
            //
            Ckb_Range5.AutoSize = true;
            Ckb_Range5.Location = new System.Drawing.Point(6, 49);
            Ckb_Range5.Name = "Ckb_Range5";
            Ckb_Range5.Size = new System.Drawing.Size(63, 21);
            Ckb_Range5.TabIndex = 134;
            Ckb_Range5.Text = "合合合";
            Ckb_Range5.UseVisualStyleBackColor = true;
            //
            // Ckb_Range4
            //
            Ckb_Range4.AutoSize = true;
            Ckb_Range4.Location = new System.Drawing.Point(210, 22);
            Ckb_Range4.Name = "Ckb_Range4";
            Ckb_Range4.Size = new System.Drawing.Size(63, 21);
            Ckb_Range4.TabIndex = 133;
            Ckb_Range4.Text = "合质质";
            Ckb_Range4.UseVisualStyleBackColor = true;
            //
            // Ckb_Range3
            //
            Ckb_Range3.AutoSize = true;
            Ckb_Range3.Location = new System.Drawing.Point(142, 22);
            Ckb_Range3.Name = "Ckb_Range3";
            Ckb_Range3.Size = new System.Drawing.Size(63, 21);
            Ckb_Range3.TabIndex = 132;
            Ckb_Range3.Text = "质合质";
            Ckb_Range3.UseVisualStyleBackColor = true;
            //
            // Ckb_Range2
            //
            Ckb_Range2.AutoSize = true;
            Ckb_Range2.Location = new System.Drawing.Point(74, 22);
            Ckb_Range2.Name = "Ckb_Range2";
            Ckb_Range2.Size = new System.Drawing.Size(63, 21);
            Ckb_Range2.TabIndex = 131;
            Ckb_Range2.Text = "质质合";
            Ckb_Range2.UseVisualStyleBackColor = true;
            //
            // Ckb_Range1
            //
            Ckb_Range1.AutoSize = true;
            Ckb_Range1.Location = new System.Drawing.Point(6, 22);
            Ckb_Range1.Name = "Ckb_Range1";
            Ckb_Range1.Size = new System.Drawing.Size(63, 21);
            Ckb_Range1.TabIndex = 130;
            Ckb_Range1.Text = "质质质";
            Ckb_Range1.UseVisualStyleBackColor = true;
            //
            // Grp_Main
            //
            Grp_Main.Controls.Add(Ckb_Range1);
            Grp_Main.Controls.Add(Ckb_Select);
            Grp_Main.Controls.Add(Ckb_UnSelect);
            Grp_Main.Controls.Add(Ckb_Range2);
            Grp_Main.Controls.Add(Ckb_Range3);
            Grp_Main.Controls.Add(Ckb_Range4);
            Grp_Main.Controls.Add(Ckb_Range5);
            Grp_Main.Controls.Add(Ckb_Range6);
            Grp_Main.Controls.Add(Ckb_Range7);
            Grp_Main.Controls.Add(Ckb_Range8);
            Grp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            Grp_Main.Location = new System.Drawing.Point(0, 0);
            Grp_Main.Name = "Grp_Main";
            Grp_Main.Size = new System.Drawing.Size(275, 105);
            Grp_Main.TabIndex = 163;
            Grp_Main.TabStop = false;
            Grp_Main.Text = "质合排除";
            //
            // Shrink14
            //
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(Grp_Main);
            Font = new System.Drawing.Font("微软雅黑", 9F);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "Shrink14";
            Size = new System.Drawing.Size(275, 105);
            Load += new System.EventHandler(Shrink14_Load);
            Grp_Main.ResumeLayout(false);
            Grp_Main.PerformLayout();
            ResumeLayout(false);
        }
    }
}
