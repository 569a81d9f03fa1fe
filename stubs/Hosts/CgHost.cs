// Stand-in for the CG up/down (涨跌) game API that the FBAO family opens through getThirdpartEntrance: POST /graphql.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class CgHost : HttpHost
	{
		public const decimal Odds = 1.95m;

		// CG's own lottery ids (the server's LotteryPlatformMapping of the 涨跌 lotteries); ids from 1000 are Draws' (FbaoHost.DrawsId)
		public const string Lotteries = "BNBTCUPDOWN:1,BABTLINE1FC:2,BABTLINE5FC:3,BAETHLINE1FC:4,BAETHLINE5FC:5";

		// entrance tokens and session tokens → the platform account they stand for (CG bets move the platform's balance)
		private static readonly Dictionary<string, Account> Entrances = new Dictionary<string, Account>(), Sessions = new Dictionary<string, Account>();

		private readonly string tableAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

		public CgHost(int port) : base(port)
		{
			Map("/graphql", GraphQL);
		}

		/// <summary>The entrance URL a platform hands to a logged-in account: &lt;CG&gt;/tokenLogin/&lt;one-time token&gt; (CG = the CGPort setting unless named).</summary>
		public static string Entrance(Account account, string cgUrl = null)
		{
			string token = Guid.NewGuid().ToString("N");
			lock (Entrances)
			{
				Entrances[token] = account;
			}
			return (cgUrl ?? "http://127.0.0.1:" + PortOf("CG")) + "/tokenLogin/" + token;
		}

		/// <summary>Draws behind a CG lottery: its own when Draws knows it, else those of TXFFC / TX5FC by its interval.</summary>
		public static string DrawsOf(string id) => Draws.Minutes.ContainsKey(id) ? id : id.Contains("5") ? "TX5FC" : "TXFFC";

		/// <summary>A draw as [change, price]: the first number of the code gives the sign (5-9 up, 0-4 down), the others the size.</summary>
		public static string[] Result(string code)
		{
			string[] n = code.Split(',');
			decimal change = (int.Parse(n[0]) >= 5 ? 1 : -1) * (int.Parse(n[1]) * 10 + int.Parse(n[2]) + 1 + int.Parse(n[3]) / 10m);
			return new[] { change.ToString("0.00"), (30000m + int.Parse(n[4]) * 100 + change).ToString("0.00") };
		}

		private string GraphQL(Request r)
		{
			JToken body = JToken.Parse(r.Body);
			JArray list = body as JArray ?? new JArray(body);
			string answer = "[" + string.Join(",", list.Select(t => Answer(r, (JObject)t))) + "]";
			return body is JArray ? answer : answer.Substring(1, answer.Length - 2);
		}

		private static string Error(string message) => JsonConvert.SerializeObject(new { errors = new[] { new { message } }, data = (object)null });

		private string Answer(Request r, JObject request)
		{
			string query = (string)request["query"] ?? "";
			JToken input = request["variables"]?["input"];
			Account account;
			if (query.Contains("login("))
			{
				string token = (string)input?["token"] ?? "", session = Guid.NewGuid().ToString("N");
				lock (Entrances)
				{
					if (!Entrances.TryGetValue(token, out account))
					{
						return Error("登录令牌无效，请重新登录");
					}
					Entrances.Remove(token);
					Sessions[session] = account;
				}
				return JsonConvert.SerializeObject(new { data = new { login = new { player = new { account = account.User, id = FbaoHost.UserId }, token = session } } });
			}
			lock (Entrances)
			{
				Sessions.TryGetValue((r.Context.Request.Headers["authorization"] ?? "").Replace("Bearer ", ""), out account);
			}
			if (account == null)
			{
				return Error("请重新登录");
			}
			string lottery = (string)(input?["lottery_id"] ?? request["variables"]?["lottery_id"]), id = lottery == null ? null : FbaoHost.DrawsId(lottery, Lotteries);
			string source = id == null ? null : DrawsOf(id);
			switch ((string)request["operationName"] ?? (query.Contains("heartBeat") ? "heartBeat" : ""))
			{
				case "heartBeat":
					return "{\"data\":{\"heartBeat\":{\"success\":true}}}";
				case "getLotteries":
					return JsonConvert.SerializeObject(new { data = new { lotteries = Lotteries.Split(',').Select(t => t.Split(':')).Concat(Draws.Minutes.Keys.Select((t, i) => new[] { t, (1000 + i).ToString() })).Select(t => new { id = t[1], code = t[0], name = t[0], enabled = true, tables = new[] { new { lottery_id = t[1], table_id = "1", updated_at = tableAt } } }) } });
				case "lotteryGamePlayOdds":
					return source == null ? Error("彩种不存在") : JsonConvert.SerializeObject(new { data = new { lottery_detail = new { lottery = new { id = lottery }, lottery_game_play_odds = new[] { new { name = "上涨", odds = Odds }, new { name = "下跌", odds = Odds } } } } });
				case "lotteryDrawResultHistory":
					return source == null ? Error("彩种不存在") : JsonConvert.SerializeObject(new { data = new { lottery_detail = new { lottery = new { id = lottery, code = id }, draw_result_history = Draws.Recent(source, 30).Select(t => new { cycle_id = FbaoHost.CycleId(t.Item1), cycle_issue = t.Item1, draw_result = Result(t.Item2) }) } } });
				case "lottery_cycle_query":
					{
						if (source == null)
						{
							return Error("彩种不存在");
						}
						Tuple<string, DateTime> next = Draws.Next(source);
						Tuple<string, string, DateTime> last = Draws.Recent(source, 1)[0];
						return JsonConvert.SerializeObject(new { data = new { lottery_detail = new { lottery = new { id = lottery, code = id, name = id }, now_cycle = new { cycle_id = FbaoHost.CycleId(next.Item1), cycle_issue = next.Item1, countdown = (int)(next.Item2 - DateTime.Now).TotalSeconds, is_allowed_bet_time = true }, last_cycle = new { cycle_id = FbaoHost.CycleId(last.Item1), cycle_issue = last.Item1, draw_result = Result(last.Item2) } } } });
					}
				case "addLotteryOrders":
					return AddOrders(account, (JArray)input?["orders"]);
			}
			return Error("未知的请求");
		}

		/// <summary>Each of up / down in an order is a bet of single_bet_amount at the odds served; up wins on a change above 0 (first number 5-9).</summary>
		private string AddOrders(Account account, JArray orders)
		{
			List<Bet> bets = new List<Bet>();
			foreach (JObject order in orders ?? new JArray())
			{
				string id = FbaoHost.DrawsId((string)order["lottery_id"], Lotteries);
				if (id == null || (string)order["table_id"] != "1" || (string)order["table_updated_at"] != tableAt)
				{
					return Error("彩种或桌台已变动，请刷新");
				}
				if (order["client_odds"].Any(t => (decimal)t["odds"] != Odds))
				{
					return Error("赔率已变动");
				}
				foreach (string side in JsonConvert.DeserializeObject<List<List<string>>>((string)order["bet_info"]).SelectMany(t => t))
				{
					if (side != "up" && side != "down")
					{
						return Error("投注内容错误");
					}
					bets.Add(new Bet { Lottery = DrawsOf(id), Issue = (string)order["cycle_issue"], Money = (decimal)order["single_bet_amount"], Odds = Odds, Positions = { [0] = (side == "up" ? "56789" : "01234").Select(c => c.ToString()).ToList() } });
				}
			}
			string error = account.Place(bets);
			return error != null ? Error(error) : "{\"data\":{\"addLotteryOrders\":{\"success\":true}}}";
		}
	}
}
