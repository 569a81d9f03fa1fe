/*
 * Wraps calls to a remote HTTP service for sharing and following betting plans and schemes,
 * managing follow lists, fetching ranking lists and keeping login counters. Each method builds a
 * URL from the base address in string_1 plus an endpoint path. It sends a GET or a POST of an
 * anonymous object through HttpHelper.GetResponseForShowCode, passing string_0 as the urlstr
 * argument, then turns the text reply into a bool, a string, a number or a dictionary. Account,
 * platform and lottery values come from the static Class11 members at call time. Exceptions are
 * caught inside the methods, so callers see only the default result.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using IntelligentPlanning;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

internal class Class21
{
    /// <summary>
    /// Passed as the urlstr argument of every request in this class; set once in the static
    /// constructor.
    /// </summary>
    public static string string_0;
    /// <summary>
    /// Base address that every endpoint path is appended to, except the OneFeePoolBetsButer
    /// branches, which use an address taken from the bet's share info.
    /// </summary>
    public static string string_1;

    /// <summary>
    /// Runs once before the first use of Class21, so both fields are filled before any request is
    /// built.
    /// </summary>
    static Class21()
    {
        string_0 = Class11.eixmymJvhb();
        string_1 = Class11.smethod_9();
    }

    /// <summary>
    /// Sends a GET to getRandom with a fixed 5000 timeout and hands back the reply text only when
    /// Class1.smethod_182 accepts it; otherwise the caller gets the string "0".
    /// </summary>
    public static string smethod_24()
    {
        string result = "0";
        string urlstr = Class21.string_0;
        // The outer string.Format already substitutes the base address, so the inner call with an
        // empty argument array has no placeholders left to fill.
        string url = string.Format(string.Format("{0}/getRandom", Class21.string_1), new object[0]);
        string s = "";
        HttpHelper.GetResponseForShowCode(ref s, url, "GET", string.Empty, urlstr, 5000, "UTF-8", true);
        if (Class1.smethod_182(s))
        {
            result = s;
        }
        return result;
    }

    /// <summary>
    /// Uploads a list of share plans for one lottery draw; on success each uploaded plan gets
    /// addShare set to true, and an error reply text is returned through string_2. An empty
    /// planList still sends one request with an empty PlanList.
    /// </summary>
    public static bool smethod_31(ConfigurationStatus.AutoBets autoBets_0, List<ConfigurationStatus.SCPlan> planList, ref string string_2)
    {
        bool result = false;
        try
        {
            // Computed once per call and sent as PostSign with the request.
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/addSharePlanListCache", Class21.string_1);
            string text2 = "";
            // num counts the plans already packed; num2 keeps where this batch began so the
            // success loop below can flag exactly that range.
            int num = 0;
            do
            {
                List<string> list = new List<string>();
                int num2 = num;
                int num3 = num2;
                // This loop runs to the end of planList, so a single request carries every
                // remaining plan and num ends equal to planList.Count, which ends the do-while
                // after the first pass.
                while (num3 < planList.Count)
                {
                    ConfigurationStatus.SCPlan sCPlan = planList[num3];
                    string text3 = string.Format("FNCHType={0}&FNPlay={1}&Value={2}", sCPlan.FNCHType, sCPlan.Play, sCPlan.SharePlanListData);
                    // Each plan's own & separators become # so they stay inside one field of the
                    // post data; the entries are then joined with $ by Class1.smethod_95.
                    text3 = text3.Replace("&", "#");
                    list.Add(text3);
                    num++;
                    num3++;
                }
                // Throws KeyNotFoundException if the bet's LotteryID has no entry in LotteryDic;
                // the empty catch below then makes the method return false.
                ConfigurationStatus.LotteryConfig lotteryConfig = Class11.configurationStatus_0.LotteryDic[autoBets_0.LotteryID];
                // CacheTime is the lottery's GetInterval times 60 plus 60; an interval of 5 gives
                // 5 * 60 + 60 = 360.
                int int_ = (lotteryConfig.GetInterval * 60) + 60;
                var postdata = new
                {
                    UserID = Class11.scaccountData_0.SendUserID,
                    AppName = Class11.scaccountData_0.AppName,
                    PTID = Class11.ptbase_0.PTID,
                    LotteryID = autoBets_0.LotteryID,
                    Expect = autoBets_0.Expect,
                    PlanList = Class1.smethod_95(list, "$"),
                    PostSign = text,
                    CacheTime = int_
                };
                IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
                // Success is decided only by Class1.smethod_178 on the reply text.
                result = Class1.smethod_178(text2);
                // Replies carrying the error marker have the marker removed and the rest handed to
                // the caller as its message; this is independent of the success check above.
                if (text2.Contains("【错误】-"))
                {
                    string_2 = text2.Replace("【错误】-", "");
                }
                if (result)
                {
                    // Marks only the plans from this batch, indices num2 up to but not including
                    // num.
                    for (int num4 = num2; num4 < num; num4++)
                    {
                        ConfigurationStatus.SCPlan sCPlan2 = planList[num4];
                        sCPlan2.addShare = true;
                    }
                }
            }
            while (result && num != planList.Count);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Posts the share state for one plan index of the bet's current draw, with bool_0 as the state
    /// and the user's encoded share code; returns Class1.smethod_178 of the reply, or false on any
    /// exception.
    /// </summary>
    public static bool smethod_32(ConfigurationStatus.AutoBets autoBets_0, int int_0, bool bool_0)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/addSharePlanState", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                UserID = Class11.scaccountData_0.SendUserID,
                AppName = Class11.scaccountData_0.AppName,
                ShareCode = ConfigurationStatus.ShareBets.GetEncodeShareCode(""),
                PTID = Class11.ptbase_0.PTID,
                LotteryID = autoBets_0.LotteryID,
                Expect = autoBets_0.Expect,
                Index = int_0,
                State = bool_0,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = Class1.smethod_178(text2);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Asks the server for the shared plan header of the bet's draw; the endpoint and base address
    /// depend on the bet type. On success int_0 receives a count and ShareBetsInfo.FollowYes a
    /// flag; an error reply fills string_2 instead.
    /// </summary>
    public static bool smethod_33(ConfigurationStatus.AutoBets autoBets_0, ref int int_0, ref string string_2)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string text2 = "";
            // A bet type other than the three handled here sends no request, leaves text2 empty
            // and so returns false.
            if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets)
            {
                string url = string.Format("{0}/getSharePlanCache", Class21.string_1);
                var postdata = new
                {
                    ShareUser = autoBets_0.ShareBetsInfo.ShareUser,
                    AppName = Class11.scaccountData_0.AppName,
                    ShareCode = autoBets_0.ShareBetsInfo.ShareCode,
                    PTID = Class11.ptbase_0.PTID,
                    LotteryID = autoBets_0.LotteryID,
                    Expect = autoBets_0.Expect,
                    UserID = Class11.scaccountData_0.SendUserID,
                    PostSign = text
                };
                IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            }
            else if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.OneFeePoolBets || autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.OneFeePoolBetsButer)
            {
                // OneFeePoolBets uses the shared base address, while OneFeePoolBetsButer switches
                // to the server address stored in the bet's share info.
                string fNDSServerSqlUrl = Class21.string_1;
                if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.OneFeePoolBetsButer)
                {
                    fNDSServerSqlUrl = autoBets_0.ShareBetsInfo.FNDSServerSqlUrl;
                }
                string url = string.Format("{0}/getFNPHSharePlan", fNDSServerSqlUrl);
                // This endpoint is posted with an empty object: no user, draw or sign fields are
                // sent.
                var postdata = new { };
                IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            }
            if (text2 != "")
            {
                if (text2.Contains("【错误】-"))
                {
                    string_2 = text2.Replace("【错误】-", "");
                }
                else
                {
                    // The reply is expected as number-dash-boolean; for "3-True" int_0 becomes 3
                    // and FollowYes becomes true. A reply without a dash or with non-numeric text
                    // throws, and the catch returns false with int_0 unchanged.
                    string[] array = text2.Split(new char[]
                    {
                        '-'
                    });
                    int_0 = Convert.ToInt32(array[0]);
                    autoBets_0.ShareBetsInfo.FollowYes = Convert.ToBoolean(array[1]);
                    result = true;
                }
            }
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Downloads the full shared plans for the given plan indices and appends one SCPlan per XML
    /// item to list_0. It also keeps the bet's FollowErrorIndexList in step: indices are removed on
    /// success and added on failure.
    /// </summary>
    public static bool smethod_35(ConfigurationStatus.AutoBets autoBets_0, List<int> pIndexList, ref List<ConfigurationStatus.SCPlan> list_0)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string text2 = "";
            // The index list is joined with commas, so indices 1, 4 and 7 are sent as "1,4,7".
            string text3 = Class1.smethod_99(pIndexList, ",");
            if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets)
            {
                string url = string.Format("{0}/getAllSharePlanListCache", Class21.string_1);
                var postdata = new
                {
                    ShareUser = autoBets_0.ShareBetsInfo.ShareUser,
                    AppName = Class11.scaccountData_0.AppName,
                    IndexList = text3,
                    PTID = Class11.ptbase_0.PTID,
                    LotteryID = autoBets_0.LotteryID,
                    Expect = autoBets_0.Expect,
                    PostSign = text
                };
                IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            }
            else if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.OneFeePoolBets || autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.OneFeePoolBetsButer)
            {
                string fNDSServerSqlUrl = Class21.string_1;
                if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.OneFeePoolBetsButer)
                {
                    fNDSServerSqlUrl = autoBets_0.ShareBetsInfo.FNDSServerSqlUrl;
                }
                string url = string.Format("{0}/getAllFNPHSharePlanList", fNDSServerSqlUrl);
                // For fund pool bets every field comes from the bet's share info rather than the
                // local account and is URL-encoded, except PostSign.
                var postdata = new
                {
                    ShareUser = HttpUtility.UrlEncode(autoBets_0.ShareBetsInfo.string_2),
                    AppName = HttpUtility.UrlEncode(autoBets_0.ShareBetsInfo.string_0),
                    IndexList = HttpUtility.UrlEncode(text3),
                    PTID = HttpUtility.UrlEncode(autoBets_0.ShareBetsInfo.string_1),
                    LotteryID = HttpUtility.UrlEncode(autoBets_0.ShareBetsInfo.FNPHLotteryID),
                    Expect = HttpUtility.UrlEncode(autoBets_0.Expect),
                    PostSign = text
                };
                IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            }
            // An empty reply or one carrying the error marker goes to the failure branch; a reply
            // that then fails to load as XML ends in the catch with false and leaves the error
            // list untouched.
            if (text2 != "" && !text2.Contains("【错误】-"))
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(text2);
                // Only Item elements directly under a root Plan element are read; each must have a
                // Value child or SelectSingleNode returns null and the InnerText access throws.
                XmlNodeList nodeList = xmlDocument.SelectNodes("Plan/Item");
                for (int i = 0; i < nodeList.Count; i++)
                {
                    new ConfigurationStatus.SCAccountData();
                    XmlNode xmlNode = nodeList[i];
                    ConfigurationStatus.SCPlan sCPlan = new ConfigurationStatus.SCPlan();
                    sCPlan.SharePlanListData = xmlNode.SelectSingleNode("Value").InnerText;
                    if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets)
                    {
                        // Only plans fetched through the follow endpoint are flagged for encrypted
                        // viewing.
                        sCPlan.IsViewFNEncrypt = true;
                    }
                    ConfigurationStatus.BetsScheme betsScheme = new ConfigurationStatus.BetsScheme();
                    // Each plan gets a new BetsScheme stored in the bet's BetsSchemeDic under the
                    // plan's FNName; a plan with the same FNName replaces the earlier entry.
                    autoBets_0.BetsSchemeDic[sCPlan.FNName] = betsScheme;
                    sCPlan.SchemeInfo = betsScheme;
                    // When the plan's current draw matches the live draw of the current platform,
                    // the draw ID is copied onto the plan.
                    if (sCPlan.CurrentExpect.Equals(Class11.class24_0.class14_0.ptbase_0.Expect))
                    {
                        sCPlan.CurrentExpectId = Class11.class24_0.class14_0.ptbase_0.ExpectID;
                    }
                    list_0.Add(sCPlan);
                }
                // A successful fetch clears these indices from the error list so they are not
                // treated as failed any more.
                foreach (int item in pIndexList)
                {
                    if (autoBets_0.ShareBetsInfo.FollowErrorIndexList.Contains(item))
                    {
                        autoBets_0.ShareBetsInfo.FollowErrorIndexList.Remove(item);
                    }
                }
                result = true;
            }
            else
            {
                // ErrorState and FollowErrorHint receive the same message, which names the bet's
                // current draw.
                autoBets_0.ErrorState = (autoBets_0.ShareBetsInfo.FollowErrorHint = string.Format("{0}期发现没有成功获取的共享计划！", autoBets_0.Expect));
                // Failed indices are added only if missing, so repeated failures never duplicate
                // an entry.
                foreach (int item2 in pIndexList)
                {
                    if (!autoBets_0.ShareBetsInfo.FollowErrorIndexList.Contains(item2))
                    {
                        autoBets_0.ShareBetsInfo.FollowErrorIndexList.Add(item2);
                    }
                }
            }
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Fetches the follow user text for the logged-in account; any empty reply or exception yields
    /// an empty string.
    /// </summary>
    public static string smethod_36()
    {
        string result = "";
        try
        {
            string postSign = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getFollowUser", Class21.string_1);
            string text = "";
            var postdata = new
            {
                UserID = HttpUtility.UrlEncode(Class11.scaccountData_0.SendUserID),
                AppName = HttpUtility.UrlEncode(Class11.scaccountData_0.AppName),
                Biaoshi = AppInfo.Biaoshi,
                PostSign = postSign
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (!string.IsNullOrEmpty(text))
                result = text;
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Same request as smethod_36, but for an arbitrary user ID supplied by the caller instead of
    /// the logged-in account.
    /// </summary>
    public static string GetFollowUserList(string userid)
    {
        string result = "";
        try
        {
            string postSign = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getFollowUser", Class21.string_1);
            string text = "";
            var postdata = new
            {
                UserID = HttpUtility.UrlEncode(userid),
                AppName = HttpUtility.UrlEncode(Class11.scaccountData_0.AppName),
                Biaoshi = AppInfo.Biaoshi,
                PostSign = postSign
            };
            HttpHelper.GetResponseForShowCode(ref text, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (!string.IsNullOrEmpty(text))
                result = text;
        }
        catch
        {
        }
        return result;
    }

    /// <summary>
    /// Sends string_2 as the account's new follow user value; the result is Class1.smethod_178 of
    /// the reply.
    /// </summary>
    public static bool smethod_37(string string_2)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/updateFollowUser", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                UserID = Class11.scaccountData_0.SendUserID,
                AppName = Class11.scaccountData_0.AppName,
                FollowUser = string_2,
                Biaoshi = AppInfo.Biaoshi,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = Class1.smethod_178(text2);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Fetches the encrypted follow list for the given user, or for the logged-in account when
    /// userId is null or empty. The raw reply is returned as is, and this request carries no
    /// PostSign.
    /// </summary>
    public static string getCJEncrypt(string userId = "")
    {
        string result = "";
        try
        {
            if (string.IsNullOrEmpty(userId))
            {
                userId = Class11.scaccountData_0.SendUserID;
            }
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getCJEncrypt", Class21.string_1);
            string text = "";
            var postdata = new
            {
                UserID = userId,
                AppName = Class11.scaccountData_0.AppName,
                Biaoshi = AppInfo.Biaoshi
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = text;
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Uploads the encrypted follow list for the logged-in account; success is Class1.smethod_178
    /// of the reply.
    /// </summary>
    public static bool updateCJEncrypt(string cjEncrypFollowList)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/updateCJEncrypt", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                UserID = Class11.scaccountData_0.SendUserID,
                AppName = Class11.scaccountData_0.AppName,
                Biaoshi = AppInfo.Biaoshi,
                FollowList = cjEncrypFollowList,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = Class1.smethod_178(text2);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Posts five caller-supplied strings as Param1 to Param5 to add a shared scheme for the
    /// current account and platform.
    /// </summary>
    public static bool smethod_40(string string_2, string string_3, string string_4, string string_5, string string_6)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/addShareScheme", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                UserID = Class11.scaccountData_0.SendUserID,
                AppName = Class11.scaccountData_0.AppName,
                PTID = Class11.ptbase_0.PTID,
                Param1 = string_2,
                Param2 = string_3,
                Param3 = string_4,
                Param4 = string_5,
                Param5 = string_6,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = Class1.smethod_178(text2);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Posts the share state of a scheme with int_0 as Index and int_1 as Count, scoped to the
    /// current lottery's GroupString.
    /// </summary>
    public static bool smethod_41(int int_0, int int_1)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/addShareSchemeState", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                UserID = Class11.scaccountData_0.SendUserID,
                AppName = Class11.scaccountData_0.AppName,
                ShareCode = ConfigurationStatus.ShareBets.GetEncodeShareCode(""),
                PTID = Class11.ptbase_0.PTID,
                GroupString = Class11.configurationStatus_0.Lottery.GroupString,
                Index = int_0,
                Count = int_1,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = Class1.smethod_178(text2);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Asks the server to delete the shared scheme row for the current lottery group.
    /// </summary>
    public static bool smethod_42()
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/delShareSchemeRow", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                UserID = Class11.scaccountData_0.SendUserID,
                AppName = Class11.scaccountData_0.AppName,
                GroupString = Class11.configurationStatus_0.Lottery.GroupString,
                Biaoshi = AppInfo.Biaoshi,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            // Unlike the other update calls, any non-empty reply counts as success here, including
            // one carrying the error marker.
            result = (text2 != "");
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Reads how many schemes an upstream user shares under share code string_3. int_0 receives the
    /// count for the current lottery group and int_1 the count keyed BTFN; error text goes to
    /// string_4.
    /// </summary>
    public static bool smethod_43(string string_2, string string_3, ref string string_4, ref int int_0, ref int int_1)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getShareSchemeCount", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                ShareUser = string_2,
                AppName = Class11.scaccountData_0.AppName,
                ShareCode = string_3,
                PTID = Class11.ptbase_0.PTID,
                GroupString = Class11.configurationStatus_0.Lottery.GroupString,
                UserID = Class11.scaccountData_0.SendUserID,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (text2 != "")
            {
                if (text2.Contains("【错误】-"))
                {
                    string_4 = text2.Replace("【错误】-", "");
                }
                else
                {
                    // The reply is a semicolon list of key-dash-count pairs; with "G1-5;BTFN-2"
                    // and group G1, int_0 becomes 5 and int_1 becomes 2. Other keys are ignored,
                    // and a pair without a numeric count throws into the catch.
                    string[] array = text2.Split(new char[]
                    {
                        ';'
                    });
                    for (int i = 0; i < array.Length; i++)
                    {
                        string[] array2 = array[i].Split(new char[]
                        {
                            '-'
                        });
                        string a = array2[0];
                        int num = Convert.ToInt32(array2[1]);
                        if (a == Class11.configurationStatus_0.Lottery.GroupString)
                        {
                            int_0 = num;
                        }
                        else if (a == "BTFN")
                        {
                            int_1 = num;
                        }
                    }
                    result = true;
                }
            }
        }
        catch
        {
        }
        // A default message is set only when the call failed and no server error text was
        // captured, so a server message is never overwritten.
        if (!result && string_4 == "")
        {
            string_4 = "没有获取到上级共享的方案个数！";
        }
        return result;
    }
    /// <summary>
    /// Downloads the upstream user's shared scheme list for group string_2 at index int_0; the raw
    /// reply goes to string_5 on success, and error text goes to string_4 otherwise.
    /// </summary>
    public static bool smethod_44(string string_2, string string_3, int int_0, ref string string_4, ref string string_5)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getShareSchemeList", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                ShareUser = string_3,
                AppName = Class11.scaccountData_0.AppName,
                Index = int_0,
                PTID = Class11.ptbase_0.PTID,
                GroupString = string_2,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (text2 != "")
            {
                if (text2.Contains("【错误】-"))
                {
                    string_4 = text2.Replace("【错误】-", "");
                }
                else
                {
                    string_5 = text2;
                    result = true;
                }
            }
        }
        catch
        {
        }
        if (!result && string_4 == "")
        {
            string_4 = "下载上级共享的方案失败！";
        }
        return result;
    }
    /// <summary>
    /// Uploads one plan ranking record built from the FNPH fields, including the platform password
    /// and an ExtraType from the current platform; success is Class1.smethod_178 of the reply.
    /// </summary>
    public static bool smethod_45(ConfigurationStatus.FNPH fnph_0)
    {
        bool result = false;
        try
        {
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/addFNPH", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                AppName = fnph_0.AppName,
                PTName = fnph_0.PTName,
                UserID = fnph_0.UserID,
                PTID = fnph_0.PTID,
                Password = fnph_0.Password,
                LotteryName = fnph_0.LotteryName,
                LotteryID = fnph_0.LotteryID,
                LastExpect = fnph_0.LastExpect,
                FNCountRange = fnph_0.FNCountRange,
                BetsMoneyRange = fnph_0.BetsMoneyRange,
                BetsGain = fnph_0.BetsGain,
                BetsMoney = fnph_0.BetsMoney,
                Expect = fnph_0.string_0,
                BetsInfo = fnph_0.string_1,
                MaxLZ = fnph_0.MaxLZ,
                MaxLG = fnph_0.MaxLG,
                BetsCount = fnph_0.BetsCount,
                ZQL = fnph_0.ZQL,
                ExtraType = Class11.ptbase_0.GetFNPHExtraType(),
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            result = Class1.smethod_178(text2);
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Fetches the plan ranking list for the current platform and lottery, filtered by type
    /// string_4; the raw reply goes to string_3 on success, and error text goes to string_2.
    /// </summary>
    public static bool smethod_46(ref string string_2, ref string string_3, string string_4)
    {
        bool result = false;
        try
        {
            string fNPHExtraType = Class11.ptbase_0.GetFNPHExtraType();
            string text = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getFNPHList", Class21.string_1);
            string text2 = "";
            var postdata = new
            {
                AppName = Class11.scaccountData_0.AppName,
                PTID = Class11.ptbase_0.PTID,
                LotteryID = Class11.configurationStatus_0.Lottery.ID,
                Flag = Class11.scaccountData_0.Configuration.bool_3,
                ExtraType = fNPHExtraType,
                Type = string_4,
                UserID = Class11.scaccountData_0.ID,
                UserPTID = Class11.scaccountData_0.PTID,
                PW = Class11.scaccountData_0.PW,
                PostSign = text
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (text2 != "")
            {
                if (text2.Contains("【错误】-"))
                {
                    string_2 = text2.Replace("【错误】-", "");
                }
                else
                {
                    string_3 = text2;
                    result = true;
                }
            }
        }
        catch
        {
        }
        if (!result && string_2 == "")
        {
            string_2 = "获取方案排行列表失败！";
        }
        return result;
    }
    /// <summary>
    /// Returns login counts per platform name read from the reply XML; a reply of "" or "-1" gives
    /// an empty dictionary.
    /// </summary>
    public static Dictionary<string, int> smethod_48()
    {
        Dictionary<string, int> dictionary = new Dictionary<string, int>();
        try
        {
            string postSign = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getPTLoginCount", Class21.string_1);
            string text = "";
            var postdata = new
            {
                AppName = Class11.scaccountData_0.AppName,
                PostSign = postSign
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (text == "" || text == "-1")
            {
                return dictionary;
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(text);
            XmlNodeList nodeList = xmlDocument.SelectNodes("PTLoginCount/Item");
            for (int i = 0; i < nodeList.Count; i++)
            {
                new ConfigurationStatus.SCAccountData();
                XmlNode xmlNode = nodeList[i];
                string index = xmlNode.SelectSingleNode("PTName").InnerText;
                // The indexer assignment means a repeated PTName keeps the last count. A parse
                // error midway returns the entries read so far, because the catch falls through to
                // the return.
                int num = dictionary[index] = Convert.ToInt32(xmlNode.SelectSingleNode("LoginCount").InnerText);
            }
        }
        catch
        {
        }
        return dictionary;
    }
    /// <summary>
    /// Reports one login for platform string_2 at most once per day within this process; later
    /// calls with the same key return true without a request.
    /// </summary>
    public static bool smethod_49(string string_2)
    {
        bool result = false;
        try
        {
            // The key joins Biaoshi, the platform name and today's date as eight digits in year,
            // month, day order, so it changes at midnight local time.
            string text = string.Format("{0}_{1}_{2:yyyyMMdd}", new object[]
            {
                AppInfo.Biaoshi,
                string_2,
                DateTime.Now
            });
            if (AppInfo.LoginStamp.Contains(text))
            {
                result = true;
            }
            else
            {
                // Once more than 30 keys are held, the whole set is cleared, so a platform may be
                // reported again on the same day after that.
                if (AppInfo.LoginStamp.Count > 30)
                {
                    AppInfo.LoginStamp.Clear();
                }
                // The key is stored before the request is sent, so a failed request is not retried
                // for the same platform that day unless the store is cleared.
                AppInfo.LoginStamp.Add(text);
                string postSign = Class1.smethod_220("");
                string urlstr = Class21.string_0;
                string url = string.Format("{0}/updatePTLoginCount", Class21.string_1);
                string text2 = "";
                var postdata = new
                {
                    Biaoshi = AppInfo.Biaoshi,
                    PTName = string_2
                };
                // Uses a fixed 20000 timeout instead of Class11.int_5.
                IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text2, url, "POST", postdata, urlstr, 20000, "UTF-8", true);
                result = Class1.smethod_178(text2);
            }
        }
        catch
        {
        }
        return result;
    }
    /// <summary>
    /// Returns login counts per lottery for platform string_2, parsed the same way as smethod_48
    /// from LotteryLoginCount/Item elements; "" or "-1" gives an empty dictionary.
    /// </summary>
    public static Dictionary<string, int> smethod_50(string string_2)
    {
        Dictionary<string, int> dictionary = new Dictionary<string, int>();
        try
        {
            string postSign = Class1.smethod_220("");
            string urlstr = Class21.string_0;
            string url = string.Format("{0}/getLotteryLoginCount", Class21.string_1);
            string text = "";
            var postdata = new
            {
                PTName = string_2,
                AppName = Class11.scaccountData_0.AppName,
                PostSign = postSign
            };
            IntelligentPlanning.HttpHelper.GetResponseForShowCode(ref text, url, "POST", postdata, urlstr, Class11.int_5, "UTF-8", true);
            if (text == "" || text == "-1")
            {
                return dictionary;
            }
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(text);
            XmlNodeList nodeList = xmlDocument.SelectNodes("LotteryLoginCount/Item");
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlNode xmlNode = nodeList[i];
                string index = xmlNode.SelectSingleNode("Lottery").InnerText;
                // A repeated Lottery name keeps its last count, and a malformed item ends the loop
                // and returns the entries read so far.
                int num = dictionary[index] = Convert.ToInt32(xmlNode.SelectSingleNode("LoginCount").InnerText);
            }
        }
        catch
        {
        }
        return dictionary;
    }
}
