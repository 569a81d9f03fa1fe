// Stand-in for the program's own server (AppInfo.SettingUrl / OpenCodeUrl): licence, settings, version, platform list, draw history, shared plans and schemes, follow users, rankings, login counts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class ServerHost : HttpHost
	{
		private const string Err = "【错误】-", Ok = "True";

		// brand (AppInfo.Biaoshi) name family: the platform list, each pointing at its family's stand-in
		private const string Platforms = "SHUNDA 示例一 SUND;FDYL 示例二 FDYL;HRYL 示例三 FDYL;HRYL2 示例三2 FDYL;XOYL 示例四 FDYL;GAODE 示例五娱乐 GDYL;" +
			"QIYI 示例六娱乐 QIYI;LSZX 示例七在线 DDYL;DDYL 示例八娱乐 DDYL;OLYL 示例九娱乐 DDYL;FBAO 示例十娱乐 FBAO;SHYL 示例十一娱乐 FBAO;" +
			"WTYL 示例十二娱乐 FBAO;SJYL 示例十三娱乐 FBAO;MTYL 示例十四娱乐 FBAO;YSYL 示例十五娱乐 FBAO;JDYL 示例十六娱乐 FBAO;JYYL 示例十七娱乐 FBAO;" +
			"NDYL 示例十八娱乐 FBAO;XHUI 示例十九娱乐 DDYL;LGZX 示例二十在线 GDYL;TMYL 示例二十一娱乐 TMYL;LLYL 示例二十二娱乐 TMYL;" +
			"DZYL 示例二十三娱乐 DZYL;ZTYL 示例二十四娱乐 DZYL;XBYL 示例二十五娱乐 XBYL;YXYL 示例二十六娱乐 GDYL";

		private const int PageSize = 1000, HistoryCount = 5000, MaxSharePlanCount = 200;

		private class SharePlan
		{
			public List<string> Values = new List<string>();
			public bool State;
			public DateTime Expires, Updated;
			public string[] Key;
		}

		private readonly object gate = new object();
		private readonly Dictionary<string, DateTime> online = new Dictionary<string, DateTime>();
		private readonly Dictionary<string, SharePlan> plans = new Dictionary<string, SharePlan>();
		private readonly Dictionary<string, string> lists = new Dictionary<string, string>();
		private readonly List<string[]> schemes = new List<string[]>();
		private readonly HashSet<string> schemeStates = new HashSet<string>();
		private readonly Dictionary<string, Dictionary<string, string>> rankings = new Dictionary<string, Dictionary<string, string>>();
		private readonly Dictionary<string, int> ptLogins = new Dictionary<string, int>();

		public ServerHost(int port) : base(port)
		{
			Map("IsCanUse", r => Err + "授权已到期：本地服务器替身不发放使用授权，请联系管理员。");
			Map("getConfiguration", GetConfiguration);
			Map("getVersion", r => Setting("AppVer", "1.0.0"));
			Map("download", r => r["Name"] + " V" + Setting("AppVer", "1.0.0") + "：本地服务器替身不提供安装包。");
			Map("PTList.txt", r => Encrypt(string.Join("\r\n\r\n", Platforms.Split(';').Select(t => t.Split(' ')).Select(t => t[0] + " " + t[1] + "\r\nhttp://127.0.0.1:" + PortOf(t[2]))) + "\r\n", Setting("PtKey", "PtList24")));
			Map("/api/opencode/", GetOpenCode);
			Map("getRandom", r => Locked(() => online.Count(t => t.Value > DateTime.Now.AddMinutes(-10)).ToString()));
			Map("addSharePlanListCache", AddSharePlanList);
			Map("addSharePlanState", r => Locked(() =>
			{
				if (!CodeOf(r["ShareCode"], r["UserID"]) || !plans.TryGetValue(PlanKey(r, r["UserID"]), out SharePlan plan))
				{
					return Err + "共享码错误或本期没有共享计划！";
				}
				plan.State = bool.Parse(r["State"]);
				return Ok;
			}));
			Map("getSharePlanCache", r => !CodeOf(r["ShareCode"], r["ShareUser"]) ? Err + "共享码错误！" : Locked(() => PlanState(FindPlan(r, false))));
			Map("getFNPHSharePlan", r => Locked(() => PlanState(FindPlan(r, true))));
			Map("getAllSharePlanListCache", r => Locked(() => PlanList(FindPlan(r, false), r["IndexList"])));
			Map("getAllFNPHSharePlanList", r => Locked(() => PlanList(FindPlan(Decoded(r), true), Decoded(r)["IndexList"])));
			Map("getFollowUser", r => Locked(() => lists.TryGetValue(ListKey("F", Decoded(r)), out string text) ? text : ""));
			Map("updateFollowUser", r => Locked(() => { lists[ListKey("F", r)] = r["FollowUser"]; return Ok; }));
			Map("getCJEncrypt", r => Locked(() => lists.TryGetValue(ListKey("C", r), out string text) ? text : ""));
			Map("updateCJEncrypt", r => Locked(() => { lists[ListKey("C", r)] = r["FollowList"]; return Ok; }));
			Map("addShareScheme", r => r["UserID"] == "" || r["Param1"] == "" ? Err + "方案数据不全！" : Locked(() => { schemes.Add(new[] { r["UserID"], r["AppName"], r["Param1"], r["Param2"], r["Param5"] }); return Ok; }));
			Map("addShareSchemeState", AddShareSchemeState);
			Map("delShareSchemeRow", r => Locked(() =>
			{
				schemes.RemoveAll(t => t[0] == r["UserID"] && t[1] == r["AppName"] && (t[2] == r["GroupString"] || t[2] == "BTFN"));
				schemeStates.Remove(r["UserID"] + "|" + r["AppName"] + "|" + r["GroupString"]);
				return Ok;
			}));
			Map("getShareSchemeCount", r => !CodeOf(r["ShareCode"], r["ShareUser"]) ? Err + "共享码错误！" : Locked(() => !schemeStates.Contains(r["ShareUser"] + "|" + r["AppName"] + "|" + r["GroupString"])
				? Err + "上级还没有共享该彩种的方案！" : r["GroupString"] + "-" + Schemes(r["ShareUser"], r["AppName"], r["GroupString"]).Count + ";BTFN-" + Schemes(r["ShareUser"], r["AppName"], "BTFN").Count));
			Map("getShareSchemeList", r => Locked(() =>
			{
				List<string[]> list = Schemes(r["ShareUser"], r["AppName"], r["GroupString"]);
				int index = int.Parse(r["Index"]);
				return index < 0 || index >= list.Count ? Err + "没有找到该方案！" : new XElement("Scheme", new XElement("Item", new XElement("FNName", list[index][3]), new XElement("Value", list[index][4]))).ToString(SaveOptions.DisableFormatting);
			}));
			Map("addFNPH", AddFNPH);
			Map("getFNPHList", GetFNPHList);
			Map("getPTLoginCount", r => Locked(() => Counts("PTLoginCount", "PTName", ptLogins)));
			Map("updatePTLoginCount", r => r["PTName"] == "" ? Err + "缺少平台名称！" : Locked(() => { ptLogins[r["PTName"]] = (ptLogins.TryGetValue(r["PTName"], out int count) ? count : 0) + 1; return Ok; }));
			// the users that ranked on each lottery of the platform
			Map("getLotteryLoginCount", r => Locked(() => Counts("LotteryLoginCount", "Lottery", rankings.Values.Where(t => t["PTName"] == r["PTName"] && t["AppName"] == r["AppName"])
				.GroupBy(t => t["LotteryName"]).ToDictionary(t => t.Key, t => t.Select(x => x["UserID"]).Distinct().Count()))));
		}

		protected override void OnRequest(Request request)
		{
			string user = request["UserID"] != "" ? request["UserID"] : request["ShareUser"];
			if (user != "")
			{
				Locked(() => online[user] = DateTime.Now);
			}
		}

		private T Locked<T>(Func<T> func)
		{
			lock (gate)
			{
				return func();
			}
		}

		/// <summary>Cipher of the platform list and the draw history: DES-CBC, key = IV = the key's UTF-8 bytes cut or zero-padded to 8, Base64.</summary>
		public static string Encrypt(string text, string key)
		{
			byte[] keyBytes = new byte[8];
			Array.Copy(Encoding.UTF8.GetBytes(key), keyBytes, Math.Min(8, Encoding.UTF8.GetByteCount(key)));
			using (DES des = DES.Create())
			using (ICryptoTransform transform = des.CreateEncryptor(keyBytes, keyBytes))
			{
				byte[] bytes = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(transform.TransformFinalBlock(bytes, 0, bytes.Length));
			}
		}

		/// <summary>The user ID a share code stands for (ConfigurationStatus.ShareBets' code: masked UTF-8 bytes as hex, then a check byte); "" for a bad code.</summary>
		public static string DecodeShareCode(string code)
		{
			const string CodeKey = "SCPlanShareCode";
			try
			{
				code = (code ?? "").Trim();
				if (code.Length < 4 || code.Length % 2 != 0)
				{
					return "";
				}
				byte[] bytes = Enumerable.Range(0, code.Length / 2 - 1).Select(i => (byte)(Convert.ToByte(code.Substring(i * 2, 2), 16) ^ CodeKey[i % CodeKey.Length] ^ (i * 7))).ToArray();
				return bytes.Aggregate(0x5A, (s, b) => (s * 31 + b) & 0xFF) == Convert.ToByte(code.Substring(code.Length - 2), 16) ? Encoding.UTF8.GetString(bytes) : "";
			}
			catch
			{
				return "";
			}
		}

		private static bool CodeOf(string code, string user) => user != "" && DecodeShareCode(code) == user;

		/// <summary>The FNPH calls URL-encode their fields before the form does.</summary>
		private static Request Decoded(Request r) => new Request { Form = r.Form.ToDictionary(t => t.Key, t => WebUtility.UrlDecode(t.Value), StringComparer.OrdinalIgnoreCase) };

		private static string ListKey(string kind, Request r) => kind + "|" + r["UserID"] + "|" + r["AppName"] + "|" + r["Biaoshi"];

		private static string PlanKey(Request r, string user) => string.Join("|", user, r["AppName"], r["PTID"], r["LotteryID"], r["Expect"]);

		// app names (Class11.string_3647) whose code serves 下载 (the FBAO family) and the 涨跌 lotteries (all five; the DDYL family and QIYI all but BNBTCUPDOWN)
		private static readonly string[] DownMoreApps = "CXGFB,CXGSH,CXGWT,CXGSJ,CXGMT,CXGYS,CXGJD,CXGJY,CXGND".Split(','), UpDownApps = DownMoreApps.Concat(new[] { "CXGFD", "CXGHR", "CXGXO", "CXGZT", "CXGXB" }).ToArray(),
			CgLineApps = "CXGQY,CXGLS,CXGDD,CXGOL,CXGXH".Split(',');

		private string GetConfiguration(Request r)
		{
			List<string> ids = Draws.Minutes.Keys.ToList();
			// the 涨跌 lotteries are CG games (CgHost), by CG's own ids
			List<string[]> upDown = CgHost.Lotteries.Split(',').Select(t => t.Split(':')).Where(t => UpDownApps.Contains(r["AppName"]) || CgLineApps.Contains(r["AppName"]) && t[0] != "BNBTCUPDOWN").ToList();
			return new JObject
			{
				["AppTag"] = r["AppName"] + " 挂机（本地服务器）",
				["OpenDataUrl"] = BaseUrl + "/",
				["ScrollText"] = "本地服务器替身：开奖、共享与排行数据只保存在内存中。",
				["FNEncryptKey"] = "SCFN" + r["AppName"],
				["EncryptKey"] = "SCKY" + r["AppName"],
				["MaxSharePlanCount"] = MaxSharePlanCount,
				["DownMore"] = DownMoreApps.Contains(r["AppName"]),
				["bool_5"] = true,
				["LotteryList"] = new JArray(ids.Concat(upDown.Select(t => t[0]))),
				["LotteryMapping"] = new JObject(ids.Select(t => new JProperty(t, t.ToLower()))),
				// platform game ids of the families that read them from here (their stand-ins map 1000 + i back to Draws)
				["LotteryPlatformMapping"] = new JObject(ids.Select((t, i) => new JProperty(t, (1000 + i).ToString())).Concat(upDown.Select(t => new JProperty(t[0], t[1]))))
			}.ToString(Formatting.None);
		}

		/// <summary>/api/opencode/&lt;key&gt;/&lt;total&gt;/&lt;page&gt;: pages of the latest draws, newest first; the caller stops when current + 1 == total, so total is one past the last page.</summary>
		private string GetOpenCode(Request r)
		{
			string[] parts = r.Path.Split('/');
			string id = Draws.Minutes.Keys.FirstOrDefault(t => parts.Length == 6 && t.ToLower() == parts[3].ToLower());
			if (id == null)
			{
				r.Status = 404;
				return "";
			}
			int page = Math.Max(1, int.Parse(parts[5]));
			var data = Draws.Recent(id, HistoryCount).Skip((page - 1) * PageSize).Take(PageSize).Select(t => new { issue = t.Item1, code = t.Item2 });
			return Encrypt(JsonConvert.SerializeObject(new { current = page, total = (HistoryCount + PageSize - 1) / PageSize + 1, Data = data }), "FASHAO");
		}

		private string AddSharePlanList(Request r)
		{
			if (r["UserID"] == "" || r["LotteryID"] == "" || r["Expect"] == "")
			{
				return Err + "共享数据不全！";
			}
			// each plan is "FNCHType=..#FNPlay=..#Value=<plan data>", joined by '$'
			List<string> values = r["PlanList"].Split('$').Where(t => t.Contains("Value=")).Select(t => t.Substring(t.IndexOf("Value=") + 6)).ToList();
			return Locked(() =>
			{
				string key = PlanKey(r, r["UserID"]);
				if (!plans.TryGetValue(key, out SharePlan plan) || plan.Expires < DateTime.Now)
				{
					plan = plans[key] = new SharePlan { Key = key.Split('|') };
				}
				if (plan.Values.Count + values.Count > MaxSharePlanCount)
				{
					return Err + "本期共享计划已超过 " + MaxSharePlanCount + " 个！";
				}
				plan.Values.AddRange(values);
				plan.Updated = DateTime.Now;
				plan.Expires = plan.Updated.AddSeconds(int.TryParse(r["CacheTime"], out int seconds) ? seconds : 600);
				return Ok;
			});
		}

		/// <summary>The share plans asked for; the FNPH call without fields means the latest shared.</summary>
		private SharePlan FindPlan(Request r, bool latestWhenEmpty)
		{
			if (latestWhenEmpty && r["ShareUser"] == "")
			{
				return plans.Values.Where(t => t.Expires > DateTime.Now).OrderByDescending(t => t.Updated).FirstOrDefault();
			}
			return plans.TryGetValue(PlanKey(r, r["ShareUser"]), out SharePlan plan) && plan.Expires > DateTime.Now ? plan : null;
		}

		private static string PlanState(SharePlan plan) => plan == null ? "0-False" : plan.Values.Count + "-" + plan.State;

		private static string PlanList(SharePlan plan, string indexList)
		{
			if (plan == null)
			{
				return Err + "没有找到共享计划！";
			}
			IEnumerable<int> indexes = indexList.Split(',').Where(t => int.TryParse(t, out int i) && i >= 0 && i < plan.Values.Count).Select(int.Parse);
			return new XElement("Plan", indexes.Select(i => new XElement("Item", new XElement("Value", plan.Values[i])))).ToString(SaveOptions.DisableFormatting);
		}

		private List<string[]> Schemes(string user, string app, string group) => schemes.Where(t => t[0] == user && t[1] == app && t[2] == group).ToList();

		/// <summary>Closes an upload: the counts the sender names must be what it sent.</summary>
		private string AddShareSchemeState(Request r)
		{
			if (!CodeOf(r["ShareCode"], r["UserID"]))
			{
				return Err + "共享码错误！";
			}
			return Locked(() =>
			{
				if (Schemes(r["UserID"], r["AppName"], r["GroupString"]).Count.ToString() != r["Index"] || Schemes(r["UserID"], r["AppName"], "BTFN").Count.ToString() != r["Count"])
				{
					return Err + "上传的方案个数不符，请重新上传！";
				}
				schemeStates.Add(r["UserID"] + "|" + r["AppName"] + "|" + r["GroupString"]);
				return Ok;
			});
		}

		private static readonly string[] RankFields = { "AppName", "PTName", "UserID", "PTID", "LotteryName", "LotteryID", "LastExpect", "FNCountRange", "BetsMoneyRange", "BetsGain", "BetsMoney", "MNBetsGain", "MNBetsMoney", "MaxLZ", "MaxLG", "BetsCount", "ZQL" };

		/// <summary>One ranking entry a user and lottery a day (the latest wins); Expect/BetsInfo carry the simulated gain and money.</summary>
		private string AddFNPH(Request r)
		{
			if (r["UserID"] == "" || r["LotteryID"] == "" || !double.TryParse(r["BetsGain"], out _))
			{
				return Err + "排行数据不全！";
			}
			Dictionary<string, string> entry = RankFields.ToDictionary(t => t, t => r[t]);
			entry["MNBetsGain"] = r["Expect"];
			entry["MNBetsMoney"] = r["BetsInfo"];
			entry["ExtraType"] = r["ExtraType"];
			entry["Date"] = DateTime.Now.ToString("yyyy-MM-dd");
			return Locked(() => { rankings[string.Join("_", r["AppName"], r["PTID"], r["UserID"], r["LotteryID"], entry["Date"])] = entry; return Ok; });
		}

		/// <summary>The ranking of a lottery; Type is a day ("yyyy-MM-dd") or "" for today; best gain first.</summary>
		private string GetFNPHList(Request r)
		{
			string date = r["Type"] != "" ? r["Type"] : DateTime.Now.ToString("yyyy-MM-dd");
			return Locked(() => new XElement("FNPH", rankings.Values.Where(t => t["Date"] == date && t["AppName"] == r["AppName"] && t["PTID"] == r["PTID"] && t["LotteryID"] == r["LotteryID"] && t["ExtraType"] == r["ExtraType"])
				.OrderByDescending(t => double.Parse(t["BetsGain"])).Select(t => new XElement("Item", RankFields.Select(f => new XElement(f, t[f]))))).ToString(SaveOptions.DisableFormatting));
		}

		private static string Counts(string root, string name, Dictionary<string, int> counts)
		{
			return counts.Count == 0 ? "-1" : new XElement(root, counts.Select(t => new XElement("Item", new XElement(name, t.Key), new XElement("LoginCount", t.Value)))).ToString(SaveOptions.DisableFormatting);
		}
	}
}
