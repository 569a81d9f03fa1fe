using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

namespace IntelligentPlanning
{
	public partial class ConfigurationStatus
	{
		public LotteryConfig Lottery;

		public Dictionary<string, LotteryConfig> LotteryDic = new Dictionary<string, LotteryConfig>();

		/// <summary>Builds one LotteryConfig per lottery ID; IDs that name no LotteryType are skipped.</summary>
		public ConfigurationStatus(List<string> pLotteryIDList)
		{
			foreach (string id in pLotteryIDList)
			{
				if (Enum.TryParse(id, out LotteryType type) && Enum.IsDefined(typeof(LotteryType), type))
				{
					LotteryDic[id] = new LotteryConfig(type);
				}
			}
			Lottery = LotteryDic.Values.FirstOrDefault();
		}

		public enum LotteryType
		{
			CQSSC, XJSSC, TJSSC, YNSSC, BJSSC, TWSSC, JNDSSC, TXFFC, LSWJSOTXFFC, TX5FC, TXTFC, HN5FC, QQFFC, MD2FC,
			LFDJSSC, LFHGSSC, const_2427, DDYLFFC, DDYL3FC, GDYLZSFFC, SHYLFFC, SHYL3FC, VRSSC, VRSXFFC, VR3FC, VR1FC, VR5FC,
			SUNDHN5FC, SUNDGGFFC, SUNDSGFFC, SUNDCA5, SUNDMLT5, SUNDUS4, SUNDSL5, SUNDGR5, SUNDMXG, SUNDKT4, SUNDAZ3,
			BALFC, BA5FC, HBLFC, HB5FC, BAETHLFC, BAETH5FC, BABTCLFC, BABTC5FC, A65FC, GEO35, WMTWSSC,
			SD11X5, GD11X5, JX11X5, SH11X5, XJ11X5, JS11X5, LN11X5, HEB11X5, HLJ11X5, DDYLFF11X5, DDYL3F11X5, VR1F11X5,
			VR5F11X5, SHYLFF11X5, SHYL5F11X5,
			PK10, XYFTPK10, DDYLPK10, VRPK10, VR1FPK10, VR5FPK10, SUND5FPK10, SHYL3FPK10,
			VR1F3D, VR5F3D,
			BNBTCUPDOWN, BABTLINE1FC, BABTLINE5FC, BAETHLINE1FC, BAETHLINE5FC
		}

		public enum LotteryGroup { GPSSC, GP11X5, GPPK10, GP3D, GPFC3D, PK6, UpDown }

		public enum AppType
		{
			CXGGJ, OpenData, HHCPCAIJ, ASHCGJ, HDGJ, HDYLGJ, HENDGJ, HONDGJ, HUIZGJ, JFYLGJ, JHC2GJ, LDZXGJ, QFZXGJ, SKYGJ,
			SYAOGJ, TCYLGJ, TYUEGJ, ZCMGJ
		}

		// 跟随方案排行 / 方案大神 stand under three names each (method_98, Class21, the hint): one value each.
		public enum BetsType { NAutoBets, FNBets, SendBets, FollowBets, ZhanhuiBets, OneFeePoolBets = NAutoBets, OneFeePoolBetsButer = ZhanhuiBets, const_3 = NAutoBets, const_4 = ZhanhuiBets }

		/// <summary>Order of the 挂翻倍 / 中翻倍 combo boxes.</summary>
		public enum FBType { BZFB, ZFB }

		public enum SCUnitType { Yuan, Jiao, Fen, Li, Hao }

		public enum SCTimesType { Plan, FN }

		public enum SchemeCHType { KMTM, YLCH, ZJCH, GJDMLH, SJCH, WJJH, LRWCH, GJKMTM, LHKMTM, DMLH, GDQM, CJKMTM, ZHFNCH, ZHFNLT, FNPH, NZJH }

		/// <summary>Order of the Cbb_Mode items (每期换号 ... 期期滚).</summary>
		public enum SchemeMode { EveryExpect, GHHH, ZHHH, LGNHH, LZNHH, LJGNHH, LJZNHH, ZHHGNHH, GHHZNHH, NoChange, QQG }

		public enum JKMode { Always, Begin }

		public enum StopBetsType { StopBets, AddFN }

