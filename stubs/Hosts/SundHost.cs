// Stand-in for the SUND platform's open API: POST /api/openapi/getBalance, getBonus, getLotNum, startBet (the account's password is its API token, sent as header "token").
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class SundHost : HttpHost
	{
		// SUND.GetBetsLotteryID's own ids, used when the server maps none
		private const string Lotteries = "CQSSC:1,XJSSC:4,TXFFC:16,TX5FC:17,TXTFC:19,LFHGSSC:11,LFDJSSC:12,MD2FC:18,TWSSC:10,QQFFC:15,SUNDHN5FC:92,HN5FC:95,SUNDGGFFC:93," +
			"SUNDSGFFC:94,GD11X5:103,SD11X5:101,JX11X5:102,JS11X5:106,SH11X5:107,XYFTPK10:306,SUND5FPK10:305,SUNDCA5:85,SUNDMLT5:86,SUNDUS4:87,SUNDSL5:88,SUNDGR5:89," +
			"SUNDMXG:90,SUNDKT4:98,BAETHLFC:82,BABTCLFC:80,BAETH5FC:83,BABTC5FC:81,VR1FC:21,VR5FC:97,VR1F11X5:108,VR5F11X5:109";

		// play code: kind (see FbaoHost.BetsOf), first place, places
		private static readonly Dictionary<string, string> Plays = ("79:D0.5;601:D0.10;1:F0.5;14:F1.4;120:F0.4;21:F2.3;49:F0.3;35:F1.3;63:F3.2;71:F0.2;" +
			"2:S0.5;15:S1.4;121:S0.4;22:S2.3;50:S0.3;36:S1.3;64:S3.2;72:S0.2;603:F0.2;605:F0.3;607:F0.4;609:F0.5").Split(';').ToDictionary(t => t.Split(':')[0], t => t.Split(':')[1]);

		public readonly Account Account = new Account();

		public SundHost(int port) : base(port)
		{
			Map("/api/openapi/getBalance", r => Reply(r, () =>
			{
				if (r["data"] != Account.User)
				{
					return Answer(false, null, "用户不存在");
				}
				lock (Account.Bets)
				{
					Account.Settle();
					return Answer(true, Account.Balance, "");
				}
			}));
			Map("/api/openapi/getBonus", r => Reply(r, () =>
			{
				string[] parts = r["data"].Split('-');
				string id = DrawsId(parts[0]);
				decimal prize = parts.Length == 2 && id != null && Plays.TryGetValue(parts[1], out string play) ? FbaoHost.Prize(play, id.Contains("PK10")) : 0m;
				return prize == 0 ? Answer(false, null, "玩法不存在") : Answer(true, prize, "奖金或赔率");
			}));
			Map("/api/openapi/getLotNum", r => Reply(r, () =>
			{
				string id = DrawsId(r["data"]);
				return id == null ? Answer(false, null, "彩种不存在") : Answer(true, Draws.Recent(id, 50).Select(t => new { n = t.Item1, o = t.Item2 }), "");
			}));
			Map("/api/openapi/startBet", r => Reply(r, () => StartBet(JObject.Parse(r["data"]))));
		}

		private static string DrawsId(string id) => FbaoHost.DrawsId(id, Lotteries);

		private static string Answer(bool success, object data, string message) => JsonConvert.SerializeObject(new { success, data, message });

		/// <summary>Every call carries the account's API token; a wrong one is asked to log in again.</summary>
		private string Reply(Request r, Func<string> handler) => r.Context.Request.Headers["token"] == Account.Password ? handler() : Answer(false, null, "挂机令牌不正确，请立即登录");

		/// <summary>Numbers of one part of a code: space-separated, or fixed width (2 for 11X5/PK10, else 1).</summary>
		private static List<string> Numbers(string part, int width)
		{
			part = part.Trim();
			return part.Contains(" ") ? part.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList() : Enumerable.Range(0, part.Length / width).Select(i => part.Substring(i * width, width)).ToList();
		}

		/// <summary>Rows → Bets (FbaoHost.BetsOf); a bet's money is odds_id (the unit's 2 yuan) x stakes.</summary>
		private string StartBet(JObject data)
		{
			string id = DrawsId((string)data["lot_code"]), issue = ((string)data["issue"] ?? "").Replace("-", "");
			if (id == null || (string)data["user_id"] != Account.User)
			{
				return Answer(false, null, "彩种或用户错误");
			}
			string next = Draws.Next(id).Item1;
			// the issue may come without "-" or leading zeros of its number
			if (issue.Length <= 8 || !int.TryParse(issue.Substring(8), out int n) || issue.Substring(0, 8) + n != next.Substring(0, 8) + int.Parse(next.Substring(9)))
			{
				return Answer(false, null, "该期已截止投注");
			}
			int width = id.Contains("11X5") || id.Contains("PK10") ? 2 : 1;
			List<Bet> bets = new List<Bet>();
			foreach (JObject row in (JArray)data["rows"] ?? new JArray())
			{
				if (!Plays.TryGetValue((string)row["play_code"] ?? "", out string play))
				{
					return Answer(false, null, "玩法不存在");
				}
				decimal single = (decimal)row["odds_id"] * (int)row["stakes"];
				List<Bet> list = FbaoHost.BetsOf(id, next, play, ((string)row["code"] ?? "").Split(',').Select(t => Numbers(t, width)).ToList(), single);
				if (list == null)
				{
					return Answer(false, null, "投注号码错误");
				}
				// the row's bet count and money must be what its numbers make
				if (list.Sum(t => t.Money) != single * (int)row["position"] || Math.Abs(list.Sum(t => t.Money) - (decimal)row["money"]) > 0.0001m)
				{
					return Answer(false, null, "投注注数或金额错误");
				}
				bets.AddRange(list);
			}
			string error = Account.Place(bets);
			return error != null ? Answer(false, null, error) : Answer(true, Account.Balance, "投注成功！");
		}
	}
}
