using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
	public partial class ConfigurationStatus
	{
		/// <summary>Input of a history back-test (LS tab).</summary>
		public class LSData
		{
			public string LotteryName = "";
			public string LotteryID = "";
			public bool IsBJ;
			public DateTime Date;
			public int LSBJTypeIndex;
			public bool BJExpectSelect;
			public int BJExpectValue;
			public bool RefreshControl;
			public Scheme SchemeInfo;
			public List<LSDataView> ViewList = new List<LSDataView>();
		}

		/// <summary>One row of the LS grid; streaks are kept as text, "" when there is none.</summary>
		public class LSDataView
		{
			public string ZuKey = "";
			public string Value = "";
			public string LZExpect = "";
			public string string_0 = "";
			public string LGExpect = "";
			public string PerExpect = "";
			public string TodayExpect = "";
			public string YesterdayExpect = "";
			public string WeekExpect = "";
			public bool IsBJ;

			/// <summary>The number of a streak text; 0 for "".</summary>
			public static int GetNum(string pValue)
			{
				int.TryParse(pValue, out int result);
				return result;
			}
		}

		/// <summary>One entry of a miss-streak list: issue, streak length, date.</summary>
		public class ExpectCount
		{
			public string Expect;
			public int Count;
			public string Data;

			public ExpectCount(string pExpect, int pCount, string pData)
			{
				Expect = pExpect;
				Count = pCount;
				Data = pData;
			}
		}

		/// <summary>Input of a statistics run (TJ tab).</summary>
		public class TJData
		{
			public string LotteryName = "";
			public string LotteryID = "";
			public string FNName = "";
			public double Prize;
			public bool IsReset;
			public DateTime StartDate;
			public DateTime EndDate;
			public string StartTime = "";
			public string EndTime = "";
			public bool TimeSelect;
			public LSData lsdata_0;
		}

		/// <summary>One day (or the total row) of the TJ statistics.</summary>
		public class TJDataView1
		{
			public string Date;
			public int BetsCount;
			public int YesCount;
			public int NoCount;
			public double MaxYL;
			public double MaxKS;
			public double XZMoney;
			public double Gain;
			public int MaxLC;
			public int ZRCount;

			/// <summary>Blow-through number -> "key|firstTime-lastTime|rows".</summary>
			public Dictionary<string, string> ZRDic = new Dictionary<string, string>();

			public TJDataView1(string pDate)
			{
				Date = pDate;
			}

			/// <summary>Times of the day's blow-throughs.</summary>
			public string ZRValue => string.Join(",", ZRDic.Values.Select(t => t.Split('|')[1]));
		}

		/// <summary>One issue of the TJ statistics.</summary>
		public class TJDataView2
		{
			public string Expect = "";
			public string Date = "";
			public string Time = "";
			public List<string> CodeList = new List<string>();
			public double Gain1;
			public double Gain2;
			public double Gain3;
			public Dictionary<string, SCPlan> ValueDic = new Dictionary<string, SCPlan>();
		}

		/// <summary>Gain of one issue (期数盈亏).</summary>
		public class QSGain
		{
			public double Money;
			public double Gain;
			public double TotalMoney;
			public double TotalGain;
			public int FNCount;
		}

		/// <summary>A tab page in the visibility list, saved as "Name|Selected|Index".</summary>
		public class ShowTap
		{
			public string Name;
			public bool Selected;
			public int Index;

			public ShowTap(string pName, bool pSelected, int pIndex)
			{
				Name = pName;
				Selected = pSelected;
				Index = pIndex;
			}

			/// <summary>Reads GetValue's text; Name stays null when the text is not valid.</summary>
			public ShowTap(string pValue)
			{
				string[] array = pValue.Split('|');
				if (array.Length == 3 && bool.TryParse(array[1], out Selected) && int.TryParse(array[2], out Index))
				{
					Name = array[0];
				}
			}

			public string GetValue()
			{
				return string.Format("{0}|{1}|{2}", Name, Selected, Index);
			}
		}
	}
}
