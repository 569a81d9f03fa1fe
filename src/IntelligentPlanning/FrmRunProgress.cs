/*
 * Borderless window that stays out of the taskbar and is centred on its parent, with a hint label
 * above a marquee bar. Callers can change the text through the public Lbl_Hint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// Small window with a running bar, shown while the main window works.
    /// </summary>
    public class FrmRunProgress : Form
    {
        public Label Lbl_Hint;

        public FrmRunProgress()
        {
            base.Font = new Font("微软雅黑", 9f);
            base.FormBorderStyle = FormBorderStyle.None;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ShowInTaskbar = false;
            base.ClientSize = new Size(300, 60);
            this.Lbl_Hint = new Label { Text = "正在运行，请稍候...", Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleCenter };
            // The marquee style animates by itself, so no code has to advance the bar.
            base.Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(10, 32), Size = new Size(280, 18) });
            base.Controls.Add(this.Lbl_Hint);
        }
    }
}
