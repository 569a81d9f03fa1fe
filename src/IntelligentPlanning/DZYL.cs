/*
 * Drives one betting platform's JSON web API: it logs in, keeps the token alive, reads the
 * balance, works out prize rates and places bets. WebLoginMain must succeed first, because it puts
 * the returned token into the static HttpHelper header that every later POST relies on.
 * DoRefreshToken repeats the login once the locally tracked expiry time has passed. GetPrize and
 * BetsMain both depend on GetPlayMethodID to turn a play name into the platform's rule id.
 * BetsMain also uses GetNumberList1 and GetRXWZString to build the bet strings, and
 * GetBetsLotteryID to find the game id. Most branches read the current lottery group from
 * Class11.configurationStatus_0, so the same play name can map to different ids and formats
 * depending on the group.
 */
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace IntelligentPlanning
{
    /// <summary>
    /// Overrides the PTBase hooks for this platform. Every URL is GetLine() plus a fixed path, so
    /// changing the host only requires changing GetLine.
    /// </summary>
    public class DZYL : PTBase
    {
        /// <summary>
        /// When false, GetPrize skips the /user/info request and uses a fixed base prize chosen by
        /// lottery type. It is virtual so that a derived platform can switch the source.
        /// </summary>
        protected virtual bool IsPrizeFromApi => true;

        /// <summary>
        /// When false, DoRefreshToken returns at once and the token is never renewed automatically.
        /// </summary>
        protected virtual bool IsDoRefreshToken { get; } = true;

        /// <summary>
        /// token 過期時間
        /// </summary>
        private static DateTime ExpireTime { get; set; }

        /// <summary>
        /// token 遠端過期時間 (秒)
        /// </summary>
        private static int TokenExpireTime { get; set; } = 10800 /*3小時*/;

        /// <summary>
        /// The same URL serves as both the POST target and the referer in WebLoginMain.
        /// </summary>
        public override string GetLoginLine()
        {
            return GetLine() + @"/public/login";
        }

        /// <summary>
        /// Used as the referer for the user-info, money and app-base requests.
        /// </summary>
        public override string GetIndexLine()
        {
            return GetLine() + @"/homepage";
        }

        /// <summary>
        /// Only the lottery group decides the result; pType is ignored. The UpDown group reads its
        /// draw history from a separate path.
        /// </summary>
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                return GetLine() + @"/game/prediction_open_logs";
            }
            else
            {
                return GetLine() + @"/game/open_logs";
            }
        }

        /// <summary>
        /// WebLoginMain must have run first, because this endpoint reads the authorised session
        /// from the token header.
        /// </summary>
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + @"/user/money";
        }

        /// <summary>
        /// BetsMain posts the JSON bet body to this URL and also uses it as the referer.
        /// </summary>
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + @"/bet/add";
        }

        /// <summary>
        /// Gives the site root for every lottery type. pAll has no effect.
        /// </summary>
        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            return GetLine() + @"/";
        }

        /// <summary>
        /// 檢查投注是否成功
        /// </summary>
        /// <param name="pResponseText"></param>
        /// <returns></returns>
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            return pResponseText.Contains("投注成功");
        }

        /// <summary>
        /// 取得投注回傳值
        /// </summary>
        /// <param name="pResponseText"></param>
        /// <returns></returns>
        public override string GetReturn(string pResponseText)
        {
            return pResponseText;
        }

        /// <summary>
        /// 檢查是否需要切換Line
        /// 或重新取號
        /// </summary>
        /// <param name="pHint"></param>
        /// <returns></returns>
        public override bool CheckBreakConnect(string pHint)
        {
            return pHint.Contains("登录");
        }

        /// <summary>
        /// 調整投注回傳訊息內容
        /// </summary>
        /// <param name="pResponseText"></param>
        /// <returns></returns>
        public override string ModifyReturnResult(string pResponseText)
        {
            if (this.CheckReturn(pResponseText, false))
            {
                return "投注成功";
            }
            else
            {
                return pResponseText;
            }
        }

        /// <summary>
        /// Gives the rate string for one play, computed as (Prize / 2000) × odds × discount. For a
        /// multi-odds play it returns the values joined by ':'. Results are cached in PrizeStorage
        /// under "PTID_type_play". Any exception, including a network or JSON failure, falls
        /// through to base.GetPrize. The method also sets the inherited Prize field as a side
        /// effect.
        /// </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            string txthttp, sourceCode;
            string betcode;

            // For the UpDown group, a value cached under the shorter "PTID_type" key, without the
            // play name, wins. In that case Prize is also updated.
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                string prizeKey = $"{Class11.scaccountData_0.PTID}_{pType}";
                if (PrizeStorage.TryGetValue(prizeKey, out string pr))
                {
                    Prize = pr;
                    return pr;
                }
            }

            txthttp = this.GetLine() + @"/user/info";
            sourceCode = string.Empty;

            try
            {
                // This key includes the play name, so each play on each account and lottery has
                // its own cache entry.
                string key = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);

                // A cache hit returns at once without touching Prize, so Prize keeps whatever
                // value an earlier call left in it.
                if (PrizeStorage.TryGetValue(key, out string res))
                {
                    return res;
                }
                if (IsPrizeFromApi)
                {
                    // The base prize is the user's "mode" value from /user/info. If the code is
                    // not 200, Prize keeps its previous value.
                    HttpHelper.GetResponse1(ref sourceCode, txthttp, "POST", string.Empty, this.GetIndexLine(), 10000, "UTF-8", true, "", false);
                    var response = JsonConvert.DeserializeObject<DzylUserResponse>(sourceCode);
                    if (response.code == 200)
                    {
                        Prize = response.data.mode.ToString();
                    }
                }

                else
                {
                    // Fixed base prizes are used when the API source is turned off. These four
                    // lottery types get the higher value and every other type gets the lower one.
                    if (pType == ConfigurationStatus.LotteryType.WMTWSSC ||
                        pType == ConfigurationStatus.LotteryType.JNDSSC ||
                        pType == ConfigurationStatus.LotteryType.GEO35 ||
                        pType == ConfigurationStatus.LotteryType.SUNDGR5)
                    {
                        Prize = "1980";
                    }
                    else
                    {
                        Prize = "1966";
                    }
                }

                string betsType = GetBetsLotteryID(pType);
                // An empty id, meaning an unmapped play, skips the rules lookup entirely and ends
                // in base.GetPrize.
                string gameId = this.GetPlayMethodID(pType, playName);
                if (!string.IsNullOrEmpty(gameId))
                {
                    // The first digit of the rule id selects the section of the rules response.
                    // For example, id "1044" reads data["1"]. A missing section throws, and the
                    // catch sends control to the base method.
                    char firstname = gameId[0];
                    string txtTarget = @"/game/rules";
                    string txthttp1 = this.GetLine() + txtTarget;
                    HttpHelper.GetResponse1(ref sourceCode, txthttp1, "POST", string.Empty, this.GetLine(), 10000, "UTF-8", true, "", false);
                    var response = JsonConvert.DeserializeObject<DzylPrizeResponse>(sourceCode);
                    DzylPrize data = response.data[firstname.ToString()];

                    string specialOdd = string.Empty;
                    // A configured special odd for this game and rule id takes the place of the
                    // platform's discount further down.
                    if (AppStatus.SpecialRules.Count() > 0)
                    {
                        if (AppStatus.SpecialRules.TryGetValue(betsType, out var dic))
                        {
                            dic.TryGetValue(gameId, out specialOdd);
                        }
                    }

                    foreach (DzylPrizeGroups group in data.groups)
                    {
                        foreach (DzylPrizeTeam item in group.teams)
                        {
                            // Ids are compared as strings, so the JSON number must print exactly
                            // like the mapped id.
                            DzylPrizeRule rule = item.rules.FirstOrDefault(t => t.id.ToString().Equals(gameId));
                            if (rule != null)
                            {

                                // A pipe in peilv means the rule has several odds. Each odd is
                                // paired with the discount at the same index, so both lists must
                                // be the same length or the index throws.
                                if (rule.peilv.Contains("|"))
                                {
                                    var odds = rule.peilv.Split('|');

                                    var discount = rule.discount.Split('|');

                                    List<string> reses = new List<string>();
                                    if (!string.IsNullOrEmpty(specialOdd))
                                    {
                                        discount = specialOdd.Split('|');
                                    }

                                    // Worked example: Prize "1980", odds "1.98|9" and discounts
                                    // "1|1" give 0.99×1.98 = 1.9602 and 0.99×9 = 8.91. Rounded to
                                    // 4 places and formatted to 3, these become "1.960" and
                                    // "8.910", and the result is "1.960:8.910".
                                    for (int i = 0; i < odds.Length; i++)
                                    {
                                        var r = (decimal.Parse(Prize) / 2000) * decimal.Parse(odds[i]) * decimal.Parse(discount[i]);
                                        r = decimal.Round(r, 4);
                                        reses.Add(r.ToString("0.000"));
                                    }

                                    // Older dragon-tiger plays, whose names do not contain the
                                    // "new" marker, get the first rate repeated at the front, so
                                    // the list gains one extra leading entry.
                                    if (playName.Contains("龙虎") && !playName.Contains("新"))
                                    {
                                        reses.Insert(0, reses[0]);
                                    }
                                    res = string.Join(":", reses.ToArray());
                                    // The cache was checked for this key earlier in the same call,
                                    // so Add only adds a new entry.
                                    PrizeStorage.Add(key, res);
                                    return res;
                                }
                                else
                                {
                                    decimal odds = decimal.Parse(rule.peilv);
                                    // A missing or unparsable discount leaves TryParse at zero. A
                                    // discount of zero is treated as 1 so the rate does not
                                    // collapse to nothing.
                                    decimal.TryParse(rule.discount, out decimal discount);
                                    if (discount == decimal.Zero)
                                    {
                                        discount = decimal.One;
                                    }
                                    if (!string.IsNullOrEmpty(specialOdd))
                                    {
                                        discount = decimal.Parse(specialOdd);
                                    }
                                    // Example: Prize "1966", odds 2 and discount 1 give 0.983 × 2
                                    // = 1.966. The cache stores the 3-decimal text, while the
                                    // caller gets the plain decimal text.
                                    decimal r = (decimal.Parse(Prize) / 2000) * odds * discount;
                                    r = decimal.Round(r, 4);
                                    PrizeStorage.Add(key, r.ToString("0.000"));
                                    return r.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return base.GetPrize(pType, playName);
        }

        /// <summary>
        /// Reads every balance entry and copies into the account data the one whose token_id
        /// matches AppStatus.BalanceType. If there is no match or a request fails, the exception is
        /// swallowed and BankBalance stays as it was.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string ypUrl = this.GetAccountsMemLine(pType);
                string ypReferer = this.GetIndexLine();
                string ypHtml = "";
                string ypPostData = @"";
                HttpHelper.GetResponse1(ref ypHtml, ypUrl, "POST", ypPostData, ypReferer, 10000, "UTF-8", true, "", false);
                var response = JsonConvert.DeserializeObject<DzylMoneyResponse>(ypHtml);
                var money = response.data.FirstOrDefault(t => t.token_id.ToString().Equals(AppStatus.BalanceType));
                Class11.scaccountData_0.BankBalance = money.money;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives the /app/base response, which holds the balance types. On any failure it returns
        /// whatever the base class provides.
        /// </summary>
        public override DzylAppBaseResponse GetBalanceTypeDic()
        {
            try
            {
                string refUrl = GetIndexLine();
                string json = "";
                string targetUrl = GetLine() + @"/app/base";

                HttpStatusCode httpStatusCode1 = HttpHelper.GetResponse1(ref json, targetUrl, "POST", string.Empty, refUrl, 10000, "UTF-8", true, "", false);
                var appBaseResponse = JsonConvert.DeserializeObject<DzylAppBaseResponse>(json);
                return appBaseResponse;
            }
            catch (Exception)
            {
            }
            return base.GetBalanceTypeDic();
        }

        /// <summary>
        /// Logs in and stores the returned token for every later request. It returns false with
        /// pHint set on failure. When the server reports a login from another place, returns empty
        /// data or asks for an authenticator code, the user is prompted for a code and one more
        /// attempt is made with it.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            string responseText = string.Empty;

            LoginInput loginInputModel = new LoginInput()
            {
                username = pID,
                password = pW,
            };

            // A non-200 HTTP status is treated as failure before the body is parsed.
            HttpStatusCode httpStatusCode1 = HttpHelper.GetResponse1(ref responseText, this.GetLoginLine(), "POST", loginInputModel.ToJson(), this.GetLoginLine(), 10000, "UTF-8", true, "", false);
            if (httpStatusCode1 != HttpStatusCode.OK)
            {
                pHint = "登录失败";
                return false;
            }

            LoginResponse response;

            try
            {
                // A body that is not valid JSON is logged with the username and the raw text, so
                // the server's reply can be inspected.
                response = JsonConvert.DeserializeObject<LoginResponse>(responseText);
            }
            catch
            {
                pHint = "登录失败";
                WebLog.WebLogAgent.Warn($"登录失败, {loginInputModel.username} - {responseText}");
                return false;
            }

            try
            {
                // A 200 code alone is not enough: the data must be a non-empty token and must not
                // be the authenticator prompt text.
                if (response.code == 200 && !string.IsNullOrEmpty(response.data) && !response.data.Contains("请使用谷歌验证器进行验证！"))
                {
                    // The header name and token live in static HttpHelper properties, so every
                    // later request from the process carries this token.
                    HttpHelper.BetsTokenKey = "Authorization";
                    HttpHelper.BetsTokenValue = response.data;
                    ExpireTime = DateTime.Now.AddSeconds(TokenExpireTime);
                    return true;
                }
                else if (response.msg.Contains("异地登陆") || string.IsNullOrEmpty(response.data.Trim()) || response.data.Contains("请使用谷歌验证器进行验证！"))
                {
                    var responseMsg = response.msg;
                    // When the data carries the authenticator prompt, that text replaces msg in
                    // the dialog so the user sees what is being asked for.
                    if (response.data?.Contains("请使用谷歌验证器进行验证！") == true)
                    {
                        responseMsg = response.data;
                    }

                    // Blocks on a UI input dialog. An empty entry or a cancel ends the login
                    // without a second request.
                    var code = CommFunc.ShowInputDialog(responseMsg, "", "", false, "");
                    if (string.IsNullOrEmpty(code))
                    {
                        pHint = "请输入正确资讯";
                        return false;
                    }

                    // The second attempt sends the same credentials plus the entered code in the
                    // valid field.
                    loginInputModel = new LoginInput()
                    {
                        username = pID,
                        password = pW,
                        valid = code,
                    };

                    HttpHelper.GetResponse1(ref responseText, this.GetLoginLine(), "POST", loginInputModel.ToJson(), this.GetLoginLine(), 10000, "UTF-8", true, "", false);
                    response = JsonConvert.DeserializeObject<LoginResponse>(responseText);
                    // Unlike the first check, this one does not look for the authenticator prompt
                    // text; a 200 code and non-empty data are enough.
                    if (response.code == 200 && !string.IsNullOrEmpty(response.data))
                    {
                        HttpHelper.BetsTokenKey = "Authorization";
                        HttpHelper.BetsTokenValue = response.data;
                        ExpireTime = DateTime.Now.AddSeconds(TokenExpireTime);
                        return true;
                    }
                    else
                    {
                        pHint = response.msg;
                    }
                }
                else
                {
                    pHint = response.msg;
                }
            }
            catch
            {
                WebLog.WebLogAgent.Warn($"登录失败, {loginInputModel.username} - {responseText}");
                pHint = response?.msg ?? "登录失败";
            }
            return false;
        }

        /// <summary>
        /// Logs in again with the stored account credentials once ExpireTime has passed. It does
        /// nothing while the token is still considered valid. Failures are recorded in AppStatus
        /// and the log and are never thrown to the caller.
        /// </summary>
        public override void DoRefreshToken()
        {
            if (!IsDoRefreshToken)
            {
                return;
            }

            if (DateTime.Now < ExpireTime)
            {
                return;
            }

            try
            {
                var responseMsg = string.Empty;
                // A successful WebLoginMain also moves ExpireTime forward, so the next calls
                // return early again.
                bool result = WebLoginMain(Class11.scaccountData_0.PTID, Class11.scaccountData_0.PTPW, ref responseMsg);
                if (!result)
                {
                    AppStatus.AddErrorMessage(new ExecutionHistory
                    {
                        Type = "登入展延失败",
                        Message = $"无法自动重新登入({responseMsg})"
                    });
                    WebLog.WebLogAgent.Error($"无法自动重新登入({responseMsg})");
                }
            }
            catch (Exception ex)
            {
                AppStatus.AddErrorMessage(new ExecutionHistory
                {
                    Type = "登入展延失败",
                    Message = $"无法自动重新登入({ex.Message})"
                });
                WebLog.WebLogAgent.Error($"无法自动重新登入({ex.Message}) {ex.StackTrace}");
            }
        }

        /// <summary>
        /// 投注內容
        /// </summary>
        /// <param name="plan"></param>
        /// <param name="pHint"></param>
        /// <returns></returns>
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            var list = new List<ConfigurationStatus.SCPlan>() { plan };
            return BetsMain(list, ref pHint);
        }

        /// <summary>
        /// 投注內容
        /// </summary>
        /// <param name="planList"></param>
        /// <param name="pHint"></param>
        /// <returns></returns>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            if (planList == null || planList.Count == 0)
            {
                return false;
            }

            try
            {
                var firstPlan = planList[0];
                string txthttp1 = this.GetBetsLine(firstPlan.Type);
                string sourceCode1 = "";

                // These three values are overwritten by each plan that is not skipped, so the
                // request's lottery, game id and period come from the last such plan. Mixing plans
                // from different lotteries or periods in one call therefore sends them all under
                // the last one.
                var lotteryType = ConfigurationStatus.LotteryType.A65FC;
                string lotteryID = string.Empty;
                string expect = string.Empty;

                var numberList = new List<DzylBetNumber>();

                foreach (ConfigurationStatus.SCPlan plan in planList)
                {
                    // Plans flagged IsMNBets are not sent, and they also do not update the
                    // lottery, game id or period.
                    if (plan.IsMNBets)
                    {
                        continue;
                    }

                    Dictionary<string, Dictionary<string, List<string>>> totalCode = plan.NumberDic;
                    foreach (string key in totalCode.Keys)
                    {
                        Dictionary<string, List<string>> everyCode = totalCode[key];

                        foreach (string key1 in everyCode.Keys)
                        {
                            // Each inner key is one bet unit. Units that IsSkipNumber rejects add
                            // nothing to the request.
                            if (plan.IsSkipNumber(key1, true))
                            {
                                continue;
                            }
                            List<string> numberList2 = plan.GetPTNumberList(everyCode[key1]);

                            // times is the multiple for this unit and count is the number of
                            // combinations in its numbers. Both feed the total below.
                            int times = Convert.ToInt32(plan.AutoTimes(key1, true));
                            int count = CommFunc.GetBetsCodeCount(plan.GetPTNumberList(everyCode[key1]), plan.Play, plan.RXWZ);
                            decimal money = decimal.Round((decimal)plan.Money, 9);

                            // The unit money is converted between currencies using
                            // AppStatus.CurrencyExchangeRate, depending on the balance type and
                            // the settle currency. For example, balance "11" with money 2 and rate
                            // 7 gives round(2/7, 9) = 0.285714286. With settle "15" the result is
                            // then multiplied by that rate and rounded again.
                            if (AppStatus.BalanceType.Equals("15"))
                            {
                                if (AppStatus.SettleCurrencyType.Equals("1"))
                                {
                                    money = decimal.Round(money / AppStatus.CurrencyExchangeRate["15"], 9);
                                }
                            }
                            else if (AppStatus.BalanceType.Equals("11"))
                            {
                                money = decimal.Round(money / AppStatus.CurrencyExchangeRate["11"], 9);
                                if (AppStatus.SettleCurrencyType.Equals("15"))
                                {
                                    money *= AppStatus.CurrencyExchangeRate["15"];
                                    money = decimal.Round(money, 9);
                                }
                            }

                            // Example: times 3, unit money 2 and count 10 give an amount of 60.
                            decimal amount = times * money * count;

                            var numberList1 = GetNumberList1(numberList2, plan.Play);


                            // Any selected positions are put in front of the numbers as their
                            // position text followed by '|'.
                            int rxwzCount = plan.RXWZ?.Count ?? 0;

                            if (rxwzCount > 0)
                            {
                                var rxwz = GetRXWZString(plan.RXWZ);
                                numberList1 = rxwz + "|" + numberList1;
                            }

                            DzylBetNumber bet = new DzylBetNumber()
                            {
                                rule_id = int.Parse(GetPlayMethodID(plan.Type, plan.Play)),
                                bet_no = plan.CurrentExpect,
                                bet_number = numberList1,
                                money_unit = money,
                                zhushu = count,
                                multiple = times,
                                money = amount,
                            };

                            numberList.Add(bet);
                        }
                    }
                    lotteryType = plan.Type;
                    lotteryID = this.GetBetsLotteryID(plan.Type);

                    expect = plan.CurrentExpect;
                }

                // When every unit was skipped, the call reports success without any network
                // request.
                if (numberList.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }

                DzylAddBet bets = new DzylAddBet()
                {
                    bet_no = expect,
                    game_id = int.Parse(lotteryID),
                    bet_numbers = numberList,
                    source = 1,
                };

                // token_id is sent only when a balance type has been chosen, so the server spends
                // from that balance.
                if (!string.IsNullOrEmpty(AppStatus.BalanceType))
                {
                    bets.token_id = int.Parse(AppStatus.BalanceType);
                }

                var txtPostData = bets.ToJson();

                string place = "UTF-8";
                string refererUrl = txthttp1;
                HttpHelper.GetResponse1(ref sourceCode1, txthttp1, "POST", txtPostData, refererUrl, Class11.int_7, place, true, "", true);

                var response = JsonConvert.DeserializeObject<DzylAddBetResponse>(sourceCode1);

                // A missing or unparsable response counts as failure, because a null code does not
                // equal 200.
                var flag = response?.code == 200;

                // A 401 code triggers a fresh login through the base class. This call still
                // returns false.
                if (response?.code == 401)
                {
                    AgainLoginMain(lotteryType, sourceCode1, 10, false);
                }

                // The server's data text is preferred over msg as the hint.
                pHint = response?.data ?? response?.msg;

                return flag;
            }
            catch (Exception ex)
            {
                // A failed bet is reported through Class10.smethod_6 and the error log, with the
                // stack trace.
                Class10.smethod_6(ex.ToString(), "");
                //實際投注錯誤，需存紀錄
                WebLog.WebLogAgent.Error("投注报错: " + ex.Message + " " + ex.StackTrace);
                pHint = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Turns zero-based positions into their position names. For example, [0, 2, 4] becomes
        /// "135" and then the names for digits 1, 3 and 5 joined together. A null list gives an
        /// empty string.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            var result = "";

            if (pRXWZ != null)
            {
                var selectedRXWZ = new List<int>();
                for (int rxwzIndex = 0; rxwzIndex < pRXWZ.Count; rxwzIndex++)
                {
                    // The shift to one-based digits is what makes the character replacement below
                    // work. Each digit 1 to 5 is a single character, so the replacements cannot
                    // overlap.
                    selectedRXWZ.Add(pRXWZ[rxwzIndex] + 1);
                }

                result = CommFunc.JoinIntList(selectedRXWZ, "");
            }

            var rxwzDictionary = new Dictionary<string, string>
                    {
                        { "1", "万" },
                        { "2", "千" },
                        { "3", "百" },
                        { "4", "十" },
                        { "5", "个" },
                    };

            foreach (var keyValuePair1 in rxwzDictionary)
            {
                result = result.Replace(keyValuePair1.Key, keyValuePair1.Value);
            }

            return result;
        }

        /// <summary>
        /// Builds the bet_number string in the format this platform expects for the current lottery
        /// group and play. The order of the name checks matters because several play names contain
        /// each other's keywords. Plays or groups that no branch matches yield an empty string.
        /// pRXWZ is not used here.
        /// </summary>
        public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string numberList1 = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                // Dragon-tiger entries are joined with commas and every '*' placeholder is
                // removed.
                if (CommFunc.CheckPlayIsLH(playName))
                {
                    //龙虎
                    var numbers = new List<string>();
                    for (int i = 0; i < pNumberList.Count; i++)
                    {
                        string num = pNumberList[i];
                        numbers.Add(num);
                    }
                    numberList1 = CommFunc.JoinList(numbers, ",");
                    numberList1 = numberList1.Replace("*", "");
                }
                else if (playName.Contains("不定位") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    //一帆风顺
                    //好事成双
                    numberList1 = CommFunc.GetNumberString(pNumberList);
                }
                else if (playName.Contains("组选24") || playName.Contains("组选120"))
                {
                    numberList1 = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Only the first entry is used; its '-' separators become commas. An empty
                    // list gives null, and Replace then throws.
                    numberList1 = pNumberList.FirstOrDefault();
                    numberList1 = numberList1.Replace("-", ",");
                }
                else if (playName.Contains("定位胆"))
                {                  
                    // The fourth character of the play name is looked up in Class11.dictionary_1
                    // to find the slot index. Five slots are built, and the '*' fillers are then
                    // removed. For example, index 2 with the numbers "135" gives "*,*,135,*,*" and
                    // finally ",,135,,".
                    int num6 = Class11.dictionary_1[playName[3].ToString()];
                    var list22 = new List<string>();
                    for (int m3 = 0; m3 < 5; m3++)
                    {
                        string text26 = "*";
                        if (m3 == num6)
                        {
                            text26 = CommFunc.GetNumberString(pNumberList);
                        }
                        list22.Add(text26);
                    }
                    numberList1 = CommFunc.JoinList(list22, ",");
                    numberList1 = numberList1.Replace("*", "");
                }
                else
                {                   
                    // Only non-direct optional-position compound plays take the GetNumberString
                    // form. Every other play is a plain comma join.
                    if (!CommFunc.CheckPlayIsZX(playName) && CommFunc.CheckPlayIsRX(playName) && playName.Contains("复式"))
                    {
                        numberList1 = CommFunc.GetNumberString(pNumberList);
                    }
                    else
                    {
                        numberList1 = CommFunc.JoinList(pNumberList, ",");
                    }
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                if (CommFunc.CheckPlayIsDS(playName))
                {
                    numberList1 = CommFunc.JoinList(pNumberList, ",");
                }
                else if (playName.Contains("定位胆定位胆"))
                {
                    var list6 = new List<string>();
                    pNumberList.ForEach(delegate (string t)
                    {
                        string[] array = t.Split(' ');
                        list6.Add(string.Join("", array));
                    });
                    numberList1 = string.Join(",", list6.ToArray());
                }
                else if (playName.Contains("定位胆"))
                {
                    string text8 = "";

                    // The first ordinal found in the name picks which of five comma slots gets the
                    // numbers. For example, a name containing the third ordinal with ["01", "02"]
                    // gives ",,0102,,".
                    if (playName.Contains("一"))
                    {
                        text8 = "[bet],,,,";
                    }
                    else if (playName.Contains("二"))
                    {
                        text8 = ",[bet],,,";
                    }
                    else if (playName.Contains("三"))
                    {
                        text8 = ",,[bet],,";
                    }
                    else if (playName.Contains("四"))
                    {
                        text8 = ",,,[bet],";
                    }
                    else if (playName.Contains("五"))
                    {
                        text8 = ",,,,[bet]";
                    }

                    numberList1 = string.Join("", pNumberList.ToArray());
                    numberList1 = text8.Replace("[bet]", numberList1);
                }
                else if (CommFunc.CheckPlayIsLH(playName))
                {
                    numberList1 = CommFunc.JoinList(pNumberList, " ");
                }
                // Every space is removed at the end, whichever branch ran, so space-joined numbers
                // become concatenated.
                numberList1 = numberList1.Replace(" ", "");
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (CommFunc.CheckPlayIsDS(playName))
                {
                    numberList1 = CommFunc.JoinList(pNumberList, ",");
                }
                else if (CommFunc.CheckPlayIsLH(playName))
                {
                    numberList1 = CommFunc.JoinList(pNumberList, ",");
                    numberList1 = numberList1.Replace("*", "");
                }
                else if (CommFunc.CheckPlayIsHZ(playName))
                {
                    var list7 = new List<string>();
                    pNumberList.ForEach(delegate (string t)
                    {
                        // Sum values are padded to two digits and concatenated, so ["3", "11"]
                        // becomes "0311".
                        list7.Add(t.PadLeft(2, '0'));
                    });
                    numberList1 = string.Join("", list7.ToArray());
                }
                else
                {
                    // The slot index comes from the champion and runner-up names. Any other name
                    // uses the one-based index from CommFunc.GetPlayNumberIndex.
                    int num3 = -1;

                    if (playName.Contains("冠军"))
                    {
                        num3 = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        num3 = 1;
                    }
                    else
                    {
                        num3 = CommFunc.GetPlayNumberIndex(playName) - 1;
                    }
                    var list8 = new List<string>();
                    // The guess-the-champion play has a single slot; every other positional play
                    // has ten. For example, the runner-up play with ["01", "05"] gives ",01
                    // 05,,,,,,,," and then ",0105,,,,,,,," once spaces are removed.
                    int num4 = playName == "猜冠军猜冠军" ? 1 : 10;
                    for (int i = 0; i < num4; i++)
                    {
                        string text9 = "*";
                        if (i == num3)
                        {
                            text9 = CommFunc.JoinList(pNumberList, " ");
                        }
                        list8.Add(text9);
                    }
                    numberList1 = CommFunc.JoinList(list8, ",");
                    numberList1 = numberList1.Replace("*", "");
                }
                numberList1 = numberList1.Replace(" ", "");
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                string[] array4 = pNumberList.ToArray();
                if (playName.Contains("和值"))
                {
                    // Sum values are padded to two digits before being concatenated. After that,
                    // every '-' becomes a comma.
                    array4 = array4.Select((string t) => t.PadLeft(2, '0')).ToArray();
                }
                numberList1 = string.Join("", array4.ToArray());
                numberList1 = numberList1.Replace("-", ",");
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // For the UpDown group, any entry containing "涨" is sent as "1". Otherwise any
                // entry containing "跌" is sent as "0", and anything else gives an empty string.
                if (pNumberList.Exists((string t) => t.Contains("涨")))
                {
                    numberList1 = "1";
                }
                else if (pNumberList.Exists((string t) => t.Contains("跌")))
                {
                    numberList1 = "0";
                }
            }
            return numberList1;
        }

        /// <summary>
        /// Maps a play name to the platform rule id for the current lottery group. Matching is
        /// exact except for the fallback cases that test whether the name contains the positional
        /// keyword. Unmatched names give an empty string. BetsMain parses the id as an int, and
        /// GetPrize uses its first digit to pick the rules section. pType is not consulted.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string result = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        result = "1015";
                        break;
                    case "前三直选复式":
                        result = "1014";
                        break;
                    case "前三组三复式":
                        result = "1019";
                        break;
                    case "前三组六复式":
                        result = "1020";
                        break;
                    case "前三混合组选":
                        result = "1023";
                        break;
                    case "后三直选单式":
                        result = "1001";
                        break;
                    case "后三直选复式":
                        result = "1000";
                        break;
                    case "后三组三复式":
                        result = "1005";
                        break;
                    case "后三组六复式":
                        result = "1006";
                        break;
                    case "后三混合组选":
                        result = "1009";
                        break;
                    case "中三直选单式":
                        result = "1093";
                        break;
                    case "中三直选复式":
                        result = "1092";
                        break;
                    case "中三组三复式":
                        result = "1097";
                        break;
                    case "中三组六复式":
                        result = "1098";
                        break;
                    case "中三混合组选":
                        result = "1101";
                        break;
                    case "前二直选单式":
                        result = "1029";
                        break;
                    case "前二直选复式":
                        result = "1028";
                        break;
                    case "前二组选单式":
                        result = "1037";
                        break;
                    case "前二组选复式":
                        result = "1036";
                        break;
                    case "后二直选单式":
                        result = "1033";
                        break;
                    case "后二直选复式":
                        result = "1032";
                        break;
                    case "后二组选单式":
                        result = "1041";
                        break;
                    case "后二组选复式":
                        result = "1040";
                        break;
                    case "后四直选单式":
                        result = "1065";
                        break;
                    case "后四直选复式":
                        result = "1064";
                        break;
                    case "后四组选24":
                        result = "1067";
                        break;
                    case "五星直选单式":
                        result = "1078";
                        break;
                    case "五星直选复式":
                        result = "1077";
                        break;
                    case "五星组选120":
                        result = "1080";
                        break;
                    case "任三直选单式":
                        result = "1056";
                        break;
                    case "任三直选复式":
                        result = "1055";
                        break;
                    case "任三组三复式":
                        result = "1058";
                        break;
                    case "任三组三单式":
                        result = "1059";
                        break;
                    case "任三组六复式":
                        result = "1060";
                        break;
                    case "任三组六单式":
                        result = "1061";
                        break;
                    case "任二直选单式":
                        result = "1050";
                        break;
                    case "任二直选复式":
                        result = "1049";
                        break;
                    case "任二组选单式":
                        result = "1053";
                        break;
                    case "任二组选复式":
                        result = "1052";
                        break;
                    case "任四直选单式":
                        result = "1075";
                        break;
                    case "任四直选复式":
                        result = "1076";
                        break;
                    case "任三混合组选":
                        result = "1062";
                        break;
                    case "前三组选包胆":
                        result = "1022";
                        break;
                    case "中三组选包胆":
                        result = "1100";
                        break;
                    case "后三组选包胆":
                        result = "1008";
                        break;
                    case "前二组选包胆":
                        result = "1039";
                        break;
                    case "后二组选包胆":
                        result = "1043";
                        break;
                    case "趣味一帆风顺":
                        result = "1088";
                        break;
                    case "趣味好事成双":
                        result = "1089";
                        break;
                    case "大小单双前二大小单双":
                        result = "1047";
                        break;
                    case "大小单双后二大小单双":
                        result = "1045";
                        break;
                    case "任二直选和值":
                        result = "1051";
                        break;
                    case "任三直选和值":
                        result = "1057";
                        break;
                    case "任二组选和值":
                        result = "1054";
                        break;
                    case "任三组选和值":
                        result = "1063";
                        break;
                    default:
                        // A positional play of any variant maps to one shared id. Only names
                        // without that keyword reach the dragon-tiger and non-positional table
                        // below.
                        if (playName.Contains("定位胆"))
                        {
                            result = "1044";
                        }
                        else
                            switch (playName)
                            {
                                case "新龙虎万千":
                                    result = "1146";
                                    break;
                                case "新龙虎万百":
                                    result = "1147";
                                    break;
                                case "新龙虎万十":
                                    result = "1148";
                                    break;
                                case "新龙虎万个":
                                    result = "1149";
                                    break;
                                case "新龙虎千百":
                                    result = "1150";
                                    break;
                                case "新龙虎千十":
                                    result = "1151";
                                    break;
                                case "新龙虎千个":
                                    result = "1152";
                                    break;
                                case "新龙虎百十":
                                    result = "1153";
                                    break;
                                case "新龙虎百个":
                                    result = "1154";
                                    break;
                                case "新龙虎十个":
                                    result = "1155";
                                    break;
                                case "龙虎万千":
                                    result = "1104";
                                    break;
                                case "龙虎万百":
                                    result = "1105";
                                    break;
                                case "龙虎万十":
                                    result = "1106";
                                    break;
                                case "龙虎万个":
                                    result = "1107";
                                    break;
                                case "龙虎千百":
                                    result = "1108";
                                    break;
                                case "龙虎千十":
                                    result = "1109";
                                    break;
                                case "龙虎千个":
                                    result = "1110";
                                    break;
                                case "龙虎百十":
                                    result = "1111";
                                    break;
                                case "龙虎百个":
                                    result = "1112";
                                    break;
                                case "龙虎十个":
                                    result = "1113";
                                    break;
                                case "不定位后三一码":
                                    result = "1114";
                                    break;
                                case "不定位后三二码":
                                    result = "1115";
                                    break;
                                case "不定位前三一码":
                                    result = "1116";
                                    break;
                                case "不定位前三二码":
                                    result = "1117";
                                    break;
                                case "不定位中三一码":
                                    result = "1118";
                                    break;
                                case "不定位中三二码":
                                    result = "1119";
                                    break;
                                case "不定位后四一码":
                                    result = "1122";
                                    break;
                                case "不定位后四二码":
                                    result = "1123";
                                    break;
                                case "不定位前四一码":
                                    result = "1120";
                                    break;
                                case "不定位前四二码":
                                    result = "1121";
                                    break;
                                case "不定位五星一码":
                                    result = "1124";
                                    break;
                                case "不定位五星二码":
                                    result = "1125";
                                    break;
                                case "不定位五星三码":
                                    result = "1126";
                                    break;
                            }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        result = "3001";
                        break;
                    case "前二直选单式":
                        result = "3006";
                        break;
                    case "任选复式一中一":
                        result = "3014";
                        break;
                    case "任选复式二中二":
                        result = "3015";
                        break;
                    case "任选复式三中三":
                        result = "3016";
                        break;
                    case "任选复式四中四":
                        result = "3017";
                        break;
                    case "任选复式五中五":
                        result = "3018";
                        break;
                    case "任选单式一中一":
                        result = "3022";
                        break;
                    case "任选单式二中二":
                        result = "3023";
                        break;
                    case "任选单式三中三":
                        result = "3024";
                        break;
                    case "任选单式四中四":
                        result = "3025";
                        break;
                    case "任选单式五中五":
                        result = "3026";
                        break;
                    default:
                        // Only positional plays fall back to a shared id in this group; any other
                        // unmatched name stays empty.
                        if (playName.Contains("定位胆"))
                        {
                            result = "3011";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        result = "4004";
                        break;
                    case "猜前三复式":
                        result = "4003";
                        break;
                    case "猜前二单式":
                        result = "4002";
                        break;
                    case "猜前二复式":
                        result = "4001";
                        break;
                    case "猜前四单式":
                        result = "4006";
                        break;
                    case "猜前四复式":
                        result = "4005";
                        break;
                    case "猜前五单式":
                        result = "4008";
                        break;
                    case "猜前五复式":
                        result = "4007";
                        break;
                    case "猜冠军猜冠军":
                        result = "4000";
                        break;
                    case "猜前二和值":
                        result = "4033";
                        break;
                    case "猜前三和值":
                        result = "4036";
                        break;
                    default:
                        // Positional plays of any rank share one id; the rank is carried instead
                        // by the slot that GetNumberList1 fills.
                        if (playName.Contains("定位胆"))
                        {
                            result = "4011";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {

                // This group has no fallback, so only these exact names get an id.
                switch (playName)
                {
                    case "和值和值":
                        result = "5000";
                        break;
                    case "三同号单选三同号单选":
                        result = "5004";
                        break;
                    case "三不同号标准":
                        result = "5005";
                        break;
                    case "三不同号单式":
                        result = "5006";
                        break;
                    case "三连号通选三连号通选":
                        result = "5007";
                        break;
                    case "二同号复选二同号复选":
                        result = "5002";
                        break;
                    case "二同号单选复式":
                        result = "5001";
                        break;
                    case "二不同号标准":
                        result = "5003";
                        break;
                    case "单号复选单号复选":
                        result = "5008";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // Every UpDown play uses the same id, whatever its name.
                result = "0";
            }
            result = ReplaceMethodId(Class11.configurationStatus_0.Lottery.ID, result);
            return result;
        }

        private string ReplaceMethodId(string lotteryName, string methodId)
        {
            var result = methodId;
            return result;
        }

        /// <summary>
        /// Looks up the game id in the account's LotteryPlatformMapping, keyed by the lottery
        /// type's enum name. If the type has no mapping, the out parameter is left null and null is
        /// returned.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result;
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result))
            {
                return result;
            }
            return result;
        }
    }
}
