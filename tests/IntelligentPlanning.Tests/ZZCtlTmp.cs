using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IntelligentPlanning;
using Xunit;
using Xunit.Abstractions;
public class ZZCtlTmp
{
	private readonly ITestOutputHelper o;
	public ZZCtlTmp(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void QSGain()
	{
		for (int i = 1; i <= 20; i++) AppInfo.QSGainDict["2024" + i.ToString("000")] = new ConfigurationStatus.QSGain { Money = i, Gain = i % 3 - 1, TotalMoney = i * 2, TotalGain = i - 5, FNCount = 2 };
		if (Class11.configurationStatus_0 == null) Class11.configurationStatus_0 = new ConfigurationStatus(new System.Collections.Generic.List<string>());
		Class11.configurationStatus_0.Lottery = new ConfigurationStatus.LotteryConfig(default(ConfigurationStatus.LotteryType)) { Name = "测试彩" };
		FrmQSGain f = new FrmQSGain();
		((ComboBox)typeof(FrmQSGain).GetField("Cbb_Series", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).SelectedIndex = 2; ((ComboBox)typeof(FrmQSGain).GetField("Cbb_FilteExpect2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = "";
		f.Show();
		Application.DoEvents();
		var chart = (DevExpress.XtraCharts.ChartControl)typeof(FrmQSGain).GetField("chartControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		o.WriteLine("series " + chart.Series.Count + " visible " + string.Join(",", chart.Series.Select(s => s.Name + ":" + s.Visible)) + " size " + chart.Size);
		using (Bitmap b = new Bitmap(chart.Width, chart.Height)) { chart.DrawToBitmap(b, new Rectangle(0, 0, chart.Width, chart.Height)); b.Save("/tmp/ctl_chart.png"); }
		int hits = 0;
		for (int x = 0; x < chart.Width; x += 2) for (int y = 0; y < chart.Height; y += 2) { var h = chart.CalcHitInfo(new Point(x, y)); if (h.SeriesPoint != null) hits++; }
		o.WriteLine("hit pixels " + hits);
		var grid = (DataGridView)typeof(FrmQSGain).GetField("Egv_QSGainList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		o.WriteLine("rows " + grid.RowCount); o.WriteLine(" cell " + grid.Rows[0].Cells[0].Value + " " + grid.Rows[19].Cells[4].Value);
		using (Bitmap b = new Bitmap(f.Width, f.Height)) { f.DrawToBitmap(b, new Rectangle(0, 0, f.Width, f.Height)); b.Save("/tmp/ctl_form.png"); }
		f.Close();
	}
}
