/*
 * Connects the shared betting client base class to one web betting platform: it builds the
 * platform's page and API addresses, logs in and keeps a bearer token, reads the wallet balance,
 * works out prize values from the user's rebate, and turns configured plans into one JSON bet
 * request. Login runs LoginWeb1 first for cookies, then InputWeb, which puts the bearer token into
 * HttpHelper.BetsTokenKey and BetsTokenValue; DoRefreshToken renews that token once ExpireTime has
 * passed. VR lotteries use a second host, learned by VRAddMain and kept in VRUrl, and need
 * VRWebLoginMain before that host is used. UpDown-group lotteries hand prizes and bets to
 * Games.CgHelper. Most branching reads the group of the globally selected lottery in
 * Class11.configurationStatus_0, not the group of the pType argument, so that selection must match
 * the lottery being handled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Net;
using System.Data.SqlClient;
using System.Web;

using WebLog;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// Platform adapter over PTBase. The Prize, Rebate, PrizeStorage, VRUrl and IsLoginVR members
    /// used below are not declared here, so they come from PTBase; this class only adds the token
    /// expiry time.
    /// </summary>
    public class QIYI: PTBase
    {
        /// <summary>
        /// Starts as DateTime.MinValue, so the first DoRefreshToken call always asks for a new
        /// token. After a successful refresh it is set 2599 seconds ahead, and a failed refresh
        /// leaves it unchanged so the next call tries again.
        /// </summary>
        public DateTime ExpireTime { get; set; }

        public override string GetLoginLine()
        {
            // The login page also serves as the logout URL in QuitPT and as the Referer for the
            // token login POST in InputWeb.
            return GetLine() + @"/Login";
        }

        public override string GetIndexLine()
        {
            return GetLine() + @"/";
        }

        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            // Normal lotteries get issue info from an endpoint keyed by the platform lottery id.
            // If GetBetsLotteryID finds no mapping, that id is null and the path simply ends after
            // the last slash.
            string indexCode = GetLine() + @"/api/Bet/IssueInfo/" + GetBetsLotteryID(pType);
            if (CheckLotteryIsVR(pType))
            {
                // VR lotteries read game info from the VR host, and the lottery id does not appear
                // in the path, so this URL is only valid after VRAddMain has set VRUrl.
                indexCode = GetVRLine() + @"/v/api/Bet/GameInfo";
            }
            return indexCode;
        }

        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            // One wallet endpoint serves every lottery, so pType is ignored; GetAccountsMem posts
            // an empty body to it.
            return GetLine() + @"/api/Wallet/GetWalletAmount";
        }

        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            // Bets go to the main site's confirm endpoint unless the lottery is VR, in which case
            // the same path under /v on the VR host is used.
            string betsLine = GetLine() + @"/api/Bet/Confirm";
            if (CheckLotteryIsVR(pType))
            {
                betsLine = GetVRLine() + @"/v/api/Bet/Confirm";
            }
            return betsLine;
        }

        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll=false)
        {
            // This lottery page is the Referer for the GameInfo request in GetPrize. For VR
            // lotteries it is the VR host's root, and pAll has no effect.
            string lotteryLine = GetLine() + @"/Bet/" + GetBetsLotteryID(pType);
            if (CheckLotteryIsVR(pType))
            {
                lotteryLine = GetVRLine() + @"/";
            }
            return lotteryLine;
        }

        public override string GetQuitPTLine()
        {
            return GetLine() + @"/Login";
        }

        public override string GetVRLine()
        {
            // VRUrl is only filled in by VRAddMain. Until a VR login has run, any URL built from
            // it starts with an empty or null value.
            return VRUrl;
        }

        /// <summary>
        /// Returns the prize text for one play, using a cache in PrizeStorage keyed by
        /// "PTID_type_play". UpDown lotteries skip the cache and return the CG helper's value
        /// directly. A cache miss fetches the user's return point and the game's odds, then builds
        /// Prize = odds + rebate × 20. Every fetch or parse failure outside the inner try falls
        /// back to base.GetPrize, which formats whatever Prize already holds.
        /// </summary>
        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                Prize = Games.CgHelper.GetCgPrize(GetBetsLotteryID(pType));
                return Prize;
            }

            string strprezie = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);
            try
            {
                if (Class11.configurationStatus_0.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown)
                {
                    string tempPize;
                    // A cached value that contains ':' is a mixed prize built by GetMixPrize and
                    // is returned as it is. Any other cached value is loaded into Prize so that
                    // base.GetPrize can format it.
                    if (PrizeStorage.TryGetValue(strprezie, out tempPize))
                    {
                        if (tempPize.Contains(":"))
                        {
                            return tempPize;
                        }
                        Prize = tempPize;
                        return base.GetPrize(pType, playName);
                    }
                }

                // Posts an empty body to UserGameInfo with a fixed "1" in the path; the reply is
                // only used for its UserReturnPoint number.
                string httpUrl = string.Format(@"{0}/api/Bet/UserGameInfo/{1}", GetLine(), "1");
                string Referer = GetIndexLine();
                string responseText = "";
                string postParam = "";
                HttpHelper.GetResponse(ref responseText, httpUrl, "POST", postParam, Referer, 10000, "UTF-8", true);

                if (responseText != "")
                {
                    string strFanDian = Class1.SelectString(responseText, "\"UserReturnPoint\":", ",", 0);
                    Rebate = strFanDian;
                    double drebate = Convert.ToDouble(Rebate);
                    // The starting odds are a default of "1800", replaced by a configured
                    // BasePrize if one is set, and then by a per-platform entry in MaxRebateDic if
                    // present. Once the game info parses, FloorOdds replaces all of these.
                    string strPrize = "1800";
                    if (Class11.scaccountData_0.Configuration.BasePrize != "") { strPrize = Class11.scaccountData_0.Configuration.BasePrize; }
                    if (Class11.scaccountData_0.Configuration.MaxRebateDic.ContainsKey(Class11.ptbase_0.PTID)) { strPrize = Class11.scaccountData_0.Configuration.MaxRebateDic[Class11.ptbase_0.PTID]; }

                    string lotteryId = GetBetsLotteryID(pType);
                    httpUrl = string.Format(@"{0}/api/Bet/GameInfo/{1}", GetLine(), lotteryId);
                    string Referer1 = GetLotteryLine(pType);
                    HttpHelper.GetResponse(ref responseText, httpUrl, "GET", string.Empty, Referer1, 10000, "UTF-8", true);
                    // An empty reply or one mentioning login (see CheckBreakConnect) starts one
                    // re-login and one retry. There is no further retry, and a second bad reply
                    // simply fails to parse below.
                    if (responseText == "" || CheckBreakConnect(responseText))
                    {
                        AgainLoginMain(pType, responseText, 10, false);
                        HttpHelper.GetResponse(ref responseText, httpUrl, "GET", string.Empty, Referer1, 10000, "UTF-8", true);
                    }

                    // Failures in this block are swallowed, so strPrize keeps the value it had
                    // when the failure happened: the configured value if deserialization failed,
                    // or FloorOdds if the bet type or award lookup failed.
                    try
                    {
                        // The play's method id (see GetPlayMethodID) is both the key into
                        // BetTypeInfos and the preferred key into that bet type's Awards.
                        string strTypeId = GetPlayMethodID(pType, playName);
                        GameInfo gameInfo = JsonConvert.DeserializeObject<GameInfo>(responseText);
                        strPrize = gameInfo.FloorOdds.ToString();
                        var betTypeInfo = gameInfo.BetTypeInfos[strTypeId];
                        if (betTypeInfo != null && betTypeInfo.State == true)
                        {
                            Award award = new Award();
                            // A bet type with exactly one award uses it whatever its key.
                            // Otherwise the award keyed by the method id is used, or the first
                            // award if that key is absent. Only an enabled bet type (State true)
                            // lowers the rebate.
                            if (betTypeInfo.Awards?.Count == 1)
                            {
                                award = betTypeInfo.Awards.FirstOrDefault().Value;
                            }
                            else
                            {
                                if (!betTypeInfo.Awards.TryGetValue(strTypeId, out award))
                                {
                                    award = betTypeInfo.Awards.FirstOrDefault().Value;
                                }
                            }
                            if (award != null)
                            {
                                drebate = drebate - award.PrizeDiscount;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    // Worked example: with FloorOdds 1700, UserReturnPoint 6.5 and PrizeDiscount
                    // 0.5, drebate is 6, so Prize is 1700 + 6 × 2 × 10 = 1820.
                    Prize = (Convert.ToDouble(strPrize) + (drebate * 2 * 10)).ToString();
                }
                else
                {
                    return base.GetPrize(pType, playName);
                }
            }
            catch
            {
                return base.GetPrize(pType, playName);
            }

            // A successful fetch always stores a cache entry, so later calls for the same key
            // return from the early lookup above. A mixed prize is cached in its colon form and
            // returned directly; a plain prize is cached and then formatted by base.GetPrize.
            if (GetMixPrize(pType, playName, Prize, out string mixPrize))
            {
                PrizeStorage.Add(strprezie, mixPrize);
                return mixPrize;
            }
            else
            {
                PrizeStorage.Add(strprezie, Prize);
                return base.GetPrize(pType, playName);
            }
        }

        /// <summary>
        /// Builds a colon-separated prize list for plays that have more than one payout. It only
        /// applies when the current lottery group is GPSSC, and covers dragon-tiger plays without 新
        /// in the name plus the mixed-group and group-three-banker plays. It returns false, with an
        /// empty mixPrize, in every other case.
        /// </summary>
        private bool GetMixPrize(ConfigurationStatus.LotteryType pType, string playName, string prize, out string mixPrize)
        {
            mixPrize = string.Empty;
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                if (playName.Contains("龙虎") && !playName.Contains("新"))
                {
                    string baseLongHuPrize = base.GetPrize(pType, playName);
                    // The tie payout is the fetched prize divided by 100 and then by 2, and both
                    // dragon and tiger get half of the base prize. For example, a prize of "1960"
                    // and a base of "4.4" give "2.2:2.2:9.8".
                    decimal heFlodPrize = decimal.Parse(prize) / 100 / 2;
                    decimal longhuPrize = decimal.Parse(baseLongHuPrize) / 2;
                    mixPrize = string.Format("{0}:{1}:{2}", longhuPrize, longhuPrize, heFlodPrize);
                    return true;
                }
                if (playName.Contains("混合组选") || playName.Contains("三组选包胆"))
                {
                    string baseLongHuPrize = base.GetPrize(pType, playName);
                    // The second value is half of the base prize; for example, a base of "320"
                    // gives "320:160".
                    decimal zuThreePrize = decimal.Parse(baseLongHuPrize) / 2;
                    mixPrize = string.Format("{0}:{1}", baseLongHuPrize, zuThreePrize);
                    return true;
                }
            }
            return false;
        }

        public override void QuitPT()
        {
            // Logging out is a GET of the login page. The reply is not checked and no local token
            // or VR state is cleared here.
            string httpUrl = GetQuitPTLine();
            string Referer = GetIndexLine();
            string responseText = "";
            HttpHelper.GetResponse6(ref responseText, httpUrl, "GET", string.Empty, Referer, 10000, "UTF-8", true);
        }

        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // A bet counts as accepted when the JSON holds "Success":true, or when the text is
            // exactly the success message that GetHint produces. That second case lets a hint
            // already turned into the success message pass this check again.
            return pResponseText.Contains("\"Success\":true") || pResponseText == "投注成功";
        }

        public override string GetReturn(string pResponseText)
        {
            return pResponseText;
        }

        public override bool CheckBreakConnect(string pHint)
        {
            // Any text containing 登录 is taken as a lost session. GetPrize uses this to trigger a
            // re-login, and BetsMain uses it to flag Class11.ptbase_0.bool_0.
            return pHint.Contains("登录");
        }

        public override string GetHint(string pResponseText)
        {
            string strReturn = "";
            // UpDown replies that look like JSON carry a base64-encoded "message" field, which is
            // decoded and returned before the success check is made.
            if (pResponseText.Contains("{") && Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                return Class1.Base64Decode(Class1.SelectString(pResponseText, "\"message\":\"", "\"", 0));
            }

            if (CheckReturn(pResponseText, false))
            {
                strReturn = "投注成功";
            }
            else
            {
                // Failures prefer the ErrorMessage text. When it is missing, the numeric
                // ErrorMessageCode, read up to the next comma, is returned instead. If neither
                // field is found, the result is empty.
                strReturn = Class1.SelectString(pResponseText, "\"ErrorMessage\":\"", "\"", 0);
                if (strReturn == "")
                {
                    strReturn = Class1.SelectString(pResponseText, "\"ErrorMessageCode\":", ",", 0);
                }
            }
            return strReturn;
        }

        public override string GetPTLotteryName(ConfigurationStatus.LotteryType pType)
        {
            return Class1.GetEnumNote(pType);
        }

        /// <summary>
        /// The wallet reply body is read as a plain number and written to the global account data,
        /// not to pInfo. A non-numeric reply or an HTTP failure is swallowed and leaves the
        /// previous balance in place.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string httpUrl = GetAccountsMemLine(pType);
                string Referer = GetIndexLine();
                string responseText = "";
                string postParam = "";
                HttpHelper.GetResponse(ref responseText, httpUrl, "POST", postParam, Referer, 10000, "UTF-8", true);
                string account = responseText;
                Class11.scaccountData_0.BankBalance = Convert.ToDouble(account);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order matters: cookies are collected before the token login. IsLoginVR is reset on every
        /// fresh web login, so the next VRWebLoginMain call repeats the VR handshake.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            if (LoginWeb1() == false) { return false; }
            if (InputWeb(pID, pW, ref pHint) == false) { return false; }
            IsLoginVR = false;
            return true;
        }

        /// <summary>
        /// Fetches the auth page without a Referer only to collect cookies, then passes them to
        /// HttpHelper.ConvertCookie for the host line. It returns true whether or not the request
        /// worked.
        /// </summary>
        public bool LoginWeb1()
        {
            string Referer = "";
            string httpUrl = GetLine() + @"/auth?url=%2F";
            string responseText = "";
            HttpHelper.GetResponse6(ref responseText, httpUrl, "GET", string.Empty, Referer, 10000, "UTF-8", true);
            HttpHelper.ConvertCookie(httpUrl, GetHostLine());
            return true;
        }

        /// <summary>
        /// Performs the token login and, for lotteries whose name contains 涨跌, the CG external-game
        /// login. It returns true only when the reply contains "Result":0 and any needed CG login
        /// succeeds. On failure pHint holds the platform's Result code, a mapped message for code
        /// 6, a CG message, or an exception message.
        /// </summary>
        public bool InputWeb(string pID, string pW, ref string pHint)
        {
            bool bReturn = false;
            try
            {
                string Referer = GetLoginLine();
                string httpUrl = GetLine() + @"/api/Token/Login";
                string responseText = "";
                string get_device_id_99Factory = "d41d8cd98f00b204e9800998ecf8427e";
                // Any login URL that contains "demo" uses a different device id, which changes the
                // AuthCode hash.
                if (httpUrl.Contains("demo")) 
                {
                    get_device_id_99Factory = "DEMO_DEVICE_ID_PLACEHOLDER";
                }
                // AuthCode is an MD5 of the lower-cased login id, the password as typed, and the
                // device id. The LoginId field below keeps the original case.
                string auth_code = Class1.GetMD5(pID.ToLower() + pW + get_device_id_99Factory);
                StringBuilder loginBuild = new StringBuilder();
                loginBuild.Append("{");
                loginBuild.Append("\"LoginId\":\"" + pID + "\",");
                loginBuild.Append("\"Password\":\"" + pW + "\",");
                loginBuild.Append("\"AuthCode\":\"" + auth_code + "\"");
                loginBuild.Append("}");
                string postString = loginBuild.ToString();
                HttpHelper.GetResponse1(ref responseText, httpUrl, "POST", postString, Referer, 10000, "UTF-8", true, pID);
                // Result 0 means success. On failure, the text after "Result": up to the closing
                // brace becomes the hint, so a plain code such as 6 is shown as a number unless it
                // is mapped just below.
                bReturn = responseText.Contains("\"Result\":0");
                if (!bReturn)
                {
                    pHint = Class1.SelectString(responseText, "\"Result\":", "}", 0);
                    if (pHint == "6") { pHint = "账号或者密码错误"; }
                }
                else
                {
                    HttpHelper.BetsTokenKey = "Authorization";
                    // The bearer value is the access_token string from the reply. It is stored in
                    // HttpHelper's token fields, which DoRefreshToken later overwrites in the same
                    // way.
                    HttpHelper.BetsTokenValue = string.Format("Bearer {0}", Class1.SelectString(responseText, "\"access_token\":\"", "\"", 0));
                    // Lotteries whose name contains 涨跌 also need a CG game session. The platform
                    // creates or reuses it from the game code given by GetCgGameId and the fixed
                    // gameType "68", then returns a LoginUrl that CgHelper opens.
                    if (Class11.configurationStatus_0.Lottery.Name.Contains("涨跌"))
                    {
                        responseText = string.Empty;
                        DdCgLoginRequest request = new DdCgLoginRequest
                        {
                            gameCode = GetCgGameId(Class11.configurationStatus_0.Lottery.Type),
                            gameType = "68"
                        };
                        HttpHelper.GetResponse1(ref responseText, GetLine() + "/api/ExternalGame/CreateOrLogin", "POST", JsonConvert.SerializeObject(request),GetLine(),10000, "UTF-8", true);
                        // A reply that is not valid JSON, or one that deserializes to null, throws
                        // here and ends in the catch below with the exception hint.
                        DdCgLoginResponse res = JsonConvert.DeserializeObject<DdCgLoginResponse>(responseText);
                        if (res.Success)
                        {
                            Games.CgHelper.DoCgLogin(res.LoginUrl, false);
                        }
                        else
                        {
                            pHint = "CG游戏登入失败，请确认";
                            // This returns false even though the main token login already
                            // succeeded and the bearer token is already set.
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                bReturn = false;
                pHint = "系统异常(exception)";
                WebLogAgent.Error("系统异常(exception) " + ex.ToString());
            }
            return bReturn;
        }

        public override void DoRefreshToken()
        {
            // The refresh only runs once ExpireTime has passed. A reply without an access_token,
            // or an exception, leaves the old token and the old ExpireTime in place.
            if (DateTime.Now >= ExpireTime)
            {
                try
                {
                    string httpUrl = GetLine() + @"/api/Token/Refresh";
                    string responseText = string.Empty;
                    HttpHelper.GetResponse1(ref responseText, httpUrl, "GET", string.Empty, GetIndexLine(), 10000, "UTF-8", true);
                    if (responseText.Contains("\"access_token\":\""))
                    {
                        HttpHelper.BetsTokenKey = "Authorization";
                        HttpHelper.BetsTokenValue = string.Format("Bearer {0}", Class1.SelectString(responseText, "\"access_token\":\"", "\"", 0));
                        // The new token is treated as valid for 2599 seconds, which is a little
                        // over 43 minutes.
                        ExpireTime = DateTime.Now.AddSeconds(2599);
                    }
                }
                catch (Exception)
                {
                }
            }
            
        }

        /// <summary>
        /// Runs the VR handshake only for VR lotteries that are not already logged in. The steps
        /// are: find the VR entry URL on the main site, copy the main site's cookies to the VR
        /// host, then open the entry URL. IsLoginVR is set only when all three steps succeed, and
        /// non-VR lotteries return true straight away.
        /// </summary>
        public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            if (CheckLotteryIsVR(pType) && !IsLoginVR)
            {
                string vrData = "";
                if (VRAddMain(pType, ref vrData) == false)
                {
                    return false;
                }

                // Cookies gathered on the main site are saved under the VR host so that the entry
                // request below carries them.
                string vrCookie = HttpHelper.GetHttpHelperCookieString(GetUrlLine());
                HttpHelper.SaveCookies(vrCookie, GetVRHostLine());

                if (VRInputMain(pType, vrData) == false)
                {
                    return false;
                }
                IsLoginVR = true;
            }
            return true;
        }

        /// <summary>
        /// Fetches the main site's VR page for this lottery and reads the target after "url=".
        /// pVRData gets the full target up to the next quote, and VRUrl gets the part before
        /// "/Account". For example, page text url=A/Account/B" yields pVRData "A/Account/B" and
        /// VRUrl "A". If "url=" is absent, it returns false and leaves both unchanged.
        /// </summary>
        public bool VRAddMain(ConfigurationStatus.LotteryType pType, ref string pVRData)
        {
            string Referer = GetIndexLine();
            string httpUrl = GetLine() + @"/Home/VR?id=" + GetBetsLotteryID(pType);
            string responseText = "";
            HttpHelper.GetResponse(ref responseText, httpUrl, "GET", string.Empty, Referer, Class11.int_5, "UTF-8", true);
            bool bReturn;
            if (bReturn = responseText.Contains("url="))
            {
                pVRData = Class1.SelectString(responseText, "url=", "\"", 0);
                VRUrl = Class1.SelectString(responseText, "url=", "/Account", 0);
            }
            return bReturn;
        }

        public bool VRInputMain(ConfigurationStatus.LotteryType pType, string pVRData)
        {
            string Referer = "";
            string responseText = "";
            // Follows the VR entry URL without a Referer. The VR login counts as successful only
            // if the returned page contains "VR GAMING".
            HttpHelper.GetResponse(ref responseText, pVRData, "GET", string.Empty, Referer, Class11.int_5, "UTF-8", true);
            return responseText.Contains("VR GAMING");
        }

        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
           // Wraps a single plan so that both overloads share the list-based bet logic.
           var plans = new List<ConfigurationStatus.SCPlan> { plan };
            return BetsMain(plans, ref pHint);
        }

        /// <summary>
        /// Sends every pending bet from the plans as one request and returns whether the platform
        /// accepted it. UpDown lotteries are handed to CgHelper along with the current Prize. Any
        /// exception is logged with the serialized bets and returns false.
        /// </summary>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            var tryBets = new List<object>();
            try
            {
                if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                {
                    return Games.CgHelper.Bet(GetBetsLotteryID(Class11.configurationStatus_0.Lottery.Type), Prize, planList, ref pHint);
                }

                // Only the first plan decides the bet URL, and so whether the VR endpoint is used.
                // An empty list throws here and ends in the catch, which returns false.
                ConfigurationStatus.SCPlan sCPlan = planList[0];
                string httpUrl = GetBetsLine(sCPlan.Type);
                string responseText = "";

                string lotteryId = string.Empty;
                string issueIdOrTermId = string.Empty;
                foreach (var item in planList)
                {
                    // Plans with IsMNBets set add no bets and do not update the lottery id or
                    // issue.
                    if (item.IsMNBets)
                    {
                        continue;
                    }
                    var dic1 = item.Dictionary_0;
                    foreach (var key1 in dic1.Keys)
                    {
                        var dic2 = dic1[key1];
                        foreach (var key2 in dic2.Keys)
                        {
                            // Each inner entry adds one bet unless item.method_0(key2, true)
                            // returns true for its key. The bet's multiple comes from
                            // item.AutoTimes for that key, and its amount comes from the plan's
                            // Money.
                            if (!item.method_0(key2, true))
                            {
                                var numberList = item.GetPTNumberList(dic2[key2]);
                                var bet = new
                                {
                                    methodId = GetPlayMethodID(item.Type, item.Play),
                                    codes = GetNumberList1(numberList, item.Play),
                                    isAdditional = false,
                                    rxwzString = GetRXWZString(item.RXWZ),
                                    initBalance = item.Money,
                                    model = Convert.ToInt32(item.AutoTimes(key2, true)),
                                    pointLevel = 0
                                };
                                tryBets.Add(bet);
                            }
                        }
                    }
                    // The lottery id and issue are overwritten by each non-skipped plan, so the
                    // request carries those of the last one. Plans sent together are therefore
                    // expected to share one lottery and issue.
                    lotteryId = GetBetsLotteryID(item.Type);
                    issueIdOrTermId = item.CurrentExpect;
                }
                // When there is nothing to send, the call reports success with the success hint,
                // and no request is made.
                if (tryBets.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }

                // Each call gets a new GUID key, so repeating the call creates a separate
                // submission rather than resending the same one.
                var betsReqData = new
                {
                    lotteryId = lotteryId,
                    issueOrTermId = issueIdOrTermId,
                    sourceType = false,
                    key = Guid.NewGuid().ToString(),
                    scheduleId = "0",
                    bets = tryBets

                };

                var postParam = JsonConvert.SerializeObject(betsReqData);

                // The bet URL is also used as its own Referer, and the timeout comes from
                // Class11.int_7.
                HttpHelper.GetResponse1(ref responseText, httpUrl, "POST", postParam, httpUrl, Class11.int_7, "UTF-8", true, "", true);
                bool bReturn = CheckReturn(responseText, true);
                pHint = GetReturn(responseText);
                // A rejected bet whose reply mentions login sets Class11.ptbase_0.bool_0. The hint
                // is the raw reply, because GetReturn passes it through unchanged.
                if (!bReturn && CheckBreakConnect(responseText)) { Class11.ptbase_0.bool_0 = true; }
                return bReturn;
            }
            catch (Exception ex)
            {
                WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(tryBets) + " " + ex.StackTrace);
                Class10.smethod_6(ex.ToString(), "");
                return false;
            }
        }

        /// <summary>
        /// Formats the code list in the shape each play expects, choosing by the current lottery
        /// group and then by the play name. Groups and plays that match no branch return an empty
        /// string. Positional plays fill a fixed number of comma-separated slots and leave every
        /// other slot empty.
        /// </summary>
        public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string numberList = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                if (playName.Contains("后四组选24") || playName.Contains("五星组选120")
                    || playName.Contains("不定位")|| playName.Contains("一帆风顺")
                    || playName.Contains("好事成双"))
                {
                    // These plays send all codes joined together with no separator.
                    numberList = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // This play uses only the first entry, with its dashes turned into commas. An
                    // empty list gives null here, and the Replace call then throws.
                    numberList = pNumberList.FirstOrDefault();
                    numberList = numberList.Replace("-", ",");
                }
                else if (Class1.SpecialPlaysForMixtureBetting(playName))
                {
                    List<string> list1 = new List<string>();
                    for (int i = 0; i < pNumberList.Count; i++)
                    {
                        string code = pNumberList[i];
                        list1.Add(code);
                    }
                    numberList = Class1.Join(list1, ",");
                    numberList = numberList.Replace("*", "");
                }
                else if (!playName.Contains("定位胆"))
                {
                    // The choice between Class1.is1, Class1.is2 and "复式" only matters for compound
                    // is2 plays, which go through Class1.rbriGeXpnX. Every other case is a plain
                    // comma join.
                    numberList = Class1.is1(playName) ? Class1.Join(pNumberList, ",") : (Class1.is2(playName) ? (playName.Contains("复式") ? Class1.rbriGeXpnX(pNumberList) : Class1.Join(pNumberList, ",")) : Class1.Join(pNumberList, ","));
                }
                else
                {
                    // The fourth character of the play name picks the slot through
                    // Class11.dictionary_1. A name shorter than four characters, or a character
                    // that is not in the dictionary, throws here.
                    int girdIndex = Class11.dictionary_1[playName[3].ToString()];
                    List<string> list1 = new List<string>();
                    for (int i = 0; i < 5; i++)
                    {
                        var dingweiCode = "*";
                        if (i == girdIndex)
                        {
                            dingweiCode = Class1.rbriGeXpnX(pNumberList);
                        }
                        list1.Add(dingweiCode);
                    }
                    numberList = Class1.Join(list1, ",");
                    // Each empty slot is written as "*" and then removed, so slot 2 of 5 with
                    // formatted codes X becomes ",,X,,".
                    numberList = numberList.Replace("*", "");
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                if (Class1.isSame(playName))
                {
                    numberList = Class1.Join(pNumberList, ",");
                }
                else if (Class1.SpecialPlaysForMixtureBetting(playName))
                {
                    // For mixed-betting 11-select-5 plays, codes are separated by spaces rather
                    // than commas.
                    numberList = Class1.Join(pNumberList, " ");
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (Class1.isSame(playName))
                {
                    numberList = Class1.Join(pNumberList, ",");
                }
                else if (Class1.SpecialPlaysForMixtureBetting(playName))
                {
                    numberList = Class1.Join(pNumberList, ",");
                    numberList = numberList.Replace("*", "");
                }
                else if (Class1.isFrequency(playName))
                {
                    numberList = Class1.Join(pNumberList, ",");
                }
                else
                {
                    // The position is 0 for names with 冠军, 1 for names with 亚军, and otherwise the
                    // first number in the name minus 1. An index outside the slot range leaves
                    // every slot empty.
                    int bitIndex = -1;
                    if (playName.Contains("冠军"))
                        bitIndex = 0;
                    else if (playName.Contains("亚军"))
                        bitIndex = 1;
                    else
                        bitIndex = Class1.GetFirstNum(playName) - 1;

                    // The guess-the-champion play has a single slot; every other positional play
                    // has ten.
                    var count = playName == "猜冠军猜冠军" ? 1 : 10;
                    var numberArray = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        string number = "*";
                        if (i == bitIndex)
                        {
                            number = Class1.Join(pNumberList, " ");
                        }
                        numberArray.Add(number);
                    }
                    numberList = Class1.Join(numberArray, ",");
                    // For example, position 2 with codes ["01","05"] gives ",,01 05,,,,,,,": the
                    // codes in a slot are separated by spaces, and slots are separated by commas.
                    numberList = numberList.Replace("*", "");
                }
            }
            return numberList;
        }

        /// <summary>
        /// Turns zero-based positions into the one-based list the platform wants, so [0,2,4]
        /// becomes "1,3,5". A null list gives an empty string.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            string rxwzS = "";
            if (pRXWZ != null)
            {
                List<int> list1 = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    list1.Add(pRXWZ[i] + 1);
                }
                rxwzS = Class1.Join(list1, ",");
            }
            return rxwzS;
        }

        /// <summary>
        /// Maps a play name to the platform's method id for the current lottery group. BetsMain
        /// sends this id, and GetPrize uses it to find odds. A name with no mapping gives an empty
        /// string, and UpDown always gives "1".
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string methodId = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        methodId = "6";
                        break;
                    case "前三直选复式":
                        methodId = "5";
                        break;
                    case "前三组三复式":
                        methodId = "54";
                        break;
                    case "前三组三单式":
                        methodId = "55";
                        break;
                    case "前三组六复式":
                        methodId = "56";
                        break;
                    case "前三组六单式":
                        methodId = "57";
                        break;
                    case "前三混合组选":
                        methodId = "66";
                        break;
                    case "后三直选单式":
                        methodId = "10";
                        break;
                    case "后三直选复式":
                        methodId = "9";
                        break;
                    case "后三组三复式":
                        methodId = "62";
                        break;
                    case "后三组三单式":
                        methodId = "63";
                        break;
                    case "后三组六复式":
                        methodId = "64";
                        break;
                    case "后三组六单式":
                        methodId = "65";
                        break;
                    case "后三混合组选":
                        methodId = "68";
                        break;
                    case "中三直选单式":
                        methodId = "8";
                        break;
                    case "中三直选复式":
                        methodId = "7";
                        break;
                    case "中三组三复式":
                        methodId = "58";
                        break;
                    case "中三组三单式":
                        methodId = "59";
                        break;
                    case "中三组六复式":
                        methodId = "60";
                        break;
                    case "中三组六单式":
                        methodId = "61";
                        break;
                    case "中三混合组选":
                        methodId = "67";
                        break;
                    case "前二直选单式":
                        methodId = "12";
                        break;
                    case "前二直选复式":
                        methodId = "11";
                        break;
                    case "前二组选单式":
                        methodId = "51";
                        break;
                    case "前二组选复式":
                        methodId = "50";
                        break;
                    case "后二直选单式":
                        methodId = "14";
                        break;
                    case "后二直选复式":
                        methodId = "13";
                        break;
                    case "后二组选单式":
                        methodId = "53";
                        break;
                    case "后二组选复式":
                        methodId = "52";
                        break;
                    case "后四直选单式":
                        methodId = "4";
                        break;
                    case "后四直选复式":
                        methodId = "3";
                        break;
                    case "后四组选24":
                        methodId = "46";
                        break;
                    case "五星直选单式":
                        methodId = "2";
                        break;
                    case "五星直选复式":
                        methodId = "1";
                        break;
                    case "任三直选单式":
                        methodId = "18";
                        break;
                    case "任三直选复式":
                        methodId = "17";
                        break;
                    case "任三组三单式":
                        methodId = "125";
                        break;
                    case "任三组三复式":
                        methodId = "124";
                        break;
                    case "任三组六单式":
                        methodId = "127";
                        break;
                    case "任三组六复式":
                        methodId = "126";
                        break;
                    case "任二直选单式":
                        methodId = "20";
                        break;
                    case "任二直选复式":
                        methodId = "19";
                        break;
                    case "任二组选单式":
                        methodId = "132";
                        break;
                    case "任二组选复式":
                        methodId = "131";
                        break;
                    case "任四直选单式":
                        methodId = "16";
                        break;
                    case "任四直选复式":
                        methodId = "15";
                        break;
                    case "任三混合组选":
                        methodId = "128";
                        break;
                    case "前三组选包胆":
                        methodId = "80";
                        break;
                    case "中三组选包胆":
                        methodId = "81";
                        break;
                    case "后三组选包胆":
                        methodId = "82";
                        break;
                    case "前二组选包胆":
                        methodId = "83";
                        break;
                    case "后二组选包胆":
                        methodId = "84";
                        break;
                    case "五星组选120":
                        methodId = "40";
                        break;
                    case "趣味一帆风顺":
                        methodId = "116";
                        break;
                    case "趣味好事成双":
                        methodId = "117";
                        break;
                    case "大小单双前二大小单双":
                        methodId = "114";
                        break;
                    case "大小单双后二大小单双":
                        methodId = "115";
                        break;
                    case "前四直选单式":
                        methodId = "269";
                        break;
                    case "前四直选复式":
                        methodId = "268";
                        break;
                    case "前四组选24":
                        methodId = "372";
                        break;
                    default:
                        // Every 定位胆 play name shares one method id; the slot it targets is carried
                        // in the codes built by GetNumberList1.
                        if (playName.Contains("定位胆"))
                        {
                            methodId = "21";
                        }
                        else
                        {
                            // Names not matched in the first switch are tried here against the new
                            // and old dragon-tiger plays and the 不定位 plays. Only exact names
                            // match.
                            switch (playName)
                            {
                                case "新龙虎万千":
                                    methodId = "306";
                                    break;
                                case "新龙虎万百":
                                    methodId = "307";
                                    break;
                                case "新龙虎万十":
                                    methodId = "308";
                                    break;
                                case "新龙虎万个":
                                    methodId = "309";
                                    break;
                                case "新龙虎千百":
                                    methodId = "310";
                                    break;
                                case "新龙虎千十":
                                    methodId = "311";
                                    break;
                                case "新龙虎千个":
                                    methodId = "312";
                                    break;
                                case "新龙虎百十":
                                    methodId = "313";
                                    break;
                                case "新龙虎百个":
                                    methodId = "314";
                                    break;
                                case "新龙虎十个":
                                    methodId = "315";
                                    break;
                                case "龙虎万千":
                                    methodId = "149";
                                    break;
                                case "龙虎万百":
                                    methodId = "150";
                                    break;
                                case "龙虎万十":
                                    methodId = "151";
                                    break;
                                case "龙虎万个":
                                    methodId = "152";
                                    break;
                                case "龙虎千百":
                                    methodId = "153";
                                    break;
                                case "龙虎千十":
                                    methodId = "154";
                                    break;
                                case "龙虎千个":
                                    methodId = "155";
                                    break;
                                case "龙虎百十":
                                    methodId = "156";
                                    break;
                                case "龙虎百个":
                                    methodId = "157";
                                    break;
                                case "龙虎十个":
                                    methodId = "158";
                                    break;
                                case "不定位后三一码":
                                    methodId = "110";
                                    break;
                                case "不定位后三二码":
                                    methodId = "111";
                                    break;
                                case "不定位前三一码":
                                    methodId = "108";
                                    break;
                                case "不定位前三二码":
                                    methodId = "109";
                                    break;
                                case "不定位中三一码":
                                    methodId = "147";
                                    break;
                                case "不定位中三二码":
                                    methodId = "148";
                                    break;
                                case "不定位后四一码":
                                    methodId = "106";
                                    break;
                                case "不定位后四二码":
                                    methodId = "107";
                                    break;
                                case "不定位前四一码":
                                    methodId = "104";
                                    break;
                                case "不定位前四二码":
                                    methodId = "105";
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        methodId = "1002";
                        break;
                    case "前二直选单式":
                        methodId = "1008";
                        break;
                    case "任选复式一中一":
                        methodId = "1037";
                        break;
                    case "任选复式二中二":
                        methodId = "1039";
                        break;
                    case "任选复式三中三":
                        methodId = "1041";
                        break;
                    case "任选复式四中四":
                        methodId = "1043";
                        break;
                    case "任选复式五中五":
                        methodId = "1045";
                        break;
                    case "任选单式一中一":
                        methodId = "1038";
                        break;
                    case "任选单式二中二":
                        methodId = "1040";
                        break;
                    case "任选单式三中三":
                        methodId = "1042";
                        break;
                    case "任选单式四中四":
                        methodId = "1044";
                        break;
                    case "任选单式五中五":
                        methodId = "1046";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        methodId = "3002";
                        break;
                    case "猜前三复式":
                        methodId = "3001";
                        break;
                    case "猜前三和值":
                        methodId = "3028";
                        break;
                    case "猜前二单式":
                        methodId = "3004";
                        break;
                    case "猜前二复式":
                        methodId = "3003";
                        break;
                    case "猜前二和值":
                        methodId = "3023";
                        break;
                    case "猜前四单式":
                        methodId = "3010";
                        break;
                    case "猜前四复式":
                        methodId = "3009";
                        break;
                    case "猜前五单式":
                        methodId = "3012";
                        break;
                    case "猜前五复式":
                        methodId = "3011";
                        break;
                    case "猜冠军猜冠军":
                        methodId = "3005";
                        break;
                    default:
                        // In this group too, every name containing 定位胆 maps to one id, and the
                        // position is carried by the codes.
                        if (playName.Contains("定位胆"))
                        {
                            methodId = "3007";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // All UpDown plays share method id "1".
                methodId = "1";
            }
            return methodId;
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string strType;
            // The platform lottery id comes from the configured LotteryPlatformMapping, keyed by
            // the enum name. With no entry, strType keeps the default left by TryGetValue, which
            // is null for a string, and the URLs above then contain nothing in its place.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out strType))
            {
                return strType;
            }
            return strType;
        }

        /// <summary>
        /// Gives the CG game code for the four listed lottery types. Any other type gives an empty
        /// string, which InputWeb still sends as the gameCode.
        /// </summary>
        private static string GetCgGameId(ConfigurationStatus.LotteryType type)
        {
            switch (type)
            {
                case ConfigurationStatus.LotteryType.BABTLINE1FC:
                    return "bakline1fc";
                case ConfigurationStatus.LotteryType.BAETHLINE1FC:
                    return "baethkline1fc";
                case ConfigurationStatus.LotteryType.BABTLINE5FC:
                    return "bakline5fc";
                case ConfigurationStatus.LotteryType.BAETHLINE5FC:
                    return "baethkline5fc";
                default:
                    return "";
            }
        }
    }
}
