/*
 * A smaller row that shows six result codes as pictures. It works like the ten-code control: six
 * bitmaps are loaded after layout, and LoadOpenData maps list entries 0 to 5 onto labels 1 to 6.
 * Its panel fills the control and it scales by font rather than by DPI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning.CustomControls
{
    public class PK6CodeLineSmall : UserControl
    {
        private IContainer components = null;

        private Panel Pnl_CurrentCode;

        private Label Lbl_CurrentCode6;

        private Label Lbl_CurrentCode5;

        private Label Lbl_CurrentCode4;

        private Label Lbl_CurrentCode3;

        private Label Lbl_CurrentCode2;

        private Label Lbl_CurrentCode1;

        /// <summary>
        /// Holds the six bitmaps in order, so index 0 is the picture for code "1".
        /// </summary>
        private List<System.Drawing.Bitmap> codeImages = null;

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
            this.Pnl_CurrentCode = new Panel();
            this.Lbl_CurrentCode6 = new Label();
            this.Lbl_CurrentCode5 = new Label();
            this.Lbl_CurrentCode4 = new Label();
            this.Lbl_CurrentCode3 = new Label();
            this.Lbl_CurrentCode2 = new Label();
            this.Lbl_CurrentCode1 = new Label();
            this.Pnl_CurrentCode.SuspendLayout();
            base.SuspendLayout();


            
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode6);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode5);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode4);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode3);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode2);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode1);
            this.Pnl_CurrentCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_CurrentCode.Location = new System.Drawing.Point(0, 0);
            this.Pnl_CurrentCode.Name = "Pnl_CurrentCode";
            this.Pnl_CurrentCode.Size = new System.Drawing.Size(223, 50);
            this.Pnl_CurrentCode.TabIndex = 13;


            this.Lbl_CurrentCode6.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode6.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode6.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode6.Location = new System.Drawing.Point(182, 0);
            this.Lbl_CurrentCode6.Name = "Lbl_CurrentCode6";
            this.Lbl_CurrentCode6.Size = new System.Drawing.Size(36, 36);
            this.Lbl_CurrentCode6.TabIndex = 5;
            this.Lbl_CurrentCode6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode5.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode5.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode5.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode5.Location = new System.Drawing.Point(144, 0);
            this.Lbl_CurrentCode5.Name = "Lbl_CurrentCode5";
            this.Lbl_CurrentCode5.Size = new System.Drawing.Size(36, 36);
            this.Lbl_CurrentCode5.TabIndex = 4;
            this.Lbl_CurrentCode5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode4.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode4.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode4.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode4.Location = new System.Drawing.Point(108, 0);
            this.Lbl_CurrentCode4.Name = "Lbl_CurrentCode4";
            this.Lbl_CurrentCode4.Size = new System.Drawing.Size(36, 36);
            this.Lbl_CurrentCode4.TabIndex = 3;
            this.Lbl_CurrentCode4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode3.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode3.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode3.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode3.Location = new System.Drawing.Point(72, 0);
            this.Lbl_CurrentCode3.Name = "Lbl_CurrentCode3";
            this.Lbl_CurrentCode3.Size = new System.Drawing.Size(36, 36);
            this.Lbl_CurrentCode3.TabIndex = 2;
            this.Lbl_CurrentCode3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode2.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode2.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode2.Location = new System.Drawing.Point(36, 0);
            this.Lbl_CurrentCode2.Name = "Lbl_CurrentCode2";
            this.Lbl_CurrentCode2.Size = new System.Drawing.Size(36, 36);
            this.Lbl_CurrentCode2.TabIndex = 1;
            this.Lbl_CurrentCode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode1.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode1.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode1.Location = new System.Drawing.Point(0, 0);
            this.Lbl_CurrentCode1.Name = "Lbl_CurrentCode1";
            this.Lbl_CurrentCode1.Size = new System.Drawing.Size(36, 36);
            this.Lbl_CurrentCode1.TabIndex = 0;
            this.Lbl_CurrentCode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.Pnl_CurrentCode);
            base.Font = new System.Drawing.Font("微软雅黑", 9f);
            base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.Name = "PK6CodeLineSmall";
            base.Size = new System.Drawing.Size(223, 50);
            this.Pnl_CurrentCode.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        public PK6CodeLineSmall()
        {
            this.InitializeComponent();
            this.codeImages = new List<System.Drawing.Bitmap>
            {
                Resources.PK61,
                Resources.PK62,
                Resources.PK63,
                Resources.PK64,
                Resources.PK65,
                Resources.PK66
            };
        }
        /// <summary>
        /// The list must have at least six entries, or indexing throws after some labels have
        /// changed. Entries past the sixth are ignored.
        /// </summary>
        public void LoadOpenData(List<string> pCodeList)
        {
            this.ShowCode(this.Lbl_CurrentCode1, pCodeList[0]);
            this.ShowCode(this.Lbl_CurrentCode2, pCodeList[1]);
            this.ShowCode(this.Lbl_CurrentCode3, pCodeList[2]);
            this.ShowCode(this.Lbl_CurrentCode4, pCodeList[3]);
            this.ShowCode(this.Lbl_CurrentCode5, pCodeList[4]);
            this.ShowCode(this.Lbl_CurrentCode6, pCodeList[5]);
        }
        private void ShowCode(Label label, string code)
        {
            int num = Convert.ToInt32(code) - 1;
            // For example, "6" becomes index 5, the last bitmap. "0" or "7" fall outside 0 to 5,
            // so the label keeps whatever image it had. Text that is not a number still throws
            // FormatException.
            if (num >= 0 && num < this.codeImages.Count)
            {
                label.Image = this.codeImages[num];
            }
        }
    }
}
