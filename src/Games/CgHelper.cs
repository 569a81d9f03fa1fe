/*
 * Logs into a CG GraphQL service with a token taken from a login URL, then reads up/down odds and
 * submits lottery orders through that service. DoCgLogin has to run first: it stores the service's
 * base address and a Bearer authorization header on HttpHelper, and GetCgPrize and Bet reuse them
 * for their POSTs to "/graphql". Bet fetches the lottery list and stores the matching lottery's
 * first table in CgLotteryTable and CgLotteryTableAt. It then builds one order for each plan entry
 * that is not skipped and sends them all in one addLotteryOrders mutation. The "first:second" odds
 * string from GetCgPrize is the prize argument Bet expects, and GetUpDownPrize reshapes it into
 * client_odds.
 */
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using IntelligentPlanning;
using System.ComponentModel.Design;

namespace Games
{
    public class CgHelper
    {
        #region- CG -
        /// <summary>
        /// CgToken
        /// </summary>
        public static string CgToken { get; set; }
        /// <summary>
        /// CG当前游戏桌子ID
        /// </summary>
        public static string CgLotteryTable { get; set; }
        /// <summary>
        /// CG当前游戏桌子时间
        /// </summary>
        public static string CgLotteryTableAt { get; set; }

        private static string GetLoginToken(string url, bool isGameId = true)
        {
            string pattern = "(?:/tokenLogin/)(.*?)(?:\\?game_id)";
            if (!isGameId)
                pattern = "(?<=tokenLogin/).*$";
            var m = System.Text.RegularExpressions.Regex.Match(url, pattern);
            return HttpUtility.UrlDecode(isGameId ? m.Groups[1].Value : m.Value);
        }
        private static string GetLoginUrl(string url)
        {
            var uri = new Uri(url);
            return uri.GetLeftPart(UriPartial.Authority);
        }

        /// <summary>
        /// The login mutation is sent as a one-element JSON array, so the reply is read as a
        /// sequence and the token comes from its first element.
        /// </summary>
        public static void DoCgLogin(string cgUrl, bool isGameId = true)
        {
            var pLoginUrl = GetLoginUrl(cgUrl);
            var pToken = GetLoginToken(cgUrl, isGameId);
            var pResultHTML = string.Empty;
            var pPostHTML = "[{\"operationName\":\"login\",\"variables\":{\"input\":{\"token\":\"" + pToken + "\"}},\"query\":\"mutation login($input: LoginInput!) {\\n  login(input: $input) {\\n    player {\\n      account\\n      id\\n      __typename\\n    }\\n    token\\n    __typename\\n  }\\n}\\n\"}]";
            HttpHelper.GetResponse1(ref pResultHTML, pLoginUrl + "/graphql", "POST", pPostHTML, pLoginUrl, 10000, "UTF-8", false, "", false);
            var pTokenRes = JsonConvert.DeserializeObject<IEnumerable<CgTokenRes>>(pResultHTML);
            // The base address and header name are assigned before the token is read, so an
            // exception at the next line leaves these two updated and the old header value in
            // place.
            HttpHelper.CgUrl = pLoginUrl;
            HttpHelper.CgTokenKey = "authorization";
            // With the "Bearer " prefix, later requests send the header "authorization: Bearer
            // <token>".
            HttpHelper.CgTokenValue = "Bearer " + pTokenRes.FirstOrDefault().data.login.token;
        }

