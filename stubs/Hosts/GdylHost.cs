// Stand-in for the GDYL platform API (GDYL, YXYL, LGZX): token login, balance, play odds (both award forms), game info with draws, bets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Hosts
{
	public class GdylHost : HttpHost
	{
		// lottery game id = the program's LotteryType number (GDYL.GetBetsLotteryID), so the type names in their order; from 1000: the server's LotteryPlatformMapping (1000 + index in Draws)
		private const string Types = "CQSSC,XJSSC,TJSSC,YNSSC,BJSSC,TWSSC,JNDSSC,TXFFC,LSWJSOTXFFC,TX5FC,TXTFC,HN5FC,QQFFC,MD2FC,LFDJSSC,LFHGSSC,const_2427," +
			"DDYLFFC,DDYL3FC,GDYLZSFFC,SHYLFFC,SHYL3FC,VRSSC,VRSXFFC,VR3FC,VR1FC,VR5FC,SUNDHN5FC,SUNDGGFFC,SUNDSGFFC,SUNDCA5,SUNDMLT5,SUNDUS4,SUNDSL5," +
			"SUNDGR5,SUNDMXG,SUNDKT4,SUNDAZ3,BALFC,BA5FC,HBLFC,HB5FC,BAETHLFC,BAETH5FC,BABTCLFC,BABTC5FC,A65FC,GEO35,WMTWSSC,SD11X5,GD11X5,JX11X5,SH11X5," +
			"XJ11X5,JS11X5,LN11X5,HEB11X5,HLJ11X5,DDYLFF11X5,DDYL3F11X5,VR1F11X5,VR5F11X5,SHYLFF11X5,SHYL5F11X5,PK10,XYFTPK10,DDYLPK10,VRPK10,VR1FPK10," +
			"VR5FPK10,SUND5FPK10,SHYL3FPK10,VR1F3D,VR5F3D";

		// category|bet type:draw positions;... (D = 定位胆: one position, numbers split by ",") per kind of lottery
		private const string SSC = "定位胆|万位:D0;千位:D1;百位:D2;十位:D3;个位:D4#五星|直选复式:01234#前四|直选复式:0123#后四|直选复式:1234#前三|直选复式:012#中三|直选复式:123#后三|直选复式:234#前二|直选复式:01#后二|直选复式:34";
		private const string X5 = "定位胆|第一位:D0;第二位:D1;第三位:D2;第四位:D3;第五位:D4#前三|直选复式:012#前二|直选复式:01";
		private const string PK = "定位胆|冠军:D0;亚军:D1;第三名:D2;第四名:D3;第五名:D4;第六名:D5;第七名:D6;第八名:D7;第九名:D8;第十名:D9#猜冠军|猜冠军:0#猜前二|复式:01#猜前三|复式:012";

		private const decimal FloorOdds = 1800, ReturnPoint = 5;

		private static readonly string[] types = Types.Split(',');

		private readonly Account account = new Account();

		/// <summary>Bet types of a lottery: id (category number x 100 + type number), category, name, positions.</summary>
		private static List<Tuple<string, string, string, string>> BetTypes(string id) => (id.Contains("11X5") ? X5 : id.Contains("PK10") ? PK : SSC).Split('#')
			.SelectMany((c, i) => c.Split('|')[1].Split(';').Select((t, j) => Tuple.Create(((i + 1) * 100 + j + 1).ToString(), c.Split('|')[0], t.Split(':')[0], t.Split(':')[1]))).ToList();

		public GdylHost(int port) : base(port)
		{
			Map("/api/Account/Login", r =>
			{
				string token = r["AuthCode"].Length == 32 ? account.Login(r["LoginId"], r["Password"]) : null;
				return JsonConvert.SerializeObject(token == null ? new { Success = false, Token = "", Message = "账号或密码错误" } : new { Success = true, Token = token, Message = "" });
			});
			Map("/Account/GetBalance", r => Authorized(r, () =>
			{
				account.Settle();
				return JsonConvert.SerializeObject(new { Balance = account.Balance, UserReturnPoint = ReturnPoint });
			}));
			Map("/Lottery/GetLotteryAward", r => Authorized(r, () => Lottery(r["lotteryGameId"]) == null ? NotFound(r) : JsonConvert.SerializeObject(new
			{
				AwardData = new
				{
					lotteryAwardDetail = BetTypes(Lottery(r["lotteryGameId"])).GroupBy(t => t.Item2).Select((g, i) => new
					{
						CategoryFloorOdds = (int)FloorOdds,
						CategoryName = g.Key,
						CategoryID = i + 1,
						PrizeDiscount = 0,
						ReturnPoint,
						BetTypes = g.ToDictionary(t => t.Item1, t => new { Name = t.Item3, Awards = new Dictionary<string, object> { ["1"] = new { Prize = Prize(Lottery(r["lotteryGameId"]), t.Item4), Name = t.Item3 } } })
					})
				}
			})));
			// LGZX's form of the same odds: categories with their games ("<lottery>_<bet type>"), then one game's awards
			Map("/Lottery/GetAwardsInfo", r => Authorized(r, () => Lottery(r["lotteryGameId"]) == null ? NotFound(r) : JsonConvert.SerializeObject(new
			{
				Categories = BetTypes(Lottery(r["lotteryGameId"])).GroupBy(t => t.Item2).Select(g => new
				{
					ID = g.First().Item1.Substring(0, g.First().Item1.Length - 2),
					Name = g.Key,
					ReturnPoint = ReturnPoint.ToString(CultureInfo.InvariantCulture),
					Games = g.Select(t => new { ID = r["lotteryGameId"] + "_" + t.Item1, Name = t.Item3 })
				})
			})));
			Map("/Lottery/GetAwardsDetail", r => Authorized(r, () =>
			{
				string[] game = r["gameId"].Split('_');
				Tuple<string, string, string, string> type = game.Length == 2 && Lottery(game[0]) != null ? BetTypes(Lottery(game[0])).FirstOrDefault(t => t.Item1 == game[1]) : null;
				return type == null ? NotFound(r) : JsonConvert.SerializeObject(new
				{
					Code = r["gameId"],
					ReturnPoint = ReturnPoint.ToString(CultureInfo.InvariantCulture),
					Name = type.Item3,
					Awards = new[] { new { Prize = Prize(Lottery(game[0]), type.Item4).ToString(CultureInfo.InvariantCulture), Code = "1", Name = type.Item3 } }
				});
			}));
			Map("/Lottery/GetLotteryGameInfo", r => Authorized(r, () => Lottery(r["lotteryGameId"]) == null ? NotFound(r) : GameInfo(Lottery(r["lotteryGameId"]))));
			Map("/Lottery/Bet", r => Authorized(r, () => Bet(r)));
		}

		private string Authorized(Request r, Func<string> reply)
		{
			if (account.IsLoggedIn(r.Context.Request.Headers["Authorization"]))
			{
				return reply();
			}
			r.Status = 401;
			return JsonConvert.SerializeObject(new { Success = false, Message = "请先登录" });
		}

		private static string NotFound(Request r)
		{
			r.Status = 404;
			return JsonConvert.SerializeObject(new { Success = false, Message = "彩种不存在" });
		}

		/// <summary>The Draws ID of a lottery game id, or null.</summary>
		private static string Lottery(string gameId) => !int.TryParse(gameId, out int n) || n < 0 ? null : n >= 1000 ? Draws.Minutes.Keys.ElementAtOrDefault(n - 1000)
			: n < types.Length && Draws.Minutes.ContainsKey(types[n]) ? types[n] : null;

		/// <summary>Prize of a 2-yuan bet at the user's prize group (floor + return point x 20): group x chances against / 1000.</summary>
		private static decimal Prize(string id, string positions)
		{
			int k = positions.StartsWith("D") ? 1 : positions.Length;
			return (FloorOdds + ReturnPoint * 20) * Enumerable.Range(0, k).Aggregate(1m, (s, i) => s * (id.Contains("PK10") ? 10 - i : id.Contains("11X5") ? 11 - i : 10)) / 1000;
		}

		/// <summary>The current issue first with no number yet, then the drawn ones, newest first.</summary>
		private static string GameInfo(string id)
		{
			string next = Draws.Next(id).Item1;
			var issues = new[] { new { GameSerialNumber = next, GameWinningNumber = "", EndTime = Draws.Next(id).Item2.ToString("yyyy-MM-dd HH:mm:ss") } }
				.Concat(Draws.Recent(id, 30).Select(t => new { GameSerialNumber = t.Item1, GameWinningNumber = t.Item2, EndTime = t.Item3.ToString("yyyy-MM-dd HH:mm:ss") }));
			return JsonConvert.SerializeObject(new { OldIssues = issues, UserReturnPoint = ReturnPoint, OddsRestrict = new { SerialNumber = next } });
		}

		/// <summary>Turns the platform's bets into Bets: a 定位胆 type's numbers are split by ","; a direct type's codes by "," into positions, each of digits, two-digit numbers or numbers split by " ".</summary>
		private string Bet(Request r)
		{
			string id = Lottery(r["lotteryGameId"]), issue = r["serialNumber"];
			if (id == null)
			{
				return JsonConvert.SerializeObject(new { Success = false, Message = "彩种不存在" });
			}
			// LGZX sends the issue without its "-"
			issue = issue.Contains("-") || issue.Length <= 8 ? issue : issue.Insert(8, "-");
			bool twoDigits = id.Contains("11X5") || id.Contains("PK10");
			List<Bet> bets = new List<Bet>();
			foreach (JObject item in JArray.Parse(r["bets"] == "" ? "[]" : r["bets"]))
			{
				Tuple<string, string, string, string> type = BetTypes(id).FirstOrDefault(t => t.Item1 == ((string)item["betTypeId"]).Split('_').Last());
				string number = (string)item["number"] ?? "";
				List<List<string>> parts = type == null ? null : type.Item4.StartsWith("D") ? new List<List<string>> { number.Split(',').Where(t => t != "").ToList() }
					: number.Split(',').Select(t => t.Contains(" ") ? t.Split(' ').Where(n => n != "").ToList() : twoDigits ? Enumerable.Range(0, t.Length / 2).Select(i => t.Substring(i * 2, 2)).ToList() : t.Select(c => c.ToString()).ToList()).ToList();
				List<int> positions = type?.Item4.TrimStart('D').Select(c => c - '0').ToList();
				if (parts == null || parts.Count != positions.Count || parts.Any(t => t.Count == 0))
				{
					return JsonConvert.SerializeObject(new { Success = false, Message = "投注内容错误" });
				}
				int count = parts.Aggregate(1, (s, t) => s * t.Count);
				bets.Add(new Bet { Lottery = id, Issue = issue, Positions = Enumerable.Range(0, parts.Count).ToDictionary(i => positions[i], i => parts[i]), Money = (decimal)item["unit"] * (int)item["multiple"] * count, Odds = Prize(id, type.Item4) / 2 / count });
			}
			string error = account.Place(bets);
			return JsonConvert.SerializeObject(new { Success = error == null, Message = error ?? "投注成功" });
		}
	}
}
