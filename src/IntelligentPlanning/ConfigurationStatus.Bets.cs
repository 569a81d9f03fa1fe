using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IntelligentPlanning
{
	public partial class ConfigurationStatus
	{
		/// <summary>Saves public fields and settable properties only; FNBase subclasses keep their type name.</summary>
		private class Class_Bets : DefaultContractResolver, ISerializationBinder
		{
			private static readonly Class_Bets Instance = new Class_Bets();

			public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
			{
				ContractResolver = Instance,
				SerializationBinder = Instance,
				TypeNameHandling = TypeNameHandling.Auto,
				ObjectCreationHandling = ObjectCreationHandling.Replace,
				NullValueHandling = NullValueHandling.Ignore
			};

			// Type names are kept without the assembly; only ConfigurationStatus' own types are read back (shared files come from others).
			public Type BindToType(string assemblyName, string typeName)
			{
				Type type = typeof(ConfigurationStatus).Assembly.GetType(typeName);
				return (type?.DeclaringType == typeof(ConfigurationStatus)) ? type : null;
			}

			public void BindToName(Type serializedType, out string assemblyName, out string typeName)
			{
				assemblyName = null;
				typeName = serializedType.FullName;
			}

			protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
			{
				return base.CreateProperties(type, memberSerialization).Where((JsonProperty p) => p.Writable && !p.Ignored).ToList();
			}

			public static double Sum(Dictionary<string, double> pDic) => pDic.Values.Sum();

			public static string DicToString(Dictionary<string, double> pDic) => string.Join(";", pDic.Select((KeyValuePair<string, double> t) => t.Key + "=" + t.Value.ToString("R", CultureInfo.InvariantCulture)));

			public static void StringToDic(string pValue, Dictionary<string, double> pDic)
			{
				pDic.Clear();
				foreach (string text in (pValue ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					int num = text.LastIndexOf('=');
					if (num > 0 && double.TryParse(text.Substring(num + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
					{
						pDic[text.Substring(0, num)] = value;
					}
				}
			}

			/// <summary>A ";" or "," separated list of numbers; "" gives null.</summary>
			public static List<int> ToIntList(string pValue)
			{
				List<int> list = (pValue ?? "").Split(new char[] { ';', ',', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select((string t) => int.TryParse(t.Trim(), out int n) ? n : -1).Where((int n) => n >= 0).ToList();
				return list.Count == 0 ? null : list;
			}

			public static double ToDouble(string pValue) => double.TryParse(pValue, out double value) ? value : 0.0;

			/// <summary>Moves a bet index one step by the win/lose result: BZFB restarts on a win, ZFB on a loss. True when it runs past the last step (爆底), which restarts it.</summary>
			public static bool NextIndex(Dictionary<string, int> pDic, string pKey, FBType pFB, bool pIsWin, int pCount)
			{
				pDic.TryGetValue(pKey, out int num);
				num = ((pFB == FBType.BZFB) == pIsWin) ? 0 : (num + 1);
				bool result = num >= Math.Max(1, pCount);
				pDic[pKey] = result ? 0 : num;
				return result;
			}
		}

		/// <summary>Codes of one group (ZuKey) of a scheme for one issue, and its result.</summary>
		public class BetsCode
		{
			public List<string> CodeList = new List<string>();

			public bool IsWin;

			public bool IsCancel;

			public BetsCode()
			{
			}

			public BetsCode(List<string> pCodeList)
			{
				CodeList = pCodeList ?? new List<string>();
			}
		}

		/// <summary>A saved scheme: its name, kind (CHType) and the FN data in fnbase_0.</summary>
		public class Scheme
		{
			private static readonly Dictionary<string, SchemeCHType> CHTypeDic = new Dictionary<string, SchemeCHType>
			{
				{ "开某投某", SchemeCHType.KMTM }, { "遗漏出号", SchemeCHType.YLCH }, { "足迹出号", SchemeCHType.ZJCH }, { "高级定码轮换", SchemeCHType.GJDMLH },
				{ "随机出号", SchemeCHType.SJCH }, { "外接计划", SchemeCHType.WJJH }, { "冷热温出号", SchemeCHType.LRWCH }, { "高级开某投某", SchemeCHType.GJKMTM },
				{ "龙虎开某投某", SchemeCHType.LHKMTM }, { "定码轮换", SchemeCHType.DMLH }, { "固定取码", SchemeCHType.GDQM }, { "超级开某投某", SchemeCHType.CJKMTM },
				{ "组合方案出号", SchemeCHType.ZHFNCH }, { "组合方案轮投", SchemeCHType.ZHFNLT }, { "方案排行", SchemeCHType.FNPH }, { "内置计划", SchemeCHType.NZJH }
			};

			public string Name = "";

			public string CHType = "";

			public bool Selected;

			/// <summary>Text a combination scheme hands on to its children.</summary>
			public string String_1 = "";

			public bool IsEncrypt;

			/// <summary>Encoded share code of the user that made the scheme.</summary>
			public string SchemeCreator = "";

			public FNBase fnbase_0;

			[JsonIgnore]
			public bool IsInputPW;

			public Scheme()
			{
			}

			/// <summary>A scheme of kind pCHType whose FN data is read from pFNValue (file text), else new unless pNoFN.</summary>
			public Scheme(bool pSelected, string pName, string pCHType, string pString1, bool pIsEncrypt, bool pIsInputPW, bool pNoFN, string pFNValue, string pName2, string pSchemeCreator)
			{
				Selected = pSelected;
				Name = pName;
				CHType = pCHType;
				String_1 = pString1 ?? "";
				IsEncrypt = pIsEncrypt;
				IsInputPW = pIsInputPW;
				SchemeCreator = pSchemeCreator ?? "";
				if (pFNValue != "")
				{
					fnbase_0 = GetSchemeByFileValue(pFNValue, pName2)?.fnbase_0;
				}
				if (fnbase_0 == null && !pNoFN)
				{
					// The FN class of a kind is named "FN" + the SchemeCHType name, e.g. FNKMTM.
					Type type = typeof(ConfigurationStatus).GetNestedType("FN" + FNCHType);
					if (type != null && typeof(FNBase).IsAssignableFrom(type) && !type.IsAbstract)
					{
						fnbase_0 = (FNBase)Activator.CreateInstance(type);
					}
				}
			}

			[JsonIgnore]
			public SchemeCHType FNCHType
			{
				get
				{
					if (!CHTypeDic.TryGetValue(CHType ?? "", out SchemeCHType result))
					{
						Enum.TryParse(CHType, out result);
					}
					return result;
				}
			}

			/// <summary>True for a combination scheme, which bets through its children.</summary>
			[JsonIgnore]
			public bool Boolean_0 => FNCHType == SchemeCHType.ZHFNCH || FNCHType == SchemeCHType.ZHFNLT;

			/// <summary>Hidden until the password is given: an encrypted scheme, or one made by another user.</summary>
			[JsonIgnore]
			public bool IsViewFNEncrypt => !IsInputPW && (IsEncrypt || (SchemeCreator != "" && SchemeCreator != ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID)));

			[JsonIgnore]
			public string ViewName => IsViewFNEncrypt ? (Name + "【密】") : Name;

			[JsonIgnore]
			public string String_0 => CHType;

			[JsonIgnore]
			public string ViewPlay => (fnbase_0 == null) ? "" : fnbase_0.ViewPlay;

			/// <summary>The scheme as file text: JSON, or with pIsView false encrypted by the FN key when there is one. pIsShare leaves Selected off.</summary>
			public string GetFileValue(bool pIsView, bool pIsShare)
			{
				bool selected = Selected;
				if (pIsShare)
				{
					Selected = false;
				}
				string text = JsonConvert.SerializeObject(this, Class_Bets.Settings);
				Selected = selected;
				string key = Class11.scaccountData_0.Configuration.FNEncryptKey;
				return (pIsView || string.IsNullOrEmpty(key)) ? text : Class1.smethod_208(text, key);
			}

			/// <summary>Reads GetFileValue's text (plain or encrypted); null when it is no scheme.</summary>
			public static Scheme GetSchemeByFileValue(string pValue, string pName)
			{
				try
				{
					string text = (pValue ?? "").Trim();
					if (!text.StartsWith("{"))
					{
						text = Class1.smethod_209(text, Class11.scaccountData_0.Configuration.FNEncryptKey);
					}
					Scheme scheme = JsonConvert.DeserializeObject<Scheme>(text, Class_Bets.Settings);
					if (scheme == null || scheme.fnbase_0 == null)
					{
						return null;
					}
					if (!string.IsNullOrEmpty(pName))
					{
						scheme.Name = pName;
					}
					return scheme;
				}
				catch
				{
					return null;
				}
			}

			/// <summary>A separate copy under pName; a copy made by the user (pIsCopy) starts unselected.</summary>
			public Scheme GetNewScheme(string pName, bool pIsCopy)
			{
				Scheme scheme = GetSchemeByFileValue(JsonConvert.SerializeObject(this, Class_Bets.Settings), pName);
				if (pIsCopy)
				{
					scheme.Selected = false;
				}
				scheme.IsInputPW = IsInputPW;
				return scheme;
			}

			/// <summary>Name under which a child of combination scheme pParent bets.</summary>
			public static string GetZHFNCHFullFNName(string pChild, string pParent) => pParent + "_" + pChild;
		}

		/// <summary>A scheme while betting: its codes, bet index per group and state between issues.</summary>
		public class BetsScheme
		{
			public Scheme SchemeInfo;

			public LSData lsdata_0;

			public SCTimesCount Times = new SCTimesCount();

			public string ParentFNName = "";

			/// <summary>Children's win count per issue (for a combination scheme).</summary>
			public Dictionary<string, int> dictionary_0 = new Dictionary<string, int>();

			/// <summary>Issues already counted for a combination scheme.</summary>
			public Dictionary<string, bool> ExpectCountDic = new Dictionary<string, bool>();

			/// <summary>Codes of the current issue by group.</summary>
			public Dictionary<string, BetsCode> dictionary_1 = new Dictionary<string, BetsCode>();

			/// <summary>Numbers sent to the platform by group.</summary>
			public Dictionary<string, List<string>> dictionary_2 = new Dictionary<string, List<string>>();

			/// <summary>Bet index (step of the times list) by group; 0 is the first step.</summary>
			public Dictionary<string, int> FNBTIndexDic = new Dictionary<string, int>();

			/// <summary>Per-group state the FN kinds keep between issues.</summary>
			public Dictionary<string, List<string>> ZuKeyDic = new Dictionary<string, List<string>>();

			public List<string> ExpectList = new List<string>();

			public bool IsBetsYes;

			public bool IsMNBets;

			public bool IsStopAddFN;

			/// <summary>A group ran past the last step of its times list (爆底).</summary>
			public bool IsBD;

			public double MNBetsGainSave;

			public double ZSBetsGainSave;

			/// <summary>Scheme gain at the last YLHT/KSHT jump.</summary>
			public double YLHTGainSave;

			public DateTime DSJEndBetsTime = DateTime.MinValue;

			public bool IsZHFNChildren => ParentFNName != "";

			/// <summary>The name its plans carry: the scheme name, or the full name of a combination child.</summary>
			public string String_0 => IsZHFNChildren ? Scheme.GetZHFNCHFullFNName(SchemeInfo.Name, ParentFNName) : SchemeInfo.Name;

			private FNBase FN => SchemeInfo.fnbase_0;

			public string PlayType => FN.PlayType;

			public string PlayName => FN.PlayName;

			public string Play => PlayType + PlayName;

			public List<int> RXWZ => FN.RXWZList;

			public string RXZJ => FN.RXZJ;

			public FBType FBInfo => SchemeInfo?.fnbase_0?.FBInfo ?? FBType.BZFB;

			public string BTFNName => FN.BTFNName;

			public List<string> List_0 => FN.list_0;

			/// <summary>期期滚: codes of each issue are kept and bet again until they are settled.</summary>
			public bool IsQQG => SchemeInfo?.fnbase_0?.Mode == SchemeMode.QQG;

			/// <summary>All numbers of the current issue, in group order.</summary>
			public List<string> GetPTNumberList => dictionary_2.Values.SelectMany((List<string> t) => t).ToList();

			/// <summary>The bet indexes as "key=index;..." text, so a combination child can start where its parent stands.</summary>
			public string GetBTIndexString
			{
				get
				{
					return string.Join(";", FNBTIndexDic.Select((KeyValuePair<string, int> t) => t.Key + "=" + t.Value));
				}
				set
				{
					FNBTIndexDic.Clear();
					foreach (string text in (value ?? "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
					{
						string[] array = text.Split('=');
						if (array.Length == 2 && int.TryParse(array[1], out int num))
						{
							FNBTIndexDic[array[0]] = num;
						}
					}
				}
			}

			/// <summary>Copies the groups' codes and bet indexes into the plan and returns the numbers to send by group.</summary>
			public Dictionary<string, List<string>> ConvertFNBetsCode(AutoBets pBets, SCPlan pPlan, BetsScheme pScheme, Dictionary<string, BetsCode> pCodeDic)
			{
				Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
				pPlan.ZuKeyDic.Clear();
				pPlan.FNBTIndexDic.Clear();
				foreach (string key in pCodeDic.Keys)
				{
					List<string> list = pCodeDic[key].CodeList.Where((string t) => t != "").ToList();
					if (list.Count == 0)
					{
						continue;
					}
					pScheme.FNBTIndexDic.TryGetValue(key, out int num);
					pPlan.ZuKeyDic[key] = new BetsCode(list);
					pPlan.FNBTIndexDic[key] = num;
					dictionary[key] = list;
				}
				return dictionary;
			}

			/// <summary>Moves the bet index of a combination scheme by its children's result, and hands it to the children.</summary>
			public void CountAutoTimes(AutoBets pBets, bool pIsWin)
			{
				List<double> list = (Times.TimesList.Count > 0) ? Times.TimesList.Values.First() : new List<double> { 1.0 };
				if (Class_Bets.NextIndex(FNBTIndexDic, "0", FBInfo, pIsWin, list.Count))
				{
					IsBD = true;
				}
				string name = SchemeInfo.Name;
				foreach (BetsScheme betsScheme in pBets.BetsSchemeDic.Values.Where((BetsScheme t) => t.ParentFNName == name))
				{
					foreach (string key in betsScheme.FNBTIndexDic.Keys.ToList())
					{
						betsScheme.FNBTIndexDic[key] = FNBTIndexDic["0"];
					}
				}
			}

			/// <summary>Back to the first step of every group.</summary>
			public void ResetTimes()
			{
				FNBTIndexDic.Clear();
				IsBD = false;
			}
		}

		/// <summary>One scheme's bet of one issue: numbers and bet index by group (ZuKey), times, money and result.</summary>
		public class SCPlan
		{
			public const string WaitLotteryString = "等待开奖";

			public const string AlreadLotteryString = "已开奖";

			[JsonIgnore]
			public BetsScheme SchemeInfo;

			public string FNName = "";

			public string ParentFNName = "";

			public string FNCHType = "";

			public string BTFNName = "";

			public string LotteryName;

			public string LotteryID = "";

			public string PlayType = "";

			public string PlayName = "";

			public List<int> RXWZ;

			public string RXZJ = "";

			public string BeginExpect = "";

			public string EndExpect = "";

			public string CurrentExpectId = "";

			public int Cycle = 1;

			public int CurrentCycle = 1;

			public DateTime UploadTime;

			public string State = "";

			public string Code = "";

			public SCUnitType UnitType;

			public int Unit = 1;

			/// <summary>Money of one bet at times 1.</summary>
			public double Money;

			/// <summary>Odds of one bet, already scaled to the unit.</summary>
			public double Mode;

			public string mixPrize = "";

			public double Rebate;

			public double Gain;

			public double TotalMoney;

			public int Number;

			public List<string> NumberList = new List<string>();

			public SCTimesType TimesType;

			public Dictionary<string, List<double>> TimesDic = new Dictionary<string, List<double>>();

			public Dictionary<string, FBType> FBDic = new Dictionary<string, FBType>();

			/// <summary>Codes and result by group.</summary>
			public Dictionary<string, BetsCode> ZuKeyDic = new Dictionary<string, BetsCode>();

			/// <summary>Bet index by group at the time of the bet.</summary>
			public Dictionary<string, int> FNBTIndexDic = new Dictionary<string, int>();

			/// <summary>The group this plan stands for when it is one row of a split plan; "" for all groups.</summary>
			public string ZuKey = "";

			public Dictionary<string, int> TJBZCountDic = new Dictionary<string, int>();

			public bool IsMNBets;

			public bool IsViewFNEncrypt;

			public bool IsNoOpen;

			public bool IsTXFFCCH;

			[JsonIgnore]
			public bool addShare;

			/// <summary>Running gain and money by scheme: real (dictionary_0, dictionary_2) and simulated (dictionary_1, FNMNMoneyDic).</summary>
			public Dictionary<string, double> dictionary_0 = new Dictionary<string, double>();

			public Dictionary<string, double> dictionary_1 = new Dictionary<string, double>();

			public Dictionary<string, double> dictionary_2 = new Dictionary<string, double>();

			public Dictionary<string, double> FNMNMoneyDic = new Dictionary<string, double>();

			public string WaitLottery => WaitLotteryString;

			public string AlreadLottery => AlreadLotteryString;

			[JsonIgnore]
			public string FNGainString
			{
				get => Class_Bets.DicToString(dictionary_0);
				set => Class_Bets.StringToDic(value, dictionary_0);
			}

			[JsonIgnore]
			public string FNMNGainString
			{
				get => Class_Bets.DicToString(dictionary_1);
				set => Class_Bets.StringToDic(value, dictionary_1);
			}

			[JsonIgnore]
			public string FNMoneyString
			{
				get => Class_Bets.DicToString(dictionary_2);
				set => Class_Bets.StringToDic(value, dictionary_2);
			}

			[JsonIgnore]
			public string FNMNMoneyString
			{
				get => Class_Bets.DicToString(FNMNMoneyDic);
				set => Class_Bets.StringToDic(value, FNMNMoneyDic);
			}

			/// <summary>The plan as one line of text (JSON), read back by the setter.</summary>
			[JsonIgnore]
			public string LoadPlanListData
			{
				get => JsonConvert.SerializeObject(this, Class_Bets.Settings);
				set => JsonConvert.PopulateObject(value, this, Class_Bets.Settings);
			}

			/// <summary>The plan as sent to followers; a follower starts it waiting, without the sender's totals.</summary>
			[JsonIgnore]
			public string SharePlanListData
			{
				get => LoadPlanListData;
				set
				{
					LoadPlanListData = value;
					dictionary_0.Clear();
					dictionary_1.Clear();
					dictionary_2.Clear();
					FNMNMoneyDic.Clear();
					State = WaitLottery;
					Gain = 0.0;
				}
			}

			/// <summary>Issue now bet: BeginExpect moved on CurrentCycle - 1 issues.</summary>
			public string CurrentExpect
			{
				get
				{
					string text = BeginExpect;
					for (int i = 1; i < CurrentCycle && text != ""; i++)
					{
						text = Class1.smethod_285(text, "");
					}
					return text;
				}
			}

			public bool IsNull => LotteryName == null;

			public bool IsWait => CheckPlanIsWait();

			public bool IsZHFNChildren => ParentFNName != "";

			public LotteryType Type => (LotteryID != "" && Class11.configurationStatus_0.LotteryDic.TryGetValue(LotteryID, out LotteryConfig lotteryConfig)) ? lotteryConfig.Type : Class11.configurationStatus_0.Lottery.Type;

			public string Play => PlayType + PlayName;

			public string ViewPlay => (RXWZ == null || RXWZ.Count == 0) ? Play : (Play + "(" + string.Join("", RXWZ.Select((int t) => "万千百十个"[Math.Min(t, 4)])) + ")");

			/// <summary>Title of the number view: issue and play.</summary>
			public string PlayInfo => CurrentExpect + "期 " + ViewPlay;

			public string UnitFirstString => UnitType.ToString();

			/// <summary>The groups this plan (or this row) stands for.</summary>
			private List<string> Keys => (ZuKey != "") ? new List<string> { ZuKey } : ZuKeyDic.Keys.ToList();

			private List<string> Codes(string pKey) => ZuKeyDic.TryGetValue(pKey, out BetsCode betsCode) ? betsCode.CodeList : new List<string>();

			/// <summary>Numbers by group, the group key standing at both levels.</summary>
			public Dictionary<string, Dictionary<string, List<string>>> NumberDictionary => Keys.ToDictionary((string t) => t, (string t) => new Dictionary<string, List<string>> { { t, Codes(t) } });

			public Dictionary<string, Dictionary<string, List<string>>> Dictionary_0 => NumberDictionary;

			public Dictionary<string, Dictionary<string, List<string>>> NumberDic => NumberDictionary;

			public Dictionary<string, Dictionary<string, List<string>>> BetsNumberDictionary => NumberDictionary;

			public bool CheckPlanIsWait() => State == WaitLottery;

			public bool CheckPlanStringIsNoOpen() => IsNoOpen;

			public bool CheckPlanStringIsTXFFCCH() => IsTXFFCCH;

			/// <summary>Numbers in the platform's list form: pList, or with null every group's.</summary>
			public List<string> GetPTNumberList(List<string> pList)
			{
				return (pList ?? Keys.SelectMany(Codes)).Where((string t) => t != "").ToList();
			}

			/// <summary>Bets of one group.</summary>
			public int FNNumber(string pKey) => Class1.GetBetsCodeCount(GetPTNumberList(Codes(pKey)), Play, RXWZ);

			/// <summary>Times list of a group; group "0" stands for all groups that have none of their own.</summary>
			public List<double> GetTimes(string pKey)
			{
				if (TimesDic.TryGetValue(pKey, out List<double> list) || TimesDic.TryGetValue("0", out list) || (list = TimesDic.Values.FirstOrDefault()) != null)
				{
					if (list.Count > 0)
					{
						return list;
					}
				}
				return new List<double> { 1.0 };
			}

			/// <summary>Times of a group at its bet index; pIsZT applies the 方案倍数 setting (multiply or divide).</summary>
			public double AutoTimes(string pKey, bool pIsZT)
			{
				List<double> times = GetTimes(pKey);
				FNBTIndexDic.TryGetValue(pKey, out int num);
				double num2 = times[num % times.Count];
				if (pIsZT && Class11.int_10 > 0)
				{
					num2 = (Class11.int_11 == 1) ? Math.Round(num2 / Class11.int_10, 2) : (num2 * Class11.int_10);
				}
				return num2;
			}

			/// <summary>Money of one bet of a group.</summary>
			public double AutoMoney(string pKey, bool pIsZT) => Money * AutoTimes(pKey, pIsZT);

			/// <summary>Money of a group: one bet's money by its bets.</summary>
			public double AutoTotalMoney(string pKey, bool pIsZT) => IsSkip(pKey, pIsZT) ? 0.0 : (AutoMoney(pKey, pIsZT) * FNNumber(pKey));

			/// <summary>Money of every group.</summary>
			public double AutoTotalMoney() => Keys.Sum((string t) => AutoTotalMoney(t, true));

			public double FNAutoTotalMoney => AutoTotalMoney();

			/// <summary>A group not sent: no numbers or zero times.</summary>
			private bool IsSkip(string pKey, bool pIsZT) => Codes(pKey).Count == 0 || AutoTimes(pKey, pIsZT) <= 0.0;

			public bool method_0(string pKey, bool pIsZT) => IsSkip(pKey, pIsZT);

			public bool IsSkipNumber(string pKey, bool pIsZT) => IsSkip(pKey, pIsZT);

			public bool CheckSkipBets(string pKey, bool pIsZT) => IsSkip(pKey, pIsZT);

			public bool IsStop(string pKey, bool pIsZT) => IsSkip(pKey, pIsZT);

			public bool IsSkipped(string pKey, bool pIsZT) => IsSkip(pKey, pIsZT);

			/// <summary>Simulated: the whole plan, or with a key a group that was not sent.</summary>
			public bool CheckMN(string pKey, bool pIsZT) => IsMNBets || (pKey != "" && IsSkip(pKey, pIsZT));

			/// <summary>A group that lost (not cancelled).</summary>
			public bool FNAutoIsError(string pKey) => ZuKeyDic.TryGetValue(pKey, out BetsCode betsCode) && !betsCode.IsWin && !betsCode.IsCancel;

			public bool IsWin => Keys.Any((string t) => ZuKeyDic.TryGetValue(t, out BetsCode betsCode) && betsCode.IsWin && !betsCode.IsCancel);

			public bool IsCancel => Keys.Count > 0 && Keys.All((string t) => ZuKeyDic.TryGetValue(t, out BetsCode betsCode) && betsCode.IsCancel);

			/// <summary>Odds of one bet; a mixed-odds play without Mode takes its first odds.</summary>
			private double Odds => (Mode > 0.0 || mixPrize == "") ? Mode : Class_Bets.ToDouble(mixPrize.Split(':')[0]);

			/// <summary>Winnings of a settled group less its money: odds by times on a win, nothing back on a cancel.</summary>
			public double GetFNAutoGain(string pKey)
			{
				if (!ZuKeyDic.TryGetValue(pKey, out BetsCode betsCode) || betsCode.IsCancel || CheckPlanStringIsTXFFCCH())
				{
					return 0.0;
				}
				double num = AutoTotalMoney(pKey, true);
				return (betsCode.IsWin && num > 0.0) ? (Odds * AutoTimes(pKey, true) - num) : (-num);
			}

			/// <summary>Running gain of this plan's scheme (real or simulated by the plan).</summary>
			public decimal GetSingleFNGain
			{
				get
				{
					(CheckMN("", true) ? dictionary_1 : dictionary_0).TryGetValue(FNName, out double value);
					return (decimal)value;
				}
			}

			public double GetTotalFNGain(bool pIsMN) => Class_Bets.Sum(pIsMN ? dictionary_1 : dictionary_0);

			public double GetTotalFNMoney(bool pIsMN) => Class_Bets.Sum(pIsMN ? FNMNMoneyDic : dictionary_2);

			/// <summary>Same scheme, issue and play: the same bet.</summary>
			public string BetsKey => FNName + "|" + CurrentExpect + "|" + Play;

			/// <summary>Rebuilds the number list from the groups and counts its bets again.</summary>
			public void ReplaceNumberListMode()
			{
				NumberList = GetPTNumberList(null);
				Number = Class1.GetBetsCodeCount(NumberList, Play, RXWZ);
			}

			/// <summary>Fixes each group's times to the times bet (the sender's), as a one-step list.</summary>
			public void ReplaceTimesDic()
			{
				foreach (string key in ZuKeyDic.Keys.ToList())
				{
					TimesDic[key] = new List<double> { AutoTimes(key, false) };
					FNBTIndexDic[key] = 0;
				}
			}

			private string Join(Func<string, string> pFunc) => string.Join(",", Keys.Select(pFunc));

			public string ViewFNAutoNumbe => Join((string t) => FNNumber(t).ToString());

			public string ViewFNAutoTimes => Join((string t) => AutoTimes(t, true).ToString());

			public string ViewFNBTIndex => Join((string t) => (FNBTIndexDic.TryGetValue(t, out int num) ? (num + 1) : 1).ToString());

			public string ViewFNNumberString => string.Join("\r\n", Keys.Select((string t) => ((Keys.Count > 1) ? (t + "：") : "") + string.Join(",", Codes(t))));

			public string BetAmount => Math.Round(Keys.Sum((string t) => AutoTotalMoney(t, true)), 4).ToString();

			public string BetGain => CheckPlanIsWait() ? "" : Math.Round(Gain, 4).ToString();

			public Color FNAutoGainForeColor => (Gain > 0.0) ? Class11.smethod_4() : Class11.smethod_0();

			/// <summary>Groups that won and that lost; "" while waiting.</summary>
			public string String_0 => CheckPlanIsWait() ? "" : Keys.Count((string t) => ZuKeyDic.TryGetValue(t, out BetsCode b) && b.IsWin && !b.IsCancel).ToString();

			public string String_1 => CheckPlanIsWait() ? "" : Keys.Count(FNAutoIsError).ToString();

			public string String_6 => Code;

			public string TJBZCountString => string.Join("\r\n", Keys.Select((string t) => TJBZCountDic.TryGetValue(t, out int num) && num > 0 ? num.ToString() : ""));

			public string BetsState => IsMNBets ? "模拟投注" : "真实投注";
		}

		/// <summary>One bets run (自动投注): its schemes, plans, stop and reset rules and counters.</summary>
		public class AutoBets
		{
			public string Name = "";

			public string LotteryName = "";

			public string LotteryID = "";

			public string Expect = "";

			public string ErrorState = "";

			public string PTState = "";

			public ShareBets ShareBetsInfo = new ShareBets();

			public List<SCPlan> PlanList = new List<SCPlan>();

			public List<SCPlan> PlanViewList = new List<SCPlan>();

			public Dictionary<string, BetsScheme> BetsSchemeDic = new Dictionary<string, BetsScheme>();

			public Dictionary<string, BetsScheme> BetsZHFNSchemeDic = new Dictionary<string, BetsScheme>();

			public bool StartBets;

			public bool PlanRun;

			public bool IsBetsYes;

			public bool IsSleepTime = true;

			public bool IsBetsTime;

			public bool IsDQ;

			public bool IsSelectMN;

			public bool IsStopAddFN;

			public bool FirstLoad = true;

			public bool IsCombinaBets;

			public bool LHBT;

			public bool BDHT;

			public bool BDQKCK;

			/// <summary>Stop after a failed bet (bool_0), stop on a break in issues (bool_1), a clear that keeps the run going (bool_3).</summary>
			public bool bool_0;

			public bool bool_1;

			public bool bool_3;

			public int BetsTime = -1;

			public int BetsNumber;

			public string EndTime = "";

			public StopBetsType EndType;

			public string TZFNName = "";

			public string ZSBetsMoney1 = "";

			public string ZSBetsMoney2 = "";

			public string MNBetsMoney1 = "";

			public string MNBetsMoney2 = "";

			/// <summary>Total profit stop, total loss stop, ZTYLHT money, ZTCJHT money, FNZJHT count list.</summary>
			public string string_0 = "";

			public string string_1 = "";

			public string string_2 = "";

			public string string_3 = "";

			public string string_4 = "";

			public List<double> SLTTMoneyList = new List<double>();

			public List<double> GBQKCKMoneyList = new List<double>();

			public List<double> DQYLHTMoneyList = new List<double>();

			public string MTTZTimeString = "";

			/// <summary>Issues a day may bet (-1: any), and the issues bet by day.</summary>
			public int int_5 = -1;

			public Dictionary<string, List<string>> MTTZExpectDic = new Dictionary<string, List<string>>();

			public string DFNYLHTMoney = "";

			public Dictionary<string, double> DFNYLHTGainSaveDic = new Dictionary<string, double>();

			public double ZTYLHTGainSave;

			public double GBQKCKGainSave;

			public int LastExpectFNZJCount;

			/// <summary>Gain of the latest drawn issue.</summary>
			public double double_0;

			/// <summary>Reset counts: ZTYLHT, ZTCJHT, FNZJHT, plans bet, GBQKCK, DQYLHT, BDHT; DFNYLHTCount.</summary>
			public int int_0;

			public int int_1;

			public int int_2;

			public int int_3;

			public int int_4;

			public int int_6;

			public int int_7;

			public int DFNYLHTCount;

			public BetsYKZS YKZS;

			/// <summary>Shared plans and money by issue.</summary>
			public Dictionary<string, FNPHRange> dictionary_0 = new Dictionary<string, FNPHRange>();

			private Dictionary<string, Color> expectBackColorDic = new Dictionary<string, Color>();

			public AutoBets()
			{
			}

			public AutoBets(string pName)
			{
				Name = pName;
			}

			/// <summary>The loop ends once the run is neither starting nor running.</summary>
			public bool IsOutLoop => !StartBets && !PlanRun;

			public string GetKey => Name + "-" + Expect;

			public SCPlan GetLastPlan => (PlanList.Count == 0) ? null : PlanList[PlanList.Count - 1];

			public double GetZTYLHTMoney => Class_Bets.ToDouble(string_2);

			public double GetZTCJHTMoney => Class_Bets.ToDouble(string_3);

			public double GetDFNYLHTMoney => Class_Bets.ToDouble(DFNYLHTMoney);

			/// <summary>Gain at which ZTYLHT fires next: the set money on top of the gain saved at the last reset.</summary>
			public double NextZTYLHTGain => GetZTYLHTMoney + ZTYLHTGainSave;

			public double NextDFNYLHTGain(string pName)
			{
				DFNYLHTGainSaveDic.TryGetValue(pName, out double num);
				return GetDFNYLHTMoney + num;
			}

			/// <summary>Win counts of one issue that reset the run (方案中几回头); null when unset.</summary>
			public List<int> List_0 => Class_Bets.ToIntList(string_4);

			public double PlanGain(bool pIsMN, SCPlan pPlan) => (pPlan.CheckMN("", true) == pIsMN && !pPlan.CheckPlanIsWait()) ? pPlan.Gain : 0.0;

			public double PlanMoney(bool pIsMN, SCPlan pPlan) => (pPlan.CheckMN("", true) != pIsMN) ? 0.0 : (pPlan.CheckPlanIsWait() ? pPlan.AutoTotalMoney() : pPlan.TotalMoney);

			public double Gain(bool pIsMN) => PlanList.Sum((SCPlan t) => PlanGain(pIsMN, t));

			public double Money(bool pIsMN) => PlanList.Sum((SCPlan t) => PlanMoney(pIsMN, t));

			public int ExpectCount() => PlanList.Select((SCPlan t) => t.CurrentExpect).Distinct().Count();

			private List<bool> Results => PlanList.Where((SCPlan t) => !t.CheckPlanIsWait() && !t.IsCancel && !t.CheckPlanStringIsNoOpen() && !t.CheckPlanStringIsTXFFCCH()).Select((SCPlan t) => t.IsWin).ToList();

			private int MaxRun(bool pIsWin)
			{
				int num = 0;
				int num2 = 0;
				foreach (bool item in Results)
				{
					num2 = (item == pIsWin) ? (num2 + 1) : 0;
					num = Math.Max(num, num2);
				}
				return num;
			}

			/// <summary>Longest run of wins and of losses.</summary>
			public int Int32_0 => MaxRun(true);

			public int Int32_1 => MaxRun(false);

			/// <summary>Share of settled plans that won, e.g. "62.5%".</summary>
			public string ZQL
			{
				get
				{
					List<bool> results = Results;
					return (results.Count == 0) ? "0%" : (Math.Round(100.0 * results.Count((bool t) => t) / results.Count, 2) + "%");
				}
			}

			/// <summary>Two background colours alternating by issue in the plan list.</summary>
			public Dictionary<string, Color> ExpectBackColorDic
			{
				get
				{
					List<string> list = PlanViewList.Where((SCPlan t) => t != null && !t.IsNull).Select((SCPlan t) => t.CurrentExpect).Distinct().ToList();
					if (list.Count != expectBackColorDic.Count || list.Any((string t) => !expectBackColorDic.ContainsKey(t)))
					{
						Dictionary<string, Color> dictionary = new Dictionary<string, Color>();
						for (int i = 0; i < list.Count; i++)
						{
							dictionary[list[i]] = (i % 2 == 0) ? Class11.color_1 : Color.FromArgb(235, 243, 252);
						}
						expectBackColorDic = dictionary;
					}
					return expectBackColorDic;
				}
			}

			public void AddMTTZExpect(SCPlan pPlan)
			{
				string key = pPlan.UploadTime.ToString("yyyy-MM-dd");
				if (!MTTZExpectDic.ContainsKey(key))
				{
					MTTZExpectDic[key] = new List<string>();
				}
				if (!MTTZExpectDic[key].Contains(pPlan.CurrentExpect))
				{
					MTTZExpectDic[key].Add(pPlan.CurrentExpect);
				}
			}

			private FNPHRange ExpectRange
			{
				get
				{
					if (!dictionary_0.TryGetValue(Expect, out FNPHRange fNPHRange))
					{
						fNPHRange = (dictionary_0[Expect] = new FNPHRange(0, 0.0));
					}
					return fNPHRange;
				}
			}

			/// <summary>Keeps the issue's total of shared plans, which the 方案排行 entry ranges over.</summary>
			public void AnalysisFNPHFNCount(int pCount)
			{
				ExpectRange.FNCount = pCount;
			}

			/// <summary>Keeps the issue's total of shared money.</summary>
			public void AnalysisFNPHBetsMoney(double pMoney)
			{
				ExpectRange.BetsMoney = Math.Round(pMoney, 4);
			}

			private IEnumerable<BetsScheme> AllSchemes => BetsSchemeDic.Values.Concat(BetsZHFNSchemeDic.Values);

			/// <summary>One scheme (or a combination scheme with its children) back to the first step.</summary>
			public void method_0(string pName)
			{
				foreach (KeyValuePair<string, BetsScheme> item in BetsSchemeDic.Concat(BetsZHFNSchemeDic))
				{
					if (item.Key == pName || item.Value.ParentFNName == pName)
					{
						item.Value.ResetTimes();
					}
				}
			}

			/// <summary>Every scheme back to the first step (回头).</summary>
			public void method_1()
			{
				foreach (BetsScheme item in AllSchemes)
				{
					item.ResetTimes();
				}
			}

			/// <summary>Bet indexes back to the first step; pAll also forgets the gains saved at resets.</summary>
			public void DefaultTimes(bool pAll)
			{
				method_1();
				if (pAll)
				{
					ZTYLHTGainSave = 0.0;
					DFNYLHTGainSaveDic.Clear();
					foreach (BetsScheme item in AllSchemes)
					{
						item.YLHTGainSave = 0.0;
					}
				}
			}

			/// <summary>Clears the state of one bet pass; pAll resets the run (bet indexes, counters, limits; scheme instances stay), keeping it running while bool_3 is set.</summary>
			public void DefaultOption(bool pAll)
			{
				ErrorState = "";
				PTState = "";
				BetsNumber = 0;
				IsBetsYes = false;
				if (!pAll)
				{
					return;
				}
				if (!bool_3)
				{
					StartBets = false;
					PlanRun = false;
				}
				DefaultTimes(true);
				MTTZExpectDic.Clear();
				dictionary_0.Clear();
				IsSleepTime = true;
				IsBetsTime = false;
				IsDQ = false;
				IsStopAddFN = false;
				FirstLoad = true;
				TZFNName = "";
				EndTime = "";
				string_0 = string_1 = string_2 = string_3 = string_4 = DFNYLHTMoney = "";
				SLTTMoneyList.Clear();
				GBQKCKMoneyList.Clear();
				DQYLHTMoneyList.Clear();
				int_5 = -1;
				int_0 = int_1 = int_2 = int_3 = int_6 = int_7 = DFNYLHTCount = 0;
				LastExpectFNZJCount = 0;
				double_0 = 0.0;
			}

			/// <summary>After a plan is settled, moves the bet index of each of its groups by the group's result.</summary>
			public void CountAutoTimes(SCPlan pPlan)
			{
				if (!BetsSchemeDic.TryGetValue(pPlan.FNName, out BetsScheme betsScheme))
				{
					return;
				}
				foreach (string key in pPlan.ZuKeyDic.Keys)
				{
					if (pPlan.ZuKeyDic[key].IsCancel)
					{
						continue;
					}
					FBType fb = pPlan.FBDic.TryGetValue(key, out FBType fBType) ? fBType : (pPlan.FBDic.TryGetValue("0", out fBType) ? fBType : betsScheme.FBInfo);
					if (Class_Bets.NextIndex(betsScheme.FNBTIndexDic, key, fb, !pPlan.FNAutoIsError(key), pPlan.GetTimes(key).Count))
					{
						betsScheme.IsBD = true;
					}
				}
			}

			/// <summary>Per-scheme profit (YLHT) and loss (KSHT) jumps: once the scheme's gain since the last jump reaches the set money, its groups move to that step.</summary>
			public void YLHTMain(BetsScheme pScheme, string pName)
			{
				SCPlan lastPlan = GetLastPlan;
				FNBase fN = pScheme.SchemeInfo?.fnbase_0;
				if (lastPlan == null || fN == null)
				{
					return;
				}
				double num = 0.0;
				Dictionary<string, double> dictionary = Class11.bool_19 ? lastPlan.dictionary_1 : lastPlan.dictionary_0;
				foreach (KeyValuePair<string, double> item in dictionary)
				{
					if (item.Key == pName || (BetsSchemeDic.TryGetValue(item.Key, out BetsScheme betsScheme) && betsScheme.ParentFNName == pName))
					{
						num += item.Value;
					}
				}
				double num2 = num - pScheme.YLHTGainSave;
				int num3 = -1;
				if (fN.GetYLHTMoney != "" && num2 > 0.0 && num2 >= Class_Bets.ToDouble(fN.GetYLHTMoney))
				{
					num3 = fN.YLHTID;
				}
				else if (fN.GetKSHTMoney != "" && num2 < 0.0 && Math.Abs(num2) >= Math.Abs(Class_Bets.ToDouble(fN.GetKSHTMoney)))
				{
					num3 = fN.KSHTID;
				}
				if (num3 > 0)
				{
					pScheme.YLHTGainSave = num;
					foreach (BetsScheme item2 in BetsSchemeDic.Values.Where((BetsScheme t) => t == pScheme || t.ParentFNName == pName).Concat(new BetsScheme[] { pScheme }).Distinct())
					{
						foreach (string key in item2.FNBTIndexDic.Keys.ToList())
						{
							item2.FNBTIndexDic[key] = num3 - 1;
						}
					}
				}
			}
		}

		/// <summary>Share settings of a bets run: send own plans, or follow a sharer's.</summary>
		public class ShareBets
		{
			public BetsType BetsTypeInfo = BetsType.FNBets;

			public string ShareCode = "";

			public bool FollowYes;

			public bool JoinFNPH;

			public string MaxBetsMoney = "";

			public string FNDSMaxBetsMoney = "";

			public double CurrentBetsMoney;

			public string SendErrorHint = "";

			public string FollowErrorHint = "";

			public string FNDSServerSqlUrl = "";

			public List<SCPlan> SendPlanList = new List<SCPlan>();

			public List<SCPlan> FollowPlanList = new List<SCPlan>();

			public Dictionary<string, int> SendPlanCountDic = new Dictionary<string, int>();

			public Dictionary<string, int> FollowPlanCountDic = new Dictionary<string, int>();

			public List<int> FollowErrorIndexList = new List<int>();

			/// <summary>Followed user, app name, platform ID, lottery ID of an FNPH/FNDS key "AppName_PTID_UserID_LotteryID" (FNPH.FNPHKey).</summary>
			public string string_2 = "";

			public string string_0 = "";

			public string string_1 = "";

			public string FNPHLotteryID = "";

			private string fnphKey = "";

			public string FNPHKey
			{
				get => fnphKey;
				set
				{
					fnphKey = value ?? "";
					List<string> list = fnphKey.Split('_').ToList();
					bool flag = list.Count >= 4;
					string_0 = flag ? list[0] : "";
					string_1 = flag ? list[1] : "";
					FNPHLotteryID = flag ? list[list.Count - 1] : "";
					string_2 = flag ? string.Join("_", list.Skip(2).Take(list.Count - 3)) : fnphKey;
				}
			}

			public string FNDSKey
			{
				get => FNPHKey;
				set => FNPHKey = value;
			}

			/// <summary>A key without an app name follows on any platform.</summary>
			public bool Boolean_0 => string_0 == "";

			public string ShareUser => GetDecodeShareCode(ShareCode);

			private const string CodeKey = "SCPlanShareCode";

			private static byte CheckSum(byte[] pBytes) => (byte)pBytes.Aggregate(0x5A, (int s, byte b) => (s * 31 + b) & 0xFF);

			/// <summary>Share code of a user ID ("" for the logged-in sender): the ID's bytes masked, as hex, with a check byte.</summary>
			public static string GetEncodeShareCode(string pUserID)
			{
				if (string.IsNullOrEmpty(pUserID))
				{
					pUserID = Class11.scaccountData_0.SendUserID;
				}
				if (string.IsNullOrEmpty(pUserID))
				{
					return "";
				}
				byte[] bytes = Encoding.UTF8.GetBytes(pUserID);
				StringBuilder stringBuilder = new StringBuilder();
				for (int i = 0; i < bytes.Length; i++)
				{
					stringBuilder.Append(((byte)(bytes[i] ^ CodeKey[i % CodeKey.Length] ^ (i * 7))).ToString("X2"));
				}
				return stringBuilder.Append(CheckSum(bytes).ToString("X2")).ToString();
			}

			/// <summary>User ID of a share code; "" when the code is not one.</summary>
			public static string GetDecodeShareCode(string pCode)
			{
				try
				{
					pCode = (pCode ?? "").Trim();
					if (pCode.Length < 4 || pCode.Length % 2 != 0)
					{
						return "";
					}
					byte[] array = new byte[pCode.Length / 2 - 1];
					for (int i = 0; i < array.Length; i++)
					{
						array[i] = (byte)(Convert.ToByte(pCode.Substring(i * 2, 2), 16) ^ CodeKey[i % CodeKey.Length] ^ (i * 7));
					}
					return (CheckSum(array) == Convert.ToByte(pCode.Substring(pCode.Length - 2), 16)) ? Encoding.UTF8.GetString(array) : "";
				}
				catch
				{
					return "";
				}
			}
		}
	}
}