        /// <summary>
        /// 获取奖金
        /// </summary>
        /// <param name="lotteryId"></param>
        /// <returns>上涨:下跌</returns>
        public static string GetCgPrize(string lotteryId)
        {
            // 返回无效赔率
            if (Class11.configurationStatus_0.Lottery.Group != ConfigurationStatus.LotteryGroup.UpDown)
                return string.Empty;

            string pResultHTML = string.Empty;
            // lotteryId is spliced into the JSON without quotes, so it must be a numeric string;
            // game_play_id is fixed at 1, the same play id that Bet uses for its orders.
            var pPostData = @"{
      ""operationName"":""lotteryGamePlayOdds"",
      ""variables"":{
         ""lottery_id"":" + lotteryId + @",
         ""game_play_id"":1
      },
      ""query"":""query lotteryGamePlayOdds($lottery_id: Int!, $game_play_id: Int!, $cycle_id: ID) {\n  lottery_detail(input: {lottery_id: $lottery_id}) {\n    lottery {\n      id\n      __typename\n    }\n    lottery_game_play_odds(\n      input: {game_play_id: $game_play_id, cycle_id: $cycle_id}\n    ) {\n      name\n      odds\n      __typename\n    }\n    __typename\n  }\n}\n""
   }";
            HttpHelper.GetResponse1(ref pResultHTML, HttpHelper.CgUrl + "/graphql", "POST", pPostData, HttpHelper.CgUrl, 10000, "UTF-8", true, "", false);
            CgPrize pCgPrize = JsonConvert.DeserializeObject<CgPrize>(pResultHTML);
            // A reply without data yields an empty string, the same result as the non-UpDown case
            // above.
            if (pCgPrize.data == null)
                return string.Empty;
            List<CgPrizeGamePlayOdds> pOddsList = pCgPrize.data.lottery_detail.lottery_game_play_odds.ToList();
            // Only the first two odds entries are used, in the server's order; odds 1.95 and 1.98
            // give "1.95:1.98". A reply with fewer than two entries throws
            // ArgumentOutOfRangeException.
            return string.Format("{0}:{1}", pOddsList[0].odds, pOddsList[1].odds);

        }
        /// <summary>
        /// 上涨：下跌
        /// </summary>
        /// <param name="prize"></param>
        /// <returns></returns>
        private static string GetUpDownPrize(string prize)
        {
            var pList = new List<object>();

            // Turns "1.95:1.98" into [{"name":"上涨","odds":1.95},{"name":"下跌","odds":1.98}]. An
            // empty prize makes decimal.Parse throw FormatException; inside Bet that is caught and
            // Bet returns false.
            var a1 = prize.Split(':');
            pList.Add(new { name = "上涨", odds = decimal.Parse(a1[0]) });
            pList.Add(new { name = "下跌", odds = decimal.Parse(a1[1]) });

            return JsonConvert.SerializeObject(pList);
        }

        /// <summary>
        /// CG下注
        /// </summary>
        /// <param name="lotteryId"></param>
        /// <param name="prize"></param>
        /// <param name="planList"></param>
        /// <returns></returns>
        public static bool Bet(string lotteryId, string prize, List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            var isSuccess = false;
            // This lottery query and its parsing sit outside the try below, so any exception they
            // throw reaches the caller.
            var pPost = @"{
      ""operationName"":""getLotteries"",
      ""variables"":{
         
      },
      ""query"":""query getLotteries {\n  lotteries {\n    id\n    code\n    name\n    enabled\n    base_type\n    web_logo_url\n    app_logo_url\n    tables {\n      lottery_id\n      table_id\n      bet_min\n      bet_max\n      bet_list\n      change_penalty_time\n      updated_at\n      __typename\n    }\n    __typename\n  }\n}\n""
   }";
            string json = string.Empty;
            HttpHelper.GetResponse1(ref json, HttpHelper.CgUrl + "/graphql", "POST", pPost, HttpHelper.CgUrl, Class11.int_7, "UTF-8", true, "", true);
            CgLottery pCGLottery = JsonConvert.DeserializeObject<CgLottery>(json);
            if (pCGLottery.data == null)
                return isSuccess;

