/*
 * Adapts the planning tool's platform base to one betting site's JSON HTTP API, with every URL
 * built from GetLine. WebLoginMain checks whether the account needs a Google TOTP code and logs in
 * through doLogin. It then copies the site's session cookie into HttpHelper's static bet token and
 * sets Prize from the platform bonus plus the user's commission. GetAccountsMem, GetPrize and
 * BetsMain then reuse that session. They map lottery and play names to the site's numeric IDs with
 * GetBetsLotteryID and GetPlayMethodID, and format numbers with GetNumberList1 and GetRXWZString.
 * For the UpDown group, odds and bets go through CgHelper instead of the site's own endpoints.
 * Shared state is Prize, the PrizeStorage cache, BetPassword and the Class11 globals, so login has
 * to run before odds or bets are requested.
 */
using IntelligentPlanning;
using Games;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using WebLog;

namespace IntelligentPlanning
{
	public class FDYL : PTBase
	{
		/// <summary>
		/// Null until a bet is rejected for needing the betting password. It then holds the result
		/// of Class1.GetMD5 on the text the user types, and every later bet sends it as
		/// securityPasswordMD5.
		/// </summary>
		public string BetPassword { get; set; }

		public override string GetLoginLine()
		{
			return GetLine() + "/api/v1/login";
		}

		public override string GetIndexLine()
		{
			return GetLine() + "/";
		}

		public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
		{
			// With no mapping override, CQSSC gives "{line}/api/v1/lotteries/id=1/drawings".
			return string.Format("{0}/api/v1/lotteries/id={1}/drawings", GetLine(), GetBetsLotteryID(pType));
		}

		public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
		{
			return GetLine() + "/api/v1/wallets";
		}

		public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
		{
			// The "#" is a placeholder for the issue number; BetsMain replaces it with the plan's
			// CurrentExpect before posting.
			return GetLine() + "/api/v1/lotteries/id=" + GetBetsLotteryID(pType) + "/drawings/issue=#/bettings";
		}

		public override string GetReturn(string pResponseText)
		{
			// The response is passed through untouched; interpretation happens in GetBetsHint and
			// CheckReturn.
			return pResponseText;
		}

		/// <summary>
		/// Writes the balance into Class11.scaccountData_0.BankBalance rather than into pInfo. Any
		/// failure is printed to the console, and the previous balance is left in place.
		/// </summary>
		public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
		{
			try
			{
				string url = GetAccountsMemLine(pType);
				string index = GetIndexLine();
				string responseText = "";
				HttpHelper.GetResponse1(ref responseText, url, "GET", string.Empty, index, 10000, "UTF-8", true, "", false);
				List<FdylWallet> fdylWalletList = JsonConvert.DeserializeObject<List<FdylWallet>>(responseText);
				// Only the wallet whose code is "100" counts. If none exists, FirstOrDefault
				// yields null, the property access throws, and the catch below swallows it.
				Class11.scaccountData_0.BankBalance = fdylWalletList.FirstOrDefault(t => t.code.Equals("100")).balance;
			}
			catch (Exception ex)
			{
				Console.WriteLine(string.Format("GetAccountsMem ex: {0}",  ex));
			}
		}

