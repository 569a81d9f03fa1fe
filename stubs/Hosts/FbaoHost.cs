// Stand-in for the FBAO family's platform API (FBAO, SJYL, JDYL, JYYL, SHYL, WTYL, YSYL, MTYL, NDYL): POST /APIV2/GraphQL and GET /user/login/account.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class FbaoHost : HttpHost
	{
		public const int UserId = 10001;

		// the built-in ids of SHYL, SJYL and WTYL (FBAO, JDYL, JYYL, YSYL, MTYL, NDYL take the server's mapping only)
		private const string Lotteries = "TXFFC:190,TX5FC:191,TXTFC:192,LFDJSSC:227,MD2FC:228,TWSSC:235,QQFFC:218,HN5FC:271,SUNDGGFFC:251,SUNDSGFFC:250,XYFTPK10:169,SUND5FPK10:232," +
			"SUNDCA5:312,SUNDMLT5:314,SUNDUS4:306,SUNDSL5:307,SUNDGR5:308,SUNDMXG:309,SUNDKT4:310,BALFC:343,HBLFC:345,BA5FC:344,HB5FC:346,BAETHLFC:347,BABTCLFC:349,BAETH5FC:348," +
			"BABTC5FC:350,VR1FC:288,VR5FC:287,VR1F3D:289,VR5F3D:293,VR1F11X5:291,VR5F11X5:295,VR1FPK10:292,VR5FPK10:296,SHYLFFC:20,SHYL3FC:22,SHYL3FPK10:149,SHYLFF11X5:25,SHYL5F11X5:28";

		// play id (P before a PK10 one): kind (see BetsOf), first place, places
		private static readonly Dictionary<string, string> Plays = ("65:D0.5;1:F0.5;14:F1.4;99:F0.4;21:F2.3;35:F0.3;106:F1.3;49:F3.2;57:F0.2;" +
			"2:S0.5;15:S1.4;100:S0.4;22:S2.3;36:S0.3;107:S1.3;50:S3.2;58:S0.2;P6:D0.5;P7:D5.5;P1:D0.1;P2:F0.2;P4:F0.3;P19:F0.4;P21:F0.5").Split(';').ToDictionary(t => t.Split(':')[0], t => t.Split(':')[1]);

		private static readonly Dictionary<string, decimal> Units = new Dictionary<string, decimal> { ["OneYuan"] = 1m, ["OneJiao"] = 0.1m, ["OneFen"] = 0.01m, ["OneLi"] = 0.001m, ["OneHao"] = 0.0001m };

		public readonly Account Account = new Account();

		/// <summary>Where the CG games' stand-in listens (null: the CGPort setting).</summary>
		public string CgUrl;

		private readonly HashSet<string> loggedOut = new HashSet<string>();

		/// <summary>When set, logins need the code of a captcha (captcha id → code) drawn on its picture.</summary>
		public bool Captcha;

		public readonly Dictionary<string, string> Captchas = new Dictionary<string, string>();

		private static string Picture(string code)
		{
			using (Bitmap bitmap = new Bitmap(64, 24))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (Font font = new Font(FontFamily.GenericMonospace, 12))
			using (MemoryStream stream = new MemoryStream())
			{
				graphics.Clear(Color.White);
				graphics.DrawString(code, font, Brushes.Black, 4, 2);
				bitmap.Save(stream, ImageFormat.Png);
				return Convert.ToBase64String(stream.ToArray());
			}
		}

		public FbaoHost(int port) : base(port)
		{
			Map("/APIV2/GraphQL", GraphQL);
			Map("/user/login/account", r => { lock (loggedOut) loggedOut.Add(Token(r)); return "{\"data\":null}"; });
		}

		/// <summary>Platform lottery id → Draws ID: n &gt;= 1000 is the (n - 1000)th of Draws.Minutes (the server's LotteryPlatformMapping), else the family's own table ("ID:n,...").</summary>
		public static string DrawsId(string id, string own = "")
		{
			int n = int.TryParse(id, out int i) ? i : -1;
			return n >= 1000 ? Draws.Minutes.Keys.ElementAtOrDefault(n - 1000) : own.Split(',').Select(t => t.Split(':')).FirstOrDefault(t => t.Length == 2 && t[1] == id)?[0];
		}

		/// <summary>Numeric form of an issue ("20261214-0123" → 202612140123) and back.</summary>
		public static string CycleId(string issue) => issue.Replace("-", "");

		public static string IssueOf(string cycleId) => cycleId.Length > 8 ? cycleId.Substring(0, 8) + "-" + cycleId.Substring(8) : cycleId;

		private static string Token(Request r) => r.Context.Request.Headers["authorization"] ?? "";

		private bool LoggedIn(Request r)
		{
			lock (loggedOut)
			{
				return Account.IsLoggedIn(Token(r)) && !loggedOut.Contains(Token(r));
			}
		}

		private static string Error(string message, int code = 0) => JsonConvert.SerializeObject(new { errors = new[] { new { message, error_code = code } }, data = (object)null });

		private string GraphQL(Request r)
		{
			string query = r["query"];
			JObject variables = r["variables"].StartsWith("{") ? JObject.Parse(r["variables"]) : new JObject();
			if (query.Contains("CaptchaData"))
			{
				string id = Guid.NewGuid().ToString("N"), code = new Random().Next(1000, 10000).ToString();
				lock (Captchas)
				{
					if (Captcha)
					{
						Captchas[id] = code;
					}
				}
				return JsonConvert.SerializeObject(new { data = new { CaptchaData = new { captcha_id = id, captcha_base64_string = Captcha ? "data:image/png;base64," + Picture(code) : "", need_verify = Captcha } } });
			}
			if (query.Contains("Login("))
			{
				lock (Captchas)
				{
					if (Captcha && (!Captchas.TryGetValue((string)variables["captcha_id"] ?? "", out string code) || !Captchas.Remove((string)variables["captcha_id"]) || code != (string)variables["captcha_code"]))
					{
						return Error("验证码错误", 10002);
					}
				}
				string token = Account.Login((string)variables["account"], (string)variables["password"]);
				return token == null ? Error("账号或密码错误", 10001) : JsonConvert.SerializeObject(new { data = new { info = new { user_id = UserId, token, user_info = new { id = UserId, user_account = Account.User } } } });
			}
			if (!LoggedIn(r))
			{
				return Error("请重新登录");
			}
			switch (r["operationName"])
			{
				case "getUser":
					lock (Account.Bets)
					{
						Account.Settle();
						return JsonConvert.SerializeObject(new { data = new { User = new { id = UserId, user_account = Account.User, user_balance = Account.Balance, personal_report = new { user_percent = "0" } } } });
					}
				case "getGameBonus":
					{
						string id = DrawsId((string)variables["game_id"], Lotteries);
						decimal prize = Prize(PlayOf(id, (string)variables["game_type_id"]), id?.Contains("PK10") == true);
						var list = prize == 0 ? new object[0] : new object[] { new { min_bonus = prize, max_bonus = prize, name = "", original_bonus = prize } };
						return JsonConvert.SerializeObject(new { data = new { User = new { id = UserId, lottery_game_bonus_v2 = new { user_percent = 0, user_max_bonus = prize, user_min_bonus = prize, lottery_bonus_list = list } } } });
					}
				case "GetLotteryCycle":
					return Cycle((string)variables["game_id"], (int?)variables["row_count"] ?? 20);
				case "AddLotteryOrders":
					return AddOrders((JArray)variables["input"]);
				case "getThirdpartEntrance":
					return JsonConvert.SerializeObject(new { data = new { User = new { thirdpart_entrance = CgHost.Entrance(Account, CgUrl) } } });
			}
			return Error("未知的请求：" + r["operationName"]);
		}

		private static string PlayOf(string lottery, string playId) => Plays.TryGetValue((lottery != null && lottery.Contains("PK10") ? "P" : "") + playId, out string play) ? play : null;

		/// <summary>Prize of a 2-yuan bet of a play (a table entry such as "F0.3"): 98% of a fair one; PK10 runs of places draw without repeats.</summary>
		public static decimal Prize(string play, bool pk10)
		{
			decimal ways = 1;
			for (int i = 0; play != null && i < (play[0] == 'D' ? 1 : int.Parse(play.Split('.')[1])); i++)
			{
				ways *= pk10 && play[0] != 'D' ? 10 - i : 10;
			}
			return play == null ? 0m : 196m * ways / 100;
		}

		/// <summary>
		/// A bet's numbers by part → Bets: D = a part per place (定位胆, a ticket a place), F = a part per place of a run (直选复式, one ticket),
		/// S = a part per code (单式, a ticket a code). A ticket wins when every place is hit and pays its money / combinations x prize / 2. Null when the parts do not fit.
		/// </summary>
		public static List<Bet> BetsOf(string lottery, string issue, string play, List<List<string>> parts, decimal single)
		{
			int first = int.Parse(play.Substring(1).Split('.')[0]), count = int.Parse(play.Split('.')[1]);
			List<Dictionary<int, List<string>>> tickets = play[0] == 'S'
				? parts.Select(t => t.Select((n, i) => new { n, i }).ToDictionary(x => first + x.i, x => new List<string> { x.n })).ToList()
				: play[0] == 'D' ? parts.Select((t, i) => new { t, i }).Where(x => x.t.Count > 0).Select(x => new Dictionary<int, List<string>> { [first + x.i] = x.t }).ToList()
				: new List<Dictionary<int, List<string>>> { parts.Select((t, i) => new { t, i }).ToDictionary(x => first + x.i, x => x.t) };
			if (single <= 0 || tickets.Count == 0 || tickets.Any(t => t.Count != (play[0] == 'D' ? 1 : count) || t.Keys.Any(k => k >= first + count) || t.Values.Any(v => v.Count == 0 || v.Any(n => !int.TryParse(n, out _)))))
			{
				return null;
			}
			return tickets.Select(t => new { t, c = t.Values.Aggregate(1, (s, v) => s * v.Count) })
				.Select(x => new Bet { Lottery = lottery, Issue = issue, Positions = x.t, Money = single * x.c, Odds = Prize(play, lottery.Contains("PK10")) / 2 / x.c }).ToList();
		}

		private string Cycle(string gameId, int rows)
		{
			string id = DrawsId(gameId, Lotteries);
			if (id == null)
			{
				return Error("彩种不存在");
			}
			List<Tuple<string, string, DateTime>> recent = Draws.Recent(id, Math.Max(1, rows));
			Tuple<string, DateTime> next = Draws.Next(id);
			return JsonConvert.SerializeObject(new
			{
				data = new
				{
					LotteryGame = new
					{
						game_id = int.Parse(gameId),
						game_value = id,
						lottery_cycle_now = new { now_cycle_id = CycleId(next.Item1), now_cycle_value = next.Item1, now_cycle_count_down = (int)(next.Item2 - DateTime.Now).TotalSeconds, last_cycle_value = recent[0].Item1, last_cycle_game_result = recent[0].Item2.Split(','), future_cycle_list = new object[0] },
						lottery_result_history = recent.Select(t => new { cycle_value = t.Item1, game_result = t.Item2.Split(','), open_time = t.Item3.ToString("yyyy-MM-dd HH:mm:ss") })
					}
				}
			});
		}

		/// <summary>Orders → Bets: every ticket (a set of positions with their numbers) pays Money x prize / 2 / combinations when every position is hit.</summary>
		private string AddOrders(JArray orders)
		{
			List<Bet> bets = new List<Bet>();
			foreach (JObject order in orders ?? new JArray())
			{
				string id = DrawsId((string)order["game_id"], Lotteries), play = PlayOf(id, (string)order["game_type_id"]);
				List<Bet> list = id == null || play == null || !Units.TryGetValue((string)order["bet_mode"] ?? "", out decimal unit) ? null
					: BetsOf(id, IssueOf((string)order["game_cycle_id"]), play, JsonConvert.DeserializeObject<List<List<string>>>((string)order["bet_info"]), unit * (int)order["bet_multiple"]);
				if (list == null)
				{
					return Error("彩种、玩法或投注内容错误");
				}
				bets.AddRange(list);
			}
			string error = Account.Place(bets);
			return error != null ? Error(error) : "{\"data\":{\"AddLotteryOrders\":{\"message\":\"\\u6295\\u6ce8\\u6210\\u529f!\",\"order_ids\":[" + string.Join(",", bets.Select(t => Account.Bets.IndexOf(t) + 1)) + "]}}}";
		}
	}
}
