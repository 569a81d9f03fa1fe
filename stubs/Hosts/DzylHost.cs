// Stand-in for the DZYL family's platform web API (DZYL, ZTYL, XBYL: src/IntelligentPlanning/DZYL.cs, DzylBetApi.cs, ZTYL.cs, XBYL.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class DzylHost : HttpHost
	{
		// game ids: the program reads them from Configuration.LotteryPlatformMapping (1000 + index in Draws; the 涨跌 games by CG's ids, drawn as CgHost draws them)
		private static readonly Dictionary<string, string> Ids = Slips.Table(string.Join(",", CgHost.Lotteries.Split(',').Select(t => t.Split(':')).Select(t => t[1] + ":" + CgHost.DrawsOf(t[0]))));

		// rule id → positions of its notes (null: 定位胆, each field of bet_number is its position)
		private static readonly Dictionary<string, int[]> Rules = new Dictionary<string, int[]>
		{
			["1077"] = new[] { 0, 1, 2, 3, 4 }, ["1064"] = new[] { 1, 2, 3, 4 }, ["1014"] = new[] { 0, 1, 2 }, ["1092"] = new[] { 1, 2, 3 }, ["1000"] = new[] { 2, 3, 4 },
			["1028"] = new[] { 0, 1 }, ["1032"] = new[] { 3, 4 }, ["1044"] = null, ["3011"] = null, ["4011"] = null, ["4000"] = new[] { 0 }, ["4001"] = new[] { 0, 1 },
			["4003"] = new[] { 0, 1, 2 }, ["4005"] = new[] { 0, 1, 2, 3 }, ["4007"] = new[] { 0, 1, 2, 3, 4 }
		};

		/// <summary>Balance tokens (token_id → name) and their price in the account's currency (token 1).</summary>
		private static readonly Dictionary<string, string> Tokens = new Dictionary<string, string> { ["1"] = "USDT", ["11"] = "平台币", ["15"] = "人民币" };

		private static readonly Dictionary<string, decimal> Prices = new Dictionary<string, decimal> { ["1"] = 1m, ["11"] = 0.5m, ["15"] = 0.14m };

		private const int Mode = 1966; // ZTYL takes 1966 without asking

		public readonly Account Account = new Account();

		/// <summary>XBYL reads /user/money as one wallet ({data:{money}}), DZYL as one per token.</summary>
		private readonly bool oneWallet;

		public DzylHost(int port, bool pOneWallet = false) : base(port)
		{
			oneWallet = pOneWallet;
			Map("/public/login", r =>
			{
				string token = Account.Login(r["username"], r["password"]);
				return token == null ? Reply(400, "账号或密码错误", null) : Reply(200, "登录成功", token);
			});
			Map("/user/money", r => Authorized(r, () =>
			{
				Account.Settle();
				return oneWallet ? (object)new { token_id = 1, usdt = Account.Balance, money = Account.Balance }
					: Tokens.Keys.Select(t => new { token_id = int.Parse(t), usdt = Account.Balance, money = decimal.Round(Account.Balance / Prices[t], 4) });
			}));
			Map("/user/info", r => Authorized(r, () => new { id = 1, username = Account.User, nickname = Account.User, level = 1, mode = Mode, is_bet = 1 }));
			Map("/game/rules", r => Authorized(r, () => new Dictionary<string, object> { ["1"] = Game("时时彩", "1"), ["3"] = Game("11选5", "3"), ["4"] = Game("PK10", "4") }));
			Map("/app/base", r => Authorized(r, () => new
			{
				tokens = Tokens,
				game_special_rules = new Dictionary<string, Dictionary<string, string>>(),
				system_config = new { betStatus = "1", maintenance = "0", minBetMoney = "0.01", usdt2rmb = (1 / Prices["15"]).ToString("0.00"), systemRatio = JsonConvert.SerializeObject(new { ratios = Prices }) }
			}));
			Map("/app/tokens_price", r => Authorized(r, () => Prices));
			Map("/game/open_logs", r => Game(r, (lottery, id) => Draws.Recent(lottery, Math.Max(1, Math.Min(500, int.TryParse(r["nums"], out int nums) ? nums : 30)))
				.Select(t => new { bet_no = Slips.Plain(t.Item1), bet_open_number = t.Item2, open_time = t.Item3.ToString("yyyy-MM-dd HH:mm:ss"), create_time = t.Item3.ToString("yyyy-MM-dd HH:mm:ss") })));
			Map("/game/open_time", r => Game(r, (lottery, id) =>
			{
				Tuple<string, DateTime> next = Draws.Next(lottery);
				// ratio: what a winning 涨跌 bet pays for 1 (the program reads it for those games only)
				return new { bet_no = Slips.Plain(next.Item1), next_time = next.Item2.ToString("yyyy-MM-dd HH:mm:ss"), after_bet_no = new[] { Slips.Plain(Draws.Next(lottery, next.Item2.AddSeconds(1)).Item1) }, nums = 1, ratio = CgHost.Odds.ToString() };
			}));
			// 涨跌 games: the issue open for bets (no prices yet), then the drawn ones with their opening and closing price (CgHost.Result of the code)
			Map("/game/prediction_open_logs", r => Game(r, (lottery, id) => new[] { new { bet_no = Slips.Plain(Draws.Next(lottery).Item1), begin_money = "0", end_money = "0" } }
				.Concat(Draws.Recent(lottery, Math.Max(1, Math.Min(500, int.TryParse(r["nums"], out int nums) ? nums : 30))).Select(t => new { t, p = CgHost.Result(t.Item2) })
				.Select(x => new { bet_no = Slips.Plain(x.t.Item1), begin_money = (decimal.Parse(x.p[1]) - decimal.Parse(x.p[0])).ToString("0.00"), end_money = x.p[1] }))));
			Map("/bet/add", r => Game(r, (lottery, id) => Bets(lottery, r)));
		}

		public static string IdOf(string lottery) => Slips.GenericId(lottery);

		private static string Reply(int code, string msg, object data) => JsonConvert.SerializeObject(new { code, msg, data });

		private string Authorized(Request r, Func<object> data)
		{
			r.ContentType = "application/json; charset=utf-8";
			if (!Account.IsLoggedIn(r.Context.Request.Headers["Authorization"]))
			{
				return Reply(401, "请先登录", null);
			}
			object value = data();
			return value is Exception failure ? Reply(400, failure.Message, null) : Reply(200, "success", value);
		}

		/// <summary>A request naming a game (game_id, or id for open_time).</summary>
		private string Game(Request r, Func<string, string, object> data)
		{
			string id = r["game_id"] != "" ? r["game_id"] : r["id"];
			return Ids.TryGetValue(id, out string lottery) ? Authorized(r, () => data(lottery, id)) : Reply(404, "游戏不存在", null);
		}

		/// <summary>The play rules of one kind: peilv is the payout of 1 yuan at mode 2000 (1 / the chance of a note).</summary>
		private static object Game(string name, string kind) => new
		{
			name,
			groups = new[] { new { id = int.Parse(kind), name, is_smp = false, teams = new[] { new { id = 1, name = "标准", rules = Rules.Where(t => t.Key.StartsWith(kind)).Select(t => new
			{
				id = int.Parse(t.Key), name = t.Key, group_id = int.Parse(kind), team_id = 1, zhushu_all = 1, discount = "1", is_smp = 0, is_special = 0,
				peilv = Slips.Denominator(kind == "3" ? "11X5" : kind == "4" ? "PK10" : "SSC", t.Value?.Length ?? 1).ToString()
			}) } } } }
		};

		/// <summary>bet_numbers as DZYL.GetNumberList1 writes them; money_unit x multiple is a note's money in the token of token_id. An Exception is a refusal.</summary>
		private object Bets(string lottery, Request r)
		{
			string token = r["token_id"] == "" || r["token_id"] == "0" ? "1" : r["token_id"];
			if (!Prices.ContainsKey(token))
			{
				return new Exception("币种错误");
			}
			List<Bet> bets = new List<Bet>();
			foreach (JObject item in JArray.Parse(r["bet_numbers"] == "" ? "[]" : r["bet_numbers"]))
			{
				string side = (string)item["bet_number"];
				if ((string)item["rule_id"] == "0" && r["game_id"] != Slips.GenericId(lottery) && (side == "1" || side == "0"))
				{
					// a 涨跌 game: 1 up (first number 5-9), 0 down, paying the open_time ratio
					bets.Add(new Bet { Lottery = lottery, Issue = Slips.Issue(r["bet_no"]), Money = (decimal)item["money_unit"] * (int)item["multiple"] * Prices[token], Odds = CgHost.Odds, Positions = { [0] = (side == "1" ? "56789" : "01234").Select(c => c.ToString()).ToList() } });
					continue;
				}
				if (!Rules.TryGetValue((string)item["rule_id"], out int[] positions))
				{
					return new Exception("不支持的玩法: " + item["rule_id"]);
				}
				string[] fields = ((string)item["bet_number"] ?? "").Split(',');
				decimal noteMoney = (decimal)item["money_unit"] * (int)item["multiple"] * Prices[token];
				decimal noteOdds = Mode / 2000m * Slips.Denominator(lottery, positions?.Length ?? 1);
				List<Bet> list = positions == null
					? fields.Select((t, i) => new { i, numbers = Slips.Numbers(lottery, t) }).Where(t => t.numbers.Count > 0).Select(t => Slips.Make(lottery, r["bet_no"], new Dictionary<int, List<string>> { [t.i] = t.numbers }, noteMoney, noteOdds)).ToList()
					: fields.Length == positions.Length ? new List<Bet> { Slips.Make(lottery, r["bet_no"], positions.Select((p, i) => new { p, i }).ToDictionary(t => t.p, t => Slips.Numbers(lottery, fields[t.i])), noteMoney, noteOdds) } : new List<Bet>();
				if (list.Sum(t => t.Money) != noteMoney * (int)item["zhushu"] || (string)item["bet_no"] != r["bet_no"])
				{
					return new Exception("注数或金额错误");
				}
				bets.AddRange(list);
			}
			string error = Account.Place(bets);
			return error == null ? "投注成功" : (object)new Exception(error);
		}
	}
}
