/*
 * Dialog that edits one round of a times scheme. The three numeric rows and the two jump options
 * start from the given round. Confirming writes the values to that round and hands it to the
 * caller through the static OutValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Edits one round of a times scheme: its times and the rounds a hit or a miss jumps to, or
    /// the lists of rounds tried in turn after a gain (盈利跳转) or a loss (亏损跳转).
    /// </summary>
    public class FrmTimesInput : ExForm
    {
        // The edited round, set only on confirm.
        public static ConfigurationStatus.TimesScheme OutValue;
        /// <summary>
        /// Nothing is written to this round before OK, so a cancel changes none of its fields.
        /// </summary>
        private ConfigurationStatus.TimesScheme timesScheme;
        private NumericUpDown Nud_Times;
        private NumericUpDown Nud_YesAfter;
        private NumericUpDown Nud_NoAfter;
        private CheckBox Ckb_YLTZ;
        private TextBox Txt_YLAfter;
        private CheckBox Ckb_KSTZ;
        private TextBox Txt_KSAfter;

        public FrmTimesInput(ConfigurationStatus.TimesScheme pTimesScheme, bool pIsAdd)
        {
            this.timesScheme = pTimesScheme;
            base.Name = "FrmTimesInput";
            // The title tells adding from editing and names the round by its ID, for example
            // 添加第3局.
            this.Text = string.Format("{0}第{1}局", pIsAdd ? "添加" : "修改", pTimesScheme.ID);
            base.ClientSize = new Size(250, 200);
            this.Nud_Times = this.AddRow("倍数：", 10, pTimesScheme.Times);
            this.Nud_YesAfter = this.AddRow("中后跳转局数：", 40, pTimesScheme.YesAfter);
            this.Nud_NoAfter = this.AddRow("挂后跳转局数：", 70, pTimesScheme.NoAfter);
            this.Ckb_YLTZ = new CheckBox { Text = "盈利跳转", AutoSize = true, Location = new Point(12, 102), Checked = pTimesScheme.IsYLTZ };
            this.Txt_YLAfter = new TextBox { Location = new Point(120, 100), Size = new Size(110, 25), Text = pTimesScheme.YLAfter };
            this.Ckb_KSTZ = new CheckBox { Text = "亏损跳转", AutoSize = true, Location = new Point(12, 132), Checked = pTimesScheme.IsKSTZ };
            this.Txt_KSAfter = new TextBox { Location = new Point(120, 130), Size = new Size(110, 25), Text = pTimesScheme.KSAfter };
            base.Controls.AddRange(new Control[] { this.Ckb_YLTZ, this.Txt_YLAfter, this.Ckb_KSTZ, this.Txt_KSAfter });
            base.AddOkCancel(this.Ckb_Ok_Click);
        }

        private NumericUpDown AddRow(string pText, int pTop, int pValue)
        {
            // All three numbers run from 1 to 1,000,000, so a jump target of 0 cannot be entered.
            NumericUpDown box = new NumericUpDown { Location = new Point(120, pTop), Size = new Size(110, 25), Minimum = 1, Maximum = 1000000 };
            // A stored value below 1, such as 0 in a new round, is raised to 1 to fit the range. A
            // value above the maximum would still make the Value setter throw.
            box.Value = Math.Max(1, pValue);
            base.Controls.Add(new Label { Text = pText, AutoSize = true, Location = new Point(12, pTop + 3) });
            base.Controls.Add(box);
            return box;
        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            this.timesScheme.Times = (int)this.Nud_Times.Value;
            this.timesScheme.YesAfter = (int)this.Nud_YesAfter.Value;
            this.timesScheme.NoAfter = (int)this.Nud_NoAfter.Value;
            this.timesScheme.IsYLTZ = this.Ckb_YLTZ.Checked;
            // The jump lists are saved as trimmed text with no format check, even when their box
            // is unticked.
            this.timesScheme.YLAfter = this.Txt_YLAfter.Text.Trim();
            this.timesScheme.IsKSTZ = this.Ckb_KSTZ.Checked;
            this.timesScheme.KSAfter = this.Txt_KSAfter.Text.Trim();
            // OutValue is static, so the caller reads it after ShowDialog returns, and it keeps
            // the last confirmed round until the next OK.
            FrmTimesInput.OutValue = this.timesScheme;
            base.DialogResult = DialogResult.OK;
        }
    }
}