		/// <summary>
		/// Returns the odds text for one play, computed as (platform bonus max + user commission +
		/// award deltaBonus) / 1000 * denominator / numerator. Plays with several awards join their
		/// results with ":", and those results are also halved by F5Number. Example: max 1900,
		/// commission 50, deltaBonus 0, denominator 1000 and numerator 1 give 1950 / 1000 * 1000 /
		/// 1 = 1950, or 975.0000 once halved and formatted with F4.
		/// </summary>
		public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
		{
			int CPStateMax = 1000;
			int F5Number = 2;
			// UpDown odds come from CgHelper and are stored in Prize, which BetsMain passes to
			// CgHelper.Bet. This result is not cached.
			if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				Prize = CgHelper.GetCgPrize(this.GetBetsLotteryID(pType));
				return Prize;
			}
			// The cache key includes the account's PTID, lottery type and play name, e.g.
			// "{PTID}_CQSSC_前三混合组选", so different accounts never share an entry.
			string pt = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);
			string text = string.Empty;
			string prize = string.Empty;
			try
			{
				// A cache hit returns with no HTTP calls. The cached entry can be an empty string
				// if an earlier computation found no matching award.
				if (PrizeStorage.TryGetValue(pt, out var r) )
					return r;
				{
					var platformResponse = "";
					HttpHelper.GetResponse1(ref platformResponse, GetLine() + "/api/v1/platform", "GET", string.Empty, GetLoginLine(), 10000, "UTF-8", true, "", false);
					PlatformResponse platform = JsonConvert.DeserializeObject<PlatformResponse>(platformResponse);
					// If the platform has no bonus.max, platformMax is null. Every formula below
					// then evaluates to a null decimal?, and the prize stays empty.
					int? platformMax = platform?.bonus?.max;
					platformResponse = string.Empty;

					HttpHelper.GetResponse1(ref platformResponse, GetLine() + $"/api/v1/users/id=me", "GET", string.Empty,
				  GetLoginLine(), 10000, "UTF-8", true, "", false);
					FdUser fdUser = JsonConvert.DeserializeObject<FdUser>(platformResponse);
					// decimal.Parse throws when the user has no commission entry. The catch then
					// returns an empty string and nothing is cached, so the next call retries.
					var userBonusMax = decimal.Parse(fdUser?.commissions?.FirstOrDefault()?.value);
					// /api/v1/lotteries/id=3/plays api获取用户下注赔率信息
					platformResponse = string.Empty;
					var lotteryId = GetBetsLotteryID(pType);
					var gameId = GetPlayMethodID(pType, playName);
					HttpHelper.GetResponse1(ref platformResponse, GetLine() + $"/api/v1/lotteries/id={lotteryId}/plays", "GET", string.Empty,
				  GetLoginLine(), 10000, "UTF-8", true, "", false);
					List<FdylOdds> fdylOddsList = JsonConvert.DeserializeObject<List<FdylOdds>>(platformResponse);
					// fdylOdds is null when no play matches gameId; the awards lookups below then
					// throw into the catch.
					var fdylOdds = fdylOddsList.FirstOrDefault(t => t.id.Equals(gameId));

					// This test stands apart from the if/else chain that starts at the 龙虎 test.
					// For these plays that chain still runs, and its final 中奖 branch overwrites
					// prize if that award key exists.
					if (playName.Contains("混合组选")|| playName.Contains("三组选包胆"))
					{
						var PrizeZxz3 = "";
						var PrizeZxz6 = "";
						if (fdylOdds.awards.TryGetValue("组三", out var awards))
						{
							// Worked through the formula: (platformMax + userBonusMax +
							// deltaBonus) / 1000 * denominator / numerator, then halved and
							// written with four decimals.
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards.deltaBonus)) / CPStateMax * decimal.Parse(awards.denominator) / decimal.Parse(awards.numerator);
							var a3starState_ = a3starState / F5Number;
							PrizeZxz3 = a3starState_?.ToString("F4");
						}
						if (fdylOdds.awards.TryGetValue("组六", out var awards6))
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards6.deltaBonus)) / CPStateMax * decimal.Parse(awards6.denominator) / decimal.Parse(awards6.numerator);
							var a3starState_ = a3starState / F5Number;
							PrizeZxz6 = a3starState_?.ToString("F4");
						}
						// Both the 组三 and 组六 odds must exist; otherwise prize stays empty rather
						// than holding half a pair.
						if (!string.IsNullOrEmpty(PrizeZxz3) && !string.IsNullOrEmpty(PrizeZxz6))
						{
							prize = PrizeZxz3 + ":" + PrizeZxz6;
						}
					}
					// Dragon, tiger and tie odds are each halved and joined as "dragon:tiger:tie".
					// They use default decimal formatting, not F4.
					if (playName.Contains("龙虎"))
					{
						var PrizeDragon="";
						var PrizeTiger = "";
						var PrizeSum="";
						if (fdylOdds.awards.TryGetValue("龙", out var awards))
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards.deltaBonus)) / CPStateMax * decimal.Parse(awards.denominator) / decimal.Parse(awards.numerator);
							var a3starState_ = a3starState / F5Number;
							// When the value is null, Nullable<decimal>.ToString() returns "",
							// which makes the all-three check below fail.
							PrizeDragon = a3starState_.ToString();
						}
						if (fdylOdds.awards.TryGetValue("虎", out var awards6))
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards6.deltaBonus)) / CPStateMax * decimal.Parse(awards6.denominator) / decimal.Parse(awards6.numerator);
							var a3starState_ = a3starState / F5Number;
							PrizeTiger = a3starState_.ToString();
						}
						if (fdylOdds.awards.TryGetValue("和", out var awards66))
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards66.deltaBonus)) / CPStateMax * decimal.Parse(awards66.denominator) / decimal.Parse(awards66.numerator);
							var a3starState_ = a3starState / F5Number;
							PrizeSum = a3starState_.ToString();
						}
						if (!string.IsNullOrEmpty(PrizeTiger) && !string.IsNullOrEmpty(PrizeDragon) && !string.IsNullOrEmpty(PrizeSum))
						{
							prize = PrizeDragon + ":" + PrizeTiger + ":" + PrizeSum;
						}
					}
					else if (playName.Contains("三组选和值"))
					{
						var PrizeZxz3 = "";
						var PrizeZxz6 = "";
						// Award keys are matched by substring here, not exactly. On a dictionary,
						// FirstOrDefault yields a default pair whose Value is null when nothing
						// matches, hence the null check.
						var awards = fdylOdds.awards.Where(t => t.Key.Contains("组三")).FirstOrDefault().Value;
						if (awards != null)
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards.deltaBonus)) / CPStateMax * decimal.Parse(awards.denominator) / decimal.Parse(awards.numerator);
							var a3starState_ = a3starState / F5Number;
							PrizeZxz3 = a3starState_?.ToString("F4");
						}
						var awards6= fdylOdds.awards.Where(t => t.Key.Contains("组六")).FirstOrDefault().Value;
						if (awards6 != null)
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards6.deltaBonus)) / CPStateMax * decimal.Parse(awards6.denominator) / decimal.Parse(awards6.numerator);
							var a3starState_ = a3starState / F5Number;
							PrizeZxz6 = a3starState_?.ToString("F4");
						}
						if (!string.IsNullOrEmpty(PrizeZxz3) && !string.IsNullOrEmpty(PrizeZxz6))
						{
							prize = PrizeZxz3 + ":" + PrizeZxz6;
						}
					}
					else if (playName.Contains("组选和值") || playName.Contains("直选和值"))
					{
                        // Takes the first award in dictionary order whatever its key, and does not
                        // halve it. Names containing 三组选和值, such as 任三组选和值, were already taken by
                        // the branch above.
                        var awards = fdylOdds.awards.FirstOrDefault().Value;
						if (awards != null)
						{
							var a3starState = (platformMax + userBonusMax + decimal.Parse(awards.deltaBonus)) / CPStateMax * decimal.Parse(awards.denominator) / decimal.Parse(awards.numerator);
							prize = a3starState?.ToString();
						}
					}
					else if (fdylOdds.awards.TryGetValue("中奖", out var AwardsZj))
					{
						// Fallback for single-award plays: the award keyed 中奖, not halved.
						var starState = (platformMax + userBonusMax + decimal.Parse(AwardsZj.deltaBonus)) / CPStateMax * decimal.Parse(AwardsZj.denominator) / decimal.Parse(AwardsZj.numerator);
						var Prize_ = starState.ToString();
						prize = Prize_ !=null ? Prize_.ToString() : null;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception is handed to Class10.smethod_6 and an empty string is returned
				// without caching.
				Class10.smethod_6(ex.ToString(), "");
				return text;
			}
			if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				prize = string.Empty;
			}
			else
			{
				// Add cannot collide, because this path is only reached after TryGetValue missed
				// pt. An empty prize is cached too.
				PrizeStorage.Add(pt, prize);
				text = prize;
			}
			return text;
		}

		/// <summary>
		/// Sends the username and loginPassword as a JSON body, adding googleTOTPValidationCode
		/// only when otp is non-empty. The raw response goes back to WebLoginMain.
		/// </summary>
		private string doLogin(string account, string passowrd, string otp = "")
		{
			string formdata=string.Empty;
			if (string.IsNullOrEmpty(otp))
					formdata =JsonConvert.SerializeObject(new  {username= account,loginPassword= passowrd});
			else
					 formdata = JsonConvert.SerializeObject(new
					{
						username = account,
						loginPassword= passowrd,
						googleTOTPValidationCode=otp
					 });

			var responseText = string.Empty;
			HttpHelper.GetResponse1(ref responseText, GetLoginLine(), "POST", formdata,
		  GetLoginLine(), 10000, "UTF-8", true, "", false);
			return responseText;
		}

		/// <summary>
		/// The guests lookup decides whether to prompt for a TOTP code. If that response cannot be
		/// parsed, login proceeds without a code.
		/// </summary>
		public override bool WebLoginMain(string pID, string pW, ref string pHint)
		{
			string responseText = string.Empty;
			var username =pID;
			var guestsUrl = GetLine() + "/api/v1/guests/username="+ username;
			var headerRefer = GetLoginLine();
			HttpHelper.GetResponse1(ref responseText, guestsUrl, "GET", null, headerRefer, 10000, "UTF-8", true, "", false);
			string opc = string.Empty;
			try
			{
				var fdylLoginStatus = JsonConvert.DeserializeObject<FdylLoginStatus>(responseText);
				if (fdylLoginStatus.isEnableLoginGoogleTOTPValidation)
				{
					var coneText = "请输入谷歌验证码";
					opc = CommFunc.InputBox(coneText, "", "", false, "");
				}
			}
			catch { }
			responseText = doLogin(pID, pW, opc);
			// The server's error message becomes pHint. If it cannot be parsed, pHint is left as
			// it was and the method still returns false.
			if (responseText.Contains("AuthenticationError") || responseText.Contains("RequestValidationError"))
			{
				try
				{
					LoginError fdylLoginResult = JsonConvert.DeserializeObject<LoginError>(responseText);
					pHint = fdylLoginResult.message;
				}
				catch { }
				return false;
			}
			// Success is recognised only by these substrings in the body. Any other response
			// returns false without changing pHint.
			if (responseText.Contains("loginAt") || responseText.Contains("loginPassword"))
			{
				var uri = new Uri(GetLine());
				var cookies = HttpHelper.GetAllCookies(HttpHelper.CookieContainers);
				// A cookie whose Domain equals the line's host exactly must exist. Otherwise
				// cookie is null, and the next lines throw out of this method because they sit
				// outside the try.
				var cookie = cookies.FirstOrDefault(t => t.Domain.Equals(uri.Host));
				// Stores the session cookie as "name=value" under the key "cookie" in HttpHelper's
				// static fields, where later requests in this class can pick it up.
				HttpHelper.BetsTokenKey = "cookie";
				HttpHelper.BetsTokenValue = cookie.Name + "=" + cookie.Value;
				try
				{
					FdylLoginResult fdylLoginResult = JsonConvert.DeserializeObject<FdylLoginResult>(responseText);
					HttpHelper.GetResponse1(ref responseText, GetLine() + "/api/v1/platform", "GET", "", GetLine(), 10000, "UTF-8", true, "", false);
					var fdylBonus = JsonConvert.DeserializeObject<FdylBonus>(responseText);
					// Prize is the bonus max plus the first commission parsed as an int, e.g. 1950
					// + "5" gives "1955". A non-integer commission makes int.Parse throw, and
					// Prize is silently left unchanged.
					Prize = (fdylBonus.bonus.max + int.Parse(fdylLoginResult.commissions.FirstOrDefault().value)).ToString();
				}
				catch { }
				// Lotteries whose name contains 涨跌 also need a third-party session. The landing
				// call uses platform 5003 and the lottery ID as the game code, and its url is
				// passed to CgHelper.DoCgLogin.
				if (Class11.configurationStatus_0.Lottery.Name.Contains("涨跌"))
				{
					responseText = string.Empty;
					HttpHelper.GetResponse1(ref responseText, GetLine() + "/api/v1/3rd-platforms/id=5003/3rd-games/code=" + GetBetsLotteryID(Class11.configurationStatus_0.Lottery.Type) + "/landing", "GET", null, GetLine(), 10000, "UTF-8", true, "", false);
					FdCgLoginResponse fdCgLoginResponse = JsonConvert.DeserializeObject<FdCgLoginResponse>(responseText);
					if (!string.IsNullOrEmpty(fdCgLoginResponse?.url))
					{
						CgHelper.DoCgLogin(fdCgLoginResponse?.url, true);
					}
					else
					{
						pHint = "CG游戏登入失败，请确认";
						return false;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Normalises a bet response into hint text, with "投注成功" meaning success. For UpDown JSON
		/// it takes the message field. A site FdylBetResult with an empty message counts as
		/// success. Anything that cannot be parsed is returned as raw text.
		/// </summary>
		public override string GetBetsHint(string pResponseText)
		{
			string text;
			if (pResponseText.Contains("{") && Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				text = CommFunc.UnicodeDecode(CommFunc.GetSubString(pResponseText, "\"message\":\"", "\"", 0));
			}
			else if ("投注成功".Equals(pResponseText))
			{
				text = pResponseText;
			}
			else
			{
				try
				{
					FdylBetResult fdylBetResult = JsonConvert.DeserializeObject<FdylBetResult>(pResponseText);
					if (string.IsNullOrEmpty(fdylBetResult.message))
					{
						text = "投注成功";
						return text;
					}
					text = fdylBetResult.message;
					return text;
				}
				catch
				{
				}
				text = pResponseText;
			}
			return text;
		}

		public override bool CheckReturn(string pResponseText, bool pIsChange)
		{
			// Raw JSON never equals this string, so only text already normalised by GetBetsHint
			// can pass.
			return pResponseText.Equals("投注成功");
		}

		public override bool CheckBreakConnect(string pHint)
		{
			// A hint containing 立即登录 is treated as a lost session.
			return pHint.Contains("立即登录");
		}

		public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
		{
			List<ConfigurationStatus.SCPlan> list = new List<ConfigurationStatus.SCPlan>
			{
				plan
			};
			return this.BetsMain(list, ref pHint);
		}

		/// <summary>
		/// Non-UpDown bets from every plan go into one request, posted to the first plan's lottery
		/// type and issue. All plans in the list must therefore share both. If no entries are
		/// produced, the method reports success without any request.
		/// </summary>
		public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
		{
			bool result;
			if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
			{
				result = CgHelper.Bet(GetBetsLotteryID(Class11.configurationStatus_0.Lottery.Type), Prize, planList, ref pHint);
			}
			else
			{
				bool flag = false;
				List<object> betsList = new List<object>();
				try
				{
					// An empty planList throws here, and the catch makes the method return false.
					ConfigurationStatus.SCPlan sCPlan = planList[0];
					string betsLine = GetBetsLine(sCPlan.Type);
					string iD = GetLine();
					string responseText = "";
					foreach (ConfigurationStatus.SCPlan item in planList)
					{
						// Plans with IsMNBets set are skipped and send nothing.
						if (item.IsMNBets)
						{
							continue;
						}
						Dictionary<string, Dictionary<string, List<string>>> iPDictionary = item.NumberDictionary;
						foreach (string iPName in iPDictionary.Keys)
						{
							Dictionary<string, List<string>> iPDictionary2 = iPDictionary[iPName];
							foreach (string key in iPDictionary2.Keys)
							{
								if (item.CheckSkipBets(key, true))
								{
									continue;
								}
								List<string> numberList = item.GetPTNumberList(iPDictionary2[key]);
								item.FNNumber(key);
								string rXWZString = GetRXWZString(item.RXWZ);
								// For GPSSC dragon-tiger plays, the two positions come from the
								// play name itself: "龙虎万千" becomes "万,千" and replaces the RXWZ
								// string.
								if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC && item.Play.StartsWith("龙虎"))
								{
									var ltstr = item.Play.Replace("龙虎", string.Empty).ToArray();
									rXWZString = string.Join(",", ltstr.Select(t => t.ToString()).ToArray());
								}
								// One betting entry per number key. The play goes through
								// GetPlayMethodID, numbers through GetNumberList1, times come from
								// AutoTimes truncated to int, and coinUnitOdds is the plan's
								// Money.
								var dt = new
								{
									methodId = GetPlayMethodID(item.Type, item.Play),
									codeList = GetNumberList1(numberList, item.Play),
									selectedNumbers = rXWZString,
									times = Convert.ToInt32(item.AutoTimes(key, true)),
									coinUnitOdds = item.Money,
									totalOdds = 0
								};
								betsList.Add(dt);
							}
						}
					}
					// Nothing to send, for example when every key was skipped, is reported as
					// success so callers do not retry.
					if (betsList.Count == 0)
					{
						flag = true;
						pHint = "投注成功";
						return flag;
					}
					// securityPasswordMD5 is serialised as null until BetPassword has been set
					// after a rejection.
					var requestData = new
					{
						isFastBet = 100,
						bettings = betsList,
						securityPasswordMD5 = this.BetPassword
					};
					var str = JsonConvert.SerializeObject(requestData);
					// The "#" in the bet URL is replaced with the first plan's CurrentExpect, and
					// the timeout comes from Class11.int_7.
					HttpHelper.GetResponse1(ref responseText,
					betsLine.Replace("#", sCPlan.CurrentExpect),
					"POST",
					str,
					iD,
					Class11.int_7,
					"UTF-8",
					true,
					"",
					true);
					FdylBetResult fdylBetResult = JsonConvert.DeserializeObject<FdylBetResult>(responseText);
					// When the server asks for the betting password, the user is prompted and its
					// hash is stored. The method then returns false without retrying and without
					// setting pHint, so only the next call sends the password.
					if ("RequestValidationError".Equals(fdylBetResult.type) && "888.007.422".Equals(fdylBetResult.code))
					{
						BetPassword = Class1.GetMD5(CommFunc.InputBox("请输入投注密码, " + fdylBetResult.message, "", "", false, ""));
						return false;
					}
					// Success needs a print record with a non-empty id. A null print gives false,
					// and a print with a null id throws into the catch, which also gives false.
					flag = fdylBetResult.print != null && fdylBetResult.print.id.Length > 0;
					pHint = GetBetsHint(responseText);
					result = flag;
				}
				catch (Exception ex)
				{
					// Logs the serialised entries and the stack trace before falling back to the
					// current flag, which is false.
					WebLog.WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(betsList) + " " + ex.StackTrace);
					Class10.smethod_6(ex.ToString(), "");
					result = flag;
				}
			}
			return result;
		}

		/// <summary>
		/// Formats the numbers for codeList according to the global lottery group and the play
		/// name. Groups and plays that match no branch return an empty string.
		/// </summary>
		public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
		{
			string empty = "";
			if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
			{
				if (CommFunc.CheckPlayIsFS(playName))
				{
					List<string> list = new List<string>();
					foreach (string pNumber in pNumberList)
					{
						list.Add(pNumber);
					}
					empty = CommFunc.ListToString(list, ",");
					// Every "*" placeholder is removed, so empty positions become empty fields
					// between commas.
					empty = empty.Replace("*", "");
				}
				else if (playName.Contains("一帆风顺") || playName.Contains("好事成双"))
				{
					empty = string.Join(",", pNumberList.ToArray());
				}
				else if (playName.Contains("二大小单双"))
				{
					// Only the first entry is used, with its "-" separators turned into commas.
					empty = pNumberList.FirstOrDefault();
					empty = empty.Replace("-", ",");
				}
				else if ((playName.Contains("组三") || playName.Contains("组六") || playName.Contains("组选")) && playName.Contains("复式") || playName.Contains("不定位"))
				{
					// Reached when the name contains 复式 together with 组三, 组六 or 组选, or when it
					// contains 不定位 at all, because && binds tighter than ||.
					empty = CommFunc.ListToString(pNumberList, ",");
				}
				else if (!playName.Contains("定位胆"))
				{
					// Checks run in this order: 直选单式, comma list; 直选复式, concatenated; 任选单式, comma
					// list; 任选, concatenated if 复式, otherwise comma list; anything else, comma
					// list.
					empty = ((!CommFunc.CheckPlayIsZXDS(playName)) ? ((!CommFunc.CheckPlayIsZXFS(playName)) ? ((!CommFunc.CheckPlayIsRXDS(playName)) ? ((!CommFunc.CheckPlayIsRX(playName)) ? CommFunc.ListToString(pNumberList, ",") : (playName.Contains("复式") ? CommFunc.ConcatNumbers(pNumberList) : CommFunc.ListToString(pNumberList, ","))) : CommFunc.ListToString(pNumberList, ",")) : CommFunc.ConcatNumbers(pNumberList)) : CommFunc.ListToString(pNumberList, ","));
				}
				else
				{
					// The fourth character of the play name is looked up in Class11.dictionary_1
					// to get a 0–4 position. A missing key throws, and BetsMain's catch handles
					// it.
					int num = Class11.dictionary_1[playName[3].ToString()];
					List<string> list2 = new List<string>();
					// Builds five slots where only the chosen position holds the concatenated
					// numbers. Removing "*" then leaves the other four fields empty.
					for (int i = 0; i < 5; i++)
					{
						string item = "*";
						if (i == num)
						{
							item = CommFunc.ConcatNumbers(pNumberList);
						}
						list2.Add(item);
					}
					empty = CommFunc.ListToString(list2, ",");
					empty = empty.Replace("*", "");
				}
			}
			else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
			{
				// Single-entry plays are comma-separated and multi-entry plays space-separated.
				// Any other 11x5 play yields an empty string.
				if (CommFunc.CheckPlayIsDS(playName))
				{
					empty = CommFunc.ListToString(pNumberList, ",");
				}
				else if (CommFunc.CheckPlayIsFS(playName))
				{
					empty = CommFunc.ListToString(pNumberList, " ");
				}
			}
			else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
			{
				if (CommFunc.CheckPlayIsDS(playName))
				{
					empty = CommFunc.ListToString(pNumberList, ",");
				}
				else if (CommFunc.CheckPlayIsFS(playName))
				{
					empty = CommFunc.ListToString(pNumberList, ",").Replace("*", "");
				}
				else if (CommFunc.CheckPlayIsZX(playName))
				{
					empty = CommFunc.ListToString(pNumberList, ",");
				}
				else
				{
					// 冠军 maps to slot 0 and 亚军 to slot 1; any other play takes
					// CommFunc.GetPK10PlayIndex minus one. Only 猜冠军猜冠军 uses a single slot; every
					// other play uses ten, which become empty fields once "*" is stripped.
					int index = playName.Contains("冠军") ? 0 : (playName.Contains("亚军") ? 1 : CommFunc.GetPK10PlayIndex(playName) - 1);
					int count = playName == "猜冠军猜冠军" ? 1 : 10;
					List<string> list3 = new List<string>();
					for (int i = 0; i < count; i++)
					{
						string item = "*";
						if (i == index)
						{
							item = CommFunc.ListToString(pNumberList, " ");
						}
						list3.Add(item);
					}
					empty = CommFunc.ListToString(list3, ",");
					empty = empty.Replace("*", "");
				}
			}
			return empty;
		}

		/// <summary>
		/// Turns 0-based positions into Chinese place names by adding one and then replacing
		/// digits. For example, [0,2,4] becomes "1,3,5", then "万,百,个". A null list gives "".
		/// </summary>
		public override string GetRXWZString(List<int> pRXWZ)
		{
			string text = "";
			if (pRXWZ != null)
			{
				List<int> list = new List<int>();
				for (int i = 0; i < pRXWZ.Count; i++)
				{
					list.Add(pRXWZ[i] + 1);
				}
				text = CommFunc.IntListToString(list, ",");
			}
			// The replacements work on single characters, so a position of 9 or more would keep
			// stray digits, e.g. 10 becomes "万0".
			text = text.Replace("1", "万");
			text = text.Replace("2", "千");
			text = text.Replace("3", "百");
			text = text.Replace("4", "十");
			text = text.Replace("5", "个");
			return text;
		}

		/// <summary>
		/// A per-type entry in the configuration's LotteryPlatformMapping, keyed by the enum name,
		/// overrides the built-in table.
		/// </summary>
		public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
		{
			string value = string.Empty;
			if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out value))
			{
				return value;
			}
			switch (pType)
			{
				case ConfigurationStatus.LotteryType.CQSSC:
					value = "1";
					break;

				case ConfigurationStatus.LotteryType.XJSSC:
					value = "4";
					break;

				case ConfigurationStatus.LotteryType.TXFFC:
					value = "16";
					break;

				case ConfigurationStatus.LotteryType.TX5FC:
					value = "17";
					break;

				case ConfigurationStatus.LotteryType.TXTFC:
					value = "19";
					break;

				case ConfigurationStatus.LotteryType.LFHGSSC:
					value = "11";
					break;

				case ConfigurationStatus.LotteryType.LFDJSSC:
					value = "12";
					break;

				case ConfigurationStatus.LotteryType.MD2FC:
					value = "18";
					break;

				case ConfigurationStatus.LotteryType.TWSSC:
					value = "10";
					break;

				case ConfigurationStatus.LotteryType.QQFFC:
					value = "15";
					break;

				case ConfigurationStatus.LotteryType.SUNDHN5FC:
					value = "92";
					break;

				case ConfigurationStatus.LotteryType.HN5FC:
					value = "95";
					break;

				case ConfigurationStatus.LotteryType.SUNDGGFFC:
					value = "93";
					break;

				case ConfigurationStatus.LotteryType.SUNDSGFFC:
					value = "94";
					break;

				case ConfigurationStatus.LotteryType.GD11X5:
					value = "103";
					break;

				case ConfigurationStatus.LotteryType.SD11X5:
					value = "101";
					break;

				case ConfigurationStatus.LotteryType.JX11X5:
					value = "102";
					break;

				case ConfigurationStatus.LotteryType.JS11X5:
					value = "106";
					break;

				case ConfigurationStatus.LotteryType.SH11X5:
					value = "107";
					break;

				case ConfigurationStatus.LotteryType.XYFTPK10:
					value = "306";
					break;

				case ConfigurationStatus.LotteryType.SUND5FPK10:
					value = "305";
					break;

				case ConfigurationStatus.LotteryType.SUNDCA5:
					value = "85";
					break;

				case ConfigurationStatus.LotteryType.SUNDMLT5:
					value = "86";
					break;

				case ConfigurationStatus.LotteryType.SUNDUS4:
					value = "87";
					break;

				case ConfigurationStatus.LotteryType.SUNDSL5:
					value = "88";
					break;

				case ConfigurationStatus.LotteryType.SUNDGR5:
					value = "89";
					break;

				case ConfigurationStatus.LotteryType.SUNDMXG:
					value = "90";
					break;

				case ConfigurationStatus.LotteryType.SUNDKT4:
					value = "98";
					break;

				case ConfigurationStatus.LotteryType.BAETHLFC:
					value = "82";
					break;

				case ConfigurationStatus.LotteryType.BABTCLFC:
					value = "80";
					break;

				case ConfigurationStatus.LotteryType.BAETH5FC:
					value = "83";
					break;

				case ConfigurationStatus.LotteryType.BABTC5FC:
					value = "81";
					break;

				case ConfigurationStatus.LotteryType.VR1FC:
					value = "21";
					break;

				case ConfigurationStatus.LotteryType.VR5FC:
					value = "97";
					break;

				case ConfigurationStatus.LotteryType.VR1F11X5:
					value = "108";
					break;

				case ConfigurationStatus.LotteryType.VR5F11X5:
					value = "109";
					break;

				case ConfigurationStatus.LotteryType.SUNDAZ3:
					value = "30";
					break;
            }
            // Types missing from both the mapping and the switch return whatever TryGetValue left
            // in value, not a real ID.
            return value;
		}

		/// <summary>
		/// The branch is chosen from the global lottery group, not from pType, and play names must
		/// match exactly. Unknown names return "", except for the 定位胆 fallbacks.
		/// </summary>
		public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
		{
			string result = "";
			switch (Class11.configurationStatus_0.Lottery.Group)
			{
				case ConfigurationStatus.LotteryGroup.GPSSC:
					switch (playName)
					{
						case "前三直选单式":
							result = "50";
							break;
						case "前三直选复式":
							result = "49";
							break;
						case "前三组三复式":
							result = "54";
							break;
						case "前三组三单式":
							result = "55";
							break;
						case "前三组六复式":
							result = "56";
							break;
						case "前三组六单式":
							result = "57";
							break;
						case "前三混合组选":
							result = "58";
							break;
						case "后三直选单式":
							result = "22";
							break;
						case "后三直选复式":
							result = "21";
							break;
						case "后三组三复式":
							result = "26";
							break;
						case "后三组三单式":
							result = "27";
							break;
						case "后三组六复式":
							result = "28";
							break;
						case "后三组六单式":
							result = "29";
							break;
						case "后三混合组选":
							result = "30";
							break;
						case "中三直选单式":
							result = "36";
							break;
						case "中三直选复式":
							result = "35";
							break;
						case "中三组三复式":
							result = "40";
							break;
						case "中三组三单式":
							result = "41";
							break;
						case "中三组六复式":
							result = "42";
							break;
						case "中三组六单式":
							result = "43";
							break;
						case "中三混合组选":
							result = "44";
							break;
						case "前二直选单式":
							result = "72";
							break;
						case "前二直选复式":
							result = "71";
							break;
						case "前二组选单式":
							result = "76";
							break;
						case "前二组选复式":
							result = "75";
							break;
						case "后二直选单式":
							result = "64";
							break;
						case "后二直选复式":
							result = "63";
							break;
						case "后二组选单式":
							result = "68";
							break;
						case "后二组选复式":
							result = "67";
							break;
						case "后四直选单式":
							result = "15";
							break;
						case "后四直选复式":
							result = "14";
							break;
						case "五星直选单式":
							result = "2";
							break;
						case "五星直选复式":
							result = "1";
							break;
						case "任三直选单式":
							result = "99";
							break;
						case "任三直选复式":
							result = "98";
							break;
						case "任三组三单式":
							result = "102";
							break;
						case "任三组三复式":
							result = "101";
							break;
						case "任三组六单式":
							result = "104";
							break;
						case "任三组六复式":
							result = "103";
							break;
						case "任三混合组选":
							result = "105";
							break;
						case "任二直选单式":
							result = "93";
							break;
						case "任二直选复式":
							result = "92";
							break;
						case "任二组选单式":
							result = "96";
							break;
						case "任二组选复式":
							result = "95";
							break;
						case "任四直选单式":
							result = "108";
							break;
						case "任四直选复式":
							result = "107";
							break;
						case "不定位前四一码":
							result = "51002";
							break;
						case "不定位前四二码":
							result = "51003";
							break;
						case "不定位后四一码":
							result = "84";
							break;
						case "不定位后四二码":
							result = "85";
							break;
						case "不定位五星二码":
							result = "86";
							break;
						case "不定位五星三码":
							result = "87";
							break;
						case "不定位前三一码":
							result = "81";
							break;
						case "不定位前三二码":
							result = "83";
							break;
						case "不定位后三一码":
							result = "80";
							break;
						case "不定位后三二码":
							result = "82";
							break;
						case "不定位中三一码":
							result = "51004";
							break;
						case "不定位中三二码":
							result = "51005";
							break;
						case "前三组选包胆":
							result = "60";
							break;
						case "中三组选包胆":
							result = "46";
							break;
						case "后三组选包胆":
							result = "32";
							break;
						case "前二组选包胆":
							result = "78";
							break;
						case "后二组选包胆":
							result = "70";
							break;
						case "任二直选和值":
							result = "94";
							break;
						case "任三直选和值":
							result = "100";
							break;
						case "任二组选和值":
							result = "97";
							break;
						case "任三组选和值":
							result = "106";
							break;
						case "趣味一帆风顺":
							result = "10";
							break;
						case "趣味好事成双":
							result = "11";
							break;
						case "大小单双前二大小单双":
							result = "88";
							break;
						case "大小单双后二大小单双":
							result = "89";
							break;
						case "前四直选单式":
							result = "121";
							break;
						case "前四直选复式":
							result = "120";
							break;
						case "前四组选24":
							result = "123";
							break;
						// All ten dragon-tiger plays share one method ID; BetsMain tells them
						// apart through selectedNumbers.
						case "龙虎万千":
							result = "119";
							break;
						case "龙虎万百":
							result = "119";
							break;
						case "龙虎万十":
							result = "119";
							break;
						case "龙虎万个":
							result = "119";
							break;
						case "龙虎千百":
							result = "119";
							break;
						case "龙虎千十":
							result = "119";
							break;
						case "龙虎千个":
							result = "119";
							break;
						case "龙虎百十":
							result = "119";
							break;
						case "龙虎百个":
							result = "119";
							break;
						case "龙虎十个":
							result = "119";
							break;
						default:
							// Any play name containing 定位胆 shares one method ID. GetNumberList1
							// places the numbers at the position taken from the name.
							if (playName.Contains("定位胆"))
							{
								result = "79";
							}
							break;
					}
					break;

				case ConfigurationStatus.LotteryGroup.GP11X5:
					switch (playName)
					{
						case "前三直选单式":
							result = "202";
							break;
						case "前二直选单式":
							result = "207";
							break;
						case "任选复式一中一":
							result = "215";
							break;
						case "任选复式二中二":
							result = "216";
							break;
						case "任选复式三中三":
							result = "217";
							break;
						case "任选复式四中四":
							result = "218";
							break;
						case "任选复式五中五":
							result = "219";
							break;
						case "任选单式一中一":
							result = "223";
							break;
						case "任选单式二中二":
							result = "224";
							break;
						case "任选单式三中三":
							result = "225";
							break;
						case "任选单式四中四":
							result = "226";
							break;
						case "任选单式五中五":
							result = "227";
							break;
					}
					break;

				case ConfigurationStatus.LotteryGroup.GPPK10:
					switch (playName)
					{
						case "猜前三单式":
							result = "606";
							break;
						case "猜前三复式":
							result = "605";
							break;
						case "猜前二单式":
							result = "604";
							break;
						case "猜前二复式":
							result = "603";
							break;
						case "猜前四单式":
							result = "608";
							break;
						case "猜前四复式":
							result = "607";
							break;
						case "猜前五单式":
							result = "610";
							break;
						case "猜前五复式":
							result = "609";
							break;
						case "猜冠军猜冠军":
							result = "602";
							break;
						default:
							// Positional PK10 plays share one method ID, with the position carried
							// in the empty-field layout built by GetNumberList1.
							if (playName.Contains("定位胆"))
							{
								result = "601";
							}
							break;
					}
					break;

				case ConfigurationStatus.LotteryGroup.UpDown:
					// Every UpDown play uses the same method ID.
					result = "1";
					break;
			}
			return result;
		}
	}
}