            // lotteryId is compared as a string with each lottery's id, and only that lottery's
            // first table is used; no match, or no tables, returns false and leaves pHint
            // unchanged.
            var tableInfo = pCGLottery.data.lotteries.FirstOrDefault(t => t.id == lotteryId)?.tables?.FirstOrDefault();
            if (tableInfo == null)
                return isSuccess;
            // Kept in statics so every order in this call carries the same table_id and
            // table_updated_at; the values stay set after the call returns.
            CgLotteryTable = tableInfo.table_id;
            CgLotteryTableAt = tableInfo.updated_at;
            try
            {

                List<string> post = new List<string>();
                foreach (var plan in planList)
                {
                    foreach (var key in plan.NumberDictionary.Keys)
                    {
                        var xx = plan.NumberDictionary[key];
                        foreach (var prvKey in xx.Keys)
                        {
                            if (!plan.IsSkipped(prvKey, true))
                            {
                                string mHistoriesItem2 = "";

                                // The unit type sets the base amount: Yuan 1, Jiao 0.1, Fen 0.01,
                                // Li 0.001, and any other type 0. It is then multiplied by
                                // AutoTimes, so Jiao with times 5 gives single_bet_amount 0.5.
                                decimal mStepPrice = 0m;
                                if (plan.UnitType == ConfigurationStatus.SCUnitType.Yuan)
                                {
                                    mStepPrice = 1m;
                                }
                                else if (plan.UnitType == ConfigurationStatus.SCUnitType.Jiao)
                                {
                                    mStepPrice = 0.1m;
                                }
                                else if (plan.UnitType == ConfigurationStatus.SCUnitType.Fen)
                                {
                                    mStepPrice = 0.01m;
                                }
                                else if (plan.UnitType == ConfigurationStatus.SCUnitType.Li)
                                {
                                    mStepPrice = 0.001m;
                                }
                                mStepPrice *= Convert.ToDecimal(plan.AutoTimes(prvKey, true));
                                var numberList = plan.GetPTNumberList(xx[prvKey]);

                                // Each order is one JSON object built by concatenation:
                                // lottery_id, the amount and table_id unquoted, the cycle fields
                                // and table time quoted, and client_odds as the array from
                                // GetUpDownPrize, which reparses prize once per order.
                                mHistoriesItem2 = @"{
 ""lottery_id"":" + lotteryId + @",
 ""cycle_id"":""" + plan.CurrentExpectId + @""",
""cycle_issue"":""" + plan.CurrentExpect + @""",
 ""game_play_id"":1,
 ""single_bet_amount"":" + mStepPrice.ToString() + @",
 ""bet_info"":""" + ConvertBetInfo(numberList) + @""",
  ""client_odds"":" + GetUpDownPrize(prize) + @",
 ""table_id"":" + CgLotteryTable + @",
  ""table_updated_at"":""" + CgLotteryTableAt + @"""
 }";
                                post.Add(mHistoriesItem2);

                            }
                        }
                    }
                }

                // When every entry was skipped, nothing is sent and the call reports success with
                // the hint "投注成功".
                if (post.Count == 0)
                {
                    pHint = "投注成功";
                    return true;
                }

                // All orders go in a single mutation, wrapped in a one-element array like the
                // login request.
                var pReqPost = @"[
   {
      ""operationName"":""addLotteryOrders"",
      ""variables"":{
         ""input"":{
            ""orders"":[" + string.Join(",", post.ToArray()) + @"]
         }
      },
      ""query"":""mutation addLotteryOrders($input: AddLotteryOrdersInput!) {\n  addLotteryOrders(input: $input) {\n    success\n    __typename\n  }\n}\n""
   }
]";
                // json is reused for the reply, which replaces the lottery list text.
                HttpHelper.GetResponse1(ref json, HttpHelper.CgUrl + "/graphql", "POST", pReqPost, HttpHelper.CgUrl, Class11.int_7, "UTF-8", true, "", true);

                var reJson = JsonConvert.DeserializeObject<IEnumerable<CgBetResult>>(json);

                var cgReturn = reJson.FirstOrDefault();
                // Success means the first reply element has no errors list. An empty reply makes
                // cgReturn null, and the NullReferenceException is caught below.
                if (cgReturn.errors != null)
                {
                    // The hint takes the server's first error message, or "投注失败" when none is
                    // given.
                    pHint = cgReturn?.errors?.FirstOrDefault()?.message ?? "投注失败";

                }
                else
                {
                    isSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building or sending the orders is passed as text to
                // Class10.smethod_6, and isSuccess stays false.
                Class10.smethod_6(ex.ToString(), "");
            }

            return isSuccess;
        }

        /// <summary>
        /// 转数组
        /// </summary>
        /// <param name="pNumberList"></param>
        /// <returns></returns>
        static private string ConvertBetInfo(List<string> pNumberList)
        {
            // Replaces 涨 with up and 跌 with down in each item and wraps each item in escaped
            // quotes so the result fits inside the bet_info JSON string. For example, ["涨","跌"]
            // becomes [[\"up\",\"down\"]], and an empty list gives [[]].
            string betInfo = string.Empty;
            List<string> result = new List<string>();
            foreach (var pNumberItem in pNumberList)
            {

                Console.WriteLine(pNumberItem);
                var header = pNumberItem.Replace("涨", "up");
                header = header.Replace("跌", "down");

                var xx = "\\\"" + header + "\\\"";
                result.Add(xx);
            }
            betInfo = string.Join(",", result);
            return "[[" + betInfo + "]]";
        }


        #endregion




    }
    /// <summary>
    /// 集团Token请求信息
    /// </summary>
    public class CgTokenRes
    {

        /// <summary>
        /// Holds one element of the login reply; DoCgLogin reads data.login.token from it.
        /// </summary>
        public CgTokenResData data { get; set; }
    }
}
