/*
 * Connects the planning tool to one betting platform's GraphQL API through the PTBase contract. It
 * builds every endpoint from GetLine(), logs in (with optional captcha, Google-code and bank-name
 * prompts), reads balance and rebate, fetches and caches prize values, and submits bet orders.
 * InputWeb must run before GetAccountsMem, because the account query embeds the PTUserID that
 * login stores; login also writes the returned token into HttpHelper.BetsTokenKey/BetsTokenValue.
 * BetsMain takes each plan's ids from GetBetsLotteryID and GetPlayMethodID and its numbers from
 * GetNumberList1, and builds one order object per play; all orders go out together in a single
 * AddLotteryOrders mutation. The UpDown lottery group is sent to Games.CgHelper for prizes and
 * bets, and every branch reads the current group and account from the shared Class11 fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using IntelligentPlanning;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// Login, index and quit have their own paths, but the members that return the index code,
    /// account, bets and API lines all resolve to the same GraphQL URL, so the posted body alone
    /// selects the operation.
    /// </summary>
    public class FBAO : PTBase
    {
        /// <summary>
        /// Sent as the app_key variable of the login mutation in InputWeb; being virtual, a derived
        /// class can return a different key without touching the login body.
        /// </summary>
        protected virtual string App_Key
        {
            get
            {
                return "YOUR_APP_KEY";
            }
        }
        /// <summary>
        /// Maps a probed line response to a label: when a non-empty priority keyword is configured
        /// and found, the fixed fast-line label is returned; otherwise the response text is
        /// returned unchanged, so an empty keyword disables the check.
        /// </summary>
        public override string GetLineString(string pResponseText)
        {
            if (!string.IsNullOrEmpty(AppInfo.FirstPriorityLineKeyword) && pResponseText.Contains(AppInfo.FirstPriorityLineKeyword))//快速线路
            {
                return "快速线路";
            }
            return pResponseText;
        }
        /// <summary>
        /// Used as the referer for the login, captcha and CG entrance requests, not as the address
        /// they are posted to.
        /// </summary>
        public override string GetLoginLine()
        {
            return GetLine() + "/user-login-page/login-form/login";
        }
        public override string GetIndexLine()
        {
            return GetLine() + "/home";
        }
        /// <summary>
        /// Single GraphQL endpoint with the zh-cn language query string; login, captcha and the CG
        /// entrance request post here directly, and the other line getters build the same string.
        /// </summary>
        public string GetApiUrl
        {
            get
            {
                return GetLine() + "/APIV2/GraphQL?l=zh-cn";
            }
        }
        /// <summary>
        /// Returns the GraphQL endpoint rather than a page, matching the account and bets lines.
        /// </summary>
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/APIV2/GraphQL?l=zh-cn";
        }
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/APIV2/GraphQL?l=zh-cn";
        }
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/APIV2/GraphQL?l=zh-cn";
        }
        /// <summary>
        /// Ignores both the type and pAll and always returns the site root.
        /// </summary>
        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            return GetLine() + "/";
        }
        public override string GetQuitPTLine()
        {
            return GetLine() + "/user/login/account";
        }
        /// <summary>
        /// Sends a GET to the quit line with the home page as referer; the body written into
        /// myResult is never read, so only the request itself matters.
        /// </summary>
        public override void QuitPT()
        {
            string cLine = GetQuitPTLine();
            string index = GetIndexLine();
            string myResult = "";
            HttpHelper.GetResponse(ref myResult, cLine, "GET", string.Empty, index, 10000, "UTF-8", true, false, "");
        }
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            return pResponseText.Contains(@"\u6295\u6ce8\u6210\u529f!") || pResponseText == "投注成功";
        }
        /// <summary>
        /// Any response containing "errors" anywhere is treated as a GraphQL error payload and
        /// reduced to the message of its first error; other text is returned as is and becomes the
        /// bet hint.
        /// </summary>
        public override string GetReturn(string pResponseText)
        {
            if (pResponseText.Contains("errors"))
            {
                KrBetResult result = JsonConvert.DeserializeObject<KrBetResult>(pResponseText);
                pResponseText = result.errors.FirstOrDefault().message;
            }
            return pResponseText;
        }
        /// <summary>
        /// A hint containing the login word marks the session as dropped; GetAccountsMem uses this
        /// to set the shared break flag.
        /// </summary>
        public override bool CheckBreakConnect(string pHint)
        {
            return pHint.Contains("登录");
        }
        /// <summary>
        /// Normalises a response for display: success becomes the plain success text, JSON-looking
        /// text in the UpDown group is replaced by the result of IntelligentToText on the "message"
        /// value read by Class1.smethod_256, and everything else is passed through.
        /// </summary>
        public override string CheckErrorText(string pResponseText)
        {
            if (CheckReturn(pResponseText, false))
            {
                return "投注成功";
            }
            else if (pResponseText.Contains("{") && Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                return IntelligentToText(Class1.smethod_256(pResponseText, "\"message\":\"", "\"", 0));
            }
            return pResponseText;
        }
        /// <summary>
        /// The override has an empty body, so calling it does nothing for this platform.
        /// </summary>
        public override void GetSite(ConfigurationStatus.LotteryType pType, string playName = "")
        {
        }
        /// <summary>
        /// Returns the prize for one play as text. Empty playName gives an empty string, and UpDown
        /// delegates to CgHelper and stores the result in Prize. Other groups are served from
        /// PrizeStorage when cached; otherwise the getGameBonus query fills the cache. Any
        /// exception is logged and the base GetPrize result is returned instead.
        /// </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            if (string.IsNullOrEmpty(playName))
            {
                return string.Empty;
            }
            string pResponseText = string.Empty;
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                Prize = Games.CgHelper.GetCgPrize(GetBetsLotteryID(pType));
                return Prize;
            }
            else
            {
                try
                {
                    // Cache key combines account PTID, lottery type and play name, e.g.
                    // "12_CQSSC_前三直选复式"; a different account or play therefore never reuses
                    // another's prize.
                    string key = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);
                    if (Class11.configurationStatus_0.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown)
                    {
                        if (PrizeStorage.ContainsKey(key))
                        {
                            return PrizeStorage[key];
                        }
                    }
                    // Json.NET serialises this into the POST body; the variables pair is the
                    // platform game id and the play's game type id, both resolved through the
                    // current lottery group.
                    var post = new oneParam<string, twoParam<string, string>, string>("getGameBonus",
                        new twoParam<string, string>(GetBetsLotteryID(pType), GetPlayMethodID(pType, playName)),
                        "query getGameBonus($game_id: Int!, $game_type_id: Int!) {\n  User {\n    id\n    lottery_game_bonus_v2(game_id: $game_id, game_type_id: $game_type_id) {\n      user_percent\n      user_percent_min\n      user_max_bonus\n      user_min_bonus\n      lottery_bonus_list {\n        min_bonus\n        max_bonus\n        name\n        original_bonus\n        __typename\n      }\n      __typename\n    }\n    __typename\n  }\n}\n");
                    var postStr = JsonConvert.SerializeObject(post);
                    var url = GetAccountsMemLine(pType);
                    // Posted to the GraphQL line with the home page as referer; the reply must
                    // carry data.User.lottery_game_bonus_v2, and if any link in that chain is
                    // missing the dereference below throws and lands in the catch.
                    HttpHelper.GetResponse1(ref pResponseText, url, "POST", postStr, GetIndexLine(), 10000, "UTF-8", true, "", false);
                    var data = JsonConvert.DeserializeObject<LotteryInfo>(pResponseText);
                    var bonus = data.data.User.lottery_game_bonus_v2;
                    var maxBonus = bonus.user_max_bonus;
                    // The first bonus entry decides whether a prize exists at all; an empty
                    // lottery_bonus_list goes to the else branch and yields an empty string.
                    var minBonus = bonus.lottery_bonus_list.FirstOrDefault();
                    if (minBonus != null)
                    {
                        string v = string.Empty;
                        // Mixed-prize plays, those whose name contains an entry of
                        // AppInfo.GetMixPrizeMethodList for the group, report every bonus tier
                        // instead of only the first.
                        if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown
                                || AppInfo.GetMixPrizeMethodList(Class11.configurationStatus_0.Lottery.Group).Exists(t => playName.Contains(t)))
                        {
                            foreach (var item in bonus.lottery_bonus_list)
                            {
                                // Each tier contributes half its max_bonus, prefixed by a colon:
                                // tiers 1960 and 392 build ":980:196", and the TrimStart below
                                // turns it into "980:196".
                                v = string.Format("{0}:{1}", v, item.max_bonus / 2d);
                            }
                            v = v.TrimStart(new char[] { ':' });
                            // Stored before returning so the next call with the same key is
                            // answered from PrizeStorage without a request.
                            PrizeStorage.Add(key, v);
                            return v;
                        }
                        // Single-tier plays cache and return the first tier's max_bonus unhalved,
                        // e.g. "1960".
                        v = minBonus.max_bonus.ToString();
                        PrizeStorage.Add(key, v);
                        return v;
                    }
                    else
                    {
                        if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                        {
                            Rebate = maxBonus.ToString();
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged through Class10.smethod_6; control falls through to
                    // the return after the try, so a failed request still produces a value.
                    Class10.smethod_6(ex.ToString(), "");
                }
                if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                {
                    return string.Empty;
                }
                else
                    return base.GetPrize(pType, playName);
            }
        }
        /// <summary>
        /// Refreshes balance and rebate for the logged-in user. Returns at once while
        /// Class11.ptbase_0.bool_0 is set; this method sets that flag itself when the reply looks
        /// like a login prompt, so after one such reply later calls make no request until something
        /// else clears it. Any exception is swallowed.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                if (Class11.ptbase_0.bool_0)
                {
                    return;
                }
                string cLine = GetAccountsMemLine(pType);
                string index = GetIndexLine();
                string pResponseText = "";
                // The body is written with parentheses and square brackets in place of its real
                // delimiters, and embeds PTUserID for dividend_setting, so InputWeb must have
                // stored the user id first.
                string sendPostdataChar = "(\"operationName\":\"getUser\",\"variables\":(),\"query\":\"query getUser (\n  User (\n    id\n    user_account\n    user_name\n    user_email\n    user_nickname\n    user_avatar\n    is_proxy\n    is_bind_google_code\n    has_bind_bank_card\n    has_set_balance_password\n    has_bind_bank_card\n    user_balance[product_id: Enum1]\n    mobile_number\n    user_setting (\n      different_login_ip_check\n      __typename\n    )\n    user_safe_question (\n      question_id\n      answer\n      __typename\n    )\n    personal_report (\n      user_percent\n      __typename\n    )\n    last_login_record[count: 5] (\n      login_ip\n      login_time\n      __typename\n    )\n    is_allow_show_user_third_part_rebate_daily\n    user_dailypay_list (\n      id\n      __typename\n    )\n    user_bet_reward\n    user_deficit_reward_list (\n      id\n      __typename\n    )\n    dividend_setting[user_id: " + PTUserID + "] (\n      can_deliver\n      can_edit\n      __typename\n    )\n    is_internal_test\n    __typename\n  )\n  Language (\n    member_type (\n      k\n      v\n      __typename\n    )\n    __typename\n  )\n)\n\")";
                // ReplacePostdataChar runs before the square brackets become parentheses, so it
                // only sees the literal's own parentheses and not the ones produced from brackets;
                // reversing the two steps changes the body.
                sendPostdataChar = ReplacePostdataChar(sendPostdataChar).Replace("[", "(").Replace("]", ")");
                HttpHelper.GetResponse1(ref pResponseText, cLine, "POST", sendPostdataChar, index, 10000, "UTF-8", true,"" ,false);
                // Checked before parsing so a logged-out reply is not read as account data; the
                // shared flag then stops further polling.
                if (CheckBreakConnect(pResponseText))
                {
                    Class11.ptbase_0.bool_0 = true;
                    return;
                }
                this.BankBalance = Class1.smethod_256(pResponseText, "\"user_balance\":", ",", 0);//可用余额
                Class11.scaccountData_0.BankBalance = Convert.ToDouble(BankBalance);
                // Prize is filled from user_percent only when still empty, so a value already set
                // by GetPrize or an earlier call wins; commas are stripped, e.g. "1,950" becomes
                // "1950".
                if (Prize == "")
                {
                    Prize = Class1.smethod_256(pResponseText, "\"user_percent\":\"", "\"", 0).Replace(",", "");//返点
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Asks the server whether a captcha is needed; if so, the decoded image text is shown in
        /// an input box and the typed code is sent with the captcha id. Google code, bank name and
        /// two-step token start empty and are filled only by InputWeb's own retries.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            string captchaId = string.Empty;
            string base64 = string.Empty;
            string code = string.Empty;
            if (IsCaptchaNeedVerify(ref captchaId, ref base64))
            {
                code = CommFunc.InputBox("请输入验证码", "", "", false, base64);
            }
            if (!InputWeb(pID, pW, "", "", "", captchaId, code, ref pHint))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 通过接口设置
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="pW"></param>
        /// <param name="pHint"></param>
        /// <returns></returns>
        public bool InputWeb(string pID, string pW, string pGoogleCode, string pBankName, string pTwoToken, string captchaId, string captchaCode, ref string pHint)
        {
            string loginLine = GetLoginLine();
            string pResponseText = "";
            string pW2 = pW;
            // Placeholders follow the argument order: app key, account, password, captcha id,
            // captcha code, Google code, bank-card name, two-step token; the values are inserted
            // as given, inside quoted JSON strings.
            string pLoginStr = string.Format("(\"operationName\":null,\"variables\":(\"app_key\":\"{0}\",\"account\":\"{1}\",\"password\":\"{2}\",\"captcha_id\":\"{3}\",\"captcha_code\":\"{4}\",\"google_code\":\"{5}\",\"bank_card_real_name\":\"{6}\",\"two_step_token\":\"{7}\"),\"query\":\"mutation [$app_key: String!, $account: String!, $password: String!, $captcha_id: String, $captcha_code: String, $google_code: String, $bank_card_real_name: String, $two_step_token: String] (\n  info: Login[app_key: $app_key, account: $account, password: $password, captcha_id: $captcha_id, captcha_code: $captcha_code, google_code: $google_code, bank_card_real_name: $bank_card_real_name, two_step_token: $two_step_token] (\n    user_id\n    token\n    user_info (\n      id\n      user_account\n      user_email\n      user_name\n      is_beta\n      mobile_number\n      is_bind_google_code\n      has_bind_bank_card\n      has_set_balance_password\n      __typename\n    )\n    __typename\n  )\n)\n\")", App_Key, pID, pW2, captchaId, captchaCode, pGoogleCode, pBankName, pTwoToken);
            // Same delimiter handling as the account query: ReplacePostdataChar first, then square
            // brackets become GraphQL parentheses.
            pLoginStr = ReplacePostdataChar(pLoginStr).Replace("[", "(").Replace("]", ")");
            HttpHelper.GetResponse1(ref pResponseText, GetApiUrl, "POST", pLoginStr, loginLine, 10000, "UTF-8", true, "", false);
            if (pResponseText.Contains("user_id"))
            {
                // PTUserID set here is later embedded in the account query by GetAccountsMem.
                PTUserID = Class1.smethod_256(pResponseText, "\"user_id\":", ",", 0);
                HttpHelper.BetsTokenKey = "authorization";
                // The token is stored under the header name "authorization" on HttpHelper,
                // replacing any earlier value.
                HttpHelper.BetsTokenValue = Class1.smethod_256(pResponseText, "\"token\":\"", "\"", 0);
                // Lotteries whose name contains the up/down word also need a second login to the
                // third-party game, done right after the platform login succeeds.
                if (Class11.configurationStatus_0.Lottery.Name.Contains("涨跌"))//cg游戏
                {
                    CgEntranceReq cgEntranceReq = new CgEntranceReq();
                    // Requests the entrance for url_key "cg2"; the response's
                    // data.User.thirdpart_entrance is handed to CgHelper.DoCgLogin, and an empty
                    // or missing entrance fails the whole login with a hint.
                    cgEntranceReq.variables.url_key = "cg2";
                    HttpHelper.GetResponse1(ref pResponseText, GetApiUrl, "POST", JsonConvert.SerializeObject(cgEntranceReq), loginLine, 10000, "UTF-8", true, "", false);
                    CgEntranceRes cgEntranceRes = JsonConvert.DeserializeObject<CgEntranceRes>(pResponseText);
                    if (!string.IsNullOrEmpty(cgEntranceRes?.data?.User?.thirdpart_entrance))
                    {
                        Games.CgHelper.DoCgLogin(cgEntranceRes?.data?.User?.thirdpart_entrance, false);
                    }
                    else
                    {
                        pHint = "CG游戏登入失败，请确认";
                        return false;
                    }
                }
            }
            else if (pResponseText.Contains("\"error_code\":10297"))
            {
                string message = Class1.smethod_256(pResponseText, "\"message\":\"", "\"", 0);
                string code = CommFunc.InputBox("请输入谷歌验证码", "", "", false, "");
                // Recursive retry keeps the original account and password; each new prompt may
                // lead to another recursion until the server returns user_id or another error.
                return InputWeb(pID, pW, code, "", message, "", "", ref pHint);
            }
            else if (pResponseText.Contains("\"error_code\":10295"))
            {
                string message = Class1.smethod_256(pResponseText, "\"message\":\"", "\"", 0);
                string code = CommFunc.InputBox("请输入银行卡开户人姓名", "", "", false, "");
                return InputWeb(pID, pW, "", code, message, "", "", ref pHint);
            }
            else
            {
                // For any other reply the hint is the server message run through
                // IntelligentToText, and the method fails.
                pHint = IntelligentToText(Class1.smethod_256(pResponseText, "\"message\":\"", "\"", 0));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Posts the CaptchaData query and returns true only when need_verify is set. captchaId is
        /// filled whenever parsing succeeds, even if no captcha is needed, so WebLoginMain always
        /// forwards it. Any parse failure returns false.
        /// </summary>
        private bool IsCaptchaNeedVerify(ref string captchaId, ref string captchaBase64)
        {
            bool result = false;
            oneParam<params_, string> upParams = new oneParam<params_, string>(new params_(),
            "{\n  CaptchaData {\n    captcha_id\n    captcha_base64_string\n    need_verify\n    __typename\n  }\n}\n");
            var param = JsonConvert.SerializeObject(upParams);
            string pResponseText = string.Empty;
            HttpHelper.GetResponse1(ref pResponseText, GetApiUrl, "POST", param, GetLoginLine(), 10000, "UTF-8", true, "", false);
            try
            {
                var myData = JsonConvert.DeserializeObject<Captcha>(pResponseText);

                if (!string.IsNullOrEmpty(pResponseText))
                {
                    var data = myData.data.CaptchaData;
                    if (data.need_verify)
                    {
                        result = true;
                        // Drops the data-URI prefix so InputBox receives bare base64 PNG data.
                        captchaBase64 = data.captcha_base64_string.Replace("data:image/png;base64,", string.Empty);
                    }
                    captchaId = data.captcha_id;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Wraps a single plan in a one-element list so both overloads share the same ordering and
        /// request logic.
        /// </summary>
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            List<ConfigurationStatus.SCPlan> slist = new List<ConfigurationStatus.SCPlan>() { plan };
            return BetsMain(slist, ref pHint);
        }
        /// <summary>
        /// 通过官网投注
        /// </summary>
        /// <param name="planList"></param>
        /// <param name="pHint"></param>
        /// <returns></returns>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            bool bBetsResult = false;
            string pResponseText = "";
            List<string> list = new List<string>();
            double money = 0;
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                return Games.CgHelper.Bet( GetBetsLotteryID(Class11.configurationStatus_0.Lottery.Type), Prize, planList, ref pHint);
            }
            try
            {
                // Both the target and the referer come from the first plan's type, so a mixed list
                // is sent to that plan's line; planList must not be empty, or the exception path
                // returns false.
                ConfigurationStatus.SCPlan p0 = planList[0];
                string sendLine = GetBetsLine(p0.Type);
                string referString = GetBetsLine(p0.Type);
                string needCreateHttpsData = string.Empty;
                foreach (ConfigurationStatus.SCPlan plan in planList)
                {
                    // Plans with IsMNBets set contribute no orders; if every plan is skipped the
                    // empty-list success path below is taken.
                    if (plan.IsMNBets)
                    {
                        continue;
                    }
                    Dictionary<string, Dictionary<string, List<string>>> bettingNumberList = plan.Dictionary_0;
                    foreach (string strNumberType in bettingNumberList.Keys)
                    {
                        Dictionary<string, List<string>> dicNumberList = bettingNumberList[strNumberType];//类玩法（前四,后四...）
                        foreach (string strNumber in dicNumberList.Keys)//玩法
                        {
                            // Plays for which plan.method_0 returns true are left out of the
                            // request entirely.
                            if (plan.method_0(strNumber, true))
                            {
                                continue;
                            }
                            // Play id and number formatting use plan.Play, while strNumber only
                            // drives the skip check, the total and the multiple.
                            List<string> numberList = plan.GetPTNumberList(dicNumberList[strNumber]);//玩法投注号码
                            double dTotalMoney = plan.AutoTotalMoney(strNumber, true);//总金额
                            double times = plan.AutoTimes(strNumber, true);
                            string unitFirst = "One" + plan.UnitFirstString;
                            // One order object, written with parentheses for braces; bet_percent
                            // is always "0" with type "AdjustPercentType", and bet_mode is "One"
                            // followed by the plan's UnitFirstString.
                            needCreateHttpsData = "(\"game_id\":{0},\"game_type_id\":{1},\"game_cycle_id\":{2},\"bet_info\":\"{3}\",\"bet_mode\":\"{4}\",\"bet_multiple\":{5},\"bet_percent\":{6},\"bet_percent_type\":\"{7}\")";

                            // Convert.ToInt32 rounds the multiple to the nearest integer with ties
                            // to even, so 2.5 becomes 2 and 3.5 becomes 4.
                            needCreateHttpsData = string.Format(needCreateHttpsData, GetBetsLotteryID(plan.Type), GetPlayMethodID(plan.Type, plan.Play), plan.CurrentExpectId, GetNumberList1(numberList, plan.Play, plan.RXWZ), unitFirst, Convert.ToInt32(times), "0", "AdjustPercentType");
                            needCreateHttpsData = ReplacePostdataChar(needCreateHttpsData);
                            list.Add(needCreateHttpsData);
                            money += dTotalMoney;
                        }
                    }
                }
                // Nothing to send means every play was filtered out; this is reported as success
                // with the plain success text so callers do not retry.
                if (list.Count == 0)
                {
                    bBetsResult = true;
                    pHint = "投注成功";
                    return bBetsResult;
                }
                needCreateHttpsData = Class1.smethod_95(list, ",");
                // Here the input array uses real square brackets, so the GraphQL parentheses are
                // written as 【】 and swapped only after ReplacePostdataChar, keeping the array
                // brackets intact.
                string values = "(\"operationName\":\"AddLotteryOrders\",\"variables\":(\"input\":[{0}]),\"query\":\"mutation AddLotteryOrders【$input: [AddLotteryOrderInputObj]!】 (\n  AddLotteryOrders【orders: $input】 (\n    message\n    order_ids\n    __typename\n  )\n)\n\")";
                values = string.Format(values, needCreateHttpsData);
                values = ReplacePostdataChar(values).Replace("【", "(").Replace("】", ")");
                // Uses Class11.int_7 where the other requests pass 10000; the result comes from
                // CheckReturn and the hint from GetReturn's error extraction.
                HttpHelper.GetResponse1(ref pResponseText, sendLine, "POST", values, referString, Class11.int_7, "UTF-8", true, "", true);
                bBetsResult = CheckReturn(pResponseText, true);
                pHint = GetReturn(pResponseText);
                return bBetsResult;
            }
            catch (Exception e)
            {
                // Logs the serialised order list with the stack trace before the general error
                // log, so the failing payload can be inspected.
                WebLog.WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(list) + " " + e.StackTrace);
                Class10.smethod_6(e.ToString(), "");
                return bBetsResult;
            }
        }
        /// <summary>
        /// Turns a play's number list into the text of a JSON array for bet_info. Quotes are
        /// written as backslash-quote because the result is embedded inside a quoted JSON string,
        /// and the layout depends on the lottery group and the play name. Combinations that match
        /// no branch return an empty string.
        /// </summary>
        public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string pNumber = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                // Per-position play: each entry is one position, each character is a number and
                // "*" characters are dropped, so entries "13", "*", "5" become
                // [["1","3"],[],["5"]] with escaped quotes.
                if (Class1.smethod_258(playName))
                {
                    List<string> l11 = new List<string>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> l22 = new List<string>();
                        string s1 = s;
                        for (int q = 0; q < s1.Length; q++)
                        {
                            string number = s1[q].ToString();
                            if (number != "*")
                            {
                                string n1 = "\\\"" + number + "\\\"";
                                l22.Add(n1);
                            }
                        }
                        s = Class1.smethod_95(l22, ",");
                        s = "[" + s + "]";
                        l11.Add(s);
                    }

                    pNumber = Class1.smethod_95(l11, ",");
                    pNumber = pNumber.Replace("*", "[]");
                    pNumber = "[" + pNumber + "]";
                }
                else if (playName.Contains("定位胆"))
                {
                    // The fourth character of the play name is looked up in Class11.dictionary_1
                    // to get the position; a character not in that dictionary throws.
                    int currentLocation = Class11.dictionary_1[playName[3].ToString()];
                    List<string> l11 = new List<string>();
                    // Always five slots: only the chosen slot holds the numbers and the rest
                    // become empty arrays, e.g. position 2 with 1 and 7 gives
                    // [[],[],["1","7"],[],[]].
                    for (int w = 0; w < 5; w++)
                    {
                        string s = "*";
                        if (w == currentLocation)
                        {
                            List<string> l22 = new List<string>();
                            foreach (string n in pNumberList)
                            {
                                string n1 = "\\\"" + n + "\\\"";
                                l22.Add(n1);
                            }
                            s = Class1.smethod_95(l22, ",");
                            s = "[" + s + "]";
                        }

                        l11.Add(s);
                    }

                    pNumber = Class1.smethod_95(l11, ",");
                    pNumber = pNumber.Replace("*", "[]");
                    pNumber = "[" + pNumber + "]";
                }
                else if (Class1.smethod_266(playName))
                {
                    List<string> n12 = new List<string>();
                    List<string> tabs = new List<string>() { "dragon", "tiger", "tie" };
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        // Each dragon/tiger/tie character is located in the three-character string
                        // and mapped to the English tab at the same index, e.g. the tiger
                        // character gives "tiger".
                        int index = "龙虎和".IndexOf(pNumberList[w]) + 1;
                        string n1 = "\\\"" + tabs[index - 1] + "\\\"";
                        n12.Add(n1);
                    }
                    pNumber = Class1.smethod_95(n12, ",");
                    pNumber = "[[" + pNumber + "]]";
                }
                else if (playName.Contains("二大小单双"))
                {
                    pNumberList.ForEach(t =>
                    {
                        // Each entry holds two halves separated by '-', each character being one
                        // choice; Json.NET writes the two lists, and the words are translated to
                        // English afterwards.
                        string[] ss = t.Split('-');
                        List<string> q1 = ss[0].Select(s => s.ToString()).ToList();
                        List<string> q2 = ss[1].Select(s => s.ToString()).ToList();
                        List<List<string>> q3 = new List<List<string>>();
                        q3.Add(q1);
                        q3.Add(q2);

                        // pNumber is assigned inside the loop, so with entry "大单-小双" it becomes
                        // [["大","单"],["小","双"]] and, after the replacements below,
                        // [["big","single"],["small","double"]].
                        pNumber = JsonConvert.SerializeObject(q3);
                    });
                    pNumber = pNumber.Replace("大", "big");
                    pNumber = pNumber.Replace("小", "small");
                    pNumber = pNumber.Replace("单", "single");
                    pNumber = pNumber.Replace("双", "double");
                    // Quote escaping comes last so the English replacements work on the plain JSON
                    // text.
                    pNumber = pNumber.Replace("\"", "\\\"");
                }
                else if (playName.Contains("不定位") || playName.Contains("组选包胆") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    // Position-free plays send one flat group: numbers 3 and 8 give [["3","8"]].
                    List<string> n12 = new List<string>();
                    foreach (string n in pNumberList)
                    {
                        string n1 = "\\\"" + n + "\\\"";
                        n12.Add(n1);
                    }
                    pNumber = Class1.smethod_95(n12, ",");
                    pNumber = "[[" + pNumber + "]]";
                }
                else if (CommFunc.CheckPlayIsRX(playName))
                {
                    // Any-position compound plays: the numbers form one group, and the position
                    // mask from GetRXWZString is prepended, e.g. mask positions 0 and 2 with
                    // numbers 3 and 5 give [["1","0","1","0","0"],[["3","5"]]].
                    if (playName.Contains("复式") || Class1.smethod_273(playName))
                    {
                        List<string> n12 = new List<string>();
                        foreach (string n in pNumberList)
                        {
                            string n1 = "\\\"" + n + "\\\"";
                            n12.Add(n1);
                        }
                        pNumber = Class1.smethod_95(n12, ",");
                        pNumber = "[[" + pNumber + "]]";
                        if (CommFunc.CheckPlayIsRX(playName))
                        {
                            pNumber = GetRXWZString(pRXWZ) + pNumber;
                            pNumber = "[" + pNumber + "]";
                        }
                    }
                    else if (CommFunc.CheckPlayIsRX(playName))
                    {
                        // Any-position single-entry plays: each entry's characters form one inner
                        // array, e.g. "35" becomes ["3","5"], and the whole list is wrapped and
                        // prefixed with the position mask.
                        List<string> n12 = new List<string>();
                        for (int w = 0; w < pNumberList.Count; w++)
                        {
                            string s = pNumberList[w];
                            List<string> s11 = new List<string>();
                            string s1 = s;
                            for (int q = 0; q < s1.Length; q++)
                            {
                                string number = string.Format("\\\"{0}\\\"", s1[q]);
                                s11.Add(number);
                            }
                            s = Class1.smethod_95(s11, ",");
                            s = "[" + s + "]";
                            n12.Add(s);
                        }
                        pNumber = Class1.smethod_95(n12, ",");
                        pNumber = "[" + pNumber + "]";
                        pNumber = GetRXWZString(pRXWZ) + pNumber;
                        pNumber = "[" + pNumber + "]";
                    }
                    else
                    {
                        List<List<string>> n12 = new List<List<string>>();
                        for (int w = 0; w < pNumberList.Count; w++)
                        {
                            string s = pNumberList[w];
                            List<string> l1 = Class1.smethod_105(s);
                            n12.Add(l1);
                        }
                        pNumber = JsonConvert.SerializeObject(n12).Replace("\"", "\\\"");
                    }
                }
                else if (playName.Contains("直选和值") || playName.Contains("组选和值"))
                {
                    // Sum plays are sent in ascending numeric order, e.g. 12, 3, 7 become 3, 7,
                    // 12; int.Parse throws on a non-numeric entry, which aborts the bet through
                    // BetsMain's catch.
                    pNumberList = pNumberList.OrderBy(t => int.Parse(t)).ToList();
                    List<string> l1 = new List<string>();
                    foreach (string number in pNumberList)
                    {
                        l1.Add("\\\"" + number + "\\\"");
                    }
                    pNumber = Class1.smethod_95(l1, ",");
                    pNumber = "[[" + pNumber + "]]";
                    // A mask is always prepended; with a null or empty pRXWZ it is the empty
                    // array, giving [[],[["3","7","12"]]].
                    pNumber = GetRXWZString(pRXWZ) + pNumber;
                    pNumber = "[" + pNumber + "]";
                }
                else if (CommFunc.CheckPlayIsRX(playName))
                {
                    List<string> n12 = new List<string>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> s11 = new List<string>();
                        string s1 = s;
                        for (int q = 0; q < s1.Length; q++)
                        {
                            string number = string.Format("\\\"{0}\\\"", s1[q]);
                            s11.Add(number);
                        }
                        s = Class1.smethod_95(s11, ",");
                        s = string.Format("[{0}]", s);
                        n12.Add(s);
                    }
                    pNumber = Class1.smethod_95(n12, ",");
                    pNumber = "[" + pNumber + "]";
                    if (playName.Contains("组选和值"))
                    {
                        pNumber = "[" + pNumber + "]";
                    }
                    pNumber = GetRXWZString(pRXWZ) + pNumber;
                    pNumber = "[" + pNumber + "]";
                }
                else
                {
                    // Default layout: Json.NET writes the lists that Class1.smethod_105 returns
                    // for each entry, then quotes are escaped.
                    List<List<string>> n12 = new List<List<string>>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> l1 = Class1.smethod_105(s);
                        n12.Add(l1);
                    }
                    pNumber = JsonConvert.SerializeObject(n12).Replace("\"", "\\\"");
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // Space-separated entries become one list each, e.g. "01 02 03" gives
                // [["01","02","03"]].
                if (Class1.smethod_259(playName))
                {
                    List<List<string>> n12 = new List<List<string>>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> l1 = s.Split(' ').ToList();
                        n12.Add(l1);
                    }
                    pNumber = JsonConvert.SerializeObject(n12).Replace("\"", "\\\"");
                }
                else if (Class1.smethod_258(playName))
                {
                    // Flat group form: numbers 01 and 05 give [["01","05"]].
                    List<string> l1 = new List<string>();
                    foreach (string number in pNumberList)
                    {
                        string n1 = "\\\"" + number + "\\\"";
                        l1.Add(n1);
                    }

                    pNumber = Class1.smethod_95(l1, ",");
                    pNumber = "[[" + pNumber + "]]";
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // Same space-separated layout as the 11-choose-5 branch.
                if (Class1.smethod_259(playName))
                {
                    List<List<string>> n12 = new List<List<string>>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> l1 = s.Split(' ').ToList();
                        n12.Add(l1);
                    }
                    pNumber = JsonConvert.SerializeObject(n12).Replace("\"", "\\\"");
                }
                else if (Class1.smethod_258(playName))
                {
                    // Per-position entries are split on spaces with "*" tokens dropped, so an
                    // entry of "*" becomes [].
                    List<string> l1 = new List<string>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> s1 = s.Split(' ').ToList();
                        List<string> s2 = new List<string>();
                        foreach (string number in s1)
                        {
                            if (number != "*")
                            {
                                string n1 = "\\\"" + number + "\\\"";
                                s2.Add(n1);
                            }
                        }
                        s = Class1.smethod_95(s2, ",");
                        s = "[" + s + "]";
                        l1.Add(s);
                    }
                    pNumber = Class1.smethod_95(l1, ",");
                    pNumber = pNumber.Replace("*", "[]");
                    pNumber = "[" + pNumber + "]";
                }
                else
                {
                    int index = -1;
                    // Champion maps to slot 0 and runner-up to slot 1; other names use one less
                    // than Class1.smethod_298's value. Indexes 5 and above wrap by five, so a
                    // value of 7 gives index 6 and then slot 1, matching GetPlayMethodID's
                    // separate id for locations above 5.
                    index = playName.Contains("冠军") ? 0 : playName.Contains("亚军") ? 1 : Class1.smethod_298(playName) - 1;
                    if (index >= 5)
                    {
                        index = index - 5;
                    }
                    List<string> l1 = new List<string>();
                    // The champion-only play sends a single slot; every other position play sends
                    // five.
                    int total = playName == "猜冠军猜冠军" ? 1 : 5;
                    for (int w = 0; w < total; w++)
                    {
                        string s = "*";
                        if (w == index)
                        {
                            List<string> l11 = new List<string>();
                            foreach (string n in pNumberList)
                            {
                                string n1 = "\\\"" + n + "\\\"";
                                l11.Add(n1);
                            }
                            s = Class1.smethod_95(l11, ",");
                            s = "[" + s + "]";
                        }

                        l1.Add(s);
                    }
                    pNumber = Class1.smethod_95(l1, ",");
                    pNumber = pNumber.Replace("*", "[]");
                    pNumber = "[" + pNumber + "]";
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                if (Class1.smethod_259(playName))
                {
                    List<List<string>> n12 = new List<List<string>>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        List<string> l1 = s.Split(' ').ToList();
                        n12.Add(l1);
                    }
                    pNumber = JsonConvert.SerializeObject(n12).Replace("\"", "\\\"");
                }
                else if (playName.Contains("复式") || playName.Equals("定位胆定位胆"))
                {
                    List<string> l1 = new List<string>();
                    for (int w = 0; w < pNumberList.Count; w++)
                    {
                        string s = pNumberList[w];
                        // Tokens are split on single spaces, so doubled spaces yield empty tokens,
                        // which are kept unquoted; "*" tokens are dropped.
                        List<string> s1 = s.Split(' ').ToList();
                        List<string> s2 = new List<string>();
                        foreach (string number in s1)
                        {
                            if (string.IsNullOrEmpty(number))
                            {
                                s2.Add(number);
                            }
                            else if (number != "*")
                            {
                                string n1 = "\\\"" + number + "\\\"";
                                s2.Add(n1);
                            }
                        }
                        s = Class1.smethod_95(s2, ",");
                        s = "[" + s + "]";
                        l1.Add(s);
                    }
                    pNumber = Class1.smethod_95(l1, ",");
                    pNumber = pNumber.Replace("*", "[]");
                    pNumber = "[" + pNumber + "]";
                }
                else if (playName.Contains("定位胆"))
                {
                    if (playName.Contains("冠军"))
                    {
                        // Six fixed slots, one per finishing place; the numbers go in the slot
                        // named in the play name and the rest stay empty.
                        pNumber = "[[\\\"" + string.Join("\\\",\\\"", pNumberList.ToArray()) + "\\\"],[],[],[],[],[]]";
                    }
                    else if (playName.Contains("亚军"))
                    {
                        pNumber = "[[],[\\\"" + string.Join("\\\",\\\"", pNumberList.ToArray()) + "\\\"],[],[],[],[]]";
                    }
                    else if (playName.Contains("第三名"))
                    {
                        pNumber = "[[],[],[\\\"" + string.Join("\\\",\\\"", pNumberList.ToArray()) + "\\\"],[],[],[]]";
                    }
                    else if (playName.Contains("第四名"))
                    {
                        pNumber = "[[],[],[],[\\\"" + string.Join("\\\",\\\"", pNumberList.ToArray()) + "\\\"],[],[]]";
                    }
                    else if (playName.Contains("第五名"))
                    {
                        pNumber = "[[],[],[],[],[\\\"" + string.Join("\\\",\\\"", pNumberList.ToArray()) + "\\\"],[]]";
                    }
                    else if (playName.Contains("第六名"))
                    {
                        pNumber = "[[],[],[],[],[],[\\\"" + string.Join("\\\",\\\"", pNumberList.ToArray()) + "\\\"]]";
                    }
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                List<string> list = new List<string>();
                foreach (var item in pNumberList)
                {
                    // Each raw item is echoed to the console before the rise and fall characters
                    // are replaced with "up" and "down".
                    Console.WriteLine(item);
                    var Changed = item.Replace("涨", "up");
                    Changed = Changed.Replace("跌", "down");
                    var number = "\\\"" + Changed + "\\\"";
                    list.Add(number);
                }
                pNumber = Class1.smethod_95(list, ",");
                pNumber = "[[" + pNumber + "]]";
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                if (playName.Contains("和值过关"))
                {
                    // Colour/size/parity labels map to the platform's English codes; labels not in
                    // the table are silently dropped, so an all-unknown list sends [[""]].
                    Dictionary<string, string> mapping = new Dictionary<string, string>
                    {
                        { "红大","red_big" },
                        { "红小","red_small" },
                        { "红单","red_single" },
                        { "红双","red_double" },
                        { "黑大","black_big" },
                        { "黑小","black_small" },
                        { "黑单","black_single" },
                        { "黑双","black_double" },
                    };
                    List<string> Changed = new List<string>();
                    pNumberList.ForEach(t =>
                    {
                        if (mapping.TryGetValue(t, out string change))
                        {
                            Changed.Add(change);
                        }
                    });
                    pNumber = "[[\\\"" + string.Join("\\\",\\\"", Changed.ToArray()) + "\\\"]]";
                }
                else if (playName.Contains("胆拖") || playName.Contains("二同号单选复式"))
                {
                    // Only the first entry is used, split on '-': "12-345" gives
                    // [["1","2"],["3","4","5"]]. A missing or empty list, or an entry without '-',
                    // throws.
                    var Changed = pNumberList.FirstOrDefault().Split('-');
                    pNumber = "[[\\\"" + string.Join("\\\",\\\"", Changed[0].Select(t => t.ToString()).ToArray()) + "\\\"],[\\\"" + string.Join("\\\",\\\"", Changed[1].Select(t => t.ToString()).ToArray()) + "\\\"]]";
                }
                else
                {
                    // Entries are joined without quotes, so "3" and "10" give [[3,10]] as JSON
                    // numbers.
                    pNumber = "[[" + string.Join(",", pNumberList.ToArray()) + "]]";
                }
            }
            return pNumber;
        }
        /// <summary>
        /// Builds the position-mask prefix: five slots, "1" where the position is selected and "0"
        /// otherwise, followed by a comma. {1,3} gives ["0","1","0","1","0"], and a null or empty
        /// list gives "[]," so callers can always concatenate.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            string thisNumber = "";
            if (pRXWZ != null && pRXWZ.Count > 0)
            {
                List<string> list = new List<string>();
                for (int w = 0; w < 5; w++)
                {
                    string s1 = pRXWZ.Contains(w) ? "1" : "0";
                    s1 = "\\\"" + s1 + "\\\"";
                    list.Add(s1);
                }
                thisNumber = Class1.smethod_95(list, ",");
            }
            return "[" + thisNumber + "],";
        }
        /// <summary>
        /// Maps a play name to the platform's game_type_id for the current lottery group; names not
        /// in any table return an empty string. PK6 single-entry plays return early, and every
        /// other path falls through to the single return.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string value = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        value = "36";
                        break;
                    case "前三直选复式":
                        value = "35";
                        break;
                    case "前三组三复式":
                        value = "40";
                        break;
                    case "前三组三单式":
                        value = "41";
                        break;
                    case "前三组六复式":
                        value = "42";
                        break;
                    case "前三组六单式":
                        value = "43";
                        break;
                    case "前三混合组选":
                        value = "44";
                        break;
                    case "后三直选单式":
                        value = "22";
                        break;
                    case "后三直选复式":
                        value = "21";
                        break;
                    case "后三组三复式":
                        value = "26";
                        break;
                    case "后三组三单式":
                        value = "27";
                        break;
                    case "后三组六复式":
                        value = "28";
                        break;
                    case "后三组六单式":
                        value = "29";
                        break;
                    case "后三混合组选":
                        value = "30";
                        break;
                    case "中三直选单式":
                        value = "107";
                        break;
                    case "中三直选复式":
                        value = "106";
                        break;
                    case "中三组三复式":
                        value = "111";
                        break;
                    case "中三组三单式":
                        value = "112";
                        break;
                    case "中三组六复式":
                        value = "113";
                        break;
                    case "中三组六单式":
                        value = "114";
                        break;
                    case "中三混合组选":
                        value = "115";
                        break;
                    case "前二直选单式":
                        value = "58";
                        break;
                    case "前二直选复式":
                        value = "57";
                        break;
                    case "前二组选单式":
                        value = "62";
                        break;
                    case "前二组选复式":
                        value = "61";
                        break;
                    case "后二直选单式":
                        value = "50";
                        break;
                    case "后二直选复式":
                        value = "49";
                        break;
                    case "后二组选单式":
                        value = "54";
                        break;
                    case "后二组选复式":
                        value = "53";
                        break;
                    case "前四直选单式":
                        value = "100";
                        break;
                    case "前四直选复式":
                        value = "99";
                        break;
                    case "前四组选24":
                        value = "102";
                        break;
                    case "后四直选单式":
                        value = "15";
                        break;
                    case "后四直选复式":
                        value = "14";
                        break;
                    case "后四组选24":
                        value = "17";
                        break;
                    case "五星直选单式":
                        value = "2";
                        break;
                    case "五星直选复式":
                        value = "1";
                        break;
                    case "五星组选120":
                        value = "4";
                        break;
                    case "任三直选单式":
                        value = "85";
                        break;
                    case "任三直选复式":
                        value = "84";
                        break;
                    case "任三组三复式":
                        value = "87";
                        break;
                    case "任三组三单式":
                        value = "88";
                        break;
                    case "任三组六复式":
                        value = "89";
                        break;
                    case "任三组六单式":
                        value = "90";
                        break;
                    case "任二直选单式":
                        value = "79";
                        break;
                    case "任二直选复式":
                        value = "78";
                        break;
                    case "任二组选单式":
                        value = "82";
                        break;
                    case "任二组选复式":
                        value = "81";
                        break;
                    case "任四直选单式":
                        value = "94";
                        break;
                    case "任四直选复式":
                        value = "93";
                        break;
                    case "任三混合组选":
                        value = "91";
                        break;
                    case "前三组选包胆":
                        value = "46";
                        break;
                    case "中三组选包胆":
                        value = "117";
                        break;
                    case "后三组选包胆":
                        value = "32";
                        break;
                    case "前二组选包胆":
                        value = "64";
                        break;
                    case "后二组选包胆":
                        value = "56";
                        break;
                    case "趣味一帆风顺":
                        value = "10";
                        break;
                    case "趣味好事成双":
                        value = "11";
                        break;
                    case "大小单双前二大小单双":
                        value = "74";
                        break;
                    case "大小单双后二大小单双":
                        value = "75";
                        break;
                    default:
                        // Any unlisted name containing the position-bet word maps to 65 before the
                        // dragon/tiger and position-free tables are consulted.
                        if (playName.Contains("定位胆"))
                        {
                            value = "65";
                        }
                        else
                            switch (playName)
                            {
                                case "新龙虎万千":
                                    value = "153";
                                    break;
                                case "新龙虎万百":
                                    value = "154";
                                    break;
                                case "新龙虎万十":
                                    value = "155";
                                    break;
                                case "新龙虎万个":
                                    value = "156";
                                    break;
                                case "新龙虎千百":
                                    value = "157";
                                    break;
                                case "新龙虎千十":
                                    value = "158";
                                    break;
                                case "新龙虎千个":
                                    value = "159";
                                    break;
                                case "新龙虎百十":
                                    value = "160";
                                    break;
                                case "新龙虎百个":
                                    value = "161";
                                    break;
                                case "新龙虎十个":
                                    value = "162";
                                    break;
                                case "龙虎万千":
                                    value = "120";
                                    break;
                                case "龙虎万百":
                                    value = "121";
                                    break;
                                case "龙虎万十":
                                    value = "122";
                                    break;
                                case "龙虎万个":
                                    value = "123";
                                    break;
                                case "龙虎千百":
                                    value = "124";
                                    break;
                                case "龙虎千十":
                                    value = "125";
                                    break;
                                case "龙虎千个":
                                    value = "126";
                                    break;
                                case "龙虎百十":
                                    value = "127";
                                    break;
                                case "龙虎百个":
                                    value = "128";
                                    break;
                                case "龙虎十个":
                                    value = "129";
                                    break;
                                case "不定位后三一码":
                                    value = "66";
                                    break;
                                case "不定位后三二码":
                                    value = "68";
                                    break;
                                case "不定位前三一码":
                                    value = "67";
                                    break;
                                case "不定位前三二码":
                                    value = "69";
                                    break;
                                case "不定位中三一码":
                                    value = "169";
                                    break;
                                case "不定位中三二码":
                                    value = "170";
                                    break;
                                case "不定位后四一码":
                                    value = "70";
                                    break;
                                case "不定位后四二码":
                                    value = "71";
                                    break;
                                case "不定位前四一码":
                                    value = "171";
                                    break;
                                case "不定位前四二码":
                                    value = "172";
                                    break;
                                case "不定位五星一码":
                                    value = "";
                                    break;
                                case "不定位五星二码":
                                    value = "72";
                                    break;
                                case "不定位五星三码":
                                    value = "73";
                                    break;
                            }
                        break;
                }
                // Runs after the first table for every play and overrides only the any-position
                // names listed. Types in AppInfo.SscNoTenThousandList get the 175–191 ids; all
                // others keep the first table's ids and gain the sum-play ids 80, 83, 86 and 92.
                if (!IsSupportTenThousand(pType, playName))
                {
                    switch (playName)
                    {
                        case "任三组选和值":
                            value = "189";
                            break;
                        case "任三混合组选":
                            value = "188";
                            break;
                        case "任三直选和值":
                            value = "183";
                            break;
                        case "任三直选单式":
                            value = "182";
                            break;
                        case "任三直选复式":
                            value = "181";
                            break;
                        case "任三组三复式":
                            value = "184";
                            break;
                        case "任三组三单式":
                            value = "185";
                            break;
                        case "任三组六复式":
                            value = "186";
                            break;
                        case "任三组六单式":
                            value = "187";
                            break;
                        case "任二直选和值":
                            value = "177";
                            break;
                        case "任二直选单式":
                            value = "176";
                            break;
                        case "任二直选复式":
                            value = "175";
                            break;
                        case "任二组选单式":
                            value = "179";
                            break;
                        case "任二组选复式":
                            value = "178";
                            break;
                        case "任二组选和值":
                            value = "180";
                            break;
                        case "任四直选单式":
                            value = "191";
                            break;
                        case "任四直选复式":
                            value = "190";
                            break;
                    }
                }
                else
                {
                    switch (playName)
                    {
                        case "任三组选和值":
                            value = "92";
                            break;
                        case "任三混合组选":
                            value = "91";
                            break;
                        case "任三直选和值":
                            value = "86";
                            break;
                        case "任三直选单式":
                            value = "85";
                            break;
                        case "任三直选复式":
                            value = "84";
                            break;
                        case "任三组三复式":
                            value = "87";
                            break;
                        case "任三组三单式":
                            value = "88";
                            break;
                        case "任三组六复式":
                            value = "89";
                            break;
                        case "任三组六单式":
                            value = "90";
                            break;
                        case "任二直选和值":
                            value = "80";
                            break;
                        case "任二直选单式":
                            value = "79";
                            break;
                        case "任二直选复式":
                            value = "78";
                            break;
                        case "任二组选单式":
                            value = "82";
                            break;
                        case "任二组选复式":
                            value = "81";
                            break;
                        case "任二组选和值":
                            value = "83";
                            break;
                        case "任四直选单式":
                            value = "94";
                            break;
                        case "任四直选复式":
                            value = "93";
                            break;
                    }
                }

            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        value = "2";
                        break;
                    case "前二直选单式":
                        value = "7";
                        break;
                    case "任选复式一中一":
                        value = "15";
                        break;
                    case "任选复式二中二":
                        value = "16";
                        break;
                    case "任选复式三中三":
                        value = "17";
                        break;
                    case "任选复式四中四":
                        value = "18";
                        break;
                    case "任选复式五中五":
                        value = "19";
                        break;
                    case "任选单式一中一":
                        value = "23";
                        break;
                    case "任选单式二中二":
                        value = "24";
                        break;
                    case "任选单式三中三":
                        value = "25";
                        break;
                    case "任选单式四中四":
                        value = "26";
                        break;
                    case "任选单式五中五":
                        value = "27";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        value = "5";
                        break;
                    case "猜前三复式":
                        value = "4";
                        break;
                    case "猜前二单式":
                        value = "3";
                        break;
                    case "猜前二复式":
                        value = "2";
                        break;
                    case "猜前四单式":
                        value = "20";
                        break;
                    case "猜前四复式":
                        value = "19";
                        break;
                    case "猜前五单式":
                        value = "22";
                        break;
                    case "猜前五复式":
                        value = "21";
                        break;
                    case "猜冠军猜冠军":
                        value = "1";
                        break;
                    default:
                        if (playName.Contains("定位胆"))
                        {
                            // Position bets are split by location: values above 5 use id 7, others
                            // id 6, matching the five-slot wrap in GetNumberList1.
                            int location = Class1.smethod_298(playName);
                            value = location > 5 ? "7" : "6";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                // Checked first, so any name containing the position-bet word gets id 5 even if it
                // also names a place.
                if (playName.Contains("定位胆"))
                {
                    value = "5";
                }
                else if (playName.Contains("猜冠亚"))
                {
                    // Single-entry variants return their id (11–14) immediately; compound variants
                    // use 1–4.
                    if (playName.Contains("单式"))
                    {
                        return "11";
                    }
                    value = "1";
                }
                else if (playName.Contains("猜前三"))
                {
                    if (playName.Contains("单式"))
                    {
                        return "12";
                    }
                    value = "2";
                }
                else if (playName.Contains("猜前四"))
                {
                    if (playName.Contains("单式"))
                    {
                        return "13";
                    }
                    value = "3";
                }
                else if (playName.Contains("猜前五"))
                {
                    if (playName.Contains("单式"))
                    {
                        return "14";
                    }
                    value = "4";
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // Every UpDown play uses the same id.
                value = "1";
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                switch (playName)
                {
                    case "和值和值":
                        value = "1";
                        break;
                    case "和值大小单双":
                        value = "12";
                        break;
                    case "和值过关":
                        value = "23";
                        break;
                    case "三同号通选三同号通选":
                        value = "2";
                        break;
                    case "三同号单选三同号单选":
                        value = "3";
                        break;
                    case "三不同号标准":
                        value = "4";
                        break;
                    case "三不同号单式":
                        value = "25";
                        break;
                    case "三不同号胆拖":
                        value = "5";
                        break;
                    case "三连号通选三连号通选":
                        value = "6";
                        break;
                    case "二同号复选二同号复选":
                        value = "7";
                        break;
                    case "二同号单选复式":
                        value = "8";
                        break;
                    case "二同号单选单式":
                        value = "27";
                        break;
                    case "二不同号标准":
                        value = "9";
                        break;
                    case "二不同号单式":
                        value = "26";
                        break;
                    case "二不同号胆拖":
                        value = "10";
                        break;
                    case "单号复选单号复选":
                        value = "11";
                        break;
                }
            }
            return value;
        }
        /// <summary>
        /// Looks up the platform game id by the lottery type's enum name in the account
        /// configuration's LotteryPlatformMapping. On a miss, TryGetValue leaves pResult null, so
        /// null is returned and is formatted into requests as an empty value.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string pResult;
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out pResult))
            {
                return pResult;
            }
            return pResult;
        }
        /// <summary>
        /// Decided only by whether the type's enum name appears in AppInfo.SscNoTenThousandList;
        /// playName is not consulted, and GetPlayMethodID uses the answer to choose between its two
        /// sets of any-position ids.
        /// </summary>
        public override bool IsSupportTenThousand(ConfigurationStatus.LotteryType type, string playName)
        {
            if (AppInfo.SscNoTenThousandList.Contains(type.ToString()))
            {
                return false;
            }
            return true;
        }
    }
}
