using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
	/// <summary>倍投计算: the smallest multiple each issue so that a win covers all stakes so far plus the minimum gain and rate.</summary>
	public class BTCount : TimesCountBase
	{
		private readonly NumericUpDown Nm_Expect;

		private readonly NumericUpDown Nm_MinRate;

		public BTCount()
		{
			Nm_Expect = AddNumber("期数：", 10m, 1m, 1000m, 0);
			Nm_MinRate = AddNumber("最低利润率%：", 0m, 0m, 10000m, 0);
			AddButtons();
		}

		/// <summary>A scheme's own times plan ("1,2,4") to show instead of a worked-out list, once.</summary>
		private string plan = "";

		public void RefreshBTList()
		{
			CountMoneyMain();
		}

		/// <summary>Shows the money of each step of a times plan.</summary>
		public void CountMoneyMain(string pPlan)
		{
			plan = pPlan ?? "";
			CountMoneyMain();
		}

		protected override string CountTimes()
		{
			double total = 0.0;
			string[] planTimes = plan.Split(new[] { ',', '，', ' ' }, StringSplitOptions.RemoveEmptyEntries);
			plan = "";
			if (planTimes.Length > 0)
			{
				foreach (string text in planTimes)
				{
					if (!double.TryParse(text, out double times))
					{
						TimesList.Clear();
						return "倍投计划【" + text + "】不是数字！";
					}
					total = AddRow(times, total).TotalMoney;
				}
				return "";
			}
			double rate = (double)Nm_MinRate.Value / 100.0;
			double gain = (double)Nm_MinGain.Value;
			double unit = UnitMoney;
			double bet = BetMoney(1.0) / unit;
			double prize = WinMoney(1.0) / unit;
			if (prize <= bet * (1.0 + rate))
			{
				return "奖金不足以达到最低利润率，无法计算！";
			}
			for (int i = 0; i < (int)Nm_Expect.Value; i++)
			{
				// win - (total + stake) >= gain, and >= rate * (total + stake).
				double byGain = (total + gain) / (unit * (prize - bet));
				double byRate = total * (1.0 + rate) / (unit * (prize - bet * (1.0 + rate)));
				double times = Math.Ceiling(Math.Max((double)Nm_Begin.Value, Math.Max(byGain, byRate)) - 1e-9);
				total = AddRow(times, total).TotalMoney;
			}
			return "";
		}

		protected override void ImportTimes()
		{
			if (CheckImport())
			{
				Class11.bttoBTFNDelegate_0(TimesList);
			}
		}
	}
}
