// Stand-in for the DDYL / QIYI platform API (one API: DDYL, XHUI, LSZX, OLYL, QIYI): token login, wallet, rebate and odds, issue info, bets, CG entry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class DdylHost : HttpHost
	{
		// platform lottery id: Draws ID (the ids of DDYL.GetBetsLotteryID; also 1000 + index in Draws, the server's LotteryPlatformMapping)
		private const string Ids = "1:CQSSC,4:XJSSC,5:TJSSC,25:YNSSC,60:TXFFC,127:TX5FC,128:TXTFC,129:HN5FC,6:DDYLFFC,16:DDYL3FC,55:LFDJSSC,56:MD2FC," +
			"145:const_2427,59:QQFFC,31:BJSSC,32:TWSSC,42:JNDSSC,150:SUNDGGFFC,151:SUNDSGFFC,149:GDYLZSFFC,13:SD11X5,10:GD11X5,11:JX11X5,12:SH11X5," +
			"38:XJ11X5,51:JS11X5,53:LN11X5,54:HEB11X5,65:HLJ11X5,14:DDYLFF11X5,17:DDYL3F11X5,19:PK10,158:XYFTPK10,20:DDYLPK10,85:SUNDCA5," +
			"179:SUNDMLT5,163:SUNDUS4,178:SUNDSL5,157:SUNDGR5,161:SUNDMXG,159:SUNDKT4,181:SUNDAZ3";

		// methodId: the draw positions its codes stand for, in order ("D" = 定位胆: every position is a bet of its own)
		private const string Methods = "1:01234,268:0123,3:1234,5:012,7:123,9:234,11:01,13:34,21:D,3001:012,3003:01,3005:0,3007:D";

		private const decimal FloorOdds = 1800, ReturnPoint = 5, PrizeDiscount = 0;

		public static readonly Dictionary<string, string> Lotteries = Ids.Split(',').Select(t => t.Split(':')).Concat(Draws.Minutes.Keys.Select((t, i) => new[] { (1000 + i).ToString(), t })).ToDictionary(t => t[0], t => t[1]);

		private static readonly Dictionary<string, string> methods = Methods.Split(',').ToDictionary(t => t.Split(':')[0], t => t.Split(':')[1]);

		private readonly Account account = new Account();

		private readonly HashSet<string> verifications = new HashSet<string>();

		/// <summary>qiyi: QIYI's entrance to CG carries no game id (its caller reads everything after tokenLogin/ as the token).</summary>
		public DdylHost(int port, bool qiyi = false) : base(port)
		{
			Map("/auth", r =>
			{
				r.Context.Response.AppendCookie(new Cookie("ASP.NET_SessionId", Guid.NewGuid().ToString("N"), "/"));
				return "";
			});
			Map("/api/Token/Login", r =>
			{
				string token = r["AuthCode"].Length == 32 ? account.Login(r["LoginId"], r["Password"]) : null;
				return token == null ? "{\"Result\":6}" : JsonConvert.SerializeObject(new { Result = 0, access_token = token });
			});
			Map("/api/Token/Refresh", r => Authorized(r, () => JsonConvert.SerializeObject(new { access_token = Token(r) })));
			Map("/api/Wallet/GetWalletAmount", r => Authorized(r, () =>
			{
				account.Settle();
				return account.Balance.ToString(CultureInfo.InvariantCulture);
			}));
			Map("/api/Bet/UserGameInfo/", r => Authorized(r, () => JsonConvert.SerializeObject(new { UserReturnPoint = ReturnPoint, LoginId = account.User })));
			Map("/api/Bet/GameInfo/", r => Authorized(r, () => Lottery(r) == null ? NotFound(r) : JsonConvert.SerializeObject(new
			{
				FloorOdds,
				BetTypeInfos = methods.Keys.ToDictionary(t => t, t => new { State = true, Awards = new Dictionary<string, object> { [t] = new { Name = t, Prize = Prize(Lottery(r), t), PrizeDiscount } } })
			})));
			Map("/api/Bet/IssueInfo/", r => Authorized(r, () => Lottery(r) == null ? NotFound(r) : IssueInfo(Lottery(r), int.TryParse(r["OldIssueLength"], out int count) ? count : 20)));
			Map("/api/Bet/GetBetVerification", r => Authorized(r, () =>
			{
				string uid = Guid.NewGuid().ToString("N");
				lock (verifications)
				{
					verifications.Add(uid);
				}
				return JsonConvert.SerializeObject(new { uid });
			}));
			Map("/api/Bet/Confirm", r => Authorized(r, () => Confirm(r)));
			Map("/api/ExternalGame/CreateOrLogin", r => Authorized(r, () => JsonConvert.SerializeObject(new
			{
				Success = r["gameCode"] != "",
				LoginUrl = CgHost.Entrance(account) + (qiyi ? "" : "?game_id=" + r["gameCode"])
			})));
		}

		private static string Token(Request r) => (r.Context.Request.Headers["Authorization"] ?? "").Replace("Bearer ", "");

		private string Authorized(Request r, Func<string> reply)
		{
			if (account.IsLoggedIn(Token(r)))
			{
				return reply();
			}
			r.Status = 401;
			return "{\"ErrorMessage\":\"请先登录\",\"ErrorMessageCode\":401}";
		}

		private static string NotFound(Request r)
		{
			r.Status = 404;
			return "{\"ErrorMessage\":\"彩种不存在\",\"ErrorMessageCode\":404}";
		}

		/// <summary>The Draws ID of the lottery id ending the path, or null.</summary>
		private static string Lottery(Request r) => Lotteries.TryGetValue(r.Path.Substring(r.Path.LastIndexOf('/') + 1), out string id) ? id : null;

		private static bool TwoDigits(string id) => id.Contains("11X5") || id.Contains("PK10");

		/// <summary>Chances against one bet of the method winning (10 per digit; PK10 10 x 9 x ...).</summary>
		private static decimal PlayOdds(string id, string method)
		{
			int k = methods[method] == "D" ? 1 : methods[method].Length;
			return Enumerable.Range(0, k).Aggregate(1m, (s, i) => s * (id.Contains("PK10") ? 10 - i : id.Contains("11X5") ? 11 - i : 10));
		}

		/// <summary>Prize of a 2-yuan bet: the user's prize group (floor + (return point - discount) x 20) x chances / 1000.</summary>
		private static decimal Prize(string id, string method) => (FloorOdds + (ReturnPoint - PrizeDiscount) * 20) * PlayOdds(id, method) / 1000;

		private static string IssueInfo(string id, int count)
		{
			return JsonConvert.SerializeObject(new
			{
				DateTimeNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
				CurrentIssue = new { SerialNumber = Draws.Next(id).Item1, CloseTimeStamp = Draws.Next(id).Item2.ToString("yyyy-MM-dd HH:mm:ss") },
				// the code as Class14.xhui_opencode keeps it: SSC "1,2,3,4,5" (commas dropped), 11X5 "01 02 03 04 05", PK10 "0102...10"
				OldIssues = Draws.Recent(id, count).Select(t => new { SerialNumber = t.Item1, WinningNumber = id.Contains("11X5") ? t.Item2.Replace(",", " ") : id.Contains("PK10") ? t.Item2.Replace(",", "") : t.Item2 })
			});
		}

		/// <summary>Turns the platform's bets into Bets: codes split by "," into positions; a position's numbers are split by " ", or are digits / two-digit numbers.</summary>
		private string Confirm(Request r)
		{
			string id = Lotteries.TryGetValue(r["lotteryId"], out string value) ? value : null;
			if (id == null)
			{
				return Error("彩种不存在");
			}
			if (r.Form.ContainsKey("verify"))
			{
				lock (verifications)
				{
					if (!verifications.Remove(r["verify"]))
					{
						return Error("投注验证失败");
					}
				}
			}
			List<Bet> bets = new List<Bet>();
			foreach (JObject item in JArray.Parse(r["bets"] == "" ? "[]" : r["bets"]))
			{
				string method = (string)item["methodId"];
				if (!methods.ContainsKey(method))
				{
					return Error("玩法不存在:" + method);
				}
				decimal money = (decimal)item["initBalance"] * (int)item["model"], odds = Prize(id, method) / 2;
				List<List<string>> parts = ((string)item["codes"] ?? "").Split(',').Select(t => t.Contains(" ") ? t.Split(' ').Where(n => n != "").ToList()
					: TwoDigits(id) ? Enumerable.Range(0, t.Length / 2).Select(i => t.Substring(i * 2, 2)).ToList() : t.Select(c => c.ToString()).ToList()).ToList();
				string positions = methods[method];
				if (positions == "D")
				{
					bets.AddRange(parts.Select((t, i) => new { t, i }).Where(t => t.t.Count > 0).Select(t => NewBet(id, r["issueOrTermId"], new Dictionary<int, List<string>> { [t.i] = t.t }, money, odds)));
				}
				else if (parts.Count == positions.Length && parts.All(t => t.Count > 0))
				{
					bets.Add(NewBet(id, r["issueOrTermId"], Enumerable.Range(0, parts.Count).ToDictionary(i => positions[i] - '0', i => parts[i]), money, odds));
				}
				else
				{
					return Error("投注内容错误");
				}
			}
			string error = account.Place(bets);
			return error == null ? "{\"Success\":true}" : Error(error);
		}

		/// <summary>One bet of every combination of its numbers: money per combination x combinations, the odds shared out among them.</summary>
		private static Bet NewBet(string id, string issue, Dictionary<int, List<string>> positions, decimal money, decimal odds)
		{
			int count = positions.Values.Aggregate(1, (s, t) => s * t.Count);
			return new Bet { Lottery = id, Issue = issue, Positions = positions, Money = money * count, Odds = odds / count };
		}

		private static string Error(string message) => JsonConvert.SerializeObject(new { Success = false, ErrorMessage = message, ErrorMessageCode = 1 });
	}
}
