using System;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning.CustomControls
{
	/// <summary>
	/// 推波计算: Cycle rounds of TBCycle steps. A win moves on in the round with the multiple times
	/// Nm_Rate; a loss starts the next round, whose first step wins back the worst loss so far plus
	/// the minimum gain. Multiples keep two decimals (the import stores them times 100).
	/// </summary>
	public class TBCount : TimesCountBase
	{
		private readonly NumericUpDown Nm_TBCycle;

		private readonly NumericUpDown Nm_Cycle;

		private readonly NumericUpDown Nm_Rate;

		public TBCount()
		{
			Nm_TBCycle = AddNumber("每轮期数：", 3m, 1m, 50m, 0);
			Nm_Cycle = AddNumber("轮数：", 3m, 1m, 50m, 0);
			Nm_Rate = AddNumber("推波倍率：", 2m, 1m, 100m, 2);
			AddButtons();
		}

		protected override string CountTimes()
		{
			double loss = 0.0;
			double net = NetMoney;
			for (int i = 0; i < (int)Nm_Cycle.Value; i++)
			{
				double first = Math.Max((double)Nm_Begin.Value, Math.Ceiling((loss + (double)Nm_MinGain.Value) / net * 100.0 - 1e-9) / 100.0);
				double won = 0.0;
				double worst = double.MaxValue;
				for (int j = 0; j < (int)Nm_TBCycle.Value; j++)
				{
					double times = Math.Round(first * Math.Pow((double)Nm_Rate.Value, j), 2);
					TimesData data = AddRow(times, loss);
					// Losing at this step keeps the wins of the steps before it.
					worst = Math.Min(worst, won - data.Money);
					won += times * net;
				}
				loss = Math.Max(0.0, loss - worst);
			}
			return "";
		}

		protected override void ImportTimes()
		{
			if (CheckImport())
			{
				Class11.tbtoBTFNDelegate_0(TimesList, new TimesCount { Cycle = (int)Nm_Cycle.Value, TBCycle = (int)Nm_TBCycle.Value });
			}
		}
	}
}