		public enum TimeType { FW, DJS }

		public enum ZJCHType { Normal, Even, Odd }

		public enum CombinaType { ZX, ZX3, ZX6 }

		public enum BetsYKZS { AppGain }

		public delegate void RefreshFNPHLaterDelegate();

		public class OpenTime
		{
			public string beginOpenTime = "00:00:00";
		}

		/// <summary>One lottery of LotteryDic; name, group and draw interval come from the lottery table.</summary>
		public class LotteryConfig
		{
			public LotteryType Type;

			public string Name;

			public LotteryGroup Group;

			public double OpenInterval;

			public string NextExpect = "";

			public bool IsLoadServerData;

			public int RefreshExpect;

			public int SaveExpect;

			public List<OpenTime> TimeList = new List<OpenTime> { new OpenTime() };

			public LotteryConfig(LotteryType pType)
			{
				Type = pType;
				string[] info = GetLotteryInfo(pType);
				Name = info[0];
				Group = (LotteryGroup)Enum.Parse(typeof(LotteryGroup), info[1]);
				OpenInterval = Convert.ToDouble(info[2], System.Globalization.CultureInfo.InvariantCulture);
				// A refresh bringing this many unknown draws reloads the list (at most 10: platforms send 20-30 a read, and an
				// empty list fills only this way); a month is kept (LS looks back 31 days).
				int dayCount = (int)(1440.0 / OpenInterval);
				RefreshExpect = Math.Min(dayCount, 10);
				SaveExpect = Math.Min(dayCount * 31, 20000);
			}

			public string ID => Type.ToString();

			/// <summary>Whole minutes between draws, at least 1.</summary>
			public int GetInterval => Math.Max(1, (int)Math.Ceiling(OpenInterval));

			public string GroupString => Group == LotteryGroup.GPFC3D ? "3D" : Group.ToString().Replace("GP", "");

			public XmlNode XmlPlayNode => GetPlayNode(Group);
		}

		public class PTLine
		{
			public string ID = "";

			public string Name = "";

			public List<string> LineList = new List<string>();

			public PTLine()
			{
			}

			public PTLine(string pID, string pName, List<string> pLineList = null)
			{
				ID = pID;
				Name = pName;
				LineList = pLineList ?? new List<string>();
			}
		}

		/// <summary>One draw: issue number, code ("12345", "01 02 03 04 05" or "1,2,3") and time.</summary>
		public class OpenData
		{
			public string Expect = "";

			public string Code = "";

			public DateTime Time;

			public OpenData()
			{
			}

			/// <summary>Without a time, one is worked out from a "yyyyMMdd" + period issue: period x draw interval after midnight.</summary>
			public OpenData(string pExpect, string pCode, DateTime pTime = default(DateTime))
			{
				Expect = pExpect;
				Code = pCode;
				Time = pTime;
				string digits = new string(pExpect.Where(char.IsDigit).ToArray());
				if (pTime == default(DateTime) && digits.Length > 8 && DateTime.TryParseExact(digits.Substring(0, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out DateTime date))
				{
					double interval = Class11.configurationStatus_0?.Lottery?.OpenInterval ?? 0.0;
					Time = date.AddMinutes(Convert.ToDouble(digits.Substring(8)) * interval);
				}
			}

			public List<string> CodeList
			{
				get
				{
					if (Code.IndexOfAny(new[] { ',', ' ' }) >= 0)
					{
						return Code.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
					}
					// Single-digit codes (SSC, 3D) have 3 or 5 digits; 11X5 and PK10 use two digits a number.
					int size = (Code.Length == 3 || Code.Length == 5) ? 1 : 2;
					List<string> list = new List<string>();
					for (int i = 0; i + size <= Code.Length; i += size)
					{
						list.Add(Code.Substring(i, size));
					}
					return list;
				}
			}
		}

		public class PlayBase
		{
			public string PlayType = "";

			public string PlayName = "";

			public int CodeCount;

			public List<int> IndexList = new List<int>();

			public string Play => PlayType + PlayName;
		}

		public class MoreAppData
		{
			public string ViewName = "";

			public string Url = "";

			public string Hint = "";
		}

