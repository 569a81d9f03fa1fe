/*
 * Connects the planning engine to one lottery web platform by overriding PTBase. It builds the
 * platform's URLs, logs in, keeps the session alive, reads the balance, loads the rebate used as
 * bonus, and turns plans into bet orders. InputWeb posts the credentials, stores the returned
 * token in HttpHelper's shared token fields and sets ExpireTime, which DoRefreshToken checks
 * before touching the session. BetsMain walks each plan's number groups and asks
 * GenBettingSlipString for a '~'-separated slip built from GetNumberList1, GetPlayMethodID and
 * GetDig, then posts all slips in one JSON order. Number formatting and play IDs depend on the
 * shared Class11.configurationStatus_0 lottery group, and every slip carries whatever Bonus holds,
 * which GetSite fills from the rebate settings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IntelligentPlanning
{
    public class TMYL : PTBase
    {
        /// <summary>
        /// Moment after which DoRefreshToken touches the session again. InputWeb sets it 230
        /// minutes after a successful login, and each completed touch pushes it 20 minutes ahead.
        /// </summary>
        public DateTime ExpireTime { get; set; }

        /// <summary>
        /// Wraps the single plan in a list so that both overloads share one posting path.
        /// </summary>
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            List<ConfigurationStatus.SCPlan> planList = new List<ConfigurationStatus.SCPlan>() { plan };
            return BetsMain(planList, ref pHint);
        }

        /// <summary>
        /// Builds one slip per number group across all plans and posts every slip together in a
        /// single order. It returns true when the reply holds the SUCCESS marker. If an exception
        /// is thrown, it returns false and leaves pHint as it was.
        /// </summary>
        public override bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint)
        {
            bool result = false;
            List<string> bettingSlipList = new List<string>();
            try
            {
                // The first plan supplies the betting URL, the lottery ID and the issue number for
                // the whole order; the type and issue of the other plans are never read.
                ConfigurationStatus.SCPlan plan = planList[0];
                string text = GetBetsLine(plan.Type);
                string text2 = "";
                double num = 0.0;
                foreach (ConfigurationStatus.SCPlan item in planList)
                {
                    // Plans flagged IsMNBets add neither slips nor amount to the order.
                    if (item.IsMNBets)
                    {
                        continue;
                    }
                    // Dictionary_0 maps an outer key to inner keys, each with its own number list.
                    // The outer key is passed on to AutoMoney and AutoTimes, so amount and
                    // multiplier are chosen per outer key.
                    Dictionary<string, Dictionary<string, List<string>>> dictionary_ = item.Dictionary_0;
                    foreach (string current in dictionary_.Keys)
                    {
                        Dictionary<string, List<string>> dictionary = dictionary_[current];
                        foreach (string current2 in dictionary.Keys)
                        {
                            // Inner keys for which method_0 returns true produce no slip and add
                            // nothing to totalAmount.
                            if (item.method_0(current2, true))
                            {
                                continue;
                            }
                            string item2 = string.Empty;
                            List<string> list = dictionary[current2];
                            // For these two plays each number becomes its own slip and those slips
                            // are joined by ';'. For example, numbers [a, b] give
                            // "slip(a);slip(b)". Every other play sends its whole list as one
                            // slip.
                            if (item.PlayName.Contains("三同号单选") || item.PlayName.Contains("二同号单选"))
                            {
                                List<string> list2 = new List<string>();
                                foreach (string item3 in list)
                                {
                                    List<string> pList = new List<string>() { item3 };
                                    list2.Add(GenBettingSlipString(item, pList, current));
                                }
                                item2 = string.Join(";", list2.ToArray());
                            }
                            else
                            {
                                item2 = GenBettingSlipString(item, list, current);
                            }
                            // totalAmount grows by the AutoMoney value for the outer key times the
                            // bet count that Class1.GetBetsCodeCount gives for this group's
                            // numbers, play and positions. For example, 2.0 per bet with 3 bets
                            // adds 6.0.
                            num += item.AutoMoney(current, true) * Class1.GetBetsCodeCount(item.GetPTNumberList(dictionary[current2]), item.Play, item.RXWZ);
                            bettingSlipList.Add(item2);
                        }
                    }
                }
                // When there is nothing to send, no request is made and the call reports success,
                // so an order whose plans were all skipped never counts as a failure.
                if (bettingSlipList.Count == 0)
                {
                    result = true;
                    pHint = "投注成功";
                    return result;
                }
                // Request body: betsString holds all slips joined by ';', and totalAmount holds
                // the accumulated amount; the remaining flags are sent as fixed values.
                var _param_ = new
                {
                    lotteryId = GetBetsLotteryID(plan.Type),
                    numero = plan.CurrentExpect,
                    activity = false,
                    billSpilled = false,
                    totalAmount = num,
                    withDiscount = false,
                    betModel = "AIR",
                    chaseType = 1,
                    chase = false,
                    billNumber = 1,
                    betsString = string.Join(";", bettingSlipList.ToArray())
                };
                // The reply body is written into text2 through the ref argument. Class11.int_7 is
                // passed where the other requests in this class pass 10000.
                HttpHelper.GetResponse1(ref text2, text, "POST", JsonConvert.SerializeObject(_param_), text, Class11.int_7, "UTF-8", true, "", true);
                result = CheckReturn(text2, true);
                if (!result)
                {
                    // On failure, pHint becomes the text that smethod_256 returns for the marker
                    // "message":" and a closing quote in the reply.
                    pHint = Class1.smethod_256(text2, "\"message\":\"", "\"", 0);
                }
                else
                {
                    pHint = "第" + plan.CurrentExpect + "期投注成功";
                }
            }
            catch (Exception ex)
            {
                // Logs both the slips built so far and the stack trace; result keeps whatever
                // value it had when the exception was thrown.
                WebLog.WebLogAgent.Error("投注报错:" + JsonConvert.SerializeObject(bettingSlipList) + " " + ex.StackTrace);
                Class10.smethod_6(ex.ToString(), "");
            }
            return result;
        }

        /// <summary>
        /// Success means only that the exact text "bettingStatus":"SUCCESS" appears in the reply;
        /// pIsChange has no effect on the result.
        /// </summary>
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            return pResponseText.Contains("\"bettingStatus\":\"SUCCESS\"");
        }

        public override void DoRefreshToken()
        {
            // Does nothing until ExpireTime has passed. An exception skips the ExpireTime update,
            // so the next call tries the touch again.
            if (DateTime.Now < ExpireTime) return;

            try
            {
                // Session touch URL. The reply text is not inspected; reaching the next line is
                // enough to move ExpireTime.
                string pURL = this.GetLine() + "/wps/session/touch";
                string text = string.Empty;
                HttpHelper.GetResponse1(ref text, pURL, "GET", string.Empty, this.GetIndexLine(), 10000, "UTF-8", true, "", false);
                ExpireTime = DateTime.Now.AddMinutes(20);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads the wallet balance. When the reply has a value object, sumBalance is stored into
        /// the shared Class11.scaccountData_0.BankBalance. Request or parse failures are swallowed
        /// and leave the previous balance in place.
        /// </summary>
        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            try
            {
                string accountsMemLine = this.GetAccountsMemLine(pType);
                string indexLine = this.GetIndexLine();
                string text = "";
                HttpHelper.GetResponse1(ref text, accountsMemLine, "GET", string.Empty, indexLine, 10000, "UTF-8", true, "", false);
                TmylBalance balance = JsonConvert.DeserializeObject<TmylBalance>(text);
                // A reply without a value object leaves the stored balance untouched.
                if (balance.value != null) Class11.scaccountData_0.BankBalance = Convert.ToDouble(balance.value.sumBalance);
            }
            catch
            {
            }
        }

        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            // Balance URL; it is the same for every lottery type.
            return this.GetLine() + "/wps/v2/wallets/balance";
        }

        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            // Betting URL; it is the same for every lottery type and also serves as BetsMain's
            // request target.
            return GetLine() + string.Format("/lotto/lgw/orders/betting");
        }

        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            string result;
            // Looks up the lottery type's enum name in the configured LotteryPlatformMapping. When
            // the name is absent, TryGetValue leaves result null, so null is returned.
            if (Class11.scaccountData_0.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out result))
            {
                return result;
            }
            return result;
        }

        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            // Draw history URL for the mapped lottery ID: the first page of 30 entries.
            return GetLine() + string.Format("/lotto/lgw/draw/{0}?page=0&size=30", this.GetBetsLotteryID(pType));
        }

        public override string GetIndexLine()
        {
            return GetLine();
        }

        public override string GetLoginLine()
        {
            // Login endpoint that InputWeb posts the JSON credentials to.
            return this.GetLine() + "/wps/session/login/unsecure";
        }

        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            // Play menu URL for the mapped lottery ID.
            return GetLine() + string.Format("/lotto/lgw/games/{0}/play_menu/1", this.GetBetsLotteryID(pType));
        }

        /// <summary>
        /// Converts a plan's numbers into this platform's text for one play. The branch is chosen
        /// first by the shared lottery group and then by substrings of playName. A group not
        /// handled here returns an empty string, and so does an 11x5 play that none of its branches
        /// match.
        /// </summary>
        public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            // Word picks are swapped for the numeric codes the platform expects; any entry not in
            // the map passes through unchanged.
            Dictionary<string, string> textMap = new Dictionary<string, string>()
            {
                {"豹子","1"},
                {"顺子","2"},
                {"对子","3"},
                {"杂六","4"},
                {"半顺","5"},
                {"虎","0"},
                {"龙","1"},
                {"和","2"}
            };

            pNumberList = pNumberList.Select(t =>
            {
                string result;
                if (textMap.TryGetValue(t, out result))
                {
                    return result;
                }
                return t;
            }).ToList();

            string result2 = "";
            // The SSC checks run in order and the first match decides, so a name matching several
            // substrings takes the earliest branch.
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                // Any-position straight single: every number is expanded over every combination of
                // the chosen positions (pRXWZ, 0-based), with the combination size (2, 3 or 4)
                // taken from the play name.
                if (playName.Contains("任") && playName.Contains("直选单式"))
                {
                    List<List<int>> positionList = new List<List<int>>();
                    if (playName.Contains("任二"))
                    {
                        // Nested loops with rising start indexes produce each unordered
                        // combination once. For example, pRXWZ [0,2,4] gives (0,2), (0,4) and
                        // (2,4).
                        for (int i = 0; i < pRXWZ.Count; i++)
                        {
                            for (int j = i + 1; j < pRXWZ.Count; j++)
                            {
                                List<int> item = new List<int>
                                {
                                    pRXWZ[i],
                                    pRXWZ[j]
                                };
                                positionList.Add(item);
                            }
                        }
                    }
                    else if (playName.Contains("任三"))
                    {
                        // Three-position combinations. For example, four chosen positions give 4
                        // combinations, and fewer than three give none.
                        for (int k = 0; k < pRXWZ.Count; k++)
                        {
                            for (int l = k + 1; l < pRXWZ.Count; l++)
                            {
                                for (int m = l + 1; m < pRXWZ.Count; m++)
                                {
                                    List<int> item2 = new List<int>
                                    {
                                        pRXWZ[k],
                                        pRXWZ[l],
                                        pRXWZ[m]
                                    };
                                    positionList.Add(item2);
                                }
                            }
                        }
                    }
                    else if (playName.Contains("任四"))
                    {
                        // Four-position combinations; fewer than four chosen positions give none,
                        // which leaves the result empty.
                        for (int n = 0; n < pRXWZ.Count; n++)
                        {
                            for (int num2 = n + 1; num2 < pRXWZ.Count; num2++)
                            {
                                for (int num3 = num2 + 1; num3 < pRXWZ.Count; num3++)
                                {
                                    for (int num4 = num3 + 1; num4 < pRXWZ.Count; num4++)
                                    {
                                        List<int> item3 = new List<int>
                                        {
                                            pRXWZ[n],
                                            pRXWZ[num2],
                                            pRXWZ[num3],
                                            pRXWZ[num4]
                                        };
                                        positionList.Add(item3);
                                    }
                                }
                            }
                        }
                    }
                    // Five slots, one for each digit position 0-4. Chosen positions take the
                    // number's digits and all other slots get '#'.
                    string text = "{0}_{1}_{2}_{3}_{4}";
                    pNumberList.ForEach(delegate (string t)
                    {
                        positionList.ForEach(delegate (List<int> p)
                        {
                            string text2 = text;
                            int num5 = 0;
                            // Slots are filled from left to right, so the number's first digit
                            // always goes to the lowest chosen position. For example, number "12"
                            // with combination (0,4) gives "1_#_#_#_2", and with (0,2) it gives
                            // "1_#_2_#_#".
                            for (int num6 = 0; num6 < 5; num6++)
                            {
                                string text3 = string.Empty;
                                if (p.Contains(num6))
                                {
                                    text3 = t[num5].ToString();
                                    num5++;
                                }
                                else
                                {
                                    text3 = "#";
                                }
                                text2 = text2.Replace(string.Format("{{{0}}}", num6), text3);
                            }
                            // Each number-and-combination pair is appended after a comma, numbers
                            // in the outer loop and combinations in the inner loop.
                            result2 = result2 + "," + text2;
                        });
                    });
                    // Drops the leading comma left by the first append; with no numbers or no
                    // combinations the result stays empty.
                    result2 = result2.Trim(new char[]
                    {
                    ','
                    });
                }
                else if (playName.Contains("定位胆") && !playName.Contains("定位胆定位胆") || playName.Contains("组选复式") || playName.Contains("组三复式") || playName.Contains("组六复式"))
                {
                    // Single-position and group compound plays send the entries run together, e.g.
                    // ["1","2","3"] → "123".
                    result2 = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("直选复式"))
                {
                    // Straight compound keeps one field per position, separated by '_', e.g.
                    // ["12","3","45"] → "12_3_45".
                    result2 = string.Join("_", pNumberList.ToArray());
                }
                else if (playName.Contains("混合组选") || playName.Contains("直选单式"))
                {
                    // Each ticket has its digits split by '_' and the tickets are separated by
                    // ',', e.g. ["123","456"] → "1_2_3,4_5_6".
                    List<string> newNumber = new List<string>();
                    pNumberList.ForEach(delegate (string t)
                    {
                        newNumber.Add(string.Join("_", (from x in t.ToCharArray()
                                                        select x.ToString()).ToArray<string>()));
                    });
                    result2 = string.Join(",", newNumber.ToArray());
                }
                else if (playName.Contains("不定位") || playName.Contains("组选24") || playName.Contains("组选120") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
                {
                    result2 = string.Join(string.Empty, pNumberList.ToArray());
                }
                else if (playName.Contains("二大小单双"))
                {
                    // Only the first entry is used. Dashes become '_' and 大/小/单/双 become 0/1/2/3,
                    // e.g. "大-单" → "0_2".
                    result2 = pNumberList.FirstOrDefault().Replace("-", "_");
                    result2 = result2.Replace("大", "0");
                    result2 = result2.Replace("小", "1");
                    result2 = result2.Replace("单", "2");
                    result2 = result2.Replace("双", "3");
                }
                else
                {
                    // Any SSC play not matched above sends its entries separated by ','.
                    result2 = string.Join(",", pNumberList.ToArray());
                }
                // Other any-position plays get the 1-based positions and '@' in front. For
                // example, 任三组六复式 with pRXWZ [1,2,3] and entries ["0","1","2","3"] gives
                // "234@0123".
                if (playName.Contains("任") && !playName.Contains("直选单式") && !playName.Contains("直选复式"))
                {
                    result2 = GetRXWZString(pRXWZ) + "@" + result2;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // PK10 plays recognised by smethod_259, smethod_258 or smethod_257 are combined by
                // smethod_95 with ','; the smethod_258 case also strips '*'.
                if (Class1.smethod_259(playName))
                {
                    result2 = Class1.smethod_95(pNumberList, ",");
                }
                else if (Class1.smethod_258(playName))
                {
                    result2 = Class1.smethod_95(pNumberList, ",");
                    result2 = result2.Replace("*", "");
                }
                else if (Class1.smethod_257(playName))
                {
                    result2 = Class1.smethod_95(pNumberList, ",");
                }
                else
                {
                    int num = -1;
                    // Any other PK10 play is treated as one rank: 冠军 → slot 0, 亚军 → slot 1, and
                    // otherwise smethod_298(playName) minus one.
                    num = (playName.Contains("冠军") ? 0 : (playName.Contains("亚军") ? 1 : (Class1.smethod_298(playName) - 1)));
                    List<string> list = new List<string>();
                    // 猜冠军猜冠军 builds one slot and every other play builds ten. For example, a 亚军
                    // play fills slot 1 and leaves the nine other slots as '*'.
                    int num2 = (playName == "猜冠军猜冠军") ? 1 : 10;
                    for (int num3 = 0; num3 < num2; num3++)
                    {
                        string item4 = "*";
                        if (num3 == num)
                        {
                            item4 = Class1.smethod_95(pNumberList, " ");
                        }
                        list.Add(item4);
                    }
                    result2 = Class1.smethod_95(list, ",");
                    // Removing '*' turns every untouched slot into an empty field between the
                    // separators.
                    result2 = result2.Replace("*", "");
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                if (playName.Contains("定位胆"))
                {
                    // Position picks are joined by '-'.
                    result2 = string.Join("-", pNumberList.ToArray());
                }
                else if (playName.Contains("任选") && playName.Contains("单式"))
                {
                    // Any-choice singles separate tickets with ',' and turn spaces inside a ticket
                    // into '-'. Straight singles below use '_' instead. Other 11x5 plays fall
                    // through and leave the result empty.
                    result2 = string.Join(",", pNumberList.ToArray());
                    result2 = result2.Replace(" ", "-");
                }
                else if (playName.Contains("直选单式"))
                {
                    result2 = string.Join(",", pNumberList.ToArray());
                    result2 = result2.Replace(" ", "_");
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                if (playName.Contains("三不同号") || playName.Contains("二不同号标准"))
                {
                    // These two K3 plays run their entries together; every other K3 play is
                    // combined by smethod_95 with ','.
                    result2 = string.Join("", pNumberList.ToArray());
                }
                else
                {
                    result2 = Class1.smethod_95(pNumberList, ",");
                }
            }
            return result2;
        }

        /// <summary>
        /// Translates the play name into the platform's numeric play ID, as text, for the current
        /// group. An unknown name, or a group not handled here, yields an empty string, and that
        /// empty string then goes into the slip.
        /// </summary>
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            string result = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                switch (playName)
                {
                    case "前三直选单式":
                        result = "87";
                        break;
                    case "前三直选复式":
                        result = "40";
                        break;
                    case "前三组三复式":
                        result = "42";
                        break;
                    case "前三组六复式":
                        result = "43";
                        break;
                    case "前三混合组选":
                        result = "44";
                        break;
                    case "后三直选单式":
                        result = "91";
                        break;
                    case "后三直选复式":
                        result = "21";
                        break;
                    case "后三组三复式":
                        result = "23";
                        break;
                    case "后三组六复式":
                        result = "24";
                        break;
                    case "后三混合组选":
                        result = "25";
                        break;
                    case "中三直选单式":
                        result = "89";
                        break;
                    case "中三直选复式":
                        result = "50";
                        break;
                    case "中三组三复式":
                        result = "52";
                        break;
                    case "中三组六复式":
                        result = "53";
                        break;
                    case "中三混合组选":
                        result = "54";
                        break;
                    case "前二直选单式":
                        result = "93";
                        break;
                    case "前二直选复式":
                        result = "34";
                        break;
                    case "后二直选单式":
                        result = "95";
                        break;
                    case "后二直选复式":
                        result = "15";
                        break;
                    case "前四组选24":
                        result = "1607";
                        break;
                    case "前四组选12":
                        result = "1608";
                        break;
                    case "前四组选6":
                        result = "1609";
                        break;
                    case "前四组选4":
                        result = "1610";
                        break;
                    case "后四直选单式":
                        result = "85";
                        break;
                    case "后四直选复式":
                        result = "29";
                        break;
                    case "后四组选24":
                        result = "1611";
                        break;
                    case "后四组选12":
                        result = "1612";
                        break;
                    case "后四组选6":
                        result = "1613";
                        break;
                    case "后四组选4":
                        result = "1614";
                        break;
                    case "五星直选单式":
                        result = "80";
                        break;
                    case "五星直选复式":
                        result = "31";
                        break;
                    case "五星组选120":
                        result = "1601";
                        break;
                    case "任三直选单式":
                        result = "98";
                        break;
                    case "任三直选复式":
                        result = "60";
                        break;
                    case "任三组三复式":
                        result = "179";
                        break;
                    case "任三组六复式":
                        result = "180";
                        break;
                    case "任三混合组选":
                        result = "181";
                        break;
                    case "任二直选单式":
                        result = "97";
                        break;
                    case "任二直选复式":
                        result = "59";
                        break;
                    case "任二组选单式":
                        result = "184";
                        break;
                    case "任二组选复式":
                        result = "183";
                        break;
                    case "任二组选和值":
                        result = "182";
                        break;
                    case "任三组选和值":
                        result = "178";
                        break;
                    case "前四直选单式":
                        result = "83";
                        break;
                    case "前四直选复式":
                        result = "48";
                        break;
                    case "任四直选单式":
                        result = "99";
                        break;
                    case "任四直选复式":
                        result = "61";
                        break;
                    case "前三组选包胆":
                        result = "2075";
                        break;
                    case "中三组选包胆":
                        result = "2076";
                        break;
                    case "后三组选包胆":
                        result = "2077";
                        break;
                    case "前二组选包胆":
                        result = "2073";
                        break;
                    case "后二组选包胆":
                        result = "2074";
                        break;
                    case "趣味一帆风顺":
                        result = "169";
                        break;
                    case "趣味好事成双":
                        result = "170";
                        break;
                    case "大小单双前二大小单双":
                        result = "62";
                        break;
                    case "大小单双后二大小单双":
                        result = "63";
                        break;
                    default:
                        // Any other name containing 定位胆 shares ID 14 whatever its position; the
                        // position itself travels in the slip's GetDig field.
                        if (playName.Contains("定位胆"))
                        {
                            result = "14";
                        }
                        else if (playName.Contains("龙虎"))
                        {
                            // Dragon-tiger names resolve only on an exact match; a 龙虎 name not
                            // listed here gives an empty ID.
                            switch (playName)
                            {
                                case "龙虎万千":
                                    result = "1738";
                                    break;
                                case "龙虎万百":
                                    result = "1739";
                                    break;
                                case "龙虎万十":
                                    result = "1740";
                                    break;
                                case "龙虎万个":
                                    result = "1741";
                                    break;
                                case "龙虎千百":
                                    result = "1742";
                                    break;
                                case "龙虎千十":
                                    result = "1743";
                                    break;
                                case "龙虎千个":
                                    result = "1744";
                                    break;
                                case "龙虎百十":
                                    result = "1745";
                                    break;
                                case "龙虎百个":
                                    result = "1746";
                                    break;
                                case "龙虎十个":
                                    result = "1747";
                                    break;
                                case "新龙虎万千":
                                    result = "2665";
                                    break;
                                case "新龙虎万百":
                                    result = "2666";
                                    break;
                                case "新龙虎万十":
                                    result = "2667";
                                    break;
                                case "新龙虎万个":
                                    result = "2668";
                                    break;
                                case "新龙虎千百":
                                    result = "2669";
                                    break;
                                case "新龙虎千十":
                                    result = "2670";
                                    break;
                                case "新龙虎千个":
                                    result = "2671";
                                    break;
                                case "新龙虎百十":
                                    result = "2672";
                                    break;
                                case "新龙虎百个":
                                    result = "2673";
                                    break;
                                case "新龙虎十个":
                                    result = "2674";
                                    break;
                            }
                        }
                        else
                        {
                            // Remaining SSC names are matched only against this 不定位 list.
                            switch (playName)
                            {
                                case "不定位后三二码":
                                    result = "2089";
                                    break;
                                case "不定位前三二码":
                                    result = "2087";
                                    break;
                                case "不定位中三二码":
                                    result = "2088";
                                    break;
                                case "不定位后四一码":
                                    result = "2085";
                                    break;
                                case "不定位后四二码":
                                    result = "2086";
                                    break;
                                case "不定位前四一码":
                                    result = "2083";
                                    break;
                                case "不定位前四二码":
                                    result = "2084";
                                    break;
                            }
                        }
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                switch (playName)
                {
                    case "猜前三单式":
                        result = "1459";
                        break;
                    case "猜前三复式":
                        result = "1450";
                        break;
                    case "猜前三和值":
                        result = "1465";
                        break;
                    case "猜前二单式":
                        result = "1458";
                        break;
                    case "猜前二复式":
                        result = "1449";
                        break;
                    case "猜前二和值":
                        result = "1464";
                        break;
                    case "猜前四单式":
                        result = "1460";
                        break;
                    case "猜前四复式":
                        result = "1451";
                        break;
                    case "猜前五单式":
                        result = "1461";
                        break;
                    case "猜前五复式":
                        result = "1452";
                        break;
                    case "猜冠军猜冠军":
                        result = "1448";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                switch (playName)
                {
                    // All five 11x5 single-position plays share one ID; GetDig tells them apart.
                    case "定位胆第一位":
                    case "定位胆第二位":
                    case "定位胆第三位":
                    case "定位胆第四位":
                    case "定位胆第五位":
                        result = "923";
                        break;
                    case "前二直选单式":
                        result = "109";
                        break;
                    case "前三直选单式":
                        result = "107";
                        break;
                    case "任选单式二中二":
                        result = "100";
                        break;
                    case "任选单式三中三":
                        result = "101";
                        break;
                    case "任选单式四中四":
                        result = "102";
                        break;
                    case "任选单式五中五":
                        result = "103";
                        break;
                }
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                switch (playName)
                {
                    case "和值和值":
                        result = "1917";
                        break;
                    case "三同号单选三同号单选":
                        result = "1919";
                        break;
                    case "三不同号标准":
                        result = "1922";
                        break;
                    case "二同号复选二同号复选":
                        result = "1927";
                        break;
                    case "二不同号标准":
                        result = "1929";
                        break;
                    case "单号复选单号复选":
                        result = "2240";
                        break;
                }
            }
            return result;
        }

        public override string GetReturn(string pResponseText)
        {
            // Returns the reply text unchanged.
            return pResponseText;
        }

        /// <summary>
        /// Turns 0-based positions into 1-based digits written together, e.g. [0,2,4] → "135". A
        /// null list gives an empty string.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            string result = "";
            if (pRXWZ != null)
            {
                List<int> list = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    list.Add(pRXWZ[i] + 1);
                }
                result = string.Join(string.Empty, (from t in list
                                                    select t.ToString()).ToArray<string>());
            }
            return result;
        }

        /// <summary>
        /// Fetches the rebate settings list and copies the rebateValue of the first entry whose
        /// type matches the current group into both Bonus and Prize. The group name is SSC_1 by
        /// default, or PK10_1, K3_1 or 11X5_1. There is no try/catch here, so a failed request or
        /// parse reaches the caller.
        /// </summary>
        public override void GetSite(ConfigurationStatus.LotteryType pType, string playName = "")
        {
            string text = "";
            HttpHelper.GetResponse1(ref text, GetLine() + "/wps/relay/MCS2_lottoCustomersSeries?merchantCode=timiyl", "GET", string.Empty, GetLine(), 10000, "UTF-8", true, "", false);
            TmylGameInfo gameInfo = JsonConvert.DeserializeObject<TmylGameInfo>(text);
            string groupId = "SSC_1";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                groupId = "PK10_1";
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                groupId = "K3_1";
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                groupId = "11X5_1";
            }
            Bonus = gameInfo.value.FirstOrDefault(t => t.type.Equals(groupId)).rebateValue;
            Prize = gameInfo.value.FirstOrDefault(t => t.type.Equals(groupId)).rebateValue;
        }

        public override string vmethod_3(string pResponseText)
        {
            // A reply that already contains 投注成功 is returned as it stands.
            if (pResponseText.Contains("投注成功")) return pResponseText;
            string result = "没有符合条件的投注";
            if (CheckReturn(pResponseText, false))
            {
                result = "投注成功";
            }
            // Checked last, so a lock-time error overrides both the SUCCESS result and the default
            // message.
            if (pResponseText.Contains("System does not allow betting in lock time"))
            {
                result = "当前期号无法投注";
            }
            return result;
        }

        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // Login is just InputWeb; its result and its pHint are passed straight through.
            bool flag2 = InputWeb(pID, pW, ref pHint);
            if (!flag2) return false;
            return true;
        }

        /// <summary>
        /// Builds one slip of eight '~'-separated fields: numbers, input mode, play ID, unit code,
        /// Bonus, multiplier, position digit, and a final 1. For example, 前三直选复式 in Fen with
        /// multiplier 5 gives "&lt;numbers&gt;~1~40~3~&lt;Bonus&gt;~5~2~1".
        /// </summary>
        private string GenBettingSlipString(ConfigurationStatus.SCPlan plan, List<string> list, string key)
        {
            // Unit code is 1 for any unit type other than Jiao (2), Fen (3) or Li (4).
            int num = 1;
            if (plan.UnitType == ConfigurationStatus.SCUnitType.Jiao)
            {
                num = 2;
            }
            else if (plan.UnitType == ConfigurationStatus.SCUnitType.Fen)
            {
                num = 3;
            }
            else if (plan.UnitType == ConfigurationStatus.SCUnitType.Li)
            {
                num = 4;
            }
            // Input mode is 2 for typed-ticket plays (组选单式, 混合组选, 直选单式, and 11x5 任选 singles) and 1
            // for all others; this check reads plan.Play.
            string text = "1";
            if (plan.Play.Contains("组选单式") || plan.Play.Contains("混合组选") || plan.Play.Contains("直选单式"))
            {
                text = "2";
            }
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5 && plan.Play.Contains("单式") && plan.Play.Contains("任选"))
            {
                text = "2";
            }
            // The numbers are first passed through plan.GetPTNumberList, then formatted by
            // GetNumberList1 with the plan's positions.
            string text2 = GetNumberList1(plan.GetPTNumberList(list), plan.Play, plan.RXWZ) + "~";
            text2 = text2 + text + "~";
            text2 = text2 + GetPlayMethodID(plan.Type, plan.Play) + "~";
            text2 += string.Format("{0}~", num);
            text2 = text2 + Bonus + "~";
            // The multiplier comes from AutoTimes for the same outer key that BetsMain used for
            // AutoMoney, so amount and multiplier stay paired.
            text2 += string.Format("{0}~", plan.AutoTimes(key, true));
            text2 = text2 + GetDig(plan.Play) + "~";
            return text2 + "1";
        }

        /// <summary>
        /// Returns a position digit counted from the right (leftmost position 4, rightmost 0) for
        /// single-position plays, and a fixed digit for some straight and mixed plays. Every other
        /// play gets an empty field. The 11x5 group returns early and only knows the 定位胆 positions.
        /// </summary>
        private string GetDig(string playName)
        {
            string text = "";
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                if (playName.Contains("定位胆第一位"))
                {
                    text = "4";
                }
                else if (playName.Contains("定位胆第二位"))
                {
                    text = "3";
                }
                else if (playName.Contains("定位胆第三位"))
                {
                    text = "2";
                }
                else if (playName.Contains("定位胆第四位"))
                {
                    text = "1";
                }
                else if (playName.Contains("定位胆第五位"))
                {
                    text = "0";
                }
                return text;
            }
            if (playName.Contains("定位胆万位"))
            {
                text = "4";
                return text;
            }
            if (playName.Contains("定位胆千位"))
            {
                text = "3";
                return text;
            }
            if (playName.Contains("定位胆百位"))
            {
                text = "2";
                return text;
            }
            if (playName.Contains("定位胆十位"))
            {
                text = "1";
                return text;
            }
            if (playName.Contains("定位胆个位"))
            {
                text = "0";
                return text;
            }
            // Checks run in this order and the first match returns: 前二 straight → 3, 前三 straight
            // or mixed → 2, 前四 straight and 中三 straight or mixed → 1.
            if (playName.Contains("前二") && playName.Contains("直选复式") || (playName.Contains("前二") && playName.Contains("直选单式")))
            {
                text = "3";
                return text;
            }
            if (playName.Contains("前三") && playName.Contains("混合组选") || (playName.Contains("前二") && playName.Contains("直选单式")) || (playName.Contains("前三") && playName.Contains("直选复式")) || (playName.Contains("前三") && playName.Contains("直选单式")))
            {
                text = "2";
                return text;
            }
            if ((playName.Contains("前四") && playName.Contains("直选复式")) || (playName.Contains("前四") && playName.Contains("直选单式")) || (playName.Contains("中三") && playName.Contains("直选单式")) || (playName.Contains("中三") && playName.Contains("直选复式")) || (playName.Contains("中三") && playName.Contains("混合组选")))
            {
                text = "1";
            }
            return text;
        }

        /// <summary>
        /// Posts the username and password as JSON to the login URL. A reply containing
        /// "success":true counts as success; a thrown exception sets a generic system-error hint.
        /// </summary>
        private bool InputWeb(string pID, string pW, ref string pHint)
        {
            bool result = false;
            string text = "";
            try
            {
                var param = new { username = pID, password = pW };
                string loginLine = GetLoginLine();
                string pJson = JsonConvert.SerializeObject(param);
                HttpHelper.GetResponse1(ref text, loginLine, "POST", pJson, loginLine, 10000, "UTF-8", true, "", false);
                if (!(result = text.Contains("\"success\":true")))
                {
                    // The failure hint is the errorCode text from the reply; not.exists.user is
                    // replaced by a wrong account or password message.
                    pHint = Class1.smethod_256(text, "\"errorCode\":\"", "\"", 0);
                    if (pHint == "not.exists.user") pHint = "账号或者密码错误";
                }
                else
                {
                    // Stores the token in HttpHelper's shared BetsTokenKey and BetsTokenValue
                    // fields, so every later request made through HttpHelper reads the same token.
                    HttpHelper.BetsTokenKey = "Authorization";
                    HttpHelper.BetsTokenValue = Class1.smethod_256(text, "\"token\":\"", "\"", 0);
                    // Login grants 230 minutes before DoRefreshToken first touches the session.
                    ExpireTime = DateTime.Now.AddMinutes(230);
                }
            }
            catch (Exception ex)
            {
                // Logs pHint as it stood when the exception was thrown, then the exception itself,
                // before replacing pHint.
                WebLog.WebLogAgent.Error(pHint);
                WebLog.WebLogAgent.Error(ex.ToString());
                pHint = "系统异常(exception)";
            }
            return result;
        }
    }
}
