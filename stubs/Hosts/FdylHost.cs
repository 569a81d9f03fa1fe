// Stand-in for the FDYL family's platform web API (FDYL, HRYL, HRYL2, XOYL: src/IntelligentPlanning/FDYL.cs, FdylModels.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	/// <summary>What the FDYL, DZYL and TMYL stand-ins share: lottery ids, issues, numbers and bets.</summary>
	public static class Slips
	{
		/// <summary>"1:CQSSC,4:XJSSC" → platform id → Draws ID; every lottery also answers to 1000 + its index in Draws.</summary>
		public static Dictionary<string, string> Table(string text)
		{
			Dictionary<string, string> table = Draws.Minutes.Keys.Select((t, i) => new { t, i }).ToDictionary(t => (1000 + t.i).ToString(), t => t.t);
			foreach (string[] pair in text.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Split(':')))
			{
				table[pair[0]] = pair[1];
			}
			return table;
		}

		public static string GenericId(string lottery) => (1000 + Draws.Minutes.Keys.ToList().IndexOf(lottery)).ToString();

		/// <summary>Issues are served as the program writes them, without the dash ("20261214001"); Issue gives back the Draws form.</summary>
		public static string Plain(string issue) => issue.Replace("-", "");

		public static string Issue(string issue) => issue.Contains("-") || issue.Length < 9 ? issue : issue.Insert(8, "-");

		public static bool TwoDigits(string lottery) => lottery.Contains("11X5") || lottery.Contains("PK10");

		/// <summary>The numbers of one position as sent: "135" (one digit each) or "01 05" / "0105" / "01,05" (two digits).</summary>
		public static List<string> Numbers(string lottery, string field)
		{
			string text = Regex.Replace(field ?? "", "[^0-9]", "");
			int width = TwoDigits(lottery) ? 2 : 1;
			return Enumerable.Range(0, text.Length / width).Select(i => text.Substring(i * width, width)).Distinct().ToList();
		}

		/// <summary>A positional bet: one number of each listed position per note, a note paying noteOdds x its money; exactly one note can win.</summary>
		public static Bet Make(string lottery, string issue, Dictionary<int, List<string>> positions, decimal noteMoney, decimal noteOdds)
		{
			int notes = positions.Values.Aggregate(1, (a, t) => a * t.Count);
			return new Bet { Lottery = lottery, Issue = Issue(issue), Positions = positions, Money = noteMoney * notes, Odds = notes == 0 ? 0 : noteOdds / notes };
		}

		/// <summary>Chance of one note of k positions: 1 / (10^k), 1 / (11·10·…) for 11X5, 1 / (10·9·…) for PK10.</summary>
		public static decimal Denominator(string lottery, int count)
		{
			decimal result = 1;
			for (int i = 0; i < count; i++)
			{
				result *= lottery.Contains("11X5") ? 11 - i : lottery.Contains("PK10") ? 10 - i : 10;
			}
			return result;
		}
	}

	public class FdylHost : HttpHost
	{
		// FDYL.GetBetsLotteryID's switch
		private static readonly Dictionary<string, string> Ids = Slips.Table("1:CQSSC,4:XJSSC,16:TXFFC,17:TX5FC,19:TXTFC,11:LFHGSSC,12:LFDJSSC,18:MD2FC,10:TWSSC,15:QQFFC," +
			"92:SUNDHN5FC,95:HN5FC,93:SUNDGGFFC,94:SUNDSGFFC,103:GD11X5,101:SD11X5,102:JX11X5,106:JS11X5,107:SH11X5,306:XYFTPK10,305:SUND5FPK10,85:SUNDCA5," +
			"86:SUNDMLT5,87:SUNDUS4,88:SUNDSL5,89:SUNDGR5,90:SUNDMXG,98:SUNDKT4,82:BAETHLFC,80:BABTCLFC,83:BAETH5FC,81:BABTC5FC,21:VR1FC,97:VR5FC,108:VR1F11X5,109:VR5F11X5,30:SUNDAZ3");

		// FDYL.GetPlayMethodID: method id → positions of its notes (定位胆: each field of codeList is its position)
		private static readonly Dictionary<string, int[]> Methods = new Dictionary<string, int[]>
		{
			["1"] = new[] { 0, 1, 2, 3, 4 }, ["120"] = new[] { 0, 1, 2, 3 }, ["14"] = new[] { 1, 2, 3, 4 }, ["49"] = new[] { 0, 1, 2 }, ["35"] = new[] { 1, 2, 3 },
			["21"] = new[] { 2, 3, 4 }, ["71"] = new[] { 0, 1 }, ["63"] = new[] { 3, 4 }, ["79"] = null, ["601"] = null, ["602"] = new[] { 0 },
			["603"] = new[] { 0, 1 }, ["605"] = new[] { 0, 1, 2 }, ["607"] = new[] { 0, 1, 2, 3 }, ["609"] = new[] { 0, 1, 2, 3, 4 }
		};

		private const int BonusMax = 1900;

		private const string Commission = "56";

		public readonly Account Account = new Account();

		public FdylHost(int port) : base(port)
		{
			Map("/api/v1/guests/", r => JsonConvert.SerializeObject(new { username = r.Path.Substring(r.Path.IndexOf('=') + 1), isEnableLoginGoogleTOTPValidation = false }));
			Map("/api/v1/login", Login);
			Map("/api/v1/platform", r => Authorized(r, () => new { name = "FDYL", code = "fdyl", bonus = new { list = new[] { 1800, BonusMax }, max = BonusMax, min = 1800 } }));
			Map("/api/v1/users/id=me", r => Authorized(r, () => new { ip = "127.0.0.1", commissions = new[] { new { key = "lottery", value = Commission } } }));
			Map("/api/v1/wallets", r => Authorized(r, () =>
			{
				Account.Settle();
				return new[] { new { userId = "1", username = Account.User, name = "主钱包", type = "main", code = "100", balance = (double)Account.Balance, isUsed = "true" } };
			}));
			Map("/api/v1/lotteries/", Lotteries);
			Map("/api/v1/3rd-platforms/", r => Authorized(r, () => new { url = CgHost.Entrance(Account) + "?game_id=" + Regex.Match(r.Path, "code=([^/]+)").Groups[1].Value }));
		}

		private static string Token(Request r) => Regex.Match(r.Context.Request.Headers["Cookie"] ?? "", "fdsid=(\\w+)").Groups[1].Value;

		private static string Error(Request r, int status, string type, string message, string code)
		{
			r.Status = status;
			return JsonConvert.SerializeObject(new { type, message, code });
		}

		private string Authorized(Request r, Func<object> reply)
		{
			r.ContentType = "application/json; charset=utf-8";
			return Account.IsLoggedIn(Token(r)) ? JsonConvert.SerializeObject(reply()) : Error(r, 401, "AuthenticationError", "登录已失效，请立即登录", "888.001.401");
		}

		private string Login(Request r)
		{
			r.ContentType = "application/json; charset=utf-8";
			if (r["username"] == "" || r["loginPassword"] == "")
			{
				return Error(r, 400, "RequestValidationError", "请输入用户名和密码", "888.001.400");
			}
			string token = Account.Login(r["username"], r["loginPassword"]);
			if (token == null)
			{
				return Error(r, 401, "AuthenticationError", "用户名或密码错误", "888.001.401");
			}
			r.Context.Response.Headers.Add("Set-Cookie", "fdsid=" + token + "; Path=/");
			return JsonConvert.SerializeObject(new { id = "1", username = Account.User, loginAt = DateTime.Now.ToString("s"), commissions = new[] { new { key = "lottery", value = Commission } } });
		}

		private static object Drawing(string id, string lottery, Tuple<string, string, DateTime> draw, string next) =>
			new { lotteryId = id, issue = Slips.Plain(draw.Item1), index = draw.Item1.Substring(9), opencode = draw.Item2, openedAt = draw.Item3, status = 1, next = new { issue = Slips.Plain(next) } };

		private string Lotteries(Request r)
		{
			Match match = Regex.Match(r.Path, "/lotteries/ids?=(\\d+)/(plays|drawings)(?:/issue=([^/]+)/bettings)?$");
			if (!match.Success || !Ids.TryGetValue(match.Groups[1].Value, out string lottery))
			{
				return Error(r, 404, "NotFoundError", "彩种不存在", "888.002.404");
			}
			string id = match.Groups[1].Value;
			if (match.Groups[3].Success)
			{
				return Authorized(r, () => Bets(lottery, match.Groups[3].Value, r));
			}
			if (match.Groups[2].Value == "plays")
			{
				return Authorized(r, () => Methods.Where(t => (t.Key.Length == 3 && t.Key[0] == '6') == lottery.Contains("PK10")).Select(t => new
				{
					id = t.Key,
					awards = new Dictionary<string, object> { ["中奖"] = new { numerator = "1", denominator = Slips.Denominator(lottery, t.Value?.Length ?? 1).ToString(), deltaBonus = "0" } }
				}));
			}
			List<Tuple<string, string, DateTime>> draws = Draws.Recent(lottery, r.Path.Contains("/ids=") ? 1 : 30);
			return Authorized(r, () => draws.Select((t, i) => Drawing(id, lottery, t, i == 0 ? Draws.Next(lottery).Item1 : draws[i - 1].Item1)));
		}

		/// <summary>One bet slip: codeList is the positions' numbers split by ","; a note pays (bonus max + commission) / 1000 x denominator / 2 per yuan.</summary>
		private object Bets(string lottery, string issue, Request r)
		{
			List<Bet> bets = new List<Bet>();
			foreach (JObject item in JArray.Parse(r["bettings"] == "" ? "[]" : r["bettings"]))
			{
				if (!Methods.TryGetValue((string)item["methodId"], out int[] positions))
				{
					return new { type = "RequestValidationError", message = "不支持的玩法: " + item["methodId"], code = "888.007.400" };
				}
				string[] fields = ((string)item["codeList"] ?? "").Split(',');
				decimal noteMoney = (decimal)item["coinUnitOdds"] * (int)item["times"];
				if (positions == null)
				{
					bets.AddRange(fields.Select((t, i) => new { i, numbers = Slips.Numbers(lottery, t) }).Where(t => t.numbers.Count > 0)
						.Select(t => Slips.Make(lottery, issue, new Dictionary<int, List<string>> { [t.i] = t.numbers }, noteMoney, Odds(lottery, 1))));
				}
				else if (fields.Length == positions.Length)
				{
					bets.Add(Slips.Make(lottery, issue, positions.Select((p, i) => new { p, i }).ToDictionary(t => t.p, t => Slips.Numbers(lottery, fields[t.i])), noteMoney, Odds(lottery, positions.Length)));
				}
				else
				{
					return new { type = "RequestValidationError", message = "投注号码格式错误", code = "888.007.401" };
				}
			}
			string error = Account.Place(bets);
			return error != null ? (object)new { type = "RequestValidationError", message = error, code = "888.007.402" }
				: new { print = new { id = Guid.NewGuid().ToString("N"), userId = "1", type = "lottery", createdAt = DateTime.Now.ToString("s") }, results = bets.Select(t => new { id = Guid.NewGuid().ToString("N"), bonus = (t.Money * t.Odds).ToString("0.####"), rebate = "0" }) };
		}

		private static decimal Odds(string lottery, int count) => (BonusMax + decimal.Parse(Commission)) / 1000 * Slips.Denominator(lottery, count) / 2;
	}
}
