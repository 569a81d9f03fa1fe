/*
 * Shows one extra application as two docked labels: a hint line and a link that opens its address.
 * LoadData fills both from a MoreAppData, and a click starts the address with Process.Start.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Page of one extra application from the server's settings: its hint and a link that opens
    /// its address in the browser.
    /// </summary>
    public class MoreAppLine : UserControl
    {
        private readonly Label Lbl_Hint = new Label { Dock = DockStyle.Top, Height = 40, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };
        private readonly LinkLabel Lbl_Url = new LinkLabel { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0) };

        public MoreAppLine()
        {
            base.Font = new Font("微软雅黑", 9f);
            base.Height = 75;
            // Adding Lbl_Url first puts Lbl_Hint on top, because WinForms docks the last-added
            // control first. The control's height of 75 fits 40 + 30.
            base.Controls.Add(this.Lbl_Url);
            base.Controls.Add(this.Lbl_Hint);
            this.Lbl_Url.LinkClicked += this.Lbl_Url_LinkClicked;
        }

        public void LoadData(ConfigurationStatus.MoreAppData pData)
        {
            // An empty Hint falls back to ViewName, and an empty Url hides the link.
            this.Lbl_Hint.Text = pData.Hint != "" ? pData.Hint : pData.ViewName;
            this.Lbl_Url.Text = pData.Url;
            this.Lbl_Url.Visible = pData.Url != "";
        }

        private void Lbl_Url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any exception from starting the address is caught and ignored, so a bad address
            // makes the click do nothing.
            try { Process.Start(this.Lbl_Url.Text); }
            catch (Exception) { }
        }
    }
}
