using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
	public partial class ConfigurationStatus
	{
		/// <summary>One step (局) of a times scheme: its multiple and where a win or a loss goes next.</summary>
		public class TimesScheme
		{
			public int ID;

			public int Times = 1;

			public int YesAfter = 1;

			public int NoAfter = 1;

			/// <summary>When set, a win jumps by YLAfter ("2,3": step IDs tried in turn) instead of YesAfter.</summary>
			public bool IsYLTZ;

			public string YLAfter = "";

			public bool IsKSTZ;

			public string KSAfter = "";

			public TimesScheme()
			{
			}

			public TimesScheme(int pID)
			{
				ID = pID;
				YesAfter = 1;
				NoAfter = pID + 1;
			}

			[JsonIgnore]
			public List<int> GetYLAfterList => ParseIDList(YLAfter);

			[JsonIgnore]
			public List<int> GetKSAfterList => ParseIDList(KSAfter);

			[JsonIgnore]
			public string AppYesAfter => IsYLTZ ? ("盈利跳转" + YLAfter) : YesAfter.ToString();

			[JsonIgnore]
			public string AppNoAfter => IsKSTZ ? ("亏损跳转" + KSAfter) : NoAfter.ToString();

			private static List<int> ParseIDList(string pValue)
			{
				List<int> list = new List<int>();
				foreach (string item in (pValue ?? "").Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries))
				{
					if (int.TryParse(item.Trim(), out int id))
					{
						list.Add(id);
					}
				}
				return list;
			}
		}

		/// <summary>One row of a BT/TB/HJFG calculation.</summary>
		public class TimesData
		{
			public int Index;

			public double Times;

			public double Money;

			public double TotalMoney;

			public double WinMoney;

			public double Gain => WinMoney - TotalMoney;

			public double GainRate => TotalMoney == 0.0 ? 0.0 : Gain / TotalMoney;
		}

		/// <summary>Shape of a 推波 (TB) list: Cycle rounds of TBCycle steps.</summary>
		public class TimesCount
		{
			public int Cycle = 1;

			public int TBCycle = 1;
		}

		/// <summary>Times used by one bets scheme: a plan list of multiples, or the steps of a times scheme (FN).</summary>
		public class SCTimesCount
		{
			public int Cycle = 1;

			public SCUnitType Unit;

			public int UnitIndex = 1;

			public SCTimesType BTType;

			public string FNName = "";

			public List<TimesScheme> list_0 = new List<TimesScheme>();

			public Dictionary<string, List<double>> TimesList = new Dictionary<string, List<double>>();

			public Dictionary<string, FBType> FBList = new Dictionary<string, FBType>();

			/// <summary>Multiples of the times scheme's steps, by step ID.</summary>
			public List<double> GetFNTimesList => list_0.OrderBy(t => t.ID).Select(t => (double)t.Times).ToList();

			/// <summary>A copy of TimesList, so a plan can change its own multiples.</summary>
			public Dictionary<string, List<double>> GetBetsTimesList => TimesList.ToDictionary(t => t.Key, t => new List<double>(t.Value));
		}

		/// <summary>A times scheme (倍投方案) saved as one JSON file.</summary>
		public class GJBTScheme
		{
			public List<TimesScheme> TimesSchemeList;

			public bool IsYHandCode;

			public bool IsShowNumber;

			/// <summary>Encoded share code of the user that made the scheme; "" for one's own.</summary>
			public string SchemeCreator = "";

			public GJBTScheme(List<TimesScheme> pTimesSchemeList, bool pIsYHandCode, bool pIsShowNumber, string pSchemeCreator)
			{
				TimesSchemeList = pTimesSchemeList ?? new List<TimesScheme>();
				IsYHandCode = pIsYHandCode;
				IsShowNumber = pIsShowNumber;
				SchemeCreator = pSchemeCreator ?? "";
			}

			/// <summary>A downloaded scheme of another user with its steps hidden.</summary>
			[JsonIgnore]
			public bool IsViewFNEncrypt => IsYHandCode && SchemeCreator != "" && SchemeCreator != ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID);

			public string GetFileValue()
			{
				return JsonConvert.SerializeObject(this);
			}

			/// <summary>Reads GetFileValue's text; null when it is not a times scheme.</summary>
			public static GJBTScheme GetBTFNByFileValue(string pValue)
			{
				try
				{
					GJBTScheme scheme = JsonConvert.DeserializeObject<GJBTScheme>(pValue);
					return scheme?.TimesSchemeList == null ? null : scheme;
				}
				catch
				{
					return null;
				}
			}
		}
	}
}
