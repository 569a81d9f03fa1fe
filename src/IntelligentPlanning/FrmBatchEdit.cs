/*
 * Dialog that applies chosen settings to every scheme in Class11.scaccountData_0.SchemeDic in one
 * pass. Each of the four setting checkboxes enables its own input, and only checked settings are
 * written. Load fills the combo boxes and prefills the inputs from the scheme passed in, if any.
 * OK validates the inputs, asks for confirmation, updates each scheme and then sets DialogResult
 * to OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning
{
    public class FrmBatchEdit : ExForm
    {
        /// <summary>
        /// pInfo may be null; Load then selects a default unit instead of prefilling.
        /// </summary>
        public FrmBatchEdit(Scheme pInfo)
        {
            this.InitializeComponent();
            this.ControlList = new List<Control>
            {
                this
            };
            this.CheckBoxList = new List<CheckBox>
            {
                this.Ckb_EditJK,
                this.Ckb_Ok,
                this.Ckb_Cancel
            };
            this.scheme = pInfo;
        }

        private void FrmBatchEdit_Load(object sender, EventArgs e)
        {
            Class1.smethod_386(this.Cbb_BTFN, Class11.list_7);
            Class1.smethod_413(this.Cbb_Unit, null);
            // Setting this fires CheckedChanged, which enables Txt_BTPlan, since the designer
            // leaves it disabled.
            this.Ckb_BTPlan.Checked = true;
            if (this.scheme != null)
            {
                FNBase fnBase = this.scheme.fnbase_0;
                this.Txt_BTPlan.Text = Class1.smethod_95(fnBase.list_0, ",");
                Class1.smethod_385(this.Cbb_BTFN, fnBase.BTFNName);
                // The enum value is cast straight to an index, so SCUnitType order must match the
                // combo's item order; the reverse cast in Ckb_Ok_Click relies on the same mapping.
                this.Cbb_Unit.SelectedIndex = (int)fnBase.Unit;
                this.Txt_BetsJK.Text = fnBase.string_3;
                return;
            }
            this.Cbb_Unit.SelectedIndex = 2;
        }

        /// <summary>
        /// button1 is the form's AcceptButton, so pressing Enter runs the same path as clicking
        /// Ckb_Ok.
        /// </summary>
        private void Ckb_Ok_Click2(object sender, EventArgs e)
        {
            this.Ckb_Ok_Click(sender, e);
        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            List<string> list = null;
            if (this.Ckb_BTPlan.Checked)
            {
                // Full-width commas are turned into ASCII ones before splitting, so "1，2,4" and
                // "1,2,4" give the same list.
                list = Class1.smethod_86(this.Txt_BTPlan.Text.Replace("，", ","), ",", -1);
                if (list.Count == 0)
                {
                    Class1.smethod_55("至少要输入一个直线倍投！", true, MessageBoxIcon.Asterisk, "");
                    this.Txt_BTPlan.Focus();
                    return;
                }
            }
            if (this.Ckb_BetsJK.Checked && this.Txt_BetsJK.Text == "")
            {
                Class1.smethod_55("至少要输入一个监控形态！", true, MessageBoxIcon.Asterisk, "");
                this.Txt_BetsJK.Focus();
                return;
            }
            // Declining here returns before the loop, so no scheme is changed.
            if (!Class1.smethod_56("是否批量修改所有方案的对应设置？\r\n【仅设置勾选的参数】", false, MessageBoxIcon.Asterisk, ""))
            {
                return;
            }
            foreach (string text in Class11.scaccountData_0.SchemeDic.Keys)
            {
                Scheme scheme = Class11.scaccountData_0.SchemeDic[text];
                // This runs for every scheme whatever boxes are checked, but only fills a creator
                // that is still empty.
                if (Class11.scaccountData_0.Configuration.IsSendUserID && string.IsNullOrEmpty(scheme.SchemeCreator))
                {
                    string getEncodeShareCode = ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID);
                    scheme.SchemeCreator = getEncodeShareCode;
                }
                if (this.Ckb_BTPlan.Checked)
                {
                    // Every scheme receives the same List instance, so a later change made through
                    // one scheme's list shows in all of them.
                    scheme.fnbase_0.list_0 = list;
                    scheme.fnbase_0.BTType = SCTimesType.Plan;
                }
                // When both plan and FN boxes are checked, this block runs second, so BTType ends
                // as FN.
                if (this.Ckb_BTFN.Checked)
                {
                    scheme.fnbase_0.BTFNName = this.Cbb_BTFN.Text;
                    scheme.fnbase_0.BTType = SCTimesType.FN;
                }
                if (this.Ckb_Unit.Checked)
                {
                    scheme.fnbase_0.Unit = (SCUnitType)this.Cbb_Unit.SelectedIndex;
                }
                if (this.Ckb_BetsJK.Checked)
                {
                    scheme.fnbase_0.string_3 = this.Txt_BetsJK.Text;
                }
            }
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            base.DialogResult = DialogResult.OK;
        }

        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Shared CheckedChanged handler for all four setting checkboxes. It matches the sender and
        /// enables or disables only that setting's input.
        /// </summary>
        private void Ckb_BTPlan_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            bool enabled = checkBox.Checked;
            if (checkBox == this.Ckb_BTPlan)
            {
                this.Txt_BTPlan.Enabled = enabled;
                return;
            }
            if (checkBox == this.Ckb_BTFN)
            {
                this.Cbb_BTFN.Enabled = enabled;
                return;
            }
            if (checkBox == this.Ckb_Unit)
            {
                this.Cbb_Unit.Enabled = enabled;
                return;
            }
            if (checkBox == this.Ckb_BetsJK)
            {
                TextBox txt_BetsJK = this.Txt_BetsJK;
                // The monitoring checkbox also controls the quick-input button, which the designer
                // leaves disabled.
                bool flag = this.Ckb_EditJK.Enabled = enabled;
                txt_BetsJK.Enabled = flag;
            }
        }

        /// <summary>
        /// After OK, the result is read from FrmInputJK's static OutValue rather than from the
        /// instance.
        /// </summary>
        private void Ckb_EditJK_Click(object sender, EventArgs e)
        {
            FrmInputJK frmInputJK = new FrmInputJK();
            if (frmInputJK.ShowDialog() == DialogResult.OK)
            {
                string outValue = FrmInputJK.OutValue;
                this.Txt_BetsJK.Text = outValue;
            }
        }

        private void InitializeComponent()
        {
            this.Pnl_Bottom = new Panel();
            this.Ckb_Cancel = new CheckBox();
            this.Ckb_Ok = new CheckBox();
            this.Pnl_Top = new Panel();
            this.Ckb_EditJK = new CheckBox();
            this.Txt_BTPlan = new TextBox();
            this.Txt_BetsJK = new TextBox();
            this.Ckb_BetsJK = new CheckBox();
            this.Cbb_Unit = new ComboBox();
            this.Cbb_BTFN = new ComboBox();
            this.Ckb_Unit = new CheckBox();
            this.Ckb_BTFN = new CheckBox();
            this.Ckb_BTPlan = new CheckBox();
            this.button1 = new Button();
            this.Pnl_Bottom.SuspendLayout();
            this.Pnl_Top.SuspendLayout();
            base.SuspendLayout();
            this.Pnl_Bottom.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Controls.Add(this.button1);
            this.Pnl_Bottom.Dock = DockStyle.Bottom;
            this.Pnl_Bottom.Location = new global::System.Drawing.Point(0, 188);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new global::System.Drawing.Size(464, 35);
            this.Pnl_Bottom.TabIndex = 10;
            this.Ckb_Cancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.Ckb_Cancel.Appearance = Appearance.Button;
            this.Ckb_Cancel.AutoCheck = false;
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.FlatStyle = FlatStyle.Flat;
            this.Ckb_Cancel.Image = Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new global::System.Drawing.Point(398, 4);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new global::System.Drawing.Size(60, 25);
            this.Ckb_Cancel.TabIndex = 159;
            this.Ckb_Cancel.Text = "取消";
            this.Ckb_Cancel.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Cancel.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Click += new EventHandler(this.Ckb_Cancel_Click);
            this.Ckb_Ok.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.Ckb_Ok.Appearance = Appearance.Button;
            this.Ckb_Ok.AutoCheck = false;
            this.Ckb_Ok.FlatAppearance.BorderSize = 0;
            this.Ckb_Ok.FlatStyle = FlatStyle.Flat;
            this.Ckb_Ok.Image = Resources.OkRound;
            this.Ckb_Ok.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new global::System.Drawing.Point(332, 4);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new global::System.Drawing.Size(60, 25);
            this.Ckb_Ok.TabIndex = 158;
            this.Ckb_Ok.Text = "确定";
            this.Ckb_Ok.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new EventHandler(this.Ckb_Ok_Click);
            this.button1.Location = new global::System.Drawing.Point(241, 50);
            this.button1.Name = "button1";
            this.button1.Size = new global::System.Drawing.Size(60, 25);
            this.button1.TabIndex = 157;
            this.button1.Text = "button";
            this.button1.Click += new EventHandler(this.Ckb_Ok_Click2);
            this.Pnl_Top.Controls.Add(this.Ckb_EditJK);
            this.Pnl_Top.Controls.Add(this.Txt_BTPlan);
            this.Pnl_Top.Controls.Add(this.Txt_BetsJK);
            this.Pnl_Top.Controls.Add(this.Ckb_BetsJK);
            this.Pnl_Top.Controls.Add(this.Cbb_Unit);
            this.Pnl_Top.Controls.Add(this.Cbb_BTFN);
            this.Pnl_Top.Controls.Add(this.Ckb_Unit);
            this.Pnl_Top.Controls.Add(this.Ckb_BTFN);
            this.Pnl_Top.Controls.Add(this.Ckb_BTPlan);
            this.Pnl_Top.Dock = DockStyle.Fill;
            this.Pnl_Top.Location = new global::System.Drawing.Point(0, 0);
            this.Pnl_Top.Name = "Pnl_Top";
            this.Pnl_Top.Size = new global::System.Drawing.Size(464, 188);
            this.Pnl_Top.TabIndex = 164;
            this.Ckb_EditJK.Appearance = Appearance.Button;
            this.Ckb_EditJK.AutoCheck = false;
            this.Ckb_EditJK.Enabled = false;
            this.Ckb_EditJK.FlatAppearance.BorderSize = 0;
            this.Ckb_EditJK.FlatStyle = FlatStyle.Flat;
            this.Ckb_EditJK.Image = Resources.EditHot;
            this.Ckb_EditJK.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_EditJK.Location = new global::System.Drawing.Point(373, 147);
            this.Ckb_EditJK.Name = "Ckb_EditJK";
            this.Ckb_EditJK.Size = new global::System.Drawing.Size(80, 25);
            this.Ckb_EditJK.TabIndex = 342;
            this.Ckb_EditJK.Text = "快速输入";
            this.Ckb_EditJK.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_EditJK.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Ckb_EditJK.UseVisualStyleBackColor = true;
            this.Ckb_EditJK.Click += new EventHandler(this.Ckb_EditJK_Click);
            this.Txt_BTPlan.Enabled = false;
            this.Txt_BTPlan.Location = new global::System.Drawing.Point(103, 13);
            this.Txt_BTPlan.Name = "Txt_BTPlan";
            this.Txt_BTPlan.Size = new global::System.Drawing.Size(350, 23);
            this.Txt_BTPlan.TabIndex = 319;
            this.Txt_BetsJK.Enabled = false;
            this.Txt_BetsJK.Location = new global::System.Drawing.Point(103, 148);
            this.Txt_BetsJK.Name = "Txt_BetsJK";
            this.Txt_BetsJK.Size = new global::System.Drawing.Size(264, 23);
            this.Txt_BetsJK.TabIndex = 318;
            this.Ckb_BetsJK.AutoSize = true;
            this.Ckb_BetsJK.Location = new global::System.Drawing.Point(10, 150);
            this.Ckb_BetsJK.Name = "Ckb_BetsJK";
            this.Ckb_BetsJK.Size = new global::System.Drawing.Size(87, 21);
            this.Ckb_BetsJK.TabIndex = 317;
            this.Ckb_BetsJK.Text = "投注监控：";
            this.Ckb_BetsJK.UseVisualStyleBackColor = true;
            this.Ckb_BetsJK.CheckedChanged += new EventHandler(this.Ckb_BTPlan_CheckedChanged);
            this.Cbb_Unit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Unit.Enabled = false;
            this.Cbb_Unit.FormattingEnabled = true;
            this.Cbb_Unit.Items.AddRange(new object[]
            {
                "圆",
                "角",
                "分",
                "厘"
            });
            this.Cbb_Unit.Location = new global::System.Drawing.Point(103, 103);
            this.Cbb_Unit.Name = "Cbb_Unit";
            this.Cbb_Unit.Size = new global::System.Drawing.Size(110, 25);
            this.Cbb_Unit.TabIndex = 309;
            this.Cbb_BTFN.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_BTFN.Enabled = false;
            this.Cbb_BTFN.FormattingEnabled = true;
            this.Cbb_BTFN.Location = new global::System.Drawing.Point(103, 58);
            this.Cbb_BTFN.Name = "Cbb_BTFN";
            this.Cbb_BTFN.Size = new global::System.Drawing.Size(110, 25);
            this.Cbb_BTFN.TabIndex = 308;
            this.Ckb_Unit.AutoSize = true;
            this.Ckb_Unit.Location = new global::System.Drawing.Point(10, 105);
            this.Ckb_Unit.Name = "Ckb_Unit";
            this.Ckb_Unit.Size = new global::System.Drawing.Size(87, 21);
            this.Ckb_Unit.TabIndex = 189;
            this.Ckb_Unit.Text = "金额模式：";
            this.Ckb_Unit.UseVisualStyleBackColor = true;
            this.Ckb_Unit.CheckedChanged += new EventHandler(this.Ckb_BTPlan_CheckedChanged);
            this.Ckb_BTFN.AutoSize = true;
            this.Ckb_BTFN.Location = new global::System.Drawing.Point(10, 60);
            this.Ckb_BTFN.Name = "Ckb_BTFN";
            this.Ckb_BTFN.Size = new global::System.Drawing.Size(87, 21);
            this.Ckb_BTFN.TabIndex = 187;
            this.Ckb_BTFN.Text = "高级倍投：";
            this.Ckb_BTFN.UseVisualStyleBackColor = true;
            this.Ckb_BTFN.CheckedChanged += new EventHandler(this.Ckb_BTPlan_CheckedChanged);
            this.Ckb_BTPlan.AutoSize = true;
            this.Ckb_BTPlan.Location = new global::System.Drawing.Point(10, 15);
            this.Ckb_BTPlan.Name = "Ckb_BTPlan";
            this.Ckb_BTPlan.Size = new global::System.Drawing.Size(87, 21);
            this.Ckb_BTPlan.TabIndex = 185;
            this.Ckb_BTPlan.Text = "直线倍投：";
            this.Ckb_BTPlan.UseVisualStyleBackColor = true;
            this.Ckb_BTPlan.CheckedChanged += new EventHandler(this.Ckb_BTPlan_CheckedChanged);
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 17f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new global::System.Drawing.Size(464, 223);
            base.Controls.Add(this.Pnl_Top);
            base.Controls.Add(this.Pnl_Bottom);
            base.MaximizeBox = true;
            base.MinimizeBox = true;
            base.AcceptButton = this.button1;
            base.Name = "FrmBatchEdit";
            this.Text = "批量修改方案";
            base.Load += new EventHandler(this.FrmBatchEdit_Load);
            this.Pnl_Bottom.ResumeLayout(false);
            this.Pnl_Top.ResumeLayout(false);
            this.Pnl_Top.PerformLayout();
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Scheme passed to the constructor and used only to prefill the inputs on load; it may be
        /// null.
        /// </summary>
        private Scheme scheme;

        private Panel Pnl_Bottom;

        private Button button1;

        private CheckBox Ckb_Cancel;

        private CheckBox Ckb_Ok;

        private Panel Pnl_Top;

        private CheckBox Ckb_BTPlan;

        private CheckBox Ckb_BTFN;

        private CheckBox Ckb_Unit;

        private ComboBox Cbb_Unit;

        private ComboBox Cbb_BTFN;

        private TextBox Txt_BetsJK;

        private CheckBox Ckb_BetsJK;

        private TextBox Txt_BTPlan;

        private CheckBox Ckb_EditJK;

        private IContainer components = null;
    }
}
