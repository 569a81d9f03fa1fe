/*
 * Lists a 黄金分割 multiple series for the chosen number of issues, and hands it on only after
 * CheckImport approves.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
	/// <summary>黄金分割倍投: each multiple is the one before divided by 0.618, rounded up.</summary>
	public class HJFGCount : TimesCountBase
	{
		private readonly NumericUpDown Nm_Expect;

		public HJFGCount() : base(false)
		{
			Nm_Expect = AddNumber("期数：", 10m, 1m, 100m, 0);
			AddButtons();
		}

		protected override string CountTimes()
		{
			double total = 0.0;
			double times = Math.Ceiling((double)Nm_Begin.Value);
			for (int i = 0; i < (int)Nm_Expect.Value; i++)
			{
				total = AddRow(times, total).TotalMoney;
				// The tiny 1e-9 keeps float error from rounding an exact result up one step.
				// Starting from 1, the series is 1, 2, 4, 7, 12…
				times = Math.Ceiling(times / 0.618 - 1e-9);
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
