/*
 * Resizable dialog filled by a read-only, multiline text box that holds the given numbers, titled
 * with the play info. The window background stops the read-only text from looking greyed out. OK
 * and Cancel both just close the dialog.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Shows a plan's bet numbers, read-only so they can be selected and copied.
    /// </summary>
    public class FrmViewValue : ExForm
    {
        public TextBox Txt_Value;

        public FrmViewValue(string pValue, string pPlayInfo)
        {
            base.Name = "FrmViewValue";
            this.Text = "查看号码【" + pPlayInfo + "】";
            base.ClientSize = new Size(420, 300);
            base.FormBorderStyle = FormBorderStyle.Sizable;
            this.Txt_Value = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, BackColor = SystemColors.Window, Text = pValue };
            base.Controls.Add(this.Txt_Value);
            base.AddOkCancel((s, e) => base.Close());
            this.Txt_Value.BringToFront();
        }
    }
}
