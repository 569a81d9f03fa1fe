/*
 * Platform adapter for a site with a JSON API. It builds page and API addresses from GetLine, logs
 * in with an MD5 auth code, and keeps the returned bearer token in HttpHelper. Prize tables are
 * fetched per lottery ID and cached in AwardDic. Each table is then searched by category name plus
 * bet-type name to find a bet-type ID and its prizes. Lotteries flagged as VR use a separate site
 * whose base address comes from a redirect page during VRWebLoginMain. BetsMain gathers the live
 * bets of several plans into a single POST.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IntelligentPlanning
{
    public class GDYL : PTBase
    {
        // 每个彩种的玩法赔率表
        private Dictionary<string, AllAward> AwardDic = new Dictionary<string, AllAward>();

        /// <summary>
        /// Returns the configured EncryptKey whatever address is passed in; WebLoginMain mixes it
        /// into the auth code. Subclasses may override it.
        /// </summary>
        public virtual string GetKey(string pUrl)
        {
            return Class11.scaccountData_0.Configuration.EncryptKey;
        }

        public override string GetLoginLine()
        {
            return GetLine() + "/Account/Login";
        }

        public override string GetIndexLine()
        {
            return GetLine() + "/";
        }

        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            // VR lotteries use VRUrl, which VRWebLoginMain sets, together with the platform's
            // lottery ID.
            if (CheckLotteryIsVR(pType))
            {
                return string.Format("{0}/Bet/Index/{1}", VRUrl, GetBetsLotteryID(pType));
            }
            return GetLine() + "/Lottery/GetLotteryGameInfo";
        }

        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            return CheckLotteryIsVR(pType) ? VRUrl + "/" : string.Format("{0}/Lottery/Index/{1}", GetLine(), GetBetsLotteryID(pType));
        }

        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            return GetLine() + "/Account/GetBalance";
        }

        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return CheckLotteryIsVR(pType) ? VRUrl + "/Bet/Confirm" : GetLine() + "/Lottery/Bet";
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            // A mapping from the configuration wins. Without one, the enum's numeric value is
            // used, so a type with value 5 and no entry becomes "5".
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out string id))
            {
                return id;
            }
            return ((int)pType).ToString();
        }

        private AllAward GetAllAward(ConfigurationStatus.LotteryType pType)
        {
            string id = GetBetsLotteryID(pType);
            // Only a reply that contains award details is cached, so a failed fetch is tried again
            // on the next call. The unusable result is still returned.
            if (!AwardDic.TryGetValue(id, out AllAward award))
            {
                string html = "";
                HttpHelper.GetResponse1(ref html, string.Format("{0}/Lottery/GetLotteryAward?lotteryGameId={1}", GetLine(), id), "GET", "", GetLotteryLine(pType), 10000, "UTF-8", true, "", false);
                award = JsonConvert.DeserializeObject<AllAward>(html);
                if (award?.AwardData?.lotteryAwardDetail != null)
                {
                    AwardDic[id] = award;
                }
            }
            return award;
        }

        // 玩法名（玩法类+玩法）对应的投注类型
        private AwardDetail FindBetType(ConfigurationStatus.LotteryType pType, string playName, out string pBetTypeID)
        {
            pBetTypeID = "";
            // Any failure, such as a missing award table, is swallowed and reported as no match
            // with an empty ID.
            try
            {
                foreach (AwardDetail detail in GetAllAward(pType).AwardData.lotteryAwardDetail)
                {
                    foreach (var item in detail.BetTypes)
                    {
                        // The play name must equal the category name followed directly by the
                        // bet-type name, so category 前三 with type 直选 matches 前三直选.
                        if (detail.CategoryName + item.Value.Name == playName)
                        {
                            pBetTypeID = item.Key;
                            return detail;
                        }
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            // An unknown play gives an empty ID, and BetsMain sends that as it is.
            FindBetType(pType, playName, out string id);
            return id;
        }

        public override string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            // Prizes are cached per platform, lottery and play, so a later call skips the award
            // lookup.
            string key = string.Format("{0}_{1}_{2}", Class11.scaccountData_0.PTID, pType, playName);
            if (PrizeStorage.TryGetValue(key, out string value))
            {
                return value;
            }
            AwardDetail detail = FindBetType(pType, playName, out string id);
            if (detail == null)
            {
                // A play that is not found falls back to the base class's prize.
                return base.GetPrize(pType, playName);
            }
            // As a side effect, the rebate is taken from the matched category's return point.
            Rebate = detail.ReturnPoint.ToString();
            // Every award level's prize is joined with colons, so a bet type with levels 1800 and
            // 180 gives "1800:180".
            value = string.Join(":", detail.BetTypes[id].Awards.Values.Select(t => t.Prize.ToString()).ToArray());
            PrizeStorage[key] = value;
            return value;
        }

        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            IsLoginVR = false;
            // Logging in resets the VR login and empties the award cache, so the new session
            // fetches its tables again.
            AwardDic.Clear();
            string url = GetLine() + "/api/Account/Login";
            string html = "";
            // The auth code is the MD5 of the lower-cased ID, the password as typed and GetKey's
            // value, joined in that order.
            var login = new { LoginId = pID, Password = pW, AuthCode = Class1.GetMD5(pID.ToLower() + pW + GetKey(url)) };
            HttpHelper.GetResponse1(ref html, url, "POST", JsonConvert.SerializeObject(login), GetLoginLine(), 10000, "UTF-8", true, "", false);
            if (!CheckReturn(html, false))
            {
                pHint = GetReturn(html);
                return false;
            }
            HttpHelper.BetsTokenKey = "Authorization";
            // The token is stored in HttpHelper as the Authorization value with a Bearer prefix.
            HttpHelper.BetsTokenValue = "Bearer " + (string)ParseResult(html)["Token"];
            return true;
        }

        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string html = "";
                HttpHelper.GetResponse1(ref html, GetAccountsMemLine(pType), "GET", "", GetIndexLine(), 10000, "UTF-8", true, "", false);
                // A broken connection sets bool_0 and returns without touching the balance.
                if (CheckBreakConnect(html))
                {
                    bool_0 = true;
                    return;
                }
                // Any parse or conversion failure is swallowed, and values already assigned before
                // the failure stay assigned.
                var info = JObject.Parse(html);
                BankBalance = (string)info["Balance"];
                Class11.scaccountData_0.BankBalance = Convert.ToDouble(BankBalance);
                Rebate = (string)info["UserReturnPoint"];
            }
            catch
            {
            }
        }

        public override bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            // Non-VR lotteries need no VR login, and an existing VR login is reused until
            // WebLoginMain resets it.
            if (!CheckLotteryIsVR(pType) || IsLoginVR)
            {
                return true;
            }
            string html = "";
            HttpHelper.GetResponse(ref html, string.Format("{0}/Home/VR?id={1}", GetLine(), GetBetsLotteryID(pType)), "GET", string.Empty, GetIndexLine(), 10000, "UTF-8", true, false, "");
            // The page must contain url=; without it the VR login fails.
            if (!html.Contains("url="))
            {
                return false;
            }
            // Both values are cut from the text after url=: the login address runs up to the next
            // quote, and VRUrl runs up to /Account.
            string vrLogin = Class1.smethod_256(html, "url=", "\"", 0);
            VRUrl = Class1.smethod_256(html, "url=", "/Account", 0);
            html = "";
            HttpHelper.GetResponse(ref html, vrLogin, "GET", string.Empty, GetIndexLine(), 10000, "UTF-8", true, false, "");
            // The VR login counts as done only when the reply page contains VR GAMING.
            IsLoginVR = html.Contains("VR GAMING");
            return IsLoginVR;
        }

        private static JObject ParseResult(string pResponseText)
        {
            try
            {
                return JObject.Parse(pResponseText);
            }
            catch
            {
                // Text that is not JSON gives null, and CheckReturn and GetReturn treat null as no
                // Success and no Message.
                return null;
            }
        }

        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // The plain text 投注成功 also counts as success, and a missing Success field counts as
            // failure.
            return pResponseText == "投注成功" || (bool?)ParseResult(pResponseText)?["Success"] == true;
        }

        public override string GetReturn(string pResponseText)
        {
            string text = (string)ParseResult(pResponseText)?["Message"];
            // Without a Message, the raw reply is returned, so the user still sees what the server
            // answered.
            return string.IsNullOrEmpty(text) ? pResponseText : text;
        }

        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            return BetsMain(new List<ConfigurationStatus.SCPlan> { plan }, ref pHint);
        }

        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            var bets = new List<object>();
            try
            {
                // The lottery comes from the first plan. An empty list throws here and the catch
                // returns false.
                ConfigurationStatus.SCPlan first = planList[0];
                string expect = first.CurrentExpect;
                foreach (ConfigurationStatus.SCPlan plan in planList)
                {
                    // Plans with IsMNBets set are skipped and never posted.
                    if (plan.IsMNBets)
                    {
                        continue;
                    }
                    foreach (var dic in plan.Dictionary_0.Values)
                    {
                        foreach (string key in dic.Keys)
                        {
                            if (plan.method_0(key, true))
                            {
                                continue;
                            }
                            bets.Add(new
                            {
                                betTypeId = GetPlayMethodID(plan.Type, plan.Play),
                                number = GetNumberList1(plan.GetPTNumberList(dic[key]), plan.Play, plan.RXWZ),
                                position = GetRXWZString(plan.RXWZ),
                                multiple = Convert.ToInt32(plan.AutoTimes(key, true)),
                                unit = plan.Money,
                                money = plan.AutoTotalMoney(key, true)
                            });
                        }
                    }
                    // The issue that is sent belongs to the last plan that was not skipped.
                    expect = plan.CurrentExpect;
                }
                // When every plan or key is skipped, nothing is posted and the call still reports
                // success.
                if (bets.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }
                // All collected bets go out in one request, under the first plan's lottery ID and
                // the chosen issue.
                var data = new { lotteryGameId = GetBetsLotteryID(first.Type), serialNumber = expect, token = Token, bets = bets };
                string html = "";
                string line = GetBetsLine(first.Type);
                HttpHelper.GetResponse1(ref html, line, "POST", JsonConvert.SerializeObject(data), GetLotteryLine(first.Type), Class11.int_7, "UTF-8", true, "", true);
                bool result = CheckReturn(html, true);
                pHint = GetReturn(html);
                // A failed reply that looks like a lost connection also sets bool_0.
                if (!result && CheckBreakConnect(html))
                {
                    bool_0 = true;
                }
                return result;
            }
            catch (Exception ex)
            {
                // The log records the bets built so far and the stack trace. The caller only sees
                // false, and pHint is left as it was.
                WebLog.WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(bets) + " " + ex.StackTrace);
                Class10.smethod_6(ex.ToString(), "");
                return false;
            }
        }
    }
}
