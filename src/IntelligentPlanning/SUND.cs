/*
 * Adapts one betting platform to the PTBase interface: it builds the endpoint URLs, logs in,
 * optionally opens a session on a separate VR betting host, caches prize values, sends bets and
 * maps play names and lottery types to the platform's codes. Login is a token check. LoginWeb puts
 * the token into HttpHelper's static BetsTokenKey and BetsTokenValue, and those values stay set
 * for the requests that follow. VR lotteries need VRWebLoginMain to succeed first: it fetches
 * login data from the main site, copies cookies to the VR host, validates there and sets
 * IsLoginVR. BetsMain turns SCPlan entries into rows with GetPlayString, GetPlayMethodID,
 * GetRXWZString1 and GetNumberList, then posts one JSON payload. Many lookups read the global
 * Class11.configurationStatus_0 lottery group and ID rather than the LotteryType argument, so that
 * configuration must match the lottery being handled.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using WebLog;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
    /// <summary>
    /// Platform adapter: non-VR lotteries use JSON POSTs to "/api/openapi/..." paths under
    /// GetLine(), and VR lotteries use pages on the fixed host from GetVRHostUrl.
    /// </summary>
    public class SUND : PTBase
    {
        /// <summary>
        /// The login address is only the site root; the real login is the token check done in
        /// LoginWeb, not a form posted to this address.
        /// </summary>
        public override string GetLoginLine()
        {
            return this.GetLine() + "/";
        }

        // 取得主页
        public override string GetIndexLine()
        {
            // Returns the same root as the login and quit lines; several requests below use it as
            // the referer.
            return this.GetLine() + "/";
        }

        // 取得取得最新开奖信息链接
        public override string GetIndexCode(LotteryType pType)
        {
            // Every non-VR lottery shares a single latest-draw endpoint, so the lottery type has
            // no effect on the URL unless it is VR.
            string url = this.GetLine() + "/api/openapi/getLotNum";

            if (this.CheckLotteryIsVR(pType)) // VR
            {
                // For VR the latest-draw URL is the VR bet page itself, built by GetLotteryLine
                // from the lottery's platform ID.
                url = this.GetLotteryLine(pType);
            }

            return url;
        }

        // 取得用户信息链接
        public override string GetAccountsMemLine(LotteryType pType)
        {
            // LoginWeb posts to this same balance endpoint, so one endpoint serves both as the
            // login check and as the balance query.
            string url = this.GetLine() + "/api/openapi/getBalance";

            if (this.CheckLotteryIsVR(pType)) // VR
            {
                // GetAccountsMem in this class returns before making any request for VR lotteries,
                // so inside this class this VR wallet URL is only built, never requested.
                url = this.GetVRHostUrl() + "/Home/GetWalletAmount";
            }

            return url;
        }

        // 取得投注链接
        public override string GetBetsLine(LotteryType pType)
        {
            // BetsMain posts the JSON bet payload here and also sends this same URL as the
            // referer.
            string url = this.GetLine() + "/api/openapi/startBet";

            if (this.CheckLotteryIsVR(pType)) // VR
            {
                // VR lotteries confirm bets on the VR host rather than on the main site.
                url = $"{GetVRHostUrl()}/Bet/Confirm";
            }

            return url;
        }

        // 取得玩法链接
        public override string GetLotteryLine(LotteryType pType, bool pAll = false)
        {
            // For non-VR lotteries the "lottery page" is just the site root, and pAll has no
            // effect in this override.
            string url = this.GetLine() + "/";

            if (this.CheckLotteryIsVR(pType)) // VR
            {
                // The VR page path ends with the lottery's platform ID. For example, VR1FC with no
                // configured mapping resolves to ID "21", giving ".../Bet/Index/21".
                url = $"{GetVRHostUrl()}/Bet/Index/{this.GetBetsLotteryID(pType)}";
            }

            return url;
        }

        // 取得断连链接
        public override string GetQuitPTLine()
        {
            return this.GetLine() + "/";
        }

        // 取的VR Host
        public override string GetVRHostUrl()
        {
            // Fixed VR host shared by every VR URL in this class and by the LoginValidate request
            // in WebVRLoginLotteryWeb.
            return "http://wda.vrbetapi.com";
        }

        // 退出平台(执行退出操作)
        public override void QuitPT()
        {
        }

        // 检查投注返回
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // Any one of four markers counts as success: two success "message" texts, a plain
            // success reply, or a JSON body whose ErrorMessage is null. pIsChange is not read.
            if (pResponseText.Contains("\"message\":\"投注成功！\"") ||
                pResponseText.Contains("\"ErrorMessage\":null") ||
                pResponseText == "投注成功" ||
                pResponseText.Contains("\"message\":\"投注全部成功！\""))
            {
                return true;
            }

            return false;
        }

        // 取得返回
        public override string GetReturn(string pResponseText)
        {
            // Passes the raw response through unchanged, so BetsMain's pHint holds the full server
            // text rather than a parsed message.
            return pResponseText;
        }

        // 检查断连提示
        public override bool CheckBreakConnect(string pHint)
        {
            // A hint counts as a dropped session only when it contains the "立即登录" prompt text; any
            // other text returns false.
            if (pHint.Contains("立即登录"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// On success this returns the fixed "投注成功" text. Otherwise it takes the "message" field,
        /// falls back to "ErrorMessage" when that is empty, and strips HTML line-break tags from
        /// the result.
        /// </summary>
        public override string FormatHintInfo(string pResponseText)
        {
            string text = "";
            if (CheckReturn(pResponseText, false))
            {
                return "投注成功";
            }

            // Takes what Class1.smethod_256 returns for the response text between the opening
            // "message" marker and a closing quote.
            text = Class1.smethod_256(pResponseText, "\"message\":\"", "\"");

            if (text == "")
            {
                // The fallback is tried only when the first lookup returned an empty string.
                text = Class1.smethod_256(pResponseText, "\"ErrorMessage\":\"", "\"");
            }

            // Removes both "<br />" and "<br/>" so multi-line server messages collapse into a
            // single line.
            return text.Replace("<br />", "").Replace("<br/>", "");
        }

        // 登录彩票网站
        public override string LoginLotteryWeb(LotteryType pType, string pInfo = "")
        {
            // pAll is true here but ignored by GetLotteryLine. Non-VR types therefore GET the site
            // root, and VR types GET their VR bet page.
            string url = this.GetLotteryLine(pType, true);
            string referer = this.GetIndexLine();

            string responseText = "";

            // Plain GET with a 10-second timeout and the root as referer; the raw body is returned
            // to the caller unchanged.
            HttpHelper.GetResponse(ref responseText, url, "GET", string.Empty, referer, 10000, "UTF-8", true, false);

            return responseText;
        }

        //先从字典找，如果找不到就向服务器索取，如果返回值正确，则缓存到字典中，并返回主控
        public override string GetPrize(LotteryType pType, string playName)
        {           
            // Any exception, including a failed request or a duplicate-key Add, is swallowed, and
            // the method falls through to return an empty string.
            try
            {
                // The cache key joins the account's PTID, the lottery enum name and the play name.
                // For example, PTID 7, CQSSC and "前三直选单式" give "7_CQSSC_前三直选单式".
                string kay = $"{Class11.scaccountData_0.PTID}_{pType}_{playName}";

                // A cache hit returns immediately with no network call, so stored prizes never
                // refresh for the lifetime of PrizeStorage.
                if (PrizeStorage.TryGetValue(kay, out string pray))
                {
                    return pray;
                }

                string rayurl = this.GetLine() + "/api/openapi/getBonus";
                string rayreferer = this.GetLotteryLine(pType); ;
                string rayrespongText = "";
                // The body is {"data":"<lotteryID>-<playID>"}. For CQSSC with no mapping and
                // "前三直选单式" in the SSC group, it is {"data":"1-50"}.
                string raydata = "{\"data\":\"" + this.GetBetsLotteryID(pType) + "-" + this.GetPlayMethodID(pType, playName) + "\"}";

                // The play ID comes from the global lottery group, not from pType, so a mismatched
                // configuration sends the wrong play code.
                HttpHelper.GetResponse1(ref rayrespongText, rayurl, "POST", raydata, rayreferer, 10000, "UTF-8", true);
                // The value is cached and returned only when the reply contains the "奖金或赔率" text.
                // Any other reply returns an empty string and is requested again on the next call.
                if (rayrespongText.Contains("奖金或赔率"))
                {
                    string rData = Class1.smethod_256(rayrespongText, "\"data\":", ",", 0);
                    // Dictionary.Add throws if the key already exists; the catch below turns that
                    // into an empty-string result.
                    PrizeStorage.Add(kay, rData);
                    
                    return rData;
                }
            }
            catch { }

            // An empty string means "prize unknown" to callers: no cached value, an unexpected
            // reply, or an exception.
            return string.Empty;
        }

        /// <summary>
        /// Refreshes the balance for non-VR lotteries only. The value is written to the shared
        /// Class11.scaccountData_0, not to pInfo, and any failure leaves the previous balance in
        /// place.
        /// </summary>
        public override void GetAccountsMem(LotteryType pType, SCAccountData pInfo)
        {
            try
            {
                if (this.CheckLotteryIsVR(pType)) // VR
                {
                    return;
                }
                string gamurl = this.GetAccountsMemLine(pType);
                string gamreferer = this.GetIndexLine();
                string gamresponText = "";
                // The doubled braces are interpolation escapes, giving {"data":"<UserID>"}, the
                // same body LoginWeb sends.
                string gamdata = $"{{\"data\":\"{this.UserID}\"}}";

                HttpHelper.GetResponse1(ref gamresponText, gamurl, "POST", gamdata, gamreferer, 10000, "UTF-8", true);

                string gamMoney = Class1.smethod_256(gamresponText, "\"data\":", ",", 0);
                Class11.scaccountData_0.BankBalance = Convert.ToDouble(gamMoney);
            }
            catch { }
        }

        // 网站登录
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // Clears the static token pair first. LoginWeb sets it again before its request, and
            // the new values stay in place even when that login fails.
            HttpHelper.BetsTokenKey = HttpHelper.BetsTokenValue = "";
            if (!this.LoginWeb(pID, pW, ref pHint))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Token login: the password argument is sent as the token value, the user ID is posted to
        /// the balance endpoint, and success requires "success":true in the reply. pID is not read.
        /// </summary>
        public bool LoginWeb(string pID, string pW, ref string pHint)
        {
            string referer = GetLine();
            string url = this.GetLine() + "/api/openapi/getBalance";

            string lodresponText = "";
            string loddata = $"{{\"data\":\"{this.UserID}\"}}";
            // These are static HttpHelper fields, so the token applies process-wide to later
            // HttpHelper calls, not just to this instance.
            HttpHelper.BetsTokenKey = "token";
            HttpHelper.BetsTokenValue = pW;
            HttpHelper.GetResponse1(ref lodresponText, url, "POST", loddata, referer, 10000, "UTF-8", true);

            bool rResult;

            // The assignment inside the condition stores the success flag and tests it in one
            // step; pHint is only set on failure.
            if (!(rResult = lodresponText.Contains("\"success\":true")))
            {
                // On failure pHint takes what Class1.smethod_256 returns for the "message" field
                // of the reply.
                pHint = Class1.smethod_256(lodresponText, "\"message\":\"", "\"", 0);

                // A "bad data" message, a "value cannot be null" message or a JSON parse error are
                // all reported as an incorrect bot token rather than shown raw.
                if (pHint.Contains("不正确的数据") || pHint.Contains("值不能为 null") || pHint.Contains("Unexpected character encountered while parsing value")) //回传是html格式
                {
                    pHint = "挂机令牌不正确！";
                }
            }

            return rResult;
        }

        // VR网站登录
        public override bool VRWebLoginMain(LotteryType pType)
        {
            // Non-VR lotteries, and VR when already logged in, return true at once; IsLoginVR
            // keeps the two-step VR login from running again.
            if (this.CheckLotteryIsVR(pType) && !this.IsLoginVR) // VR
            {
                string pVRData = "";

                // Step one gets the VR login data from the main site; if that fails, the cookie
                // copy and the VR validation are both skipped.
                if (!this.WebGetVRData(pType, ref pVRData))
                {
                    return false;
                }

                // The main-site cookies are copied to the VR host before validation, so the VR
                // request carries the same session.
                string rCookieString = HttpHelper.GetHttpHelperCookieString(this.GetUrlLine(), null);

                HttpHelper.SaveCookies(rCookieString, this.GetVRHostLine());

                // Step two validates on the VR host with the data from step one.
                if (!this.WebVRLoginLotteryWeb(pType, pVRData))
                {
                    return false;
                }

                // The flag is set only after both steps succeed, so a failure at either step
                // leaves it false and the next call retries.
                this.IsLoginVR = true;
            }

            return true;
        }

        /// <summary>
        /// Posts {"data":""} to the main site's VR endpoint. On success, pVRData is set from the
        /// reply starting at the "data=" marker; on failure it is left unchanged.
        /// </summary>
        public bool WebGetVRData(LotteryType pType, ref string pVRData)
        {
            string currentUrl = this.GetIndexLine();
            string url = $"{this.GetLine()}/api/vr/vrbet";

            string responseText = "";

            // Interpolating an empty string yields the literal body {"data":""}.
            string data = $"{{\"data\":\"{""}\"}}";

            // 获取登录POST数据
            HttpHelper.GetResponse1(ref responseText, url, "POST", data, currentUrl, 10000, "UTF-8", true);

            bool rResult;
            // Success depends only on the presence of "data=" anywhere in the reply.
            if (rResult = responseText.Contains("data="))
            {
                // Takes what Class1.smethod_256 returns between "data=" and the next quote.
                pVRData = Class1.smethod_256(responseText, "data=", "\"");
            }

            return rResult;
        }

        /// <summary>
        /// GETs LoginValidate on the VR host with the fetched data in the query string. It succeeds
        /// if the page shows the VR title text or the reply is empty, and then stores the
        /// verification token in Token.
        /// </summary>
        public bool WebVRLoginLotteryWeb(LotteryType pType, string pVRData)
        {
            string currentUrl = "";
            // pVRData is appended to the query exactly as received, with no further encoding in
            // this method.
            string url = $"{this.GetVRHostUrl()}/Account/LoginValidate?version=1.0&id=WDA&data={pVRData}";

            string responseText = "";

            // An empty referer is passed here, unlike the other requests, which use the main
            // site's root.
            HttpHelper.GetResponse(ref responseText, url, "GET", string.Empty, currentUrl, 10000, "UTF-8", true);

            bool rResult;
            // An empty reply also counts as success, and in that case Token is read from an empty
            // string.
            if (rResult = responseText.Contains("竞速娱乐 VR") || responseText == "")
            {
                // The search for the value="..." attribute starts at the index of
                // __RequestVerificationToken, so it picks the value after the anti-forgery field
                // name.
                this.Token = Class1.smethod_256(responseText, "value=\"", "\"", responseText.IndexOf("__RequestVerificationToken"));
            }

            return rResult;
        }

        // 投注
        public override bool BetsMain(SCPlan plan, ref string pHint)
        {
            // Wraps the single plan in a list and reuses the batch overload, so both entry points
            // build and send bets the same way.
            List<SCPlan> planList = new List<SCPlan>() { plan };
            return this.BetsMain(planList, ref pHint);
        }

        // 投注
        public override bool BetsMain(List<SCPlan> planList, ref string pHint)
        {
            // Stays false until a reply is checked, so an exception thrown before the POST returns
            // false.
            bool rResult = false;
            // Declared outside the try so that the catch block can log whatever rows were built
            // before the failure.
            List<object> ContentList = new List<object>();

            try
            {
                // The first plan decides the lottery, URL and issue for the whole batch, so every
                // plan in the list is sent under planList[0]'s lottery and CurrentExpect. An empty
                // list throws and returns false.
                SCPlan plan = planList[0];

                string pBetsLine = this.GetBetsLine(plan.Type);
                // The bet URL doubles as the referer, matching the VR and non-VR confirm
                // addresses.
                string referer = this.GetBetsLine(plan.Type);

                string response = "";

                #region 拼接数据提交数据
                foreach (SCPlan item in planList)
                {
                    // Plans flagged IsMNBets add no rows and never reach the server.
                    if (item.IsMNBets)
                        continue;

                    //写投注数据
                    Dictionary<string, Dictionary<string, List<string>>> dicTzNums = item.BetsNumberDictionary;
                    // BetsNumberDictionary is two levels deep; every inner blCode entry that is
                    // not stopped becomes one row in the payload.
                    foreach (string stlbCode in dicTzNums.Keys)
                    {
                        Dictionary<string, List<string>> blGroup = dicTzNums[stlbCode];
                        foreach (string blCode in blGroup.Keys)
                        {
                            // IsStop(blCode, true) filters frozen plays, so a stopped entry sends
                            // nothing for that blCode.
                            if (!item.IsStop(blCode, true)) //冻结玩法监测
                            {
                                List<string> tznums = item.GetPTNumberList(blGroup[blCode]);

                                // FNNumber(blCode) supplies the row's position field, separate
                                // from the "ball" value built from item.RXWZ.
                                int RXWZ = item.FNNumber(blCode);

                                // One row per entry: data holds the play label, play_code the play
                                // ID, stakes the multiplier (truncated to int), odds_id the plan's
                                // Money value, ball the chosen positions, money the total, and
                                // code the formatted numbers.
                                var rCombination = new
                                {
                                    data = this.GetPlayString(item.Play),
                                    play_code = this.GetPlayMethodID(item.Type, item.Play),
                                    stakes = Convert.ToInt32(item.AutoTimes(blCode, true)),
                                    odds_id = item.Money,
                                    ball = this.GetRXWZString1(item.Type, item.RXWZ),
                                    position = RXWZ,
                                    money = item.AutoTotalMoney(blCode, true),
                                    code = this.GetNumberList(item.Type, tznums, item.Play)
                                };
                                ContentList.Add(rCombination);
                            }
                        }
                    }
                }
                #endregion

                // When every plan was skipped or stopped, nothing is posted and success is
                // reported with the normal success hint.
                if (ContentList.Count == 0)
                {
                    rResult = true;
                    pHint = "投注成功";
                    return rResult;
                }

                // The issue comes from the first plan's CurrentExpect via GetBetsExpect;
                // total_money is always 0 and reject_row is always an empty list.
                var jsondata = new
                {
                    notice = true,
                    single = false,
                    type = "1",
                    data = new
                    {
                        lot_code = this.GetBetsLotteryID(plan.Type),
                        issue = GetBetsExpect(plan.CurrentExpect),
                        review = true,
                        user_id = this.UserID,
                        total_money = 0,
                        rows = ContentList,
                        reject_row = new List<string>()
                    }
                };

                // The payload is serialized with Json.NET and posted with the shared timeout
                // Class11.int_7 instead of the fixed 10 seconds used elsewhere.
                HttpHelper.GetResponse1(ref response, pBetsLine, "POST", JsonConvert.SerializeObject(jsondata), referer, Class11.int_7, "UTF-8", true, "", true);

                // Success uses the same marker checks as CheckReturn elsewhere in this class.
                rResult = this.CheckReturn(response, true);

                if (rResult)
                {
                    // On success the "data" field is read as the new balance. If conversion
                    // throws, the catch returns the already-true result and pHint is not set.
                    string _Money = Class1.smethod_256(response, "\"data\":", ",", 0);
                    Class11.scaccountData_0.BankBalance = Convert.ToDouble(_Money);

                }

                // pHint receives the raw reply through GetReturn, success or not.
                pHint = this.GetReturn(response);

                return rResult;
            }
            catch (Exception e)
            {
                // Logs the serialized rows and the stack trace to WebLog before handing the full
                // exception text to Class10.smethod_6.
                WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(ContentList) + " " + e.StackTrace);
                
                Class10.smethod_6(e.ToString(), "");
                return rResult;
            }
        }

        /// <summary>
        /// Formats the bet numbers for the "code" field. The branch depends on VR versus normal and
        /// on the global lottery group; pRXWZ is not read, and an unmatched group or play leaves an
        /// empty string.
        /// </summary>
        public string GetNumberList(LotteryType pType, List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string rResult = "";

            if (this.CheckLotteryIsVR(pType)) //VR
            {
                #region VR

                // VR SSC formatting. The other VR groups below use different separators from their
                // non-VR counterparts.
                if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC) //VR时时彩
                {
                    // When Class1.smethod_258(playName) is true, the numbers are comma-joined and
                    // "*" is removed. For example, ["1","*","3"] becomes "1,,3".
                    if (Class1.smethod_258(playName))
                    {
                        List<string> wlist = new List<string>();
                        for (int i = 0; i < pNumberList.Count; i++)
                        {
                            string c = pNumberList[i];
                            wlist.Add(c);
                        }

                        rResult = String.Join(",", wlist);
                        rResult = rResult.Replace("*", "");
                    }
                    else
                    {
                        // Non-定位胆 SSC plays fall into the branch that uses Class1.smethod_273 and
                        // the "复式" check.
                        if (!playName.Contains("定位胆"))
                        {
                            // Only plays that pass Class1.smethod_273 and contain "复式" go through
                            // Class1.rbriGeXpnX; all others are plain comma-joined.
                            rResult = !Class1.smethod_273(playName) ? String.Join(",", pNumberList) : playName.Contains("复式") ? Class1.rbriGeXpnX(pNumberList) : String.Join(",", pNumberList);
                        }
                        else
                        {
                            // The fourth character of the play name is looked up in
                            // Class11.dictionary_1 to pick the slot. A missing key or a name
                            // shorter than four characters throws, and BetsMain's catch handles
                            // it.
                            int iindex = Class11.dictionary_1[playName[3].ToString()];
                            List<string> wlist = new List<string>();
                            // Builds five slots with only the chosen one filled. For index 2 and
                            // value X, "*,*,X,*,*" becomes ",,X,," after "*" is removed.
                            for (int i = 0; i < 5; i++)
                            {
                                string w = "*";
                                if (i == iindex)
                                {
                                    w = Class1.rbriGeXpnX(pNumberList);
                                }
                                wlist.Add(w);
                            }

                            rResult = String.Join(",", wlist);
                            rResult = rResult.Replace("*", "");
                        }
                    }
                }
                else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5) //VR 11选5
                {
                    // VR 11选5: plays passing smethod_259 are comma-joined and those passing
                    // smethod_258 are space-joined; any other play leaves an empty string.
                    if (Class1.smethod_259(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                    }
                    else if (Class1.smethod_258(playName))
                    {
                        rResult = String.Join(" ", pNumberList);
                    }
                }
                else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10) //VR赛车
                {
                    // VR racing: the first two branches mirror the 11选5 checks, but both use
                    // commas, and the smethod_258 branch also drops "*".
                    if (Class1.smethod_259(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                    }
                    else if (Class1.smethod_258(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                        rResult = rResult.Replace("*", "");
                    }
                    else
                    {
                        int worlindex = -1;
                        // The slot index is 0 for names containing "冠军", 1 for "亚军", and otherwise
                        // Class1.smethod_298(playName) minus 1.
                        worlindex = playName.Contains("冠军") ? 0 : playName.Contains("亚军") ? 1 : Class1.smethod_298(playName) - 1;

                        List<string> wlist = new List<string>();
                        // "猜冠军猜冠军" gets one slot and all other plays get ten. For index 2 and
                        // ["01","05"], the result is ",,01 05,,,,,,,". An index outside the range
                        // leaves every slot empty.
                        for (int w = playName == "猜冠军猜冠军" ? 1 : 10, i = 0; i < w; i++)
                        {
                            string sz = "*";
                            if (i == worlindex)
                            {
                                sz = String.Join(" ", pNumberList);
                            }
                            wlist.Add(sz);
                        }

                        rResult = String.Join(",", wlist);
                        rResult = rResult.Replace("*", "");
                    }
                }

                #endregion
            }
            else //Normal
            {
                #region Normal

                // Normal (non-VR) SSC formatting; it extends the VR rules with the 趣味 and 大小单双
                // plays.
                if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC) //时时彩
                {
                    // Same rule as the VR SSC branch: comma-join, then drop "*" so that unused
                    // positions become empty fields.
                    if (Class1.smethod_258(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                        rResult = rResult.Replace("*", "");
                    }
                    else if (playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                    {
                        rResult = string.Join(",", pNumberList.ToArray());
                    }
                    else if (playName.Contains("二大小单双"))
                    {
                        rResult = pNumberList.FirstOrDefault();
                        rResult = rResult.Replace("-", ",");
                    }
                    else
                    {
                        if (!playName.Contains("定位胆"))
                        {
                            // Whatever Class1.smethod_273 returns, this expression yields the
                            // comma-joined numbers.
                            rResult = !Class1.smethod_273(playName) ? String.Join(",", pNumberList) : playName.Contains("复式") ? String.Join(",", pNumberList) : String.Join(",", pNumberList);
                        }
                        else
                        {
                            // Same five-slot 定位胆 layout as the VR branch, with the slot chosen by
                            // the fourth character of the play name through Class11.dictionary_1.
                            int iindex = Class11.dictionary_1[playName[3].ToString()];
                            List<string> wlist = new List<string>();
                            for (int i = 0; i < 5; i++)
                            {
                                string w = "*";
                                if (i == iindex)
                                {
                                    w = Class1.rbriGeXpnX(pNumberList);
                                }
                                wlist.Add(w);
                            }

                            rResult = String.Join(",", wlist);
                            rResult = rResult.Replace("*", "");
                        }
                    }
                }
                else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)// 11选5
                {
                    // Normal 11选5 uses commas in both branches, unlike VR, which joins smethod_258
                    // plays with spaces.
                    if (Class1.smethod_259(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                    }
                    else if (Class1.smethod_258(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                    }
                }
                else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10) // 赛车
                {
                    // Normal racing follows the VR racing rules, plus one extra step for the
                    // champion play below.
                    if (Class1.smethod_259(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                    }
                    else if (Class1.smethod_258(playName))
                    {
                        rResult = String.Join(",", pNumberList);
                        rResult = rResult.Replace("*", "");
                    }
                    else
                    {
                        int worlindex = -1;
                        // Same slot choice as the VR branch: 冠军 gives 0, 亚军 gives 1, otherwise
                        // Class1.smethod_298(playName) minus 1.
                        worlindex = playName.Contains("冠军") ? 0 : playName.Contains("亚军") ? 1 : Class1.smethod_298(playName) - 1;

                        List<string> wlist = new List<string>();
                        for (int w = playName == "猜冠军猜冠军" ? 1 : 10, i = 0; i < w; i++)
                        {
                            string sz = "*";
                            if (i == worlindex)
                            {
                                sz = String.Join(" ", pNumberList);
                            }
                            wlist.Add(sz);
                        }

                        rResult = String.Join(",", wlist);
                        rResult = rResult.Replace("*", "");
                        // With a single slot, the space-joined numbers become commas for the
                        // champion play. For example, "01 05" becomes "01,05".
                        if (playName == "猜冠军猜冠军")
                        {
                            rResult = rResult.Replace(" ", ",");
                        }
                    }
                }

                #endregion
            }
            return rResult;
        }

        /// <summary>
        /// Builds the "ball" field. VR turns 0-based positions into 1-based numbers, so [0,2] gives
        /// "1,3". Non-VR maps each position through Class11.dictionary_2. A null list gives an
        /// empty string.
        /// </summary>
        public string GetRXWZString1(LotteryType pType, List<int> pRXWZ)
        {
            string rResult = "";
            if (this.CheckLotteryIsVR(pType)) //VR
            {
                if (pRXWZ != null)
                {
                    List<int> wlist = new List<int>();
                    for (int i = 0; i < pRXWZ.Count; i++)
                    {
                        // Adds 1 to each position, so a 0-based index becomes the 1-based number
                        // VR expects.
                        wlist.Add(pRXWZ[i] + 1);
                    }

                    rResult = string.Join(",", wlist);
                }
            }
            else
            {
                if (pRXWZ != null)
                {
                    List<string> l = new List<string>();
                    for (int i = 0; i < pRXWZ.Count; i++)
                    {
                        // Each position must be a key in Class11.dictionary_2; a missing key
                        // throws KeyNotFoundException.
                        string p = Class11.dictionary_2[pRXWZ[i]];
                        l.Add(p);
                    }

                    rResult = String.Join(",", l);
                }

            }
            return rResult;
        }

        // 取得玩法ID
        public override string GetPlayMethodID(LotteryType pType, string playName)
        {
            // Maps a play name to the platform's play code. The choice comes from the global
            // lottery group, not from pType, and an unmatched name or group returns an empty
            // string.
            string text = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC) //时时彩玩法
            {
                switch (playName)
                {
                    case "前四直选复式":
                        text = "120";
                        break;
                    case "前四直选单式":
                        text = "121";
                        break;
                    case "前三直选单式":
                        text = "50";
                        break;
                    case "前三直选复式":
                        text = "49";
                        break;
                    case "前三组三复式":
                        text = "54";
                        break;
                    case "前三组三单式":
                        text = "55";
                        break;
                    case "前三组六复式":
                        text = "56";
                        break;
                    case "前三组六单式":
                        text = "57";
                        break;
                    case "前三混合组选":
                        text = "58";
                        break;
                    case "后三直选单式":
                        text = "22";
                        break;
                    case "后三直选复式":
                        text = "21";
                        break;
                    case "后三组三复式":
                        text = "26";
                        break;
                    case "后三组三单式":
                        text = "27";
                        break;
                    case "后三组六复式":
                        text = "28";
                        break;
                    case "后三组六单式":
                        text = "29";
                        break;
                    case "后三混合组选":
                        text = "30";
                        break;
                    case "中三直选单式":
                        text = "36";
                        break;
                    case "中三直选复式":
                        text = "35";
                        break;
                    case "中三组三复式":
                        text = "40";
                        break;
                    case "中三组三单式":
                        text = "41";
                        break;
                    case "中三组六复式":
                        text = "42";
                        break;
                    case "中三组六单式":
                        text = "43";
                        break;
                    case "中三混合组选":
                        text = "44";
                        break;
                    case "前二直选单式":
                        text = "72";
                        break;
                    case "前二直选复式":
                        text = "71";
                        break;
                    case "前二组选单式":
                        text = "76";
                        break;
                    case "前二组选复式":
                        text = "75";
                        break;
                    case "后二直选单式":
                        text = "64";
                        break;
                    case "后二直选复式":
                        text = "63";
                        break;
                    case "后二组选单式":
                        text = "68";
                        break;
                    case "后二组选复式":
                        text = "67";
                        break;
                    case "后四直选单式":
                        text = "15";
                        break;
                    case "后四直选复式":
                        text = "14";
                        break;
                    case "五星直选单式":
                        text = "2";
                        break;
                    case "五星直选复式":
                        text = "1";
                        break;
                    case "任三直选单式":
                        text = "99";
                        break;
                    case "任三直选复式":
                        text = "98";
                        break;
                    case "任三组三单式":
                        text = "102";
                        break;
                    case "任三组三复式":
                        text = "101";
                        break;
                    case "任三组六单式":
                        text = "104";
                        break;
                    case "任三组六复式":
                        text = "103";
                        break;
                    case "任三混合组选":
                        text = "105";
                        break;
                    case "任二直选单式":
                        text = "93";
                        break;
                    case "任二直选复式":
                        text = "92";
                        break;
                    case "任二组选单式":
                        text = "96";
                        break;
                    case "任二组选复式":
                        text = "95";
                        break;
                    case "任四直选单式":
                        text = "108";
                        break;
                    case "任四直选复式":
                        text = "107";
                        break;
                    case "不定位前三一码":
                        text = "81";
                        break;
                    case "不定位前三二码":
                        text = "83";
                        break;
                    case "不定位后三一码":
                        text = "80";
                        break;
                    case "不定位后三二码":
                        text = "82";
                        break;
                    case "不定位五星二码":
                        text = "86";
                        break;
                    case "不定位五星三码":
                        text = "87";
                        break;
                    case "前三组选包胆":
                        text = "60";
                        break;
                    case "中三组选包胆":
                        text = "46";
                        break;
                    case "后三组选包胆":
                        text = "32";
                        break;
                    case "前二组选包胆":
                        text = "78";
                        break;
                    case "后二组选包胆":
                        text = "70";
                        break;
                    case "任二直选和值":
                        text = "94";
                        break;
                    case "任三直选和值":
                        text = "100";
                        break;
                    case "任二组选和值":
                        text = "97";
                        break;
                    case "任三组选和值":
                        text = "106";
                        break;
                    case "趣味一帆风顺":
                        text = "10";
                        break;
                    case "趣味好事成双":
                        text = "11";
                        break;
                    case "大小单双前二大小单双":
                        text = "88";
                        break;
                    case "大小单双后二大小单双":
                        text = "89";
                        break;
                    // Any SSC play name containing "定位胆", whatever its position wording, shares
                    // the single code "79".
                    default:
                        if (playName.Contains("定位胆")) //定位胆
                        {
                            text = "79";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)//11选5玩法
            {
                // The 11选5 switch has no default branch, so 定位胆 and any unlisted play get an empty
                // code here.
                switch (playName)
                {
                    case "前三直选单式":
                        text = "202";
                        break;
                    case "前二直选单式":
                        text = "207";
                        break;
                    case "任选复式一中一":
                        text = "215";
                        break;
                    case "任选复式二中二":
                        text = "216";
                        break;
                    case "任选复式三中三":
                        text = "217";
                        break;
                    case "任选复式四中四":
                        text = "218";
                        break;
                    case "任选复式五中五":
                        text = "219";
                        break;
                    case "任选单式一中一":
                        text = "223";
                        break;
                    case "任选单式二中二":
                        text = "224";
                        break;
                    case "任选单式三中三":
                        text = "225";
                        break;
                    case "任选单式四中四":
                        text = "226";
                        break;
                    case "任选单式五中五":
                        text = "227";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10) // 赛车
            {
                // Racing codes. Like SSC, any name containing "定位胆" falls through to a shared code
                // in the default branch.
                switch (playName)
                {
                    case "猜前三单式":
                        text = "606";
                        break;
                    case "猜前三复式":
                        text = "605";
                        break;
                    case "猜前二单式":
                        text = "604";
                        break;
                    case "猜前二复式":
                        text = "603";
                        break;
                    case "猜前四单式":
                        text = "608";
                        break;
                    case "猜前四复式":
                        text = "607";
                        break;
                    case "猜前五单式":
                        text = "610";
                        break;
                    case "猜前五复式":
                        text = "609";
                        break;
                    case "猜冠军猜冠军":
                        text = "602";
                        break;
                    default:
                        if (playName.Contains("定位胆"))
                        {
                            text = "601";
                        }
                        break;
                }
            }
            return text;
        }

        // 取得玩法
        public override string GetPlayString(string playName)
        {
            // Maps a play name to the bracketed label sent in each row's "data" field. Plays that
            // have a code in GetPlayMethodID but no case here, such as the 混合组选, 不定位 and 和值 plays,
            // get an empty label.
            string text = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC) //时时彩玩法
            {
                switch (playName)
                {
                    case "前三直选单式":
                        text = "[前三直选_单式]";
                        break;
                    case "前三直选复式":
                        text = "[前三直选_复式]";
                        break;
                    case "前三组三复式":
                        text = "[前三组选_组三复式]";
                        break;
                    case "前三组三单式":
                        text = "[前三组选_组三单式]";
                        break;
                    case "前三组六复式":
                        text = "[前三组选_组六复式]";
                        break;
                    case "前三组六单式":
                        text = "[前三组选_组六单式]";
                        break;
                    case "后三直选单式":
                        text = "[后三直选_单式]";
                        break;
                    case "后三直选复式":
                        text = "[后三直选_复式]";
                        break;
                    case "后三组三复式":
                        text = "[后三组选_组三复式]";
                        break;
                    case "后三组三单式":
                        text = "[后三组选_组三单式]";
                        break;
                    case "后三组六复式":
                        text = "[后三组选_组六复式]";
                        break;
                    case "后三组六单式":
                        text = "[后三组选_组六单式]";
                        break;
                    case "中三直选单式":
                        text = "[中三直选_单式]";
                        break;
                    case "中三直选复式":
                        text = "[中三直选_复式]";
                        break;
                    case "中三组三复式":
                        text = "[中三组选_组三复式]";
                        break;
                    case "中三组三单式":
                        text = "[中三组选_组三单式]";
                        break;
                    case "中三组六复式":
                        text = "[中三组选_组六复式]";
                        break;
                    case "中三组六单式":
                        text = "[中三组选_组六单式]";
                        break;
                    case "前二直选单式":
                        text = "[前二直选_单式]";
                        break;
                    case "前二直选复式":
                        text = "[前二直选_复式]";
                        break;
                    case "后二直选单式":
                        text = "[后二直选_单式]";
                        break;
                    case "后二直选复式":
                        text = "[后二直选_复式]";
                        break;
                    case "后四直选单式":
                        text = "[四星直选_单式]";
                        break;
                    case "后四直选复式":
                        text = "[四星直选_复式]";
                        break;
                    case "五星直选单式":
                        text = "[五星直选_单式]";
                        break;
                    case "五星直选复式":
                        text = "[五星直选_复式]";
                        break;
                    case "任三直选单式":
                        text = "[任三直选_直选单式]";
                        break;
                    case "任三直选复式":
                        text = "[任三直选_直选复式]";
                        break;
                    case "任三组三单式":
                        text = "[任三组选_组三单式]";
                        break;
                    case "任三组三复式":
                        text = "[任三组选_组三复式]";
                        break;
                    case "任三组六单式":
                        text = "[任三组选_组六单式]";
                        break;
                    case "任三组六复式":
                        text = "[任三组选_组六复式]";
                        break;
                    case "任二直选单式":
                        text = "[任二直选_直选单式]";
                        break;
                    case "任二直选复式":
                        text = "[任选二_直选复式]";
                        break;
                    case "任四直选单式":
                        text = "[任四直选_直选单式]";
                        break;
                    case "任四直选复式":
                        text = "[任选四_直选复式]";
                        break;
                    // Every SSC 定位胆 variant gets the same label, matching the single "79" code in
                    // GetPlayMethodID.
                    default:
                        if (playName.Contains("定位胆")) //定位胆
                        {
                            text = "[定位胆_定位胆1]";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)//11选5玩法
            {
                // 11选5 labels cover the same twelve plays as the 11选5 codes in GetPlayMethodID.
                switch (playName)
                {
                    case "前三直选单式":
                        text = "[三码_前三直选单式]";
                        break;
                    case "前二直选单式":
                        text = "[二码_前二直选单式]";
                        break;
                    case "任选复式一中一":
                        text = "[任选复式_任选一中一]";
                        break;
                    case "任选复式二中二":
                        text = "[任选复式_任选二中二]";
                        break;
                    case "任选复式三中三":
                        text = "[任选复式_任选三中三]";
                        break;
                    case "任选复式四中四":
                        text = "[任选复式_任选四中四]";
                        break;
                    case "任选复式五中五":
                        text = "[任选复式_任选五中五]";
                        break;
                    case "任选单式一中一":
                        text = "[任选单式_任选一中一]";
                        break;
                    case "任选单式二中二":
                        text = "[任选单式_任选二中二]";
                        break;
                    case "任选单式三中三":
                        text = "[任选单式_任选三中三]";
                        break;
                    case "任选单式四中四":
                        text = "[任选单式_任选四中四]";
                        break;
                    case "任选单式五中五":
                        text = "[任选单式_任选五中五]";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10) // 赛车
            {
                // Racing labels mirror the racing codes, with 定位胆 handled in the default branch.
                switch (playName)
                {
                    case "猜前三单式":
                        text = "[精确前三_单式]";
                        break;
                    case "猜前三复式":
                        text = "[精确前三_精确前三]";
                        break;
                    case "猜前二单式":
                        text = "[精确前二_单式]";
                        break;
                    case "猜前二复式":
                        text = "[精确前二_精确前二]";
                        break;
                    case "猜前四单式":
                        text = "[精确前四_单式]";
                        break;
                    case "猜前四复式":
                        text = "[精确前四_精确前四]";
                        break;
                    case "猜前五单式":
                        text = "[精确前五_单式]";
                        break;
                    case "猜前五复式":
                        text = "[精确前五_精确前五]";
                        break;
                    case "猜冠军猜冠军":
                        text = "[精确前一_猜冠军]";
                        break;
                    default:
                        if (playName.Contains("定位胆"))
                        {
                            text = "[定位胆_定位胆]";
                        }
                        break;
                }
            }
            return text;
        }

        // 取得彩种ID
        public override string GetBetsLotteryID(LotteryType pType)
        {
            // Resolves the platform's lottery ID, first from the account configuration and then
            // from the built-in table.
            string rResult = string.Empty;

            // The configuration mapping is keyed by the enum name, such as "CQSSC", and an entry
            // there overrides the built-in table.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out rResult))
            {
                return rResult;
            }
            else
            {
                // When the lookup misses, TryGetValue has set rResult to null, so a type not
                // listed below returns null rather than an empty string.
                switch (pType)
                {
                    case LotteryType.CQSSC:
                        rResult = "1";
                        break;
                    case LotteryType.XJSSC:
                        rResult = "4";
                        break;
                    case LotteryType.TXFFC:
                        rResult = "16";
                        break;
                    case LotteryType.TX5FC:
                        rResult = "17";
                        break;
                    case LotteryType.TXTFC:
                        rResult = "19";
                        break;
                    case LotteryType.LFHGSSC:
                        rResult = "11";
                        break;
                    case LotteryType.LFDJSSC:
                        rResult = "12";
                        break;
                    case LotteryType.MD2FC:
                        rResult = "18";
                        break;
                    case LotteryType.TWSSC:
                        rResult = "10";
                        break;
                    case LotteryType.QQFFC:
                        rResult = "15";
                        break;

                    case LotteryType.SUNDHN5FC:
                        rResult = "92";
                        break;
                    case LotteryType.HN5FC:
                        rResult = "95";
                        break;
                    case LotteryType.SUNDGGFFC:
                        rResult = "93";
                        break;
                    case LotteryType.SUNDSGFFC:
                        rResult = "94";
                        break;

                    case LotteryType.GD11X5:
                        rResult = "103";
                        break;
                    case LotteryType.SD11X5:
                        rResult = "101";
                        break;
                    case LotteryType.JX11X5:
                        rResult = "102";
                        break;
                    case LotteryType.JS11X5:
                        rResult = "106";
                        break;
                    case LotteryType.SH11X5:
                        rResult = "107";
                        break;
                    case LotteryType.XYFTPK10:
                        rResult = "306";
                        break;

                    case LotteryType.SUND5FPK10:
                        rResult = "305";
                        break;
                    case LotteryType.SUNDCA5:
                        rResult = "85";
                        break;
                    case LotteryType.SUNDMLT5:
                        rResult = "86";
                        break;
                    case LotteryType.SUNDUS4:
                        rResult = "87";
                        break;
                    case LotteryType.SUNDSL5:
                        rResult = "88";
                        break;
                    case LotteryType.SUNDGR5:
                        rResult = "89";
                        break;
                    case LotteryType.SUNDMXG:
                        rResult = "90";
                        break;
                    case LotteryType.SUNDKT4:
                        rResult = "98";
                        break;

                    case LotteryType.BAETHLFC: //BA分分彩(ETH)
                        rResult = "82";
                        break;
                    case LotteryType.BABTCLFC: //BA分分彩(BTC)
                        rResult = "80";
                        break;
                    case LotteryType.BAETH5FC: //BA五分彩(ETH)
                        rResult = "83";
                        break;
                    case LotteryType.BABTC5FC: //BA五分彩(BTC)
                        rResult = "81";
                        break;                    
                    case LotteryType.VR1FC: //VR一分彩
                        rResult = "21";
                        break;
                    case LotteryType.VR5FC://VR五分彩
                        rResult = "97";
                        break;
                    case LotteryType.VR1F11X5: //VR一分11X5
                        rResult = "108";
                        break;
                    case LotteryType.VR5F11X5: //VR五分11X5
                        rResult = "109";
                        break;
                }
                return rResult;
            }
        }

        /// <summary>
        /// Converts a plan's issue into the form the bet API expects. It reads the global lottery
        /// ID and type rather than any argument besides pExpect, and pInfo is not read.
        /// </summary>
        public override string GetBetsExpect(string pExpect, string pInfo = "")
        {
            string rLottery = Class11.configurationStatus_0.Lottery.ID;

            // Method.FormatExpect produces the base issue format for the configured lottery ID
            // before the per-lottery adjustments below.
            string rResult = Method.FormatExpect(pExpect, rLottery, false);

            switch (rLottery)
            {
                case "XJSSC":
                case "SD11X5": //此彩种期号需要去除前面的0
                case "GD11X5":
                case "JX11X5":
                case "JS11X5":
                case "SH11X5":
                    // Replace changes every "-0", once per match. For example, "123-001" becomes
                    // "123-01" and "123-012" becomes "123-12".
                    rResult = rResult.Replace("-0", "-");
                    break;
                case "VRSSC":
                case "VRHXSSC":
                case "VR3FC": //此彩种需要把中划线去除
                    // These VR lotteries take the issue without the hyphen. For example,
                    // "123-4567" becomes "1234567".
                    rResult = rResult.Replace("-", "");
                    break;
                default:
                    break;
            }

            // The final step always runs with pIsBets true, so TX5FC and TXTFC get the zero added
            // back after the trimming above.
            return this.GetAppExpect(Class11.configurationStatus_0.Lottery.Type, rResult, true);
        }

        // 取相应彩种在APP上显示期号
        public override string GetAppExpect(LotteryType pType, string pExpect, bool pIsBets = false)
        {
            // Every type except TX5FC and TXTFC returns pExpect unchanged.
            string rResult = pExpect;

            if (pType == LotteryType.TX5FC || pType == LotteryType.TXTFC) //特定彩种特定处理
            {
                // For betting, "-" becomes "-0", so "123-45" becomes "123-045"; for display the
                // change is reversed, so "123-045" becomes "123-45".
                rResult = pIsBets ? rResult.Replace("-", "-0") : rResult.Replace("-0", "-");
            }

            return rResult;
        }
    }
}
