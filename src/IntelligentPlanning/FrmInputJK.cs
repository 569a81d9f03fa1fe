/*
 * Dialog that builds a monitor pattern of 0s and 1s. Choosing 连挂 or 连中 and a count fills the box
 * with that many 0s or 1s, and the user may then edit the text freely. Confirming accepts only 0s
 * and 1s and passes the pattern back through the static OutValue.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Quick input of a monitor pattern (0 = miss, 1 = hit, "000" = three misses in a row): pick
    /// 连挂/连中 and a count, or type the pattern.
    /// </summary>
    public class FrmInputJK : ExForm
    {
        // Only set on confirm, so a cancel leaves the previous value.
        public static string OutValue;
        private ComboBox Cbb_JKType;
        private NumericUpDown Nud_JKCount;
        private TextBox Txt_JKValue;

        public FrmInputJK()
        {
            base.Name = "FrmInputJK";
            this.Text = "监控输入";
            base.ClientSize = new Size(300, 110);
            this.Cbb_JKType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 10), Size = new Size(80, 25) };
            this.Cbb_JKType.Items.AddRange(new object[] { "连挂", "连中" });
            this.Nud_JKCount = new NumericUpDown { Location = new Point(100, 10), Size = new Size(60, 25), Minimum = 1, Maximum = 99, Value = 3 };
            this.Txt_JKValue = new TextBox { Location = new Point(12, 42), Size = new Size(276, 25) };
            base.Controls.AddRange(new Control[] { this.Cbb_JKType, this.Nud_JKCount, new Label { Text = "期", AutoSize = true, Location = new Point(165, 14) }, this.Txt_JKValue });
            this.Cbb_JKType.SelectedIndexChanged += this.RefreshValue;
            this.Nud_JKCount.ValueChanged += this.RefreshValue;
            // The handlers are attached before the index is set, so this assignment already fills
            // the box with "000" from the default count of 3.
            this.Cbb_JKType.SelectedIndex = 0;
            base.AddOkCancel(this.Ckb_Ok_Click);
            base.SpecialControlList.Add(this.Cbb_JKType);
        }

        private void RefreshValue(object sender, EventArgs e)
        {
            // Index 1 is 连中 and gives 1s; 连挂 with a count of 4 gives "0000".
            this.Txt_JKValue.Text = new string(this.Cbb_JKType.SelectedIndex == 1 ? '1' : '0', (int)this.Nud_JKCount.Value);
        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            string text = this.Txt_JKValue.Text.Trim();
            // An empty entry, inner spaces or any other character fail the match, so the dialog
            // shows the message and stays open.
            if (!Regex.IsMatch(text, "^[01]+$"))
            {
                Class1.smethod_55("监控只能输入0和1（0表示挂，1表示中）！", true, MessageBoxIcon.Asterisk, "");
                return;
            }
            // Because OutValue is static, it holds the last confirmed pattern across every
            // instance of the dialog.
            FrmInputJK.OutValue = text;
            base.DialogResult = DialogResult.OK;
        }
    }
}
