using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning.CustomControls
{
	/// <summary>
	/// Shared part of the BT/TB/HJFG calculators: prize, bet count and unit inputs, the result grid and
	/// the import button. One bet costs 2 元 at unit 元; a win pays Prize a bet at unit 元.
	/// </summary>
	public abstract class TimesCountBase : UserControl
	{
		protected readonly FlowLayoutPanel Pnl_Top = new FlowLayoutPanel();

		protected readonly NumericUpDown Nm_Prize;

		protected readonly NumericUpDown Nm_Count;

		protected readonly ComboBox Cbb_Unit = new ComboBox();

		protected readonly NumericUpDown Nm_Begin;

		protected readonly NumericUpDown Nm_MinGain;

		protected readonly Label Lbl_Lottery = new Label();

		protected readonly DataGridView Dgv_Times = new DataGridView();

		protected List<TimesData> TimesList = new List<TimesData>();

		protected TimesCountBase(bool pMinGain = true)
		{
			Pnl_Top.Dock = DockStyle.Top;
			Pnl_Top.AutoSize = true;
			Pnl_Top.Padding = new Padding(4);
			Lbl_Lottery.AutoSize = true;
			Lbl_Lottery.Margin = new Padding(3, 6, 12, 3);
			Pnl_Top.Controls.Add(Lbl_Lottery);
			Nm_Prize = AddNumber("奖金：", 19.5m, 0.001m, 1000000m, 3);
			Nm_Count = AddNumber("注数：", 1m, 1m, 100000m, 0);
			AddLabel("单位：");
			Cbb_Unit.DropDownStyle = ComboBoxStyle.DropDownList;
			Cbb_Unit.Items.AddRange(new object[] { "元", "角", "分", "厘" });
			Cbb_Unit.SelectedIndex = 0;
			Cbb_Unit.Width = 50;
			Pnl_Top.Controls.Add(Cbb_Unit);
			Nm_Begin = AddNumber("起始倍数：", 1m, 0.01m, 100000m, 2);
			Nm_MinGain = pMinGain ? AddNumber("最低盈利：", 1m, 0m, 1000000m, 2) : null;
			Dgv_Times.Dock = DockStyle.Fill;
			Dgv_Times.ReadOnly = true;
			Dgv_Times.AllowUserToAddRows = false;
			Dgv_Times.RowHeadersVisible = false;
			Dgv_Times.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			Dgv_Times.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			foreach (string text in new[] { "期数", "倍数", "当期投入", "累计投入", "中奖金额", "盈利", "盈利率" })
			{
				Dgv_Times.Columns.Add(text, text);
			}
			Controls.Add(Dgv_Times);
			Controls.Add(Pnl_Top);
		}

		/// <summary>Adds the count and import buttons after the inputs of the subclass.</summary>
		protected void AddButtons()
		{
			Button count = new Button { Text = "计算", AutoSize = true };
			count.Click += (s, e) => CountMoneyMain();
			Button import = new Button { Text = "导入倍投", AutoSize = true };
			import.Click += (s, e) => ImportTimes();
			Pnl_Top.Controls.Add(count);
			Pnl_Top.Controls.Add(import);
		}

		protected void AddLabel(string pText)
		{
			Pnl_Top.Controls.Add(new Label { Text = pText, AutoSize = true, Margin = new Padding(3, 6, 0, 3) });
		}

		protected NumericUpDown AddNumber(string pText, decimal pValue, decimal pMin, decimal pMax, int pDecimals)
		{
			AddLabel(pText);
			NumericUpDown number = new NumericUpDown { Minimum = pMin, Maximum = pMax, DecimalPlaces = pDecimals, Value = pValue, Width = 80 };
			number.Increment = pDecimals == 0 ? 1m : 0.1m;
			Pnl_Top.Controls.Add(number);
			return number;
		}

		/// <summary>Money of one times at the chosen unit: 1, 0.1, 0.01 or 0.001 元.</summary>
		protected double UnitMoney => Math.Pow(10.0, -Cbb_Unit.SelectedIndex);

		protected double BetMoney(double pTimes) => pTimes * (double)Nm_Count.Value * 2.0 * UnitMoney;

		protected double WinMoney(double pTimes) => pTimes * (double)Nm_Prize.Value * UnitMoney;

		/// <summary>The win of one times less its stake; at most 0 when the play cannot gain.</summary>
		protected double NetMoney => WinMoney(1.0) - BetMoney(1.0);

		/// <summary>Works out TimesList; returns "" or the reason it cannot.</summary>
		protected abstract string CountTimes();

		protected abstract void ImportTimes();

		/// <summary>Recounts the list for the current lottery and shows it.</summary>
		public void CountMoneyMain()
		{
			LotteryConfig lottery = Class11.configurationStatus_0?.Lottery;
			Lbl_Lottery.Text = lottery == null ? "" : ("彩种：" + lottery.Name);
			TimesList = new List<TimesData>();
			string error = NetMoney <= 0.0 ? "奖金不足以覆盖投注金额，无法计算！" : CountTimes();
			Dgv_Times.Rows.Clear();
			foreach (TimesData data in TimesList)
			{
				Dgv_Times.Rows.Add(data.Index, data.Times, data.Money.ToString("0.###"), data.TotalMoney.ToString("0.###"),
					data.WinMoney.ToString("0.###"), data.Gain.ToString("0.###"), data.GainRate.ToString("P2"));
			}
			if (error != "")
			{
				Dgv_Times.Rows.Clear();
				Class1.smethod_55(error, true);
			}
		}

		/// <summary>Adds a row whose stake follows the rows before it.</summary>
		protected TimesData AddRow(double pTimes, double pTotalBefore)
		{
			TimesData data = new TimesData
			{
				Index = TimesList.Count + 1,
				Times = pTimes,
				Money = BetMoney(pTimes),
				WinMoney = WinMoney(pTimes)
			};
			data.TotalMoney = pTotalBefore + data.Money;
			TimesList.Add(data);
			return data;
		}

		protected bool CheckImport()
		{
			if (TimesList.Count == 0)
			{
				Class1.smethod_55("请先计算倍数！", true);
				return false;
			}
			return true;
		}
	}
}
