/*
 * Drives one betting site: it builds the site's URLs, logs in with a hashed auth code and bearer
 * token, refreshes that token, reads the wallet balance, works out prizes and places bets. Login
 * runs LoginWeb1, then InputWeb, and for lotteries whose name contains 涨跌 it also opens an
 * external CG session. The bearer token is kept in HttpHelper's static BetsTokenKey and
 * BetsTokenValue, not on this object. VR lotteries need VRWebLoginMain first, because method_0
 * fills VRUrl, and vmethod_1 returns VRUrl as the base of every VR URL. BetsMain turns plans into
 * bet keys through GetPlayMethodID, GetNumberList1 and GetRXWZString, while GetPrize caches
 * per-play prizes in PrizeStorage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace IntelligentPlanning
{
    /// <summary>
    /// Overrides the PTBase hooks for this site. Many members branch on
    /// Class11.configurationStatus_0.Lottery.Group or on CheckLotteryIsVR, so one call can go to
    /// CgHelper (UpDown), to the VR host or to the main line.
    /// </summary>
    public class DDYL:PTBase
    {
        /// <summary>
        /// Configured encryption key that InputWeb mixes into the AuthCode hash. It is read from
        /// configuration on each access, so a changed key takes effect at the next login; GetKey
        /// can replace it for demo URLs.
        /// </summary>
        protected virtual string Key => Class11.scaccountData_0.Configuration.EncryptKey;
        /// <summary>
        /// Starts at DateTime.MinValue, so the first DoRefreshToken call always asks for a token;
        /// only a successful refresh moves it forward.
        /// </summary>
        private DateTime ExpireTime { get; set; }  // 下次刷新Token时间

        /// <summary>
        /// Login page URL. It is also the page argument of the token request in InputWeb and the
        /// logout target returned by GetQuitPTLine.
        /// </summary>
        public override string GetLoginLine()
        {
            return GetLine() + "/Login";
        }

        /// <summary>
        /// Site root with a trailing slash; most requests in this class pass it as the page
        /// argument to HttpHelper.
        /// </summary>
        public override string GetIndexLine()
        {
            return GetLine() + "/";
        }

        public override string GetIndexCode(IntelligentPlanning.ConfigurationStatus.LotteryType pType)
        {
            // A non-VR type gets its site id appended. For example, CQSSC with no mapping override
            // gives .../api/Bet/IssueInfo/1.
            string result = string.Format("{0}/api/Bet/IssueInfo/{1}", GetLine(), GetBetsLotteryID(pType));
            if (CheckLotteryIsVR(pType))
            {
                // VR types ignore the id and use GameInfo on the VR host. VRUrl is filled only by
                // method_0, so this URL has no host until VRWebLoginMain has run.
                result = string.Format("{0}/v/api/Bet/GameInfo", vmethod_1());
            }
            return result;
        }

        /// <summary>
        /// The wallet endpoint is the same for every lottery type; GetAccountsMem posts to it with
        /// an empty body.
        /// </summary>
        public override string GetAccountsMemLine(IntelligentPlanning.ConfigurationStatus.LotteryType pType)
        {
            // /api/Wallet/GetWalletAmount
            return GetLine() + "/api/Wallet/GetWalletAmount";
        }

        public override string GetBetsLine(IntelligentPlanning.ConfigurationStatus.LotteryType pType)
        {
            // /api/Bet/Confirm
            string result = string.Format("{0}/api/Bet/Confirm", GetLine());
            // BetsMain posts the serialized DdBetsRoot to this URL. VR types post to the same path
            // under /v on the VR host.
            if (CheckLotteryIsVR(pType))
            {
                result = string.Format("{0}/v/api/Bet/Confirm", vmethod_1());
            }
            return result;
        }

        /// <summary>
        /// Lottery page URL. GetPrize passes it as the page argument when it reads GameInfo, and
        /// BetsMain passes it when it fetches the verification uid; pAll does not change the
        /// result.
        /// </summary>
        public override string GetLotteryLine(IntelligentPlanning.ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            string result = string.Format("{0}/Bet/{1}", GetLine(), GetBetsLotteryID(pType));
            if (CheckLotteryIsVR(pType))
            {
                // VR types use the VR host root with a trailing slash, whatever the lottery id.
                result = vmethod_1() + "/";
            }
            return result;
        }

        /// <summary>
        /// Logout reuses the login page URL; QuitPT sends a plain GET to it.
        /// </summary>
        public override string GetQuitPTLine()
        {
            return GetLine() + "/Login";
        }

        public string VerPTLine()
        {
            // BetsMain posts to this endpoint with an empty body before every bet to get the uid
            // that DdBetsRoot carries as its verification value.
            return GetLine() + "/api/Bet/GetBetVerification";
        }

        public override string vmethod_1()
        {
            // Base of every VR URL built here. VRUrl keeps its last value until method_0 finds a
            // url= marker again.
            return VRUrl;
        }

        public override void QuitPT()
        {
            // 注销WEb
            string pUrl = GetQuitPTLine();
            // The root page is the page argument; the response goes into str and nothing reads it
            // afterwards.
            string pAccept = GetIndexLine();
            string str = "";
            HttpHelper.GetResponse6(ref str, pUrl, "GET", string.Empty, pAccept, 10000, "UTF-8", true);
        }

        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // A bet counts as accepted when the body holds "Success":true. It also counts when the
            // whole text is exactly the success phrase that BetsMain itself uses as a hint. For
            // example, {"Success":false,...} gives false, and the phrase with surrounding spaces
            // also gives false. pIsChange plays no part.
            bool flag = pResponseText.Contains("\"Success\":true");
            bool flag2 = pResponseText == "投注成功";
            return flag || flag2;
        }

        public override string GetReturn(string pResponseText)
        {
            // Returns the raw response unchanged, so the hint that BetsMain hands back is the
            // server's full body.
            return pResponseText;
        }

        public override bool CheckBreakConnect(string pHint)
        {
            // Any text that contains the login word counts as a lost session. GetPrize re-logs in
            // on it, and BetsMain sets Class11.ptbase_0.bool_0 on it.
            return pHint.Contains("登录");
        }

        public override string vmethod_3(string pResponseText)
        {
            // Checks run in this order: UpDown JSON, then the success check, then ErrorMessage,
            // then ErrorMessageCode. The first one that applies decides the message.
            string result = "";
            // Only UpDown replies that contain a brace take this path. For them the message field,
            // passed through smethod_195, is returned even when the bet succeeded.
            if (pResponseText.Contains("{") && Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                return Class1.smethod_195(Class1.smethod_256(pResponseText, "\"message\":\"", "\"", 0));
            }
            if (CheckReturn(pResponseText, false))
            {
                result = "投注成功";

            }
            else
            {
                // The error text is taken between the ErrorMessage key and the next quote. If that
                // is empty, the numeric ErrorMessageCode between its key and the next comma is
                // used, so a reply with neither gives an empty string.
                result = Class1.smethod_256(pResponseText, "\"ErrorMessage\":\"", "\"", 0);
                if (result == "")
                {
                    result = Class1.smethod_256(pResponseText, "\"ErrorMessageCode\":", ",", 0);
                }
            }
            return result;
        }

        public override string GetPTLotteryName(IntelligentPlanning.ConfigurationStatus.LotteryType pType)
        {
            // The display name for the type comes entirely from Class1.smethod_300.
            return Class1.smethod_300(pType);
        }

        /// <summary>
        /// Works out the prize for one play and caches it under account PTID, lottery type and play
        /// name. UpDown lotteries skip the cache and take CG's prize for the lottery id. Other
        /// groups use the cache, or fetch the rebate and odds from the site, compute Prize, store
        /// the result and then defer to base.GetPrize. Any failure before the computation falls
        /// back to base.GetPrize.
        /// </summary>
        public override string GetPrize(IntelligentPlanning.ConfigurationStatus.LotteryType pType, string playName)
        {
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // This Prize is the value that BetsMain later hands to CgHelper.Bet for UpDown
                // bets.
                Prize = Games.CgHelper.GetCgPrize(GetBetsLotteryID(pType));
                return Prize;
            }


            //DDYL_CQSSC_万千百十个_五星直选单式
            string text2 = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);
            // The cache key joins PTID, type and play name with underscores, as in the sample
            // comment above.
            try
            {
                if (Class11.configurationStatus_0.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown)
                {
                    string text;
                    // A cached value with a colon is a mixed string from GetMixPrize and is
                    // returned as it is. A plain value is put back into Prize before delegating to
                    // base.
                    if (PrizeStorage.TryGetValue(text2, out text))
                    {
                        if (text.Contains(":"))
                        {
                            return text;
                        }

                        Prize = text;
                        return base.GetPrize(pType, playName);
                    }
                }

                string pUrl = string.Format("{0}/api/Bet/UserGameInfo/{1}", GetLine(), 1);
                string pAccept = GetIndexLine();
                string html = "";
                string text3 = "";
                HttpHelper.GetResponse(ref html, pUrl, "POST", text3, pAccept, 10000, "UTF-8", true, false, "");
                if (html != "")
                {
                    Rebate = Class1.smethod_256(html, "\"UserReturnPoint\":", ",", 0);
                    double num = Convert.ToDouble(Rebate);
                    // The fallback base odds are 1800. A non-empty configured BasePrize replaces
                    // them, and then a MaxRebateDic entry for the current platform's PTID replaces
                    // that. These survive only if GameInfo cannot be deserialized, because
                    // FloorOdds overwrites text4 below.
                    string text4 = "1800";
                    string text5 = Class11.scaccountData_0.Configuration.BasePrize;
                    if (text5 != "")
                    {
                        text4 = text5;
                    }

                    if (Class11.scaccountData_0.Configuration.MaxRebateDic.ContainsKey(Class11.ptbase_0.PTID))
                    {
                        text4 = Class11.scaccountData_0.Configuration.MaxRebateDic[Class11.ptbase_0.PTID];
                    }

                    string betsLotteryID = GetBetsLotteryID(pType);
                    // GameInfo for this lottery supplies FloorOdds and per-play award data. The
                    // same html variable is reused, so the UserGameInfo text is overwritten here.
                    string pUrl2 = string.Format("{0}/api/Bet/GameInfo/{1}", GetLine(), betsLotteryID);
                    string pAccept2 = GetLotteryLine(pType, false);
                    HttpHelper.GetResponse(ref html, pUrl2, "GET", string.Empty, pAccept2, 10000, "UTF-8", true, false, "");
                    // An empty body, or one that mentions login, means the session dropped.
                    // AgainLoginMain runs once and the GET is repeated once; the second reply is
                    // not checked again.
                    if (html == "" || CheckBreakConnect(html))
                    {
                        AgainLoginMain(pType, html, 10, false);
                        HttpHelper.GetResponse(ref html, pUrl2, "GET", string.Empty, pAccept2, 10000, "UTF-8", true, false, "");
                    }

                    // Any failure in this block, such as bad JSON or a play id missing from
                    // BetTypeInfos, is swallowed. text4 and num keep whatever values they had
                    // reached.
                    try
                    {
                        string playMethodID = GetPlayMethodID(pType, playName);
                        GameInfo gameInfo = JsonConvert.DeserializeObject<GameInfo>(html);


                        text4 = gameInfo.FloorOdds.ToString();
                        // The bet type is looked up by the site play id from GetPlayMethodID. Only
                        // an enabled (State) bet type reduces the rebate.
                        Info info = gameInfo.BetTypeInfos[playMethodID];
                        if (info != null && info.State)
                        {
                            var award = new Award();
                            // With exactly one award, that award is used whatever its key.
                            // Otherwise the award keyed by the play id is preferred, with the
                            // first entry as the fallback.
                            if (info.Awards?.Count==1)
                            {
                                award = info.Awards.FirstOrDefault().Value;
                            }
                            else if (!info.Awards.TryGetValue(playMethodID, out award))
                            {
                                award = info.Awards.FirstOrDefault().Value;
                            }


                            // The award's PrizeDiscount comes off the rebate. For example, a
                            // rebate of 8.5 with a discount of 0.5 leaves 8.
                            num -= award.PrizeDiscount;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // Prize is the base odds plus 20 for each rebate point. With FloorOdds 1800
                    // and num 8 this is 1800 + 8 * 2.0 * 10.0 = 1960.
                    Prize = (Convert.ToDouble(text4) + num * 2.0 * 10.0).ToString();
                }
                else
                {
                    // An empty UserGameInfo reply skips both computation and caching and defers to
                    // base with Prize unchanged.
                    return base.GetPrize(pType, playName);
                }
            }
            catch
            {
                return base.GetPrize(pType, playName);
            }


            string text6;
            // Mixed plays cache and return the colon-joined string. Other plays cache the plain
            // Prize and defer to base. Either way, later calls with the same key take the cache
            // path above.
            if (GetMixPrize(pType, playName, Prize, out text6))
            {
                PrizeStorage.Add(text2, text6);
                return text6;
            }

            PrizeStorage.Add(text2, Prize);
            return base.GetPrize(pType, playName);
        }

        /// <summary>
        /// Builds colon-separated prizes for GPSSC plays that pay at more than one rate. For every
        /// other group or play it returns false and leaves mixPrize empty.
        /// </summary>
        private bool GetMixPrize(ConfigurationStatus.LotteryType pType, string playName, string prize, out string mixPrize)
        {
            mixPrize = string.Empty;
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                // Plain dragon-tiger plays, not the 新 ones, take half the base prize for the first
                // two parts and the site Prize divided by 200 for the third. With Prize 1960 and a
                // base prize of 4.4 the result is 2.2:2.2:9.8.
                if (playName.Contains("龙虎") && !playName.Contains("新"))
                {
                    string text = base.GetPrize(pType, playName);
                    decimal d = decimal.Parse(prize) / 100m / 2m;
                    decimal d2 = decimal.Parse(text) / 2m;
                    mixPrize = string.Format("{0}:{1}:{2}", d2, d2, d);
                    return true;
                }

                // Mixed group-select and 三组选包胆 plays pair the base prize with half of it; for
                // example, a base of 320 gives 320:160.
                if (playName.Contains("混合组选") || playName.Contains("三组选包胆"))
                {
                    string text2 = base.GetPrize(pType, playName);
                    decimal d3 = decimal.Parse(text2) / 2m;
                    mixPrize = string.Format("{0}:{1}", text2, d3);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the balance from the wallet endpoint, which is expected to return the bare number.
        /// The value goes straight to Class11.scaccountData_0 rather than pInfo. Any failure, such
        /// as an empty or non-numeric body, is swallowed and leaves the old balance in place.
        /// </summary>
        public override void GetAccountsMem(IntelligentPlanning.ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string pUrl = GetAccountsMemLine(pType);
                string pAccept = GetIndexLine();
                string html = "";
                string requestString = "";

                HttpHelper.GetResponse(ref html, pUrl, "POST", requestString, pAccept, 10000, "UTF-8", true, false, "");
                string value = html;
                Class11.scaccountData_0.BankBalance = Convert.ToDouble(value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs the full login sequence and stops at the first failed step; InputWeb fills pHint
        /// for its own failures. IsLoginVR is cleared first, so VRWebLoginMain repeats the VR
        /// handshake after every main login.
        /// </summary>
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            this.IsLoginVR = false;
            if (!this.LoginWeb1())
            {
                return false;
            }
            if (!this.InputWeb(pID, pW, ref pHint))
            {
                return false;
            }
            // Lotteries whose name contains 涨跌 also need an external CG session. Its login URL is
            // handed to CgHelper.DoCgLogin.
            if (Class11.configurationStatus_0.Lottery.Name.Contains("涨跌"))
            {
                string str = string.Empty;

                // gameCode comes from GetCgGameId, which gives an empty string for types outside
                // its four cases; gameType is fixed.
                DdCgLoginRequest request = new DdCgLoginRequest
                {
                    gameCode=GetCgGameId(Class11.configurationStatus_0.Lottery.Type),
                    gameType = "68"
                };
				// The request is serialized to JSON and posted with the main line as the page
				// argument. The bearer token set by InputWeb is already in place at this point.
				HttpHelper.GetResponse1(ref str, GetLine() + "/api/ExternalGame/CreateOrLogin", "POST", 
					JsonConvert.SerializeObject(request), 
					GetLine(), 
					10000, "UTF-8", true, "", false);

                // An empty reply deserializes to null, and a reply with Success false also fails
                // the whole login with the CG hint.
                var resp = JsonConvert.DeserializeObject<DdCgLoginResponse>(str);
                if (resp != null && resp.Success)
                {
                    Games.CgHelper.DoCgLogin(resp.LoginUrl);
                }
                else
                {
                    pHint = "CG游戏登入失败，请确认";
                    return false;
                }
 
            }
            return true;            
        }

        /// <summary>
        /// Opens the auth page so the site can set its cookies. ConvertCookie then moves the
        /// cookies held for that URL over to the host line for later calls. The reply is not
        /// checked, so the method returns true and WebLoginMain never stops here.
        /// </summary>
        public bool LoginWeb1()
        {
            string requestString = "";
            string url = GetLine() + "/auth?url=%2F";
            string str = "";

            // The empty requestString goes in the page-argument slot, and the body is an empty
            // literal.
            HttpHelper.GetResponse6(ref str,url,"GET", "", requestString, 10000, "UTF-8", true);

            
            HttpHelper.ConvertCookie(url, GetHostLine());
            return true;
        }

        public bool LoginWeb()
        {
            string pAccept = "";
            string loginLine = this.GetLoginLine();
            string str = "";

            HttpHelper.GetResponse(ref str, loginLine, "GET", string.Empty, pAccept, 10000, "UTF-8", true, false, "");
            // Reports whether the login page text contains a fixed marker word.
            return str.Contains("鼎点");
        }
		
		/// <summary>
		/// A URL containing "demo" swaps the configured key for a fixed demo key; any other URL
		/// keeps the key passed in. The method is virtual, so subclasses can pick the key
		/// differently.
		/// </summary>
		public virtual string GetKey(string pUrl, string key)
		{
			if (pUrl.Contains("demo"))
			{
				key = "YOUR_DEMO_ENCRYPT_KEY";
			}
			return key;
		}

        /// <summary>
        /// Posts the credentials to the token endpoint and keeps the bearer token it returns. It
        /// returns true only when the reply contains "Result":0.
        /// </summary>
        public bool InputWeb(string pID, string pW, ref string pHint)
        {
            bool result = false;
            try
            {
                string loginLine = GetLoginLine();

                string pUrl = GetLine() + "/api/Token/Login";

                string str = "";

                string key = GetKey(pUrl, Key);

                // The AuthCode is smethod_222 of the lower-cased id, the password and the key
                // joined together. For example, id "Abc" and password "p1" hash "abcp1" followed
                // by the key; only the id is lower-cased.
                string pass = Class1.smethod_222(pID.ToLower() + pW + key);
                // The JSON is written with parentheses because string.Format would read literal
                // braces as format items. The text then goes through ReplacePostdataChar before it
                // is posted.
                string text4 = string.Format("(\"LoginId\":\"{0}\",\"Password\":\"{1}\",\"AuthCode\":\"" + pass + "\")", pID, pW);

                text4 = ReplacePostdataChar(text4);

                HttpHelper.GetResponse1(ref str, pUrl, "POST", text4, 
					loginLine, 
					10000, "UTF-8", true, pID, false);

                // The assignment inside the condition sets the return value. On success the token
                // goes into static HttpHelper fields under the name Authorization, so the object
                // that logged in does not own it.
                if (result = str.Contains("\"Result\":0"))
                {
                    HttpHelper.BetsTokenKey = "Authorization";// Token name
                    // The token is taken between the access_token key and the next quote and
                    // prefixed with "Bearer ".
                    HttpHelper.BetsTokenValue = string.Format("Bearer {0}", Class1.smethod_256(str, "\"access_token\":\"", "\"", 0));
                }
                else
                {
                    // On failure the hint is the raw Result value up to the closing brace. Code 6
                    // becomes the wrong-id-or-password message; other codes are shown as numbers.
                    pHint = Class1.smethod_256(str, "\"Result\":", "}", 0);
                    if (pHint == "6")
                    {
                        pHint = "账号或者密码错误";
                    }
                }


            }
            catch (Exception ex)
            {
                // pHint is logged before it is overwritten, so the log holds any earlier hint. The
                // exception text follows, and result keeps whatever value it had when the
                // exception was thrown.
                WebLog.WebLogAgent.Error(pHint);
                WebLog.WebLogAgent.Error(ex.ToString());
                pHint = "系统异常(exception)";
            }
            return result;
        }

        /// <summary>
        /// Refreshes the bearer token at most once per 2599 seconds. Calls before ExpireTime return
        /// at once. A reply without an access_token, or any exception, leaves both the token and
        /// ExpireTime unchanged, so the next call tries again.
        /// </summary>
        public override void DoRefreshToken()
        {
            if (DateTime.Now < this.ExpireTime)
            {
                return;
            }

            try
            {
                string pUrl = this.GetLine() + "/api/Token/Refresh";

                string str = string.Empty;
                HttpHelper.GetResponse1(ref str, pUrl, "GET", string.Empty,
                    GetIndexLine(), 10000, "UTF-8", true, "", false);

                if (str.Contains("\"access_token\":\""))
                {
                    HttpHelper.BetsTokenKey = "Authorization";// Token name
                    HttpHelper.BetsTokenValue = string.Format("Bearer {0}", Class1.smethod_256(str, "\"access_token\":\"", "\"", 0));
                    // The next refresh is due 2599 seconds, about 43 minutes 19 seconds, after
                    // this successful one.
                    this.ExpireTime = DateTime.Now.AddSeconds(2599);
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Performs the VR handshake once per main login for VR lotteries. Non-VR types, and
        /// sessions already logged in to VR, return true without sending any request.
        /// </summary>
        public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            if (CheckLotteryIsVR(pType) && !this.IsLoginVR)
            {
                string pVRData = "";
                if (!this.method_0(pType, ref pVRData))
                {
                    return false;
                }
                // Cookies held for the main site URL are copied to the VR host before method_1
                // opens the VR page.
                string hData = HttpHelper.GetHttpHelperCookieString(GetUrlLine());
                HttpHelper.SaveCookies(hData, GetVRHostLine());
                if (!this.method_1(pType, pVRData))
                {
                    return false;
                }
                // Set only after both steps succeed. A failure leaves it false, so the next call
                // starts again from method_0.
                this.IsLoginVR = true;
            }
            return true;
        }

        /// <summary>
        /// Asks the main site for the lottery's VR entry page. It returns true only when the reply
        /// contains url=, and otherwise changes nothing.
        /// </summary>
        public bool method_0(ConfigurationStatus.LotteryType pType, ref string pVRData)
        {
            string pAccept = GetIndexLine();
            string pUrl = string.Format("{0}/Home/VR?id={1}", GetLine(), GetBetsLotteryID(pType));

            string str = "";
            HttpHelper.GetResponse(ref str, pUrl, "GET", string.Empty, pAccept, Class11.int_5, "UTF-8", true, false, "");
            bool flag;
            // The assignment inside the condition both stores and tests whether the url= marker
            // was found.
            if (flag = str.Contains("url="))
            {
                // pVRData gets the text after url= up to the next quote, which is the address
                // method_1 loads. VRUrl gets the text after url= up to /Account, which becomes the
                // VR host root.
                pVRData = Class1.smethod_256(str, "url=", "\"", 0);
                VRUrl=Class1.smethod_256(str, "url=", "/Account", 0);
            }
            return flag;
        }

        /// <summary>
        /// Loads the address found by method_0. The text VR GAMING in the reply is taken as proof
        /// that the VR session is open.
        /// </summary>
        public bool method_1(ConfigurationStatus.LotteryType pType, string pVRData)
        {
            string pAccept = "";
            string str = "";
            HttpHelper.GetResponse(ref str, pVRData, "GET", string.Empty, pAccept, Class11.int_5, "UTF-8", true, false, "");
            return str.Contains("VR GAMING");
        }

        /// <summary>
        /// Places one combined bet for the whole plan list. UpDown lotteries hand everything to
        /// CgHelper.Bet along with the current Prize. Otherwise each selection becomes a
        /// DdBetBetsKey, a verification uid is fetched, and one DdBetsRoot goes to the confirm URL.
        /// </summary>
        public override bool BetsMain(List<IntelligentPlanning.ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                string gameId = GetBetsLotteryID(Class11.configurationStatus_0.Lottery.Type);
                return Games.CgHelper.Bet(gameId, Prize, planList, ref pHint);
            }


            List<object> incontent = new List<object>();
            try
            {
                // planList[0] only supplies the bet URL. An empty list throws here, and the catch
                // returns false.
                ConfigurationStatus.SCPlan sCPlan = planList[0];
                string betsLine = GetBetsLine(sCPlan.Type);
                string html = "";

                // These three values end up taken from the last plan that is not IsMNBets. The
                // defaults are never posted, because a run that adds no bet returns before any
                // request.
                ConfigurationStatus.LotteryType type = ConfigurationStatus.LotteryType.A65FC;
                string betsLotteryID = string.Empty;
                string currentExpect = string.Empty;
                foreach (ConfigurationStatus.SCPlan scData in planList)
                {
                    // Plans flagged IsMNBets are skipped entirely and add nothing to the request.
                    if (scData.IsMNBets)
                    {
                        continue;
                    }
                    // Dictionary_0 is two levels deep. Each inner key for which scData.method_0
                    // returns false becomes one bet key with its own numbers.
                    var dic_ = scData.Dictionary_0;
                    foreach (string key in dic_.Keys)
                    {
                        var dic1_ = dic_[key];
                        foreach (string key1 in dic1_.Keys)
                        {
                            if (!scData.method_0(key1, true))
                            {
                            var list = scData.GetPTNumberList(dic1_[key1]);
                            // The arguments are the site play id, the number text shaped by
                            // GetNumberList1, a false flag, the 1-based position list, the money,
                            // the times from AutoTimes converted to int, and 0.
                            var ddKey = new DdBetBetsKey(GetPlayMethodID(scData.Type, scData.Play), GetNumberList1(list, scData.Play, null), false, GetRXWZString(scData.RXWZ), scData.Money, Convert.ToInt32(scData.AutoTimes(key1, true)), 0);
                            incontent.Add(ddKey);
                            }
                        }
                    }
                    type = scData.Type;
                    betsLotteryID = GetBetsLotteryID(scData.Type);
                    // 使用组合计划的最后一个期号投注
                    currentExpect = scData.CurrentExpect;
                }

                // If nothing was added, for instance because every plan is MN or every key was
                // filtered out, success is reported without contacting the site.
                if (incontent.Count==0)
                {
                    pHint = "投注成功";
                    return true;
                }

                // The verification post must come before the confirm post, because its uid becomes
                // the verify field. If the uid marker is missing, the value from smethod_256 is
                // sent as it is.
                HttpHelper.GetResponse1(ref html, VerPTLine(),"POST", "",
                    GetLotteryLine(type, true), Class11.int_5, "UTF-8", true, "", false);
                var verify = Class1.smethod_256(html, "uid\":\"", "\"", 0);

                // Each request gets a fresh GUID. The ticket holds the lottery id and issue number
                // of the last plan processed.
                var gf = new DdBetsRoot(betsLotteryID, currentExpect, false, Guid.NewGuid().ToString(), verify, "0", incontent);

                HttpHelper.GetResponse1(ref html, betsLine, "POST", JsonConvert.SerializeObject(gf),
                    betsLine, Class11.int_7, "UTF-8", true, "", true);
                

                // pHint gets the full raw reply. Only a failed bet whose text mentions login sets
                // Class11.ptbase_0.bool_0.
                bool flag = this.CheckReturn(html, true);

                pHint = this.GetReturn(html);
                if (!flag && this.CheckBreakConnect(html))
                {
                    Class11.ptbase_0.bool_0 = true;
                }

                return flag;
            }
            catch (Exception ex)
            {
                // The log records the serialized bet keys and the stack trace, and
                // Class10.smethod_6 also gets the full exception text.
                WebLog.WebLogAgent.Error("投注报错:"+JsonConvert.SerializeObject(incontent)+" "+ex.StackTrace);
                Class10.smethod_6(ex.ToString(), "");
                return false;
            }
        }

        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            // Wraps the single plan in a one-item list, so both overloads share one request path.
            List<ConfigurationStatus.SCPlan> planList = new List<IntelligentPlanning.ConfigurationStatus.SCPlan>() { plan };
            return BetsMain(planList, ref pHint);
        }

        /// <summary>
        /// Shapes a plan's number list into the text the site expects, branching on lottery group
        /// and then on play name. Groups other than GPSSC, GP11X5 and GPPK10 give an empty string,
        /// and so do GP11X5 plays that neither smethod_259 nor smethod_258 accepts.
        /// </summary>
        public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            string text = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                if (Class1.smethod_258(playName))
                {
                    // The list is copied item by item and passed to smethod_95 with a comma. Every
                    // '*' is then removed, so a placeholder slot becomes empty text between
                    // commas.
                    List<string> list = new List<string>();
                    for (int i = 0; i < pNumberList.Count; i++)
                    {
                        string item = pNumberList[i];
                        list.Add(item);
                    }
                    text = Class1.smethod_95(list, ",");
                    text = text.Replace("*", "");
                }
                else if (playName.Contains("不定位") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    // Not-in-position plays and the two fun plays hand the whole list to
                    // rbriGeXpnX.
                    text = Class1.rbriGeXpnX(pNumberList);
                }
                else if (playName.Contains("组选24") || playName.Contains("组选120"))
                {
                    // Group-select 24 and 120 join the numbers with no separator, so 0, 1, 2, 3
                    // becomes 0123.
                    text = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Only the first item is used, with every '-' turned into ','.
                    text = pNumberList.FirstOrDefault();
                    text = text.Replace("-", ",");
                }
                else if (playName.Contains("定位胆"))
                {
                    // 定位胆万位 ["2","*","*","*","*"]
                    int num = Class11.dictionary_1[playName[3].ToString()];
                    // The position comes from looking up the play name's fourth character in
                    // Class11.dictionary_1. The matching slot of five gets the numbers, and the
                    // other slots stay '*' until the removal leaves only their comma separators.
                    List<string> list=new List<string>(){ "*","*","*","*","*"};
                    for (int j = 0; j < 5; j++)
                    {
                        string value = "*";
                        if (j == num)
                        {
                            string value2 = Class1.rbriGeXpnX(pNumberList);
                            value = value2;
                        }
                        list[j] = value;
                    }
                    text = Class1.smethod_95(list, ",");
                    text = text.Replace("*", "");
                }
                else
                {
                    // Other GPSSC plays use the comma join. The exception is when smethod_266 is
                    // false, smethod_273 is true and the name contains 复式; those go through
                    // rbriGeXpnX.
                    text = Class1.smethod_266(playName) ? Class1.smethod_95(pNumberList, ",") : (!Class1.smethod_273(playName) ?
                        Class1.smethod_95(pNumberList, ",") : (!playName.Contains("复式")) ? Class1.smethod_95(pNumberList, ",") : Class1.rbriGeXpnX(pNumberList));
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // 11-select-5 plays join with a comma when smethod_259 accepts the name and with a
                // space when smethod_258 does.
                if (Class1.smethod_259(playName))
                {
                    text = Class1.smethod_95(pNumberList, ",");
                }
                else if (Class1.smethod_258(playName))
                {
                    text = Class1.smethod_95(pNumberList, " ");
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {

                // PK10 plays accepted by smethod_259, smethod_258 or smethod_257 use the comma
                // join; only the smethod_258 case also strips '*'.
                if (Class1.smethod_259(playName))
                {
                    text = Class1.smethod_95(pNumberList, ",");
                }
                else if (Class1.smethod_258(playName))
                {
                    text = Class1.smethod_95(pNumberList, ",");
                    text = text.Replace("*", "");
                }
                else if (Class1.smethod_257(playName))
                {
                    text = Class1.smethod_95(pNumberList, ",");
                }
                else
                {
                    // Position plays: names containing 冠军 use slot 0, 亚军 uses slot 1, and others
                    // use smethod_298 minus one. Ten slots are built, or one for 猜冠军猜冠军, and the
                    // chosen slot holds the space-joined numbers. For example, slot 1 with 03 and
                    // 07 gives ,03 07,,,,,,,, under the comma join.
                    int num = -1;
                    num = (playName.Contains("冠军"))
                        ? 0
                        : (playName.Contains("亚军")
                            ? 1 : (Class1.smethod_298(playName) - 1));
                    List<string> list = new List<string>();
                    int num2 = (playName == "猜冠军猜冠军") ? 1 : 10;
                    for (int j = 0; j < num2; j++)
                    {
                        string value = "*";
                        if (j == num)
                        {
                            string value2 = Class1.smethod_95(pNumberList, " ");
                            value = value2;
                        }
                        list.Add(value);
                    }
                    text = Class1.smethod_95(list, ",");
                    text = text.Replace("*", "");
                }
            }
            else
            {
                return text;
            }
            return text;
        }

        public override string GetRXWZString(List<int> pRXWZ)
        {
            // Converts 0-based positions into a 1-based list; for example, [0,2,4] becomes 1, 3
            // and 5, passed to smethod_99 with a comma. A null list gives an empty string.
            string text = "";
            if (pRXWZ != null)
            {
                List<int> list = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    list.Add(pRXWZ[i] + 1);
                }
                text = Class1.smethod_99(list, ",");
            }
            return text;
        }

        /// <summary>
        /// Maps a play name to the site's numeric play id as a string. The lottery group picks the
        /// table, and UpDown always gives 1. An unknown name, or a group with no table, gives an
        /// empty string.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string text = "";
            if (ConfigurationStatus.LotteryGroup.GPSSC == Class11.configurationStatus_0.Lottery.Group)
            {
                // Names must match exactly, including the position prefix. The same name can map
                // elsewhere in another group; for example, 前三直选单式 is 6 here and 1002 under GP11X5.
                switch (playName)
                {
                    case "前三直选单式":
                        text = "6";
                        break;
                    case "前三直选复式":
                        text = "5";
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
                        text = "66";
                        break;

                    case "后三直选单式":
                        text = "10";
                        break;
                    case "后三直选复式":
                        text = "9";
                        break;
                    case "后三组三复式":
                        text = "62";
                        break;
                    case "后三组三单式":
                        text = "63";
                        break;
                    case "后三组六复式":
                        text = "64";
                        break;
                    case "后三组六单式":
                        text = "65";
                        break;
                    case "后三混合组选":
                        text = "68";
                        break;

                    case "中三直选单式":
                        text = "8";
                        break;
                    case "中三直选复式":
                        text = "7";
                        break;
                    case "中三组三复式":
                        text = "58";
                        break;
                    case "中三组三单式":
                        text = "59";
                        break;
                    case "中三组六复式":
                        text = "60";
                        break;
                    case "中三组六单式":
                        text = "61";
                        break;
                    case "中三混合组选":
                        text = "67";
                        break;

                    case "前二直选单式":
                        text = "12";
                        break;
                    case "前二直选复式":
                        text = "11";
                        break;
                    case "前二组选单式":
                        text = "51";
                        break;
                    case "前二组选复式":
                        text = "50";
                        break;

                    case "后二直选单式":
                        text = "14";
                        break;
                    case "后二直选复式":
                        text = "13";
                        break;
                    case "后二组选单式":
                        text = "53";
                        break;
                    case "后二组选复式":
                        text = "52";
                        break;

                    case "后四直选单式":
                        text = "4";
                        break;
                    case "后四直选复式":
                        text = "3";
                        break;
                    case "后四组选24":
                        text = "46";
                        break;

                    case "五星直选单式":
                        text = "2";
                        break;
                    case "五星直选复式":
                        text = "1";
                        break;
                    case "五星组选120":
                        text = "40";
                        break;

                    case "任三直选单式":
                        text = "18";
                        break;
                    case "任三直选复式":
                        text = "17";
                        break;
                    case "任三组三单式":
                        text = "125";
                        break;
                    case "任三组三复式":
                        text = "124";
                        break;
                    case "任三组六单式":
                        text = "127";
                        break;
                    case "任三组六复式":
                        text = "126";
                        break;
                    case "任三混合组选":
                        text = "128";
                        break;

                    case "任二直选单式":
                        text = "20";
                        break;
                    case "任二直选复式":
                        text = "19";
                        break;
                    case "任二组选单式":
                        text = "132";
                        break;
                    case "任二组选复式":
                        text = "131";
                        break;

                    case "任四直选单式":
                        text = "16";
                        break;
                    case "任四直选复式":
                        text = "15";
                        break;

                    case "不定位前四一码":
                        text = "104";
                        break;
                    case "不定位前四二码":
                        text = "105";
                        break;
                    case "不定位后四一码":
                        text = "106";
                        break;
                    case "不定位后四二码":
                        text = "107";
                        break;
                    case "不定位前三一码":
                        text = "108";
                        break;
                    case "不定位前三二码":
                        text = "109";
                        break;
                    case "不定位中三一码":
                        text = "147";
                        break;
                    case "不定位中三二码":
                        text = "148";
                        break;
                    case "不定位后三一码":
                        text = "110";
                        break;
                    case "不定位后三二码":
                        text = "111";
                        break;
                    case "不定位五星一码":
                        text = "101";
                        break;
                    case "不定位五星二码":
                        text = "102";
                        break;
                    case "不定位五星三码":
                        text = "103";
                        break;

                    case "前三组选包胆":
                        text = "80";
                        break;
                    case "中三组选包胆":
                        text = "81";
                        break;
                    case "后三组选包胆":
                        text = "82";
                        break;
                    case "前二组选包胆":
                        text = "83";
                        break;
                    case "后二组选包胆":
                        text = "84";
                        break;

                    case "任二直选和值":
                        text = "133";
                        break;
                    case "任三直选和值":
                        text = "129";
                        break;
                    case "任二组选和值":
                        text = "134";
                        break;
                    case "任三组选和值":
                        text = "130";
                        break;

                    case "趣味一帆风顺":
                        text = "116";
                        break;
                    case "趣味好事成双":
                        text = "117";
                        break;
                    case "大小单双前二大小单双":
                        text = "114";
                        break;
                    case "大小单双后二大小单双":
                        text = "115";
                        break;

                    case "前四直选单式":
                        text = "269";
                        break;
                    case "前四直选复式":
                        text = "268";
                        break;
                    case "前四组选24":
                        text = "372";
                        break;

                    // Names without an exact match fall through to substring checks. Any name
                    // containing 定位胆 is 21 whatever position it names; dragon-tiger names are
                    // settled next by whether the lottery is VR.
                    default:
                        if (playName.Contains("定位胆"))
                        {
                            text = "21";
                            break;
                        }
                        if (playName.Contains("龙虎"))
                        {
                            // VR lotteries use ids 184 to 193 and match only the plain 龙虎 names,
                            // so a 新龙虎 name on VR gives an empty id.
                            if (CheckLotteryIsVR(pType))
                            {
                                switch (playName)
                                {
                                    case "龙虎万千":
                                        text = "184";
                                        break;
                                    case "龙虎万百":
                                        text = "185";
                                        break;
                                    case "龙虎万十":
                                        text = "186";
                                        break;
                                    case "龙虎万个":
                                        text = "187";
                                        break;
                                    case "龙虎千百":
                                        text = "188";
                                        break;
                                    case "龙虎千十":
                                        text = "189";
                                        break;
                                    case "龙虎千个":
                                        text = "190";
                                        break;
                                    case "龙虎百十":
                                        text = "191";
                                        break;
                                    case "龙虎百个":
                                        text = "192";
                                        break;
                                    case "龙虎十个":
                                        text = "193";
                                        break;
                                }
                            }
                            else
                            {
                                // On the main site, 新龙虎 names map to 306 to 315 and plain 龙虎 names
                                // to 149 to 158. Both ranges follow the same pair order, from 万千
                                // first to 十个 last.
                                switch (playName)
                                {
                                    case "新龙虎万千":
                                        text = "306";
                                        break;
                                    case "新龙虎万百":
                                        text = "307";
                                        break;
                                    case "新龙虎万十":
                                        text = "308";
                                        break;
                                    case "新龙虎万个":
                                        text = "309";
                                        break;
                                    case "新龙虎千百":
                                        text = "310";
                                        break;
                                    case "新龙虎千十":
                                        text = "311";
                                        break;
                                    case "新龙虎千个":
                                        text = "312";
                                        break;
                                    case "新龙虎百十":
                                        text = "313";
                                        break;
                                    case "新龙虎百个":
                                        text = "314";
                                        break;
                                    case "新龙虎十个":
                                        text = "315";
                                        break;

                                    case "龙虎万千":
                                        text = "149";
                                        break;
                                    case "龙虎万百":
                                        text = "150";
                                        break;
                                    case "龙虎万十":
                                        text = "151";
                                        break;
                                    case "龙虎万个":
                                        text = "152";
                                        break;
                                    case "龙虎千百":
                                        text = "153";
                                        break;
                                    case "龙虎千十":
                                        text = "154";
                                        break;
                                    case "龙虎千个":
                                        text = "155";
                                        break;
                                    case "龙虎百十":
                                        text = "156";
                                        break;
                                    case "龙虎百个":
                                        text = "157";
                                        break;
                                    case "龙虎十个":
                                        text = "158";
                                        break;
                                }

                            }
                            break;
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                // 11-select-5 ids are in the 1000s. Only the listed names are matched, so a name
                // such as 前三直选复式 gives an empty id.
                switch (playName)
                {
                    case "前三直选单式":
                        text = "1002";
                        break;
                    case "前二直选单式":
                        text = "1008";
                        break;

                    case "任选复式一中一":
                        text = "1037";
                        break;
                    case "任选复式二中二":
                        text = "1039";
                        break;
                    case "任选复式三中三":
                        text = "1041";
                        break;
                    case "任选复式四中四":
                        text = "1043";
                        break;
                    case "任选复式五中五":
                        text = "1045";
                        break;

                    case "任选单式一中一":
                        text = "1038";
                        break;
                    case "任选单式二中二":
                        text = "1040";
                        break;
                    case "任选单式三中三":
                        text = "1042";
                        break;
                    case "任选单式四中四":
                        text = "1044";
                        break;
                    case "任选单式五中五":
                        text = "1046";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // PK10 ids are in the 3000s. Every name that contains 定位胆 shares 3007, whatever
                // position it names.
                switch (playName)
                {
                    case "猜前三单式":
                        text = "3002";
                        break;
                    case "猜前三复式":
                        text = "3001";
                        break;
                    case "猜前三和值":
                        text = "3028";
                        break;
                    case "猜前二单式":
                        text = "3004";
                        break;
                    case "猜前二复式":
                        text = "3003";
                        break;
                    case "猜前二和值":
                        text = "3023";
                        break;
                    case "猜前四单式":
                        text = "3010";
                        break;
                    case "猜前四复式":
                        text = "3009";
                        break;
                    case "猜前五单式":
                        text = "3012";
                        break;
                    case "猜前五复式":
                        text = "3011";
                        break;
                    case "猜冠军猜冠军":
                        text = "3005";
                        break;
                    default:
                        if (playName.Contains("定位胆"))
                        {
                            text = "3007";
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                // Every UpDown play gets the fixed id 1.
                text = "1";
            }
            return text;
        }

        /// <summary>
        /// Resolves the site lottery id. An entry in LotteryPlatformMapping, keyed by the enum
        /// name, wins over the built-in table, so ids can be changed through configuration. Ids
        /// repeat across families; for example, VRSSC and CQSSC are both 1.
        /// </summary>
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string text2 = string.Empty;
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out text2))
            {
                return text2;
            }
            switch (pType)
            {
                case ConfigurationStatus.LotteryType.CQSSC:
                    text2 = "1";
                    break;
                case ConfigurationStatus.LotteryType.XJSSC:
                    text2 = "4";
                    break;
                case ConfigurationStatus.LotteryType.TJSSC:
                    text2 = "5";
                    break;
                case ConfigurationStatus.LotteryType.YNSSC:
                    text2 = "25";
                    break;
                case ConfigurationStatus.LotteryType.TXFFC:
                    text2 = "60";
                    break;
                case ConfigurationStatus.LotteryType.TX5FC:
                    text2 = "127";
                    break;
                case ConfigurationStatus.LotteryType.TXTFC:
                    text2 = "128";
                    break;
                case ConfigurationStatus.LotteryType.HN5FC:
                    text2 = "129";
                    break;
                case ConfigurationStatus.LotteryType.DDYLFFC:
                    text2 = "6";
                    break;
                case ConfigurationStatus.LotteryType.DDYL3FC:
                    text2 = "16";
                    break;
                case ConfigurationStatus.LotteryType.LFDJSSC:
                    text2 = "55"; 
                    break;
                case ConfigurationStatus.LotteryType.MD2FC:
                    text2 = "56";
                    break;
                case ConfigurationStatus.LotteryType.const_2427:
                    text2 = "145";
                    break;

                case ConfigurationStatus.LotteryType.QQFFC:
                    text2 = "59";
                    break;
                case ConfigurationStatus.LotteryType.BJSSC:
                    text2 = "31";
                    break;
                case ConfigurationStatus.LotteryType.TWSSC:
                    text2 = "32";
                    break;

                case ConfigurationStatus.LotteryType.JNDSSC:
                    text2 = "42";
                    break;
                case ConfigurationStatus.LotteryType.SUNDGGFFC:
                    text2 = "150";
                    break;
                case ConfigurationStatus.LotteryType.SUNDSGFFC:
                    text2 = "151";
                    break;
                case ConfigurationStatus.LotteryType.GDYLZSFFC:
                    text2 = "149";
                    break;

                case ConfigurationStatus.LotteryType.SD11X5:
                    text2 = "13";
                    break;
                case ConfigurationStatus.LotteryType.GD11X5:
                    text2 = "10";
                    break;
                case ConfigurationStatus.LotteryType.JX11X5:
                    text2 = "11";
                    break;
                case ConfigurationStatus.LotteryType.SH11X5:
                    text2 = "12";
                    break;
                case ConfigurationStatus.LotteryType.XJ11X5:
                    text2 = "38";
                    break;
                case ConfigurationStatus.LotteryType.JS11X5:
                    text2 = "51";
                    break;
                case ConfigurationStatus.LotteryType.LN11X5:
                    text2 = "53";
                    break;
                case ConfigurationStatus.LotteryType.HEB11X5:
                    text2 = "54";
                    break;
                case ConfigurationStatus.LotteryType.HLJ11X5:
                    text2 = "65";
                    break;
                case ConfigurationStatus.LotteryType.DDYLFF11X5:
                    text2 = "14";
                    break;
                case ConfigurationStatus.LotteryType.DDYL3F11X5:
                    text2 = "17";
                    break;
                case ConfigurationStatus.LotteryType.PK10:
                    text2 = "19";
                    break;
                case ConfigurationStatus.LotteryType.XYFTPK10:
                    text2 = "158";
                    break;
                case ConfigurationStatus.LotteryType.DDYLPK10:
                    text2 = "20";
                    break;
                case ConfigurationStatus.LotteryType.VRSSC:
                    text2 = "1";
                    break;
                case ConfigurationStatus.LotteryType.VRSXFFC:
                    text2 = "34";
                    break;
                case ConfigurationStatus.LotteryType.VR3FC:
                    text2 = "11";
                    break;
                case ConfigurationStatus.LotteryType.VRPK10:
                    text2 = "2";
                    break;

                case ConfigurationStatus.LotteryType.SUNDCA5:
                    text2 = "85";
                    break;
                case ConfigurationStatus.LotteryType.SUNDMLT5:
                    text2 = "179";
                    break;
                case ConfigurationStatus.LotteryType.SUNDUS4:
                    text2 = "163";
                    break;
                case ConfigurationStatus.LotteryType.SUNDSL5:
                    text2 = "178";
                    break;
                case ConfigurationStatus.LotteryType.SUNDGR5:
                    text2 = "157";
                    break;
                case ConfigurationStatus.LotteryType.SUNDMXG:
                    text2 = "161";
                    break;
                case ConfigurationStatus.LotteryType.SUNDKT4:
                    text2 = "159";
                    break;
                case ConfigurationStatus.LotteryType.SUNDAZ3:
                    text2 = "181";
                    break;
            }
            return text2;
        }

/// <summary>
/// Maps four lottery types to the CG game codes sent to CreateOrLogin; every other type gives an
/// empty string.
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