		/// <summary>Settings sent by the program's server (JSON); defaults keep every feature in its plain state.</summary>
		public class SCConfiguration
		{
			public string AppTag = "";
			public string OpenDataUrl = "";
			public string WebUrl = "";
			public string ZBJUrl = "";
			public string EncryptKey = "";
			public string FNEncryptKey = "";
			public string BasePrize = "";
			public string RefreshAccountsTime = "";
			public string SwitchHint = "";
			public string SwitchUrl = "";
			public bool StopLogin;
			public string StopLoginHint = "";
			public string UpdateHint = "";
			public bool MustUpdate;
			public string ScrollText = "";
			public string BetsHint = "";
			public string BetsBeginHint = "";
			public string BetsEndHint = "";
			public string FollowFNDSHint = "";
			public string QQ = "";
			public string QQGroup = "";
			public string QQHint = "";
			public string ImageLink = "";
			public bool ViewAppName = true;
			public bool FixAppText;
			public bool DownMore;
			public bool HideLSTJ;
			public bool IsHideMNBets;
			public bool IsHideFNPHSearch;
			public bool IsSendUserID;
			public bool IsSpeedLine = true;
			public bool IsWJApp;
			public bool GetLoginInfo;
			public bool OpenXYPT;
			public bool OpenHMBG;
			public bool LotteryLoginCountSort;
			public bool PTLoginCountSort;
			public bool bool_0;
			public bool bool_2;
			public bool bool_3;
			public bool bool_5;
			public int FNUsed;
			public int MaxSharePlanCount;
			public int HidePTLoginCount = -1;
			public List<string> LotteryList = new List<string>();
			public List<string> SkipLotteryNameList = new List<string>();
			public List<string> XYPTNameList = new List<string>();
			public List<string> CXGLMNameList = new List<string>();
			public List<string> PTImageNameList = new List<string>();
			public List<MoreAppData> MoreAppList = new List<MoreAppData>();
			public Dictionary<string, string> LotteryMapping = new Dictionary<string, string>();
			public Dictionary<string, string> LotteryPlatformMapping = new Dictionary<string, string>();
			public Dictionary<string, string> MaxRebateDic = new Dictionary<string, string>();
			public Dictionary<string, string> ImageLinkDic = new Dictionary<string, string>();
			public Dictionary<string, string> FNPHImageLinkDic = new Dictionary<string, string>();
			[Newtonsoft.Json.JsonIgnore]
			public List<Image> ImageList = new List<Image>();
			[Newtonsoft.Json.JsonIgnore]
			public List<Image> FNPHImageList = new List<Image>();
		}

		public class SCAccountData
		{
			public SCConfiguration Configuration = new SCConfiguration();

			public string ID = "";
			public string PW = "";
			public string ActiveTimeString = "";
			public string PTID = "";
			public string PTPW = "";
			public string PTName = "";
			public string LoginInfo = "";
			public string RandomNum = "";
			public string string_1 = "";
			public bool IsDL;
			public bool LoginStatus;
			public double BankBalance;
			public Image GGImage;

			/// <summary>Platform ID -> member ID already bound to this licence.</summary>
			public Dictionary<string, string> Dictionary_0 = new Dictionary<string, string>();

			public Dictionary<string, Scheme> SchemeDic = new Dictionary<string, Scheme>();

			/// <summary>Share code -> follow key of an encrypted scheme.</summary>
			public Dictionary<string, string> CJEncryptFollowDic = new Dictionary<string, string>();

			public SCAccountData()
			{
				LoadDefultData(true);
			}

			/// <summary>Code of the app brand, sent with every request to the program's server.</summary>
			public string AppName => Class11.string_3647;

			/// <summary>Name of the program an update downloads.</summary>
			public string AppPerName => Class11.AppCnName;

			/// <summary>The member ID behind this user's share codes.</summary>
			public string SendUserID => PTID;

			public string PTLoginHintString => string.Format("已登录【{0}】{1}  余额：{2}", PTName, PTID, BankBalance.ToString("0.000"));

			/// <summary>Clears the platform login state; with pAll also the licence account.</summary>
			public void LoadDefultData(bool pAll)
			{
				BankBalance = 0.0;
				PTPW = "";
				if (pAll)
				{
					ID = PTID = PTName = "";
					LoginStatus = false;
				}
			}
		}
	}
}
