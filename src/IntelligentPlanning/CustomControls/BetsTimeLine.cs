/*
 * A one-line editor for a scheme's betting time, with two sets of inputs drawn at the same spot: a
 * begin/end range with an end action, and a countdown. RefreshEnabled shows the set that matches
 * the type combo and enables each time picker only while its check box is ticked. SetControlValue
 * and GetControlValue copy the values to and from an FNBase, passing times as "HH:mm" text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Betting time of a scheme: either a time range of the day (时间范围, with what to do past
    /// the end) or a countdown from the first bet (倒计时).
    /// </summary>
    public class BetsTimeLine : UserControl
    {
        /// <summary>
        /// Item order is cast straight to and from ConfigurationStatus.TimeType, so index 0 (时间范围)
        /// and 1 (倒计时) must match that enum's order.
        /// </summary>
        private readonly ComboBox Cbb_TimeType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(3, 5), Size = new Size(75, 25) };
        private readonly CheckBox Ckb_FWBegin = new CheckBox { Text = "开始", AutoSize = true, Location = new Point(85, 7) };
        private readonly DateTimePicker Dtp_FWBegin = NewTimePicker(new Point(137, 5));
        private readonly CheckBox Ckb_FWEnd = new CheckBox { Text = "结束", AutoSize = true, Location = new Point(207, 7) };
        private readonly DateTimePicker Dtp_FWEnd = NewTimePicker(new Point(259, 5));
        /// <summary>
        /// Item order is cast straight to StopBetsType, so the order of items must match the order
        /// of that enum.
        /// </summary>
        private readonly ComboBox Cbb_EndType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(329, 5), Size = new Size(100, 25) };
        /// <summary>
        /// The countdown inputs share their locations with the range inputs; RefreshEnabled keeps
        /// only one set visible.
        /// </summary>
        private readonly CheckBox Ckb_DJS = new CheckBox { Text = "投注", AutoSize = true, Location = new Point(85, 7) };
        private readonly DateTimePicker Dtp_DJS = NewTimePicker(new Point(137, 5));
        private readonly Label Lbl_DJS = new Label { Text = "(时:分)后停止", AutoSize = true, Location = new Point(207, 9) };

        public BetsTimeLine()
        {
            base.Size = new Size(520, 35);
            this.Cbb_TimeType.Items.AddRange(new object[] { "时间范围", "倒计时" });
            this.Cbb_EndType.Items.AddRange(new object[] { "停止投注", "停止加方案" });
            // The handlers are attached only after this, so no refresh runs here; the explicit
            // RefreshEnabled call below sets the first state.
            this.Cbb_TimeType.SelectedIndex = this.Cbb_EndType.SelectedIndex = 0;
            base.Controls.AddRange(new Control[] { this.Cbb_TimeType, this.Ckb_FWBegin, this.Dtp_FWBegin, this.Ckb_FWEnd, this.Dtp_FWEnd, this.Cbb_EndType, this.Ckb_DJS, this.Dtp_DJS, this.Lbl_DJS });
            EventHandler refresh = (s, e) => this.RefreshEnabled();
            this.Cbb_TimeType.SelectedIndexChanged += refresh;
            this.Ckb_FWBegin.CheckedChanged += refresh;
            this.Ckb_FWEnd.CheckedChanged += refresh;
            this.Ckb_DJS.CheckedChanged += refresh;
            this.RefreshEnabled();
        }

        private static DateTimePicker NewTimePicker(Point pLocation)
        {
            // The HH:mm format with an up-down box lets the user edit only the hour and minute.
            // Value still carries a date, but GetControlValue drops it.
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = pLocation, Size = new Size(64, 25) };
        }

        private void RefreshEnabled()
        {
            bool fw = this.Cbb_TimeType.SelectedIndex == 0;
            this.Ckb_FWBegin.Visible = this.Dtp_FWBegin.Visible = this.Ckb_FWEnd.Visible = this.Dtp_FWEnd.Visible = this.Cbb_EndType.Visible = fw;
            this.Ckb_DJS.Visible = this.Dtp_DJS.Visible = this.Lbl_DJS.Visible = !fw;
            this.Dtp_FWBegin.Enabled = this.Ckb_FWBegin.Checked;
            // The end action is enabled only with the end box ticked, since it applies only once
            // an end time is set.
            this.Dtp_FWEnd.Enabled = this.Cbb_EndType.Enabled = this.Ckb_FWEnd.Checked;
            this.Dtp_DJS.Enabled = this.Ckb_DJS.Checked;
        }

        private static DateTime ParseTime(string pTime)
        {
            // Empty, null or unparseable text falls back to DateTime.Today, which is midnight, so
            // the picker shows 00:00.
            return DateTime.TryParse(pTime, out DateTime time) ? time : DateTime.Today;
        }

        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            // A stored value outside the combo's items makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            this.Cbb_TimeType.SelectedIndex = (int)pInfo.BetsTimeType;
            this.Ckb_FWBegin.Checked = pInfo.FWBeginSelect;
            this.Dtp_FWBegin.Value = ParseTime(pInfo.FWBeginTime);
            this.Ckb_FWEnd.Checked = pInfo.FWEndSelect;
            this.Dtp_FWEnd.Value = ParseTime(pInfo.FWEndTime);
            this.Cbb_EndType.SelectedIndex = (int)pInfo.EndType;
            this.Ckb_DJS.Checked = pInfo.DJSSelect;
            this.Dtp_DJS.Value = ParseTime(pInfo.DJSTime);
            // The checkbox changes above already trigger refreshes; this call covers the case
            // where no value actually changed.
            this.RefreshEnabled();
        }

        public void GetControlValue(ref ConfigurationStatus.FNBase pInfo)
        {
            pInfo.BetsTimeType = (ConfigurationStatus.TimeType)this.Cbb_TimeType.SelectedIndex;
            pInfo.FWBeginSelect = this.Ckb_FWBegin.Checked;
            // Only hour and minute are kept; a picker at 09:30 on any day writes "09:30".
            pInfo.FWBeginTime = this.Dtp_FWBegin.Value.ToString("HH:mm");
            pInfo.FWEndSelect = this.Ckb_FWEnd.Checked;
            pInfo.FWEndTime = this.Dtp_FWEnd.Value.ToString("HH:mm");
            pInfo.EndType = (ConfigurationStatus.StopBetsType)this.Cbb_EndType.SelectedIndex;
            pInfo.DJSSelect = this.Ckb_DJS.Checked;
            pInfo.DJSTime = this.Dtp_DJS.Value.ToString("HH:mm");
        }
    }
}
