/*
 * Shows a row of ten result codes as pictures. The constructor first runs the layout code and then
 * loads ten bitmaps from the project resources into a list. LoadOpenData sends each of the first
 * ten strings in the list it is given to ShowCode. ShowCode turns the string into an index and
 * puts that bitmap on the matching label. The layout places label 1 at the left edge, so code
 * positions read left to right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning.CustomControls
{
    public class PK10CodeLine : UserControl
    {
        private IContainer components = null;

        private Panel Pnl_CurrentCode;

        private Label Lbl_CurrentCode10;

        private Label Lbl_CurrentCode9;

        private Label Lbl_CurrentCode8;

        private Label Lbl_CurrentCode7;

        private Label Lbl_CurrentCode6;

        private Label Lbl_CurrentCode5;

        private Label Lbl_CurrentCode4;

        private Label Lbl_CurrentCode3;

        private Label Lbl_CurrentCode2;

        private Label Lbl_CurrentCode1;

        /// <summary>
        /// Holds the ten bitmaps in order, so index 0 is the picture for code "1". It is null until
        /// the constructor fills it, after InitializeComponent.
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

            this.Lbl_CurrentCode10 = new Label();
            this.Lbl_CurrentCode9 = new Label();
            this.Lbl_CurrentCode8 = new Label();
            this.Lbl_CurrentCode7 = new Label();
            this.Lbl_CurrentCode6 = new Label();
            this.Lbl_CurrentCode5 = new Label();
            this.Lbl_CurrentCode4 = new Label();
            this.Lbl_CurrentCode3 = new Label();
            this.Lbl_CurrentCode2 = new Label();
            this.Lbl_CurrentCode1 = new Label();
            this.Pnl_CurrentCode.SuspendLayout();
            base.SuspendLayout();


            
            this.Pnl_CurrentCode.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode10);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode9);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode8);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode7);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode6);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode5);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode4);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode3);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode2);
            this.Pnl_CurrentCode.Controls.Add(this.Lbl_CurrentCode1);
            this.Pnl_CurrentCode.Dock = DockStyle.Left;
            this.Pnl_CurrentCode.Location = new System.Drawing.Point(0, 0);
            this.Pnl_CurrentCode.Name = "Pnl_CurrentCode";
            this.Pnl_CurrentCode.Size = new System.Drawing.Size(353, 69);
            this.Pnl_CurrentCode.TabIndex = 12;





            this.Lbl_CurrentCode10.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode10.Dock = DockStyle.Left;
            this.Lbl_CurrentCode10.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode10.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode10.Location = new System.Drawing.Point(315, 0);
            this.Lbl_CurrentCode10.Name = "Lbl_CurrentCode10";
            this.Lbl_CurrentCode10.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode10.TabIndex = 9;
            this.Lbl_CurrentCode10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode9.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode9.Dock = DockStyle.Left;
            this.Lbl_CurrentCode9.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode9.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode9.Location = new System.Drawing.Point(280, 0);
            this.Lbl_CurrentCode9.Name = "Lbl_CurrentCode9";
            this.Lbl_CurrentCode9.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode9.TabIndex = 8;
            this.Lbl_CurrentCode9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode8.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode8.Dock = DockStyle.Left;
            this.Lbl_CurrentCode8.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode8.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode8.Location = new System.Drawing.Point(245, 0);
            this.Lbl_CurrentCode8.Name = "Lbl_CurrentCode8";
            this.Lbl_CurrentCode8.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode8.TabIndex = 7;
            this.Lbl_CurrentCode8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode7.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode7.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode7.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode7.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode7.Location = new System.Drawing.Point(210, 0);
            this.Lbl_CurrentCode7.Name = "Lbl_CurrentCode7";
            this.Lbl_CurrentCode7.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode7.TabIndex = 6;
            this.Lbl_CurrentCode7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode6.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode6.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode6.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode6.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode6.Location = new System.Drawing.Point(175, 0);
            this.Lbl_CurrentCode6.Name = "Lbl_CurrentCode6";
            this.Lbl_CurrentCode6.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode6.TabIndex = 5;
            this.Lbl_CurrentCode6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode5.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode5.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode5.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode5.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode5.Location = new System.Drawing.Point(140, 0);
            this.Lbl_CurrentCode5.Name = "Lbl_CurrentCode5";
            this.Lbl_CurrentCode5.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode5.TabIndex = 4;
            this.Lbl_CurrentCode5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode4.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode4.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode4.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode4.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode4.Location = new System.Drawing.Point(105, 0);
            this.Lbl_CurrentCode4.Name = "Lbl_CurrentCode4";
            this.Lbl_CurrentCode4.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode4.TabIndex = 3;
            this.Lbl_CurrentCode4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode3.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode3.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode3.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode3.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode3.Location = new System.Drawing.Point(70, 0);
            this.Lbl_CurrentCode3.Name = "Lbl_CurrentCode3";
            this.Lbl_CurrentCode3.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode3.TabIndex = 2;
            this.Lbl_CurrentCode3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode2.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode2.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode2.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode2.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode2.Location = new System.Drawing.Point(35, 0);
            this.Lbl_CurrentCode2.Name = "Lbl_CurrentCode2";
            this.Lbl_CurrentCode2.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode2.TabIndex = 1;
            this.Lbl_CurrentCode2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_CurrentCode1.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_CurrentCode1.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_CurrentCode1.Font = new System.Drawing.Font("微软雅黑", 26.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            this.Lbl_CurrentCode1.ForeColor = System.Drawing.Color.White;
            this.Lbl_CurrentCode1.Location = new System.Drawing.Point(0, 0);
            this.Lbl_CurrentCode1.Name = "Lbl_CurrentCode1";
            this.Lbl_CurrentCode1.Size = new System.Drawing.Size(35, 67);
            this.Lbl_CurrentCode1.TabIndex = 0;
            this.Lbl_CurrentCode1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.Controls.Add(this.Pnl_CurrentCode);
            base.Font = new System.Drawing.Font("微软雅黑", 14f);
            base.Name = "PK10CodeLine";
            base.Size = new System.Drawing.Size(353, 69);
            this.Pnl_CurrentCode.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        public PK10CodeLine()
        {
            this.InitializeComponent();
            this.codeImages = new List<System.Drawing.Bitmap>
            {
                Resources.PK101,
                Resources.PK102,
                Resources.PK103,
                Resources.PK104,
                Resources.PK105,
                Resources.PK106,
                Resources.PK107,
                Resources.PK108,
                Resources.PK109,
                Resources.PK1010
            };
        }
        /// <summary>
        /// The list must have at least ten entries. A shorter list throws
        /// ArgumentOutOfRangeException partway through, after the earlier labels have already
        /// changed. Entries past the tenth are ignored.
        /// </summary>
        public void LoadOpenData(List<string> pCodeList)
        {
            this.ShowCode(this.Lbl_CurrentCode1, pCodeList[0]);
            this.ShowCode(this.Lbl_CurrentCode2, pCodeList[1]);
            this.ShowCode(this.Lbl_CurrentCode3, pCodeList[2]);
            this.ShowCode(this.Lbl_CurrentCode4, pCodeList[3]);
            this.ShowCode(this.Lbl_CurrentCode5, pCodeList[4]);
            this.ShowCode(this.Lbl_CurrentCode6, pCodeList[5]);
            this.ShowCode(this.Lbl_CurrentCode7, pCodeList[6]);
            this.ShowCode(this.Lbl_CurrentCode8, pCodeList[7]);
            this.ShowCode(this.Lbl_CurrentCode9, pCodeList[8]);
            this.ShowCode(this.Lbl_CurrentCode10, pCodeList[9]);
        }
        private void ShowCode(Label label, string code)
        {
            // For example, code "3" becomes index 2, the third bitmap. There is no range check:
            // "0" or "11" gives index -1 or 10, and the list indexer throws. Text that is not a
            // number makes Convert.ToInt32 throw FormatException.
            int num = Convert.ToInt32(code) - 1;
            label.Image = this.codeImages[num];
        }
    }
}
