/*
 * Holds the state and defaults every betting platform shares: the chosen line, login and token
 * flags, current issue, prize cache, and the abstract members each platform must supply.
 * GetSkipUrlList cleans the line list, GetLine picks the active line, and SwitchNextLine rotates
 * through the list. DefaultOption resets session state after logout, and AgainLoginMain counts
 * failed draw fetches and logs in again once a limit or a disconnect is seen. Bet responses pass
 * through a chain of virtual hint methods, and GetPrize turns the group prize into a per-play
 * prize through GetPlayOdds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace IntelligentPlanning
{
    /// <summary>
    /// 平台基类: 线路、登录状态、期号、奖金缓存，以及各平台覆盖的接口。
    /// </summary>
    public abstract class PTBase
    {
        public string PTID = "";
        public string PTName = "";
        public string UserID = "";
        public string PTUserID = "";
        public string LoginUrl = "";
        public string WebCookie = "";
        public string Token = "";
        public string Expect = "";
        public string ExpectID = "";
        public string Prize = "";
        /// <summary>
        /// Kept as text and reset to "0" by DefaultOption.
        /// </summary>
        public string Rebate = "0";
        public string BankBalance = "";
        public string VRUrl = "";
        public string Bonus = "";
        public bool PTLoginStatus = false;
        public bool IsLoginRun = false;
        public bool AnalysisVerifyCode = false;
        public bool LoginMain = false;
        public bool IsHTLoginMain = true;
        public bool IsLoadWebLogin = false;
        public bool IsLoadBets = true;
        public bool IsCombinaBets = true;
        public bool IsLoginVR = false;
        // 投注返回需要重新登录
        public bool bool_0 = false;
        // 连续取开奖失败次数
        public int int_0 = 0;
        /// <summary>
        /// -1 means no line has been chosen; GetLine then falls back to the first line.
        /// </summary>
        public int LineIndex = -1;
        public List<string> LineList = new List<string>();
        public Dictionary<string, int> SpeedLineDic = new Dictionary<string, int>();
        /// <summary>
        /// Per-play prize cache filled by platform GetPrize overrides; DefaultOption clears it.
        /// </summary>
        public Dictionary<string, string> PrizeStorage = new Dictionary<string, string>();

        /// <summary>
        /// Reflection looks up a public method with exactly these parameter types on the runtime
        /// type. A subclass that overrides it becomes the declaring type, so the check is true only
        /// when some subclass supplies its own body.
        /// </summary>
        private bool Overrides(string pName, params Type[] pTypes)
        {
            var method = GetType().GetMethod(pName, pTypes);
            return method != null && method.DeclaringType != typeof(PTBase);
        }

        // 不支持任选位置的平台跳过任选玩法
        public bool IsSkipRX => !Overrides("GetRXWZString", typeof(List<int>));

        public static List<string> GetSkipUrlList(List<string> pLineList, PTBase pBase)
        {
            var list = new List<string>();
            foreach (string line in pLineList)
            {
                string text = (line ?? "").Trim().TrimEnd('/');
                if (text != "" && !list.Contains(text))
                {
                    list.Add(text);
                }
            }
            if (pBase.LineIndex >= list.Count || (!pBase.PTLoginStatus && !list.Contains(pBase.LoginUrl)))
            {
                pBase.LineIndex = -1;
                pBase.LoginUrl = "";
            }
            return list;
        }

        // 登录后固定用 LoginUrl（测速排序会改变 LineList 的顺序）
        public string GetLine()
        {
            // Once a line is fixed in LoginUrl it wins; with no lines at all, the empty LoginUrl
            // is returned.
            if (LoginUrl != "" || LineList.Count == 0)
            {
                return LoginUrl;
            }
            // An out-of-range LineIndex falls back to the first line.
            return LineList[LineIndex >= 0 && LineIndex < LineList.Count ? LineIndex : 0];
        }

        public string GetHostLine()
        {
            // Throws when GetLine yields an empty or non-absolute URL, for example before any line
            // is set.
            return new Uri(GetLine()).Host;
        }

        public string GetVRHostLine()
        {
            return new Uri(VRUrl).Host;
        }

        public string GetUrlLine()
        {
            return GetLine() + "/";
        }

        public void SwitchNextLine()
        {
            if (LineList.Count == 0)
            {
                return;
            }
            // Counting starts from the later of LoginUrl's position and LineIndex, then wraps
            // around. With 3 lines, LoginUrl at index 1 and LineIndex -1, the next index is
            // (1+1)%3 = 2; if LoginUrl is not listed and LineIndex is -1, the first line is
            // chosen.
            LineIndex = (Math.Max(LineList.IndexOf(LoginUrl), LineIndex) + 1) % LineList.Count;
            LoginUrl = LineList[LineIndex];
        }

        public bool SpeedLineMain(string pLine)
        {
            string text = "";
            int status = (int)HttpHelper.GetResponse(ref text, pLine, "GET", string.Empty, pLine, Class11.int_9, "UTF-8", false);
            // Any code from 1 to 499 counts as reachable, so 4xx pages still pass, while 0 and 5xx
            // fail.
            return status > 0 && status < 500;
        }

        /// <summary>
        /// Clears session state only; LineList, SpeedLineDic and the account fields are kept. The
        /// bet token held statically by HttpHelper is wiped too.
        /// </summary>
        public void DefaultOption()
        {
            PTLoginStatus = false;
            LineIndex = -1;
            LoginUrl = "";
            LoginMain = false;
            AnalysisVerifyCode = false;
            IsLoginVR = false;
            bool_0 = false;
            int_0 = 0;
            Expect = "";
            ExpectID = "";
            Prize = "";
            Rebate = "0";
            Token = "";
            PrizeStorage.Clear();
            HttpHelper.BetsTokenKey = HttpHelper.BetsTokenValue = "";
        }

        // 取开奖失败(掉线或连续失败)时重新登录
        public void AgainLoginMain(ConfigurationStatus.LotteryType pType, string pResponseText, int pCount, bool pIsVR)
        {
            // The counter rises on every call and is reset only here on relogin and in
            // DefaultOption. With pCount 3, the third call forces a relogin unless the response
            // already shows a disconnect or bool_0 is set.
            int_0++;
            if (!PTLoginStatus || (!CheckBreakConnect(pResponseText ?? "") && !bool_0 && int_0 < pCount))
            {
                return;
            }
            int_0 = 0;
            string hint = "";
            // Cleared first so VRWebLoginMain sees the VR session as gone and logs in again.
            IsLoginVR = false;
            if (WebLoginMain(Class11.scaccountData_0.PTID, Class11.scaccountData_0.PTPW, ref hint))
            {
                bool_0 = false;
                // The VR login runs only after the main login succeeds.
                if (pIsVR || CheckLotteryIsVR(pType))
                {
                    VRWebLoginMain(pType);
                }
            }
        }

        public bool CheckLotteryIsVR(ConfigurationStatus.LotteryType pType)
        {
            // VR lotteries are recognised only by their enum name starting with "VR".
            return pType.ToString().StartsWith("VR");
        }

        public bool IsBetsMoney1(ConfigurationStatus.SCUnitType pUnitType)
        {
            // 以1元为单位投注的平台
            return this is FBAO || this is GDYL || this is DZYL;
        }

        // 排行按奖金组区分
        public string GetFNPHExtraType()
        {
            return Prize;
        }

        public string GetOtherErrorDic(string pResponseText)
        {
            return vmethod_3(pResponseText);
        }

        // GraphQL 等 JSON 内容用圆括号书写，发送前换回花括号
        public string ReplacePostdataChar(string pPostData)
        {
            // Every parenthesis is swapped, including any inside string values.
            return pPostData.Replace("(", "{").Replace(")", "}");
        }

        // \uXXXX 转义转为文字
        public string IntelligentToText(string pText)
        {
            try
            {
                // A null input gives an empty string; a malformed escape makes Regex.Unescape
                // throw, and the text is then returned unchanged.
                return Regex.Unescape(pText ?? "");
            }
            catch (ArgumentException)
            {
                return pText;
            }
        }

        public abstract string GetBetsLotteryID(ConfigurationStatus.LotteryType pType);
        public abstract bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint);
        public abstract bool BetsMain(List<ConfigurationStatus.SCPlan> planList, ref string pHint);
        public abstract void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo);
        public abstract bool WebLoginMain(string pID, string pW, ref string pHint);
        public abstract string GetIndexLine();
        public abstract string GetIndexCode(ConfigurationStatus.LotteryType pType);
        public abstract string GetBetsLine(ConfigurationStatus.LotteryType pType);
        public abstract string GetAccountsMemLine(ConfigurationStatus.LotteryType pType);

        public abstract string GetLoginLine();
        public abstract string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName);
        public virtual string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false) => GetLine() + "/";
        public virtual string GetQuitPTLine() => GetLoginLine();
        public virtual string GetVRLine() => VRUrl;
        public virtual string GetVRHostUrl() => VRUrl;
        public virtual string vmethod_1() => VRUrl;
        public virtual string GetLineString(string pResponseText) => pResponseText;
        public virtual string GetPTLotteryName(ConfigurationStatus.LotteryType pType) => pType.ToString();
        public virtual string GetPlayString(string playName) => GetPlayMethodID(Class11.configurationStatus_0.Lottery.Type, playName);
        public virtual string GetBetsExpect(string pExpect, string pInfo = "") => pExpect;
        public virtual string GetAppExpect(ConfigurationStatus.LotteryType pType, string pExpect, bool pIsBets = false) => pExpect;
        /// <summary>
        /// [0,2,4] gives "0,2,4". IsSkipRX stays true unless a platform overrides this method.
        /// </summary>
        public virtual string GetRXWZString(List<int> pRXWZ) => pRXWZ == null ? "" : string.Join(",", pRXWZ);
        public virtual bool IsSupportTenThousand(ConfigurationStatus.LotteryType type, string playName) => true;
        /// <summary>
        /// By default a hint counts as disconnected when it contains "登录".
        /// </summary>
        public virtual bool CheckBreakConnect(string pHint) => pHint.Contains("登录");
        public virtual bool CheckReturn(string pResponseText, bool pIsChange) => pResponseText == "投注成功";
        public virtual string GetReturn(string pResponseText) => pResponseText;

        // 投注返回转为提示文字: 各平台覆盖其中一环
        public virtual string vmethod_3(string pResponseText) => GetHint(pResponseText);
        public virtual string GetHint(string pResponseText) => GetBetsHint(pResponseText);
        public virtual string GetBetsHint(string pResponseText) => FormatHintInfo(pResponseText);
        public virtual string FormatHintInfo(string pResponseText) => CheckErrorText(pResponseText);
        public virtual string CheckErrorText(string pResponseText) => ModifyReturnResult(pResponseText);
        /// <summary>
        /// A response that CheckReturn accepts is normalised to "投注成功"; anything else goes through
        /// GetReturn.
        /// </summary>
        public virtual string ModifyReturnResult(string pResponseText) => CheckReturn(pResponseText, false) ? "投注成功" : GetReturn(pResponseText);

        public virtual string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            return string.Join(",", pNumberList.ToArray());
        }

        // 由奖金组 Prize（2元三星直选奖金）推出玩法的2元奖金
        public virtual string GetPrize(ConfigurationStatus.LotteryType pType, string playName)
        {
            // A non-numeric Prize, including an empty one, is passed back unchanged.
            if (!double.TryParse(Prize, out double prize))
            {
                return Prize;
            }
            // For example, Prize 1960 with 三星直选 (odds 1000) gives 1960, and with 二星直选 (odds 100)
            // gives 196; the result is rounded to 4 decimals.
            return Math.Round(prize * GetPlayOdds(Class11.configurationStatus_0.Lottery.Group, playName) / 1000.0, 4).ToString();
        }

        // 玩法一注中奖概率的倒数
        public static double GetPlayOdds(ConfigurationStatus.LotteryGroup pGroup, string playName)
        {
            string nums = "零一二三四五六七八九";
            // Computes n choose k in doubles, one factor at a time; comb(11,3) = 165.
            Func<int, int, double> comb = (n, k) => { double r = 1; for (int i = 1; i <= k; i++) r = r * (n - k + i) / i; return r; };
            if (pGroup == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                var m = Regex.Match(playName, "任选.*?([一二三四五六七八])中");
                if (m.Success)
                {
                    int k = nums.IndexOf(m.Groups[1].Value);
                    // Picking k of 11 numbers when 5 are drawn: 任选二中 gives C(11,2)/C(5,2) = 55/10
                    // = 5.5. For k above 5 all 5 winners must be covered: 任选六中 gives 462/C(6,1) =
                    // 77.
                    return k <= 5 ? comb(11, k) / comb(5, k) : comb(11, k) / comb(6, k - 5);
                }
                int n = playName.Contains("前三") ? 3 : playName.Contains("前二") ? 2 : 1;
                if (playName.Contains("不定位"))
                {
                    // Returned for any 不定位 play, whatever n is.
                    return 11.0 / 3;
                }
                // 组选 ignores order, so 前三组选 gives C(11,3) = 165. Ordered plays multiply by n!,
                // written as 6 for n=3 and n otherwise; 前三直选 gives 990 and 前二直选 gives 110.
                return playName.Contains("组选") ? comb(11, n) : comb(11, n) * (n == 3 ? 6 : n);
            }
            if (pGroup == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                if (playName.Contains("龙虎") || playName.Contains("大小") || playName.Contains("单双"))
                {
                    // Two-way bets on PK10 are treated as even odds.
                    return 2;
                }
                // Name checks run in order, and the result counts ordered cars: 冠亚 or 前二 gives
                // 10×9 = 90, 前三 gives 720, and a single position gives 10.
                int n = playName.Contains("冠亚") || playName.Contains("前二") ? 2 : playName.Contains("前三") ? 3 : playName.Contains("前四") ? 4 : playName.Contains("前五") ? 5 : 1;
                double r = 1;
                for (int i = 0; i < n; i++) r *= 10 - i;
                return r;
            }
            if (playName.Contains("龙虎"))
            {
                // A name containing 新 gives 2, one ending in 和 gives 10, and any other 龙虎 play
                // gives 20/9 ≈ 2.22.
                return playName.Contains("新") ? 2 : playName.EndsWith("和") ? 10 : 20.0 / 9;
            }
            if (playName.Contains("大小单双"))
            {
                return playName.Contains("二大小单双") ? 4 : 2;
            }
            if (playName.Contains("定位胆") || playName.Contains("一星"))
            {
                return 10;
            }
            // The digit count d comes from ordered checks: 五星, 一帆风顺 or 好事成双 give 5; 四 gives 4; 二
            // without 二码 gives 2; everything else gives 3. For example, 后二直选 gives d=2 and odds
            // 100.
            int d = playName.Contains("五星") || playName.Contains("一帆风顺") || playName.Contains("好事成双") ? 5 : playName.Contains("四") ? 4 : playName.Contains("二") && !playName.Contains("二码") ? 2 : 3;
            double all = Math.Pow(10, d);
            if (playName.Contains("不定位") || playName.Contains("一帆风顺") || playName.Contains("好事成双"))
            {
                if (playName.Contains("好事成双"))
                {
                    // Counts 5-digit results where the chosen digit appears at least twice: 100000
                    // − 59049 − 32805 = 8146, so the odds are about 12.28.
                    return all / (all - Math.Pow(9, 5) - 5 * Math.Pow(9, 4));
                }
                int k = playName.Contains("三码") ? 3 : playName.Contains("二码") ? 2 : 1;
                double count = 0;
                // Inclusion–exclusion counts results that contain all k chosen digits. 三星一码 gives
                // 1000 − 729 = 271, about 3.69; 三星二码 gives 1000 − 1458 + 512 = 54, about 18.52.
                for (int i = 0; i <= k; i++) count += (i % 2 == 0 ? 1 : -1) * comb(k, i) * Math.Pow(10 - i, d);
                return all / count;
            }
            var group = Regex.Match(playName, "组选(\\d+)");
            if (group.Success)
            {
                // The number after 组选 is taken as the count of winning arrangements; 五星组选60 gives
                // 100000/60 ≈ 1666.67.
                return all / int.Parse(group.Groups[1].Value);
            }
            if (playName.Contains("组六"))
            {
                return all / 6;
            }
            if (playName.Contains("组三") || playName.Contains("组选"))
            {
                // Two-digit group plays give 100/2 = 50; three-digit 组三 and other 组选 give 1000/3 ≈
                // 333.33.
                return all / (d == 2 ? 2 : 3);
            }
            // A straight play wins with exactly one of the 10^d results.
            return all;
        }

        public virtual void GetSite(ConfigurationStatus.LotteryType pType, string playName = "")
        {
            // By default this only refreshes the account through GetAccountsMem.
            GetAccountsMem(pType, Class11.scaccountData_0);
        }

        public virtual void QuitPT()
        {
            string text = "";
            HttpHelper.GetResponse(ref text, GetQuitPTLine(), "GET", string.Empty, GetIndexLine(), 10000, "UTF-8", true, false, "");
            // Local state is reset whatever the logout request returns.
            DefaultOption();
        }

        public virtual void DoRefreshToken()
        {
            GetAccountsMem(Class11.configurationStatus_0.Lottery.Type, Class11.scaccountData_0);
        }

        public virtual bool VRWebLoginMain(ConfigurationStatus.LotteryType pType)
        {
            // Non-VR lotteries need no VR login; for VR ones, the current IsLoginVR flag is
            // reported.
            return !CheckLotteryIsVR(pType) || IsLoginVR;
        }

        public virtual string LoginLotteryWeb(ConfigurationStatus.LotteryType pType, string pInfo = "")
        {
            string text = "";
            // Returns the raw page body; the request errors are not checked here.
            HttpHelper.GetResponse(ref text, GetLotteryLine(pType, true), "GET", string.Empty, GetIndexLine(), 10000, "UTF-8", true, false, "");
            return text;
        }

        // 没有币种选择的平台返回 null
        public virtual DzylAppBaseResponse GetBalanceTypeDic()
        {
            return null;
        }
    }
}
