using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Betting time of a scheme: either a time range of the day (范围, with what to do past the
    /// end) or a countdown from the first bet (倒计时).
    /// </summary>
    public class BetsTimeLine : UserControl
    {
        private readonly RadioButton Rdb_FW = new RadioButton { Text = "时间范围", AutoSize = true, Location = new Point(3, 5), Checked = true };
        private readonly RadioButton Rdb_DJS = new RadioButton { Text = "倒计时", AutoSize = true, Location = new Point(3, 33) };
        private readonly CheckBox Ckb_FWBegin = new CheckBox { Text = "开始", AutoSize = true, Location = new Point(85, 5) };
        private readonly DateTimePicker Dtp_FWBegin = NewTimePicker(new Point(135, 3));
        private readonly CheckBox Ckb_FWEnd = new CheckBox { Text = "结束", AutoSize = true, Location = new Point(210, 5) };
        private readonly DateTimePicker Dtp_FWEnd = NewTimePicker(new Point(260, 3));
        private readonly ComboBox Cbb_EndType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(335, 3), Size = new Size(95, 25) };
        private readonly CheckBox Ckb_DJS = new CheckBox { Text = "投注", AutoSize = true, Location = new Point(85, 33) };
        private readonly DateTimePicker Dtp_DJS = NewTimePicker(new Point(135, 31));

        public BetsTimeLine()
        {
            base.Size = new Size(435, 58);
            this.Cbb_EndType.Items.AddRange(new object[] { "停止投注", "停止加方案" });
            this.Cbb_EndType.SelectedIndex = 0;
            base.Controls.AddRange(new Control[] { this.Rdb_FW, this.Rdb_DJS, this.Ckb_FWBegin, this.Dtp_FWBegin, this.Ckb_FWEnd, this.Dtp_FWEnd, this.Cbb_EndType, this.Ckb_DJS, this.Dtp_DJS, new Label { Text = "(时:分)后停止", AutoSize = true, Location = new Point(210, 35) } });
            EventHandler refresh = (s, e) => this.RefreshEnabled();
            this.Rdb_FW.CheckedChanged += refresh;
            this.Ckb_FWBegin.CheckedChanged += refresh;
            this.Ckb_FWEnd.CheckedChanged += refresh;
            this.Ckb_DJS.CheckedChanged += refresh;
            this.RefreshEnabled();
        }

        private static DateTimePicker NewTimePicker(Point pLocation)
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true, Location = pLocation, Size = new Size(70, 25) };
        }

        private void RefreshEnabled()
        {
            bool fw = this.Rdb_FW.Checked;
            this.Ckb_FWBegin.Enabled = this.Ckb_FWEnd.Enabled = fw;
            this.Dtp_FWBegin.Enabled = fw && this.Ckb_FWBegin.Checked;
            this.Dtp_FWEnd.Enabled = this.Cbb_EndType.Enabled = fw && this.Ckb_FWEnd.Checked;
            this.Ckb_DJS.Enabled = !fw;
            this.Dtp_DJS.Enabled = !fw && this.Ckb_DJS.Checked;
        }

        private static DateTime ParseTime(string pTime)
        {
            return DateTime.TryParse(pTime, out DateTime time) ? time : DateTime.Today;
        }

        public void SetControlValue(ConfigurationStatus.FNBase pInfo)
        {
            this.Rdb_FW.Checked = pInfo.BetsTimeType == ConfigurationStatus.TimeType.FW;
            this.Rdb_DJS.Checked = !this.Rdb_FW.Checked;
            this.Ckb_FWBegin.Checked = pInfo.FWBeginSelect;
            this.Dtp_FWBegin.Value = ParseTime(pInfo.FWBeginTime);
            this.Ckb_FWEnd.Checked = pInfo.FWEndSelect;
            this.Dtp_FWEnd.Value = ParseTime(pInfo.FWEndTime);
            this.Cbb_EndType.SelectedIndex = (int)pInfo.EndType;
            this.Ckb_DJS.Checked = pInfo.DJSSelect;
            this.Dtp_DJS.Value = ParseTime(pInfo.DJSTime);
            this.RefreshEnabled();
        }

        public void GetControlValue(ref ConfigurationStatus.FNBase pInfo)
        {
            pInfo.BetsTimeType = this.Rdb_FW.Checked ? ConfigurationStatus.TimeType.FW : ConfigurationStatus.TimeType.DJS;
            pInfo.FWBeginSelect = this.Ckb_FWBegin.Checked;
            pInfo.FWBeginTime = this.Dtp_FWBegin.Value.ToString("HH:mm");
            pInfo.FWEndSelect = this.Ckb_FWEnd.Checked;
            pInfo.FWEndTime = this.Dtp_FWEnd.Value.ToString("HH:mm");
            pInfo.EndType = (ConfigurationStatus.StopBetsType)this.Cbb_EndType.SelectedIndex;
            pInfo.DJSSelect = this.Ckb_DJS.Checked;
            pInfo.DJSTime = this.Dtp_DJS.Value.ToString("HH:mm");
        }
    }
}
