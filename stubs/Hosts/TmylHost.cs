// Stand-in for the TMYL family's platform web API (TMYL, LLYL: src/IntelligentPlanning/TMYL.cs, Tmyl*.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Hosts
{
	/// <summary>
	/// Fakes the platform's web API on a local port, sharing one Account across all routes. Login
	/// hands out a token that later requests must send in the Authorization header; Authorized
	/// rejects requests without a valid token with a session.expired reply (status 401, or 417 for
	/// draw lists). A bet request splits betsString into slips and maps each play id to its digit
	/// positions. It prices each slip by unit and times, requires the slips' sum to match
	/// totalAmount within 0.001, and only then places them with Account.
	/// </summary>
	public class TmylHost : HttpHost
	{
		// lottery ids: the program reads them from Configuration.LotteryPlatformMapping (1000 + index in Draws)
		private static readonly Dictionary<string, string> Ids = Slips.Table("");

		// TMYL.GetPlayMethodID: play id → positions of its notes (null: 定位胆, position from the slip's dig)
		private static readonly Dictionary<string, int[]> Plays = new Dictionary<string, int[]>
		{
			["31"] = new[] { 0, 1, 2, 3, 4 }, ["48"] = new[] { 0, 1, 2, 3 }, ["29"] = new[] { 1, 2, 3, 4 }, ["40"] = new[] { 0, 1, 2 }, ["50"] = new[] { 1, 2, 3 }, ["21"] = new[] { 2, 3, 4 },
			["34"] = new[] { 0, 1 }, ["15"] = new[] { 3, 4 }, ["14"] = null, ["923"] = null, ["1448"] = new[] { 0 }, ["1449"] = new[] { 0, 1 }, ["1450"] = new[] { 0, 1, 2 },
			["1451"] = new[] { 0, 1, 2, 3 }, ["1452"] = new[] { 0, 1, 2, 3, 4 }
		};

		/// <summary>Prize group of the account (2-yuan 三星直选 prize); a slip may ask for this or less.</summary>
		private const int Rebate = 1956;

		public readonly Account Account = new Account();

		public TmylHost(int port) : base(port)
		{
			Map("/wps/session/login/unsecure", r =>
			{
				string token = Account.Login(r["username"], r["password"]);
				return JsonConvert.SerializeObject(token == null ? (object)new { success = false, errorCode = "not.exists.user" } : new { success = true, token });
			});
			Map("/wps/session/touch", r => Authorized(r, () => new { success = true }));
			Map("/wps/v2/wallets/balance", r => Authorized(r, () =>
			{
				Account.Settle();
				return new { success = true, value = new { currency = "CNY", currencySymbol = "¥", sumBalance = Account.Balance } };
			}));
			Map("/wps/relay/MCS2_lottoCustomersSeries", r => Authorized(r, () => new
			{
				success = true,
				value = new[] { "SSC_1", "PK10_1", "11X5_1", "K3_1" }.Select(t => new { type = t, productType = "LOTTO", rebateValue = Rebate.ToString(), minRebate = "1800", rebateSettId = t, rebateSubordinateLimit = Rebate.ToString() })
			}));
			Map("/lotto/lgw/draw/", r =>
			{
				if (!Ids.TryGetValue(r.Path.Substring(r.Path.LastIndexOf('/') + 1), out string lottery))
				{
					r.Status = 404;
					return JsonConvert.SerializeObject(new { success = false, message = "彩种不存在" });
				}
				int size = Math.Max(1, Math.Min(200, int.TryParse(r["size"], out int s) ? s : 30)), page = int.TryParse(r["page"], out int p) ? p : 0;
				return Authorized(r, () => new { content = Draws.Recent(lottery, size * (page + 1)).Skip(size * page).Select(t => new { gameCode = lottery, numero = Slips.Plain(t.Item1), winNo = t.Item2, winningTime = t.Item3.ToString("yyyy-MM-dd HH:mm:ss") }) }, 417);
			});
			Map("/lotto/lgw/orders/betting", r => Authorized(r, () => Bets(r)));
		}

		public static string IdOf(string lottery) => Slips.GenericId(lottery);

		private string Authorized(Request r, Func<object> reply, int status = 401)
		{
			r.ContentType = "application/json; charset=utf-8";
			if (!Account.IsLoggedIn(r.Context.Request.Headers["Authorization"]))
			{
				r.Status = status;
				return JsonConvert.SerializeObject(new { success = false, errorCode = "session.expired", message = "请重新登录" });
			}
			return JsonConvert.SerializeObject(reply());
		}

		/// <summary>betsString: slips "codes~type~play~unit~bonus~times~dig~1" joined by ";"; unit 1-4 = 元角分厘 of a 2-yuan note.</summary>
		private object Bets(Request r)
		{
			if (!Ids.TryGetValue(r["lotteryId"], out string lottery))
			{
				return new { success = false, message = "彩种不存在" };
			}
			List<Bet> bets = new List<Bet>();
			foreach (string[] slip in r["betsString"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Split('~')))
			{
				if (slip.Length != 8 || !Plays.TryGetValue(slip[2], out int[] positions) || slip[1] != "1")
				{
					return new { success = false, message = "不支持的玩法: " + slip[0] };
				}
				if (!int.TryParse(slip[4], out int bonus) || bonus > Rebate)
				{
					return new { success = false, message = "奖金组错误" };
				}
				decimal noteMoney = 2m / (decimal)Math.Pow(10, int.Parse(slip[3]) - 1) * decimal.Parse(slip[5]);
				string[] fields = positions == null || positions.Length == 1 ? new[] { slip[0] } : slip[0].Split('_', ',');
				if (positions == null)
				{
					positions = new[] { 4 - int.Parse(slip[6]) };
				}
				if (fields.Length != positions.Length)
				{
					return new { success = false, message = "投注号码格式错误" };
				}
				bets.Add(Slips.Make(lottery, r["numero"], positions.Select((t, i) => new { t, i }).ToDictionary(t => t.t, t => Slips.Numbers(lottery, fields[t.i])), noteMoney, bonus / 2000m * Slips.Denominator(lottery, positions.Length)));
			}
			if (Math.Abs(bets.Sum(t => t.Money) - decimal.Parse(r["totalAmount"] == "" ? "0" : r["totalAmount"])) > 0.001m)
			{
				return new { success = false, message = "投注金额错误" };
			}
			string error = Account.Place(bets);
			return error != null ? (object)new { success = false, message = error } : new { success = true, value = new { bettingStatus = "SUCCESS", orderNo = Guid.NewGuid().ToString("N") } };
		}
	}
}
