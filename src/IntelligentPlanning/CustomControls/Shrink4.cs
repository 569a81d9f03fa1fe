/*
 * A WinForms user control that shows nine check boxes in one group box, plus two button-style
 * check boxes that check or clear all nine at once. The constructor orders the nine into
 * RangeList, and GetSelectRange reads that list to return the text of each checked box. On Load
 * the control builds its registry path and control lists and restores saved state.
 * SetControlInfoByReg must run before SaveControlInfoByReg, because it fills RegPath and both
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 收缩类第四种形式
    /// </summary>
    public class Shrink4 : UserControl
    {
        private System.Windows.Forms.CheckBox Ckb_UnSelect;
        private System.Windows.Forms.CheckBox Ckb_Select;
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

        /// <summary>
        /// The order Range1 to Range9 set in the constructor is the order of GetSelectRange's
        /// output.
        /// </summary>
        public System.Collections.Generic.List<CheckBox> RangeList = null;
        public System.Collections.Generic.List<CheckBox> StandardList = null;
        //所有用到的控件列表
        private String RegPath = "";//记录信息的注册表路径
        /// <summary>
        /// Stays null until SetControlInfoByReg runs.
        /// </summary>
        List<Control> ValueControls = null;
        /// <summary>
        /// Nothing is ever added to this list in this control, so it stays empty.
        /// </summary>
        List<Control> SelectControls = null;

        private System.ComponentModel.IContainer components = null;

        public Shrink4()
        {
            InitializeComponent();
            // This must come after InitializeComponent, or the list would hold nine nulls.
            RangeList = new System.Collections.Generic.List<CheckBox>() { 
            Ckb_Range1,Ckb_Range2,Ckb_Range3,Ckb_Range4,
            Ckb_Range5,Ckb_Range6,Ckb_Range7,Ckb_Range8,Ckb_Range9};
        }

        private void Shrink4_Load(object sender, EventArgs e)
        {
            StandardList = new System.Collections.Generic.List<CheckBox>() { Ckb_Select,Ckb_UnSelect};
            // StandardList is built only here, so it stays null until the Load event fires.
            Class1.smethod_375(StandardList);
            SetControlInfoByReg();
        }

        #region 注册表操作部分
        /// <summary>
        /// 根据注册表初始化该控件的控件信息
        /// </summary>
        public void SetControlInfoByReg()
        {
            // The path ends with this.Name, so two instances with the same Name share one registry
            // path.
            RegPath = @"software\GARVERIA\CXGGJ\DlgConfig\" + Class11.AppCnName + "\\" + this.Name;
            ValueControls = new List<System.Windows.Forms.Control>();
            SelectControls = new List<System.Windows.Forms.Control>();

            // The control itself comes first, followed by the nine range boxes in RangeList order.
            ValueControls.Add(this);//自身作为value控件

            foreach (CheckBox item in RangeList)
            {
                this.ValueControls.Add(item);
            }

            Class1.smethod_1(ValueControls, RegPath);
            Class1.smethod_3(SelectControls, RegPath);
        }

        /// <summary>
        /// 保存该控件的配置信息
        /// </summary>
        public void SaveControlInfoByReg()
        {
            // This uses the lists and path from the last SetControlInfoByReg call, so before Load
            // they are null.
            Class1.smethod_0(ValueControls, RegPath);
            Class1.smethod_2(SelectControls, RegPath);
        }

        #endregion

        #region 公共接口部分
        //获取要排除的AK串的传值
        public System.Collections.Generic.List<String> GetSelectRange()
        {
            System.Collections.Generic.List<String> ReturnV = new System.Collections.Generic.List<String>();
            // For example, with Range2 and Range9 checked this returns {"大中","大小"}; with none
            // checked it returns an empty list, not null.
            for (int i = 0; i < this.RangeList.Count; i++)
            {
                String tmpV = this.RangeList[i].Text;
                if (this.RangeList[i].Checked)
                {
                    ReturnV.Add(tmpV);
                }
            }
            return ReturnV;

        }

        #endregion

        #region 功能按钮事件处理
        /// <summary>
        /// 全选
        /// </summary>
        public void Ckb_Select_Click(object sender, EventArgs e)
        {
            // The button has AutoCheck false, so a click changes only the nine range boxes and
            // never the button itself.
            foreach (CheckBox item in this.RangeList)
            {
                item.Checked = true;
            }
        }
        /// <summary>
        /// 取消全选
        /// </summary>
        public void Ckb_UnSelect_Click(object sender, EventArgs e)
        {
            foreach (CheckBox item in this.RangeList)
            {
                item.Checked = false;
            }
        }
        /// <summary>
        /// 恢复该控件的界面默认值
        /// </summary>
        public void ResetDefult()
        {
            // This gives the same result as the clear-all button.
            foreach (CheckBox item in this.RangeList)
            {
                item.Checked =false;
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Ckb_UnSelect = new System.Windows.Forms.CheckBox();
            this.Ckb_Select = new System.Windows.Forms.CheckBox();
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
            this.SuspendLayout();
            // 
            // Ckb_UnSelect
            // 
            this.Ckb_UnSelect.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_UnSelect.AutoCheck = false;
            this.Ckb_UnSelect.FlatAppearance.BorderSize = 0;
            this.Ckb_UnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_UnSelect.Location = new System.Drawing.Point(244, 72);
            this.Ckb_UnSelect.Name = "Ckb_UnSelect";
            this.Ckb_UnSelect.Size = new System.Drawing.Size(25, 25);
            this.Ckb_UnSelect.TabIndex = 129;
            this.Ckb_UnSelect.Text = "清";
            this.Ckb_UnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_UnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_UnSelect.UseVisualStyleBackColor = true;
            this.Ckb_UnSelect.Click += new System.EventHandler(this.Ckb_UnSelect_Click);
            // 
            // Ckb_Select
            // 
            this.Ckb_Select.Appearance = System.Windows.Forms.Appearance.Button;
            this.Ckb_Select.AutoCheck = false;
            this.Ckb_Select.FlatAppearance.BorderSize = 0;
            this.Ckb_Select.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Ckb_Select.Location = new System.Drawing.Point(218, 72);
            this.Ckb_Select.Name = "Ckb_Select";
            this.Ckb_Select.Size = new System.Drawing.Size(25, 25);
            this.Ckb_Select.TabIndex = 128;
            this.Ckb_Select.Text = "全";
            this.Ckb_Select.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Ckb_Select.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Select.UseVisualStyleBackColor = true;
            this.Ckb_Select.Click += new System.EventHandler(this.Ckb_Select_Click);
            // 
            // Ckb_Range9
            // 
            this.Ckb_Range9.AutoSize = true;
            this.Ckb_Range9.Location = new System.Drawing.Point(165, 49);
            this.Ckb_Range9.Name = "Ckb_Range9";
            this.Ckb_Range9.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range9.TabIndex = 138;
            this.Ckb_Range9.Text = "大小";
            this.Ckb_Range9.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range8
            // 
            this.Ckb_Range8.AutoSize = true;
            this.Ckb_Range8.Location = new System.Drawing.Point(112, 49);
            this.Ckb_Range8.Name = "Ckb_Range8";
            this.Ckb_Range8.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range8.TabIndex = 137;
            this.Ckb_Range8.Text = "小大";
            this.Ckb_Range8.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range7
            // 
            this.Ckb_Range7.AutoSize = true;
            this.Ckb_Range7.Location = new System.Drawing.Point(59, 49);
            this.Ckb_Range7.Name = "Ckb_Range7";
            this.Ckb_Range7.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range7.TabIndex = 136;
            this.Ckb_Range7.Text = "中小";
            this.Ckb_Range7.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range6
            // 
            this.Ckb_Range6.AutoSize = true;
            this.Ckb_Range6.Location = new System.Drawing.Point(6, 49);
            this.Ckb_Range6.Name = "Ckb_Range6";
            this.Ckb_Range6.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range6.TabIndex = 135;
            this.Ckb_Range6.Text = "小中";
            this.Ckb_Range6.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range5
            // 
            this.Ckb_Range5.AutoSize = true;
            this.Ckb_Range5.Location = new System.Drawing.Point(218, 22);
            this.Ckb_Range5.Name = "Ckb_Range5";
            this.Ckb_Range5.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range5.TabIndex = 134;
            this.Ckb_Range5.Text = "小小";
            this.Ckb_Range5.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range4
            // 
            this.Ckb_Range4.AutoSize = true;
            this.Ckb_Range4.Location = new System.Drawing.Point(165, 22);
            this.Ckb_Range4.Name = "Ckb_Range4";
            this.Ckb_Range4.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range4.TabIndex = 133;
            this.Ckb_Range4.Text = "中中";
            this.Ckb_Range4.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range3
            // 
            this.Ckb_Range3.AutoSize = true;
            this.Ckb_Range3.Location = new System.Drawing.Point(112, 22);
            this.Ckb_Range3.Name = "Ckb_Range3";
            this.Ckb_Range3.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range3.TabIndex = 132;
            this.Ckb_Range3.Text = "中大";
            this.Ckb_Range3.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range2
            // 
            this.Ckb_Range2.AutoSize = true;
            this.Ckb_Range2.Location = new System.Drawing.Point(59, 22);
            this.Ckb_Range2.Name = "Ckb_Range2";
            this.Ckb_Range2.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range2.TabIndex = 131;
            this.Ckb_Range2.Text = "大中";
            this.Ckb_Range2.UseVisualStyleBackColor = true;
            // 
            // Ckb_Range1
            // 
            this.Ckb_Range1.AutoSize = true;
            this.Ckb_Range1.Location = new System.Drawing.Point(6, 22);
            this.Ckb_Range1.Name = "Ckb_Range1";
            this.Ckb_Range1.Size = new System.Drawing.Size(51, 21);
            this.Ckb_Range1.TabIndex = 130;
            this.Ckb_Range1.Text = "大大";
            this.Ckb_Range1.UseVisualStyleBackColor = true;
            // 
            // Grp_Main
            // 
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
            this.Grp_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_Main.Location = new System.Drawing.Point(0, 0);
            this.Grp_Main.Name = "Grp_Main";
            this.Grp_Main.Size = new System.Drawing.Size(275, 105);
            this.Grp_Main.TabIndex = 163;
            this.Grp_Main.TabStop = false;
            this.Grp_Main.Text = "大中小排除";
            // 
            // Shrink4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Grp_Main);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Shrink4";
            this.Size = new System.Drawing.Size(275, 105);
            this.Load += new System.EventHandler(this.Shrink4_Load);
            this.Grp_Main.ResumeLayout(false);
            this.Grp_Main.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
