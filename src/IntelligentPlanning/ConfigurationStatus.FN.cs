/*
 * Scheme kinds that turn draw history into the numbers to bet next issue, and the records of a
 * scheme ranking entry. Each FNBase subclass implements CountCodes, which maps group keys to code
 * lists for the issue after openDataList[index]. The list is newest first. CountNumber wraps
 * CountCodes with per-group state kept in BetsScheme.ZuKeyDic as ZuKeyData. A group keeps its
 * codes until NeedChange allows new ones, and results come back through CountZuKeyList.
 * Combination kinds gather their child schemes' codes under prefixed keys, and FNZHFNLT picks its
 * current group by replaying results stored in BetsScheme.dictionary_0.
 */
using IntelligentPlanning.CustomControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace IntelligentPlanning
{
    public partial class ConfigurationStatus
    {
        /// <summary>
        /// State of one group (ZuKey) of a BetsScheme, kept in BetsScheme.ZuKeyDic: the list holds the
        /// group's current codes, the fields the results since they were last changed.
        /// </summary>
        public class ZuKeyData : List<string>
        {
            /// <summary>
            /// Issue these codes were last handed out for; null means the group has never been
            /// filled, which forces CountNumber to load codes.
            /// </summary>
            public string Expect;
            /// <summary>
            /// Counted is set once a result for Expect is recorded and cleared when Expect moves
            /// on; LastWin holds that result; JKStarted is only used on the "*" entry, to remember
            /// that monitoring has passed.
            /// </summary>
            public bool Counted, LastWin, JKStarted;
            /// <summary>
            /// LZ and LG are the current runs of wins and losses, Z and G the totals since the
            /// codes last changed (CountNumber zeroes all four on a change); Round is only advanced
            /// on the "*" entry and counts issues on which any group changed.
            /// </summary>
            public int LZ, LG, Z, G, Round;
        }

        /// <summary>Settings every scheme kind has, and the counting of its numbers for the next issue.</summary>
        public abstract class FNBase
        {
            public string PlayType = "";
            public string PlayName = "";
            public SCUnitType Unit;
            public bool BetsJKSelect;
            /// <summary>Monitored pattern, oldest first: 0 a miss, 1 a hit.</summary>
            public string string_3 = "";
            public JKMode jkmode_0;
            public string RXZJ = "";
            public List<int> RXWZList = new List<int>();
            public SchemeMode Mode;
            public int ModeExpect = 1;
            public FBType FBInfo;
            public bool IsBetsZJ = true;
            public SCTimesType BTType;
            public List<string> list_0 = new List<string>();
            public string BTFNName = "";
            public bool VisibleMore;
            public bool ZSBetsSelect1, ZSBetsSelect2, MNBetsSelect1, MNBetsSelect2;
            public string ZSBetsMoney1 = "", ZSBetsMoney2 = "", MNBetsMoney1 = "", MNBetsMoney2 = "";
            public bool bool_0, bool_1;
            public string string_4 = "", string_5 = "";
            public int YLHTID, KSHTID;
            public bool YLStopSelect, KSStopSelect;
            public string string_6 = "", string_7 = "";
            public TimeType BetsTimeType;
            public bool FWBeginSelect, FWEndSelect, DJSSelect;
            public string FWBeginTime = "", FWEndTime = "", DJSTime = "";
            public StopBetsType EndType;

            /// <summary>
            /// One generator shared by all schemes; RandomCodes locks on it because System.Random
            /// is not safe for concurrent use.
            /// </summary>
            private static readonly Random random = new Random();

            public string Play => PlayType + PlayName;
            public virtual string ViewPlay => Play;
            /// <summary>
            /// Parsed on every read, so edits to RXZJ take effect at once; see ParseIntList for the
            /// accepted forms.
            /// </summary>
            public List<int> RXZJList => ParseIntList(RXZJ);

            /// <summary>
            /// A value counts only when its checkbox is on: an unchecked or null value gives "",
            /// and a checked one is trimmed.
            /// </summary>
            private static string Sel(bool pSelect, string pValue) => pSelect && pValue != null ? pValue.Trim() : "";
            public string GetZSBetsMoney1 => Sel(ZSBetsSelect1, ZSBetsMoney1);
            public string GetZSBetsMoney2 => Sel(ZSBetsSelect2, ZSBetsMoney2);
            public string GetMNBetsMoney1 => Sel(MNBetsSelect1, MNBetsMoney1);
            public string GetMNBetsMoney2 => Sel(MNBetsSelect2, MNBetsMoney2);
            public string GetYLHTMoney => Sel(bool_0, string_4);
            public string GetKSHTMoney => Sel(bool_1, string_5);
            public string GetYLStopMoney => Sel(YLStopSelect, string_6);
            public string GetKSStopMoney => Sel(KSStopSelect, string_7);
            /// <summary>
            /// The range times apply only under TimeType.FW and the countdown time only under
            /// TimeType.DJS, so switching the type hides the other settings without clearing them.
            /// </summary>
            public string GetFWBeginTime => Sel(BetsTimeType == TimeType.FW && FWBeginSelect, FWBeginTime);
            public string GetFWEndTime => Sel(BetsTimeType == TimeType.FW && FWEndSelect, FWEndTime);
            public string GetDJSEndTime => Sel(BetsTimeType == TimeType.DJS && DJSSelect, DJSTime);
            public StopBetsType GetEndType => EndType;

            /// <summary>Draws (from the newest) the kind reads for one issue.</summary>
            protected virtual int NeedCount => 1;

            /// <summary>Codes by group for the issue after openDataList[index] (the list is newest first).</summary>
            public abstract Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round);

            /// <summary>
            /// Base kinds have no child schemes; the combination kinds override this and the next
            /// member.
            /// </summary>
            public virtual List<string> GetZHFNNameList(BetsScheme parentScheme) => new List<string>();

            public virtual List<int> GetZHFNZJList(BetsScheme betsScheme) => new List<int>();

            public virtual bool CheckCount(BetsScheme betsScheme, ref string error)
            {
                // Monitoring looks back string_3.Length issues beyond what the kind itself reads,
                // e.g. pattern "101" with NeedCount 1 needs 4 draws.
                int num = string_3.Length + NeedCount;
                // Compares against the count of Class11.list_0, not against the list passed to
                // CountNumber.
                if (Class11.list_0.Count >= num)
                {
                    return true;
                }
                error = $"【{betsScheme.SchemeInfo.Name}】至少需要{num}期开奖数据！";
                return false;
            }

            /// <summary>
            /// The numbers to bet by group. A group keeps its codes until the change rule (Mode) says
            /// otherwise; with monitoring on, nothing is bet until the last results match string_3.
            /// </summary>
            public Dictionary<string, BetsCode> CountNumber(BetsScheme betsScheme, List<OpenData> openDataList, int index)
            {
                Dictionary<string, BetsCode> dictionary = new Dictionary<string, BetsCode>();
                // An out-of-range index yields no groups rather than throwing.
                if (openDataList == null || index < 0 || index >= openDataList.Count)
                {
                    return dictionary;
                }
                string expect = openDataList[index].Expect;
                // The "*" entry holds scheme-wide state (Round, JKStarted) and is never bet;
                // GetZuKeyData creates it on first use.
                ZuKeyData main = GetZuKeyData(betsScheme, "*");
                // Results not yet reported through CountZuKeyList are checked here against the draw
                // that followed the issue they were given for.
                foreach (string key in betsScheme.ZuKeyDic.Keys.ToList())
                {
                    ZuKeyData data = betsScheme.ZuKeyDic[key] as ZuKeyData;
                    if (key != "*" && data != null && data.Expect != null && !data.Counted && data.Expect != expect)
                    {
                        // The history is newest first, so a found position greater than index is
                        // an older issue, and num - 1 is the draw that came right after it.
                        // Example: data.Expect at position 3, index 0 gives the result judged
                        // against openDataList[2].
                        int num = openDataList.FindIndex(t => t.Expect == data.Expect);
                        if (num > index)
                        {
                            CountZuKeyList(key, betsScheme, IsWin(data, openDataList[num - 1]));
                        }
                    }
                }
                // With JKMode.Begin the pattern is checked only until it first matches; in other
                // modes it is checked again on every call.
                if (BetsJKSelect && string_3 != "" && !(main.JKStarted && jkmode_0 == JKMode.Begin))
                {
                    // No groups are returned while the recent results do not match string_3, so
                    // nothing is bet and no group state moves.
                    if (!CheckJK(betsScheme, openDataList, index, main.Round))
                    {
                        return dictionary;
                    }
                    main.JKStarted = true;
                }
                // main.Round is passed so rotating kinds pick the line for the current change
                // count.
                Dictionary<string, List<string>> codes = CountCodes(betsScheme, openDataList, index, main.Round);
                bool changed = false;
                // The union also walks groups that CountCodes no longer returns, so a group that
                // is allowed to change but has no new codes is dropped, while one that may not
                // change keeps betting its old codes.
                foreach (string key in codes.Keys.Union(betsScheme.ZuKeyDic.Keys.Where(t => t != "*")).ToList())
                {
                    ZuKeyData data = GetZuKeyData(betsScheme, key);
                    // NeedChange is consulted only when the issue has moved on, so calling again
                    // for the same issue returns the same codes without changing them a second
                    // time.
                    if (data.Expect == null || (data.Expect != expect && NeedChange(data)))
                    {
                        if (!codes.ContainsKey(key))
                        {
                            betsScheme.ZuKeyDic.Remove(key);
                            continue;
                        }
                        data.Clear();
                        data.AddRange(codes[key]);
                        // Counters restart with the new codes, so run-based rules count only
                        // results of these codes; LastWin is left as it was.
                        data.LZ = data.LG = data.Z = data.G = 0;
                        changed = true;
                    }
                    // Moving Expect on re-arms result checking: Counted false lets the loop above
                    // judge this issue once the next draw arrives.
                    if (data.Expect != expect)
                    {
                        data.Counted = false;
                        data.Expect = expect;
                    }
                    // A copy of the group's list goes out, so later changes to the ZuKeyData do
                    // not alter bets already issued.
                    dictionary[key] = new BetsCode(new List<string>(data));
                }
                if (changed)
                {
                    // Round grows at most by one per call, however many groups changed.
                    main.Round++;
                }
                return dictionary;
            }

            /// <summary>Records a group's result for the change rule.</summary>
            public void CountZuKeyList(string zuKey, BetsScheme betsScheme, bool isWin)
            {
                // Creates the group if absent, so a result for an unknown key starts a fresh
                // ZuKeyData.
                ZuKeyData data = GetZuKeyData(betsScheme, zuKey);
                data.Counted = true;
                data.LastWin = isWin;
                // A win lengthens the win run and ends the loss run; a loss does the opposite;
                // totals only grow until the next change.
                if (isWin)
                {
                    data.LZ++;
                    data.Z++;
                    data.LG = 0;
                }
                else
                {
                    data.LG++;
                    data.G++;
                    data.LZ = 0;
                }
            }

            private bool NeedChange(ZuKeyData data)
            {
                // A ModeExpect of 0 or below behaves as 1, e.g. LGNHH with ModeExpect 0 changes
                // after any single loss.
                int num = Math.Max(1, ModeExpect);
                switch (Mode)
                {
                    // Condition: at least one loss since the last change and the latest result a
                    // loss.
                    case SchemeMode.GHHH: return data.G > 0 && !data.LastWin;
                    // Condition: at least one win since the last change and the latest result a
                    // win.
                    case SchemeMode.ZHHH: return data.Z > 0 && data.LastWin;
                    // Example: with ModeExpect 3 this changes only after three losses in a row; a
                    // win in between resets LG.
                    case SchemeMode.LGNHH: return data.LG >= num;
                    case SchemeMode.LZNHH: return data.LZ >= num;
                    // Counts losses in total since the last change, whether in a row or not.
                    case SchemeMode.LJGNHH: return data.G >= num;
                    case SchemeMode.LJZNHH: return data.Z >= num;
                    // Either of two conditions: the latest result a win, or a loss run of at least
                    // num.
                    case SchemeMode.ZHHGNHH: return (data.Z > 0 && data.LastWin) || data.LG >= num;
                    case SchemeMode.GHHZNHH: return (data.G > 0 && !data.LastWin) || data.LZ >= num;
                    case SchemeMode.NoChange: return false;
                    // Any mode not listed changes the codes on every new issue.
                    default: return true;
                }
            }

            /// <summary>Whether the first group's codes of the last string_3.Length issues hit as the pattern says.</summary>
            private bool CheckJK(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                int length = string_3.Length;
                // Needs length draws older than index; with too little history the pattern counts
                // as unmatched and betting waits.
                if (index + length >= openDataList.Count)
                {
                    return false;
                }
                StringBuilder stringBuilder = new StringBuilder();
                // Walks oldest to newest so the built string lines up with string_3, which is
                // stored oldest first. Example: length 3, index 0 computes codes from draws 3, 2
                // and 1 and judges them against draws 2, 1 and 0.
                for (int i = index + length; i > index; i--)
                {
                    // Only the first group is judged, and with the scheme's own settings, so a
                    // multi-group kind is monitored by one group alone.
                    List<string> list = CountCodes(betsScheme, openDataList, i, round).Values.FirstOrDefault();
                    // An issue with no codes counts as a miss ('0').
                    stringBuilder.Append(list != null && IsWin(list, openDataList[i - 1]) ? '1' : '0');
                }
                return stringBuilder.ToString() == string_3;
            }

            protected bool IsWin(List<string> codeList, OpenData openData) => IsWin(PlayType, PlayName, RXWZList, RXZJList, codeList, openData);

            public static bool IsWin(string playType, string playName, List<int> rxwzList, List<int> rxzjList, List<string> codeList, OpenData openData)
            {
                // An empty or null code list never wins, so the Class1 checks are never reached
                // with nothing to check.
                if (codeList == null || codeList.Count == 0)
                {
                    return false;
                }
                string play = playType + playName;
                string text = "";
                // The win decision comes from Class1.smethod_297 applied to the number
                // Class1.VerificationCode returns for these codes and this draw, together with the
                // play and rxzjList.
                int num = Class1.VerificationCode(play, Class1.smethod_293(playType, playName, rxwzList, codeList), openData.CodeList, codeList, ref text, out string _);
                return Class1.smethod_297(num, play, rxzjList);
            }

            protected static ZuKeyData GetZuKeyData(BetsScheme betsScheme, string key)
            {
                // A stored entry that is a plain List<string> rather than ZuKeyData is replaced by
                // an empty ZuKeyData, so its codes are discarded.
                ZuKeyData data = betsScheme.ZuKeyDic.TryGetValue(key, out List<string> list) ? list as ZuKeyData : null;
                if (data == null)
                {
                    betsScheme.ZuKeyDic[key] = data = new ZuKeyData();
                }
                return data;
            }

            /// <summary>Gives every new group bet index 0.</summary>
            public static void AddFNBTIndex(Dictionary<string, BetsCode> betsCodeDic, Dictionary<string, int> fnBTIndexDic)
            {
                foreach (string key in betsCodeDic.Keys)
                {
                    // Existing indexes are kept, so a group that continues keeps its position in
                    // the multiplier sequence.
                    if (!fnBTIndexDic.ContainsKey(key))
                    {
                        fnBTIndexDic[key] = 0;
                    }
                }
            }

            /// <summary>The issue of a carried group key ("0-20240101001" gives "20240101001"), else "".</summary>
            public static string GetExpectZuKey(string key)
            {
                // Only the first '-' splits the key, so everything after it is returned, later
                // dashes included.
                int num = key.IndexOf('-');
                return num < 0 ? "" : key.Substring(num + 1);
            }

            /// <summary>"1-3,5" gives 1,2,3,5.</summary>
            public static List<int> ParseIntList(string value)
            {
                List<int> list = new List<int>();
                foreach (string text in SplitCodes(value))
                {
                    // Examples: "2-4" adds 2, 3, 4; "4-2" adds nothing, since the loop never runs;
                    // "-1" splits into "" and "1", fails as a range, then parses whole as -1; "a"
                    // is skipped.
                    string[] array = text.Split('-');
                    if (array.Length == 2 && int.TryParse(array[0], out int num) && int.TryParse(array[1], out int num2))
                    {
                        for (int i = num; i <= num2; i++)
                        {
                            list.Add(i);
                        }
                    }
                    else if (int.TryParse(text, out num))
                    {
                        list.Add(num);
                    }
                }
                return list;
            }

            /// <summary>
            /// Splits on ASCII and full-width commas as well as spaces, tabs and line breaks,
            /// dropping empty parts; null becomes an empty list.
            /// </summary>
            public static List<string> SplitCodes(string value) => (value ?? "").Split(new char[] { ',', '，', ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            /// <summary>
            /// Lines are trimmed and blank ones dropped, so line positions count non-blank lines
            /// only.
            /// </summary>
            public static List<string> SplitLines(string value) => (value ?? "").Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim()).Where(t => t != "").ToList();

            /// <summary>Bet text in the form the editors store it, as the play's code list.</summary>
            public static List<string> ParseBets(string value, string playType, string playName)
            {
                PlayBase playBase = Class1.smethod_289(playType, playName);
                // With an unknown play or blank text the value is only split, so blank text gives
                // an empty list.
                if (playBase == null || string.IsNullOrWhiteSpace(value))
                {
                    return SplitCodes(value);
                }
                string text = "";
                // The text is reformatted by Class1.smethod_144 and then validated for the play's
                // code count; a null result becomes an empty list, so callers never receive null.
                return Class1.BetContentValidate(Class1.smethod_144(value, playBase, true), playBase.CodeCount, playBase.Play, ref text) ?? new List<string>();
            }

            /// <summary>
            /// Uses the scheme's own play, so bet text must be written in that play's format.
            /// </summary>
            protected List<string> ParseBets(string value) => ParseBets(value, PlayType, PlayName);

            /// <summary>Position in CodeList that a one-position play (万位, 亚军, ...) bets on.</summary>
            public static int GetPosition(string play)
            {
                string[] array = { "万位", "千位", "百位", "十位", "个位" };
                string[] array2 = { "冠军", "亚军", "第三名", "第四名", "第五名", "第六名", "第七名", "第八名", "第九名", "第十名" };
                // Names are tried in order and the first match wins; the five position names share
                // indexes 0 to 4 with the first five rankings. Example: "个位" gives 4, "第十名" gives
                // 9, and a play naming neither gives 0.
                for (int i = 0; i < array2.Length; i++)
                {
                    if ((i < array.Length && play.Contains(array[i])) || play.Contains(array2[i]))
                    {
                        return i;
                    }
                }
                return 0;
            }

            protected int Position => GetPosition(Play);

            /// <summary>Every code seen in the history, in order.</summary>
            protected static List<string> AllCodes(List<OpenData> openDataList) => openDataList.SelectMany(t => t.CodeList).Distinct().OrderBy(t => t).ToList();

            protected static string CodeAt(OpenData openData, int position)
            {
                List<string> codeList = openData.CodeList;
                // A position beyond the draw's codes gives "", which matches no configured code.
                return position < codeList.Count ? codeList[position] : "";
            }

            /// <summary>
            /// Numeric text compares by value, so "05" and "5" are the same code; other text must
            /// match exactly.
            /// </summary>
            protected static bool SameCode(string code1, string code2) => code1 == code2 || (int.TryParse(code1, out int num) && int.TryParse(code2, out int num2) && num == num2);

            protected static List<string> RandomCodes(List<string> list, int count)
            {
                lock (random)
                {
                    // Shuffles by random keys and takes at least one code; a count above the list
                    // size gives the whole list in shuffled order.
                    return list.OrderBy(t => random.Next()).Take(Math.Max(1, count)).ToList();
                }
            }

            protected static Dictionary<string, List<string>> One(List<string> list)
            {
                Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
                // No codes means no group at all, so CountNumber bets nothing new for that issue.
                if (list != null && list.Count > 0)
                {
                    dictionary["0"] = list;
                }
                return dictionary;
            }

            /// <summary>The codes of a combination scheme's children, by "child_group".</summary>
            protected Dictionary<string, List<string>> CountZHFNCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
                // For FNZHFNLT the names depend on the group in turn, so the children change as
                // results come in.
                foreach (string name in GetZHFNNameList(betsScheme))
                {
                    if (Class11.scaccountData_0.SchemeDic.ContainsKey(name))
                    {
                        Scheme scheme = Class11.scaccountData_0.SchemeDic[name];
                        // Skipped are names missing from SchemeDic, schemes whose Boolean_0 is
                        // set, and schemes without a kind.
                        if (!scheme.Boolean_0 && scheme.fnbase_0 != null)
                        {
                            // Children are counted with the parent's scheme and Round, so their
                            // group state and rotation follow the parent, not their own.
                            foreach (KeyValuePair<string, List<string>> keyValuePair in scheme.fnbase_0.CountCodes(betsScheme, openDataList, index, round))
                            {
                                // Keys become "name_childKey", e.g. "A_0", so groups of different
                                // children never collide.
                                dictionary[name + "_" + keyValuePair.Key] = keyValuePair.Value;
                            }
                        }
                    }
                }
                return dictionary;
            }
        }

        /// <summary>开某投某: when the newest draw shows one of KCValue at position KCIndex, bet BetsValue.</summary>
        public class FNKMTM : FNBase
        {
            public int KCIndex;
            public string KCValue = "";
            public string BetsValue = "";

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                // Only the newest draw at index is checked; KCIndex picks the position within its
                // codes.
                string code = CodeAt(openDataList[index], KCIndex);
                // No match returns no group, which means no bet this issue; the bet text is parsed
                // for the scheme's play.
                return One(SplitCodes(KCValue).Any(t => SameCode(t, code)) ? ParseBets(BetsValue) : null);
            }
        }

        /// <summary>高级开某投某: one rule a line, "opened codes=bet numbers", each its own group; a rule fires when one of its codes showed at KCIndex in the last KCExpect draws.</summary>
        public class FNGJKMTM : FNBase
        {
            public int KCIndex;
            public int KCExpect = 1;
            public string GJKMTMValue = "";

            /// <summary>
            /// The lookback window is the kind's own history need, so CheckCount asks for KCExpect
            /// draws plus the monitoring length.
            /// </summary>
            protected override int NeedCount => Math.Max(1, KCExpect);

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
                // Codes at KCIndex from the newest KCExpect draws, e.g. KCExpect 2 with draws
                // showing "3" then "7" gives ["3", "7"].
                List<string> codes = openDataList.Skip(index).Take(Math.Max(1, KCExpect)).Select(t => CodeAt(t, KCIndex)).ToList();
                List<string> lines = SplitLines(GJKMTMValue);
                for (int i = 0; i < lines.Count; i++)
                {
                    // Lines without exactly one '=' are ignored.
                    string[] array = lines[i].Split('=');
                    // Example: with codes ["3", "7"], the line "1,3=5,6" fires because 3 is among
                    // the opened codes.
                    if (array.Length == 2 && SplitCodes(array[0]).Any(t => codes.Any(c => SameCode(t, c))))
                    {
                        List<string> list = ParseBets(array[1]);
                        if (list.Count > 0)
                        {
                            // The key is the line's position among non-blank lines, so inserting a
                            // line shifts the keys of the lines below it.
                            dictionary[i.ToString()] = list;
                        }
                    }
                }
                return dictionary;
            }
        }

        /// <summary>轮换开某投某: like KMTM, but each change of numbers bets the next line of LHKMTMValue.</summary>
        public class FNLHKMTM : FNBase
        {
            public int KCIndex;
            public string KCValue = "";
            public string LHKMTMValue = "";

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                string code = CodeAt(openDataList[index], KCIndex);
                List<string> lines = SplitLines(LHKMTMValue);
                // With no lines or no matching code the kind returns no group.
                bool flag = lines.Count > 0 && SplitCodes(KCValue).Any(t => SameCode(t, code));
                return One(flag ? ParseBets(lines[round % lines.Count]) : null);
            }
        }

        /// <summary>The opened-number side of a CJKMTM scheme: its own play, positions and numbers.</summary>
        public class CJKMTM
        {
            public string CJKMTMKCPlayType = "";
            public string CJKMTMKCPlayName = "";
            public string CJKMTMKCRXZJ = "";
            public List<int> CJKMTMKCRXWZList = new List<int>();
            public string CJKMTMKCValue = "";
            public string CJKMTMBetsValue = "";
        }

        /// <summary>超级开某投某: when the newest draw hits CJKMTMKCValue under the KC play, bet CJKMTMBetsValue.</summary>
        public class FNCJKMTM : FNBase
        {
            public CJKMTM cjkmtm_0 = new CJKMTM();

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                CJKMTM c = cjkmtm_0;
                // The KC numbers are parsed for the KC play, not for the scheme's betting play.
                List<string> list = ParseBets(c.CJKMTMKCValue, c.CJKMTMKCPlayType, c.CJKMTMKCPlayName);
                // The KC side counts as met when those numbers would have won on the newest draw
                // under the KC play's position and count settings.
                bool flag = IsWin(c.CJKMTMKCPlayType, c.CJKMTMKCPlayName, c.CJKMTMKCRXWZList, ParseIntList(c.CJKMTMKCRXZJ), list, openDataList[index]);
                return One(flag ? ParseBets(c.CJKMTMBetsValue) : null);
            }
        }

        /// <summary>遗漏出号: the YLCount codes of the play's position missing longest (YLType 0) or shortest (1).</summary>
        public class FNYLCH : FNBase
        {
            public int YLType;
            public int YLCount = 5;

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                // Only draws from index onward are used, so counting for an older issue ignores
                // later draws.
                List<OpenData> list = openDataList.Skip(index).ToList();
                int position = Position;
                Func<string, int> omission = c =>
                {
                    // Omission is how many draws back the code last showed at the position; a code
                    // never seen gets the full list length, ranking it longest missing.
                    int num = list.FindIndex(t => CodeAt(t, position) == c);
                    return num < 0 ? list.Count : num;
                };
                List<string> codes = AllCodes(list);
                // Ties keep the string order of AllCodes since LINQ ordering is stable; at least
                // one code is taken.
                codes = (YLType == 0 ? codes.OrderByDescending(omission) : codes.OrderBy(omission)).Take(Math.Max(1, YLCount)).ToList();
                // The chosen codes are returned in string order, not in omission order.
                codes.Sort();
                return One(codes);
            }
        }

        /// <summary>冷热温出号: by how often each code showed at the play's position in the last LRWExpect draws, the hottest (LRWType 0), middle (1) or coldest (2) LRWCount codes.</summary>
        public class FNLRWCH : FNBase
        {
            public int LRWExpect = 30;
            public int LRWType;
            public int LRWCount = 5;

            protected override int NeedCount => Math.Max(1, LRWExpect);

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                int position = Position;
                // Counts frequencies in the window only, but candidates come from the whole
                // history, so codes unseen in the window rank coldest with count 0.
                List<string> list = openDataList.Skip(index).Take(Math.Max(1, LRWExpect)).Select(t => CodeAt(t, position)).ToList();
                // Ties in frequency fall back to string order, so the result is repeatable.
                List<string> codes = AllCodes(openDataList).OrderByDescending(c => list.Count(t => t == c)).ThenBy(c => c).ToList();
                int count = Math.Min(Math.Max(1, LRWCount), codes.Count);
                // Example: 10 candidate codes, count 4: type 0 starts at 0, type 1 at (10 - 4) / 2
                // = 3, any other type at 6.
                int start = LRWType == 0 ? 0 : (LRWType == 1 ? (codes.Count - count) / 2 : codes.Count - count);
                List<string> result = codes.Skip(start).Take(count).ToList();
                result.Sort();
                return One(result);
            }
        }

        /// <summary>随机出号: SJCount numbers drawn at random from the play's full set.</summary>
        public class FNSJCH : FNBase
        {
            public int SJCount = 5;

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                PlayBase playBase = Class1.smethod_289(PlayType, PlayName);
                // The positional branch builds a single bet entry per position rather than
                // choosing among whole codes.
                if (playBase != null && Class1.smethod_258(Play))
                {
                    // Positional play: one entry per position, each a string of random digits.
                    List<string> digits = Class1.smethod_247(CombinaType.ZX, 1, -1, -1);
                    List<string> list = new List<string>();
                    for (int i = 0; i < Math.Max(1, playBase.CodeCount); i++)
                    {
                        // Each entry joins SJCount different entries of the list, sorted, into one
                        // string.
                        list.Add(string.Concat(RandomCodes(digits, SJCount).OrderBy(t => t)));
                    }
                    return One(list);
                }
                // Otherwise the candidate set comes from Class1 for the play's combination type
                // and code count.
                List<string> all = playBase == null ? null : Class1.smethod_247(Class1.smethod_373(Play), playBase.CodeCount, -1, -1);
                if (all == null || all.Count == 0)
                {
                    // When that set is empty or the play is unknown, codes seen in the history are
                    // the candidates.
                    all = AllCodes(openDataList);
                }
                List<string> result = RandomCodes(all, SJCount);
                result.Sort();
                return One(result);
            }
        }

        /// <summary>定码轮换: one set of numbers a line; each change of numbers bets the next line.</summary>
        public class FNDMLH : FNBase
        {
            public string DMLHValue = "";

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                List<string> lines = SplitLines(DMLHValue);
                // Same rotation as FNLHKMTM but unconditional; with no lines there is no group.
                return One(lines.Count == 0 ? null : ParseBets(lines[round % lines.Count]));
            }
        }

        /// <summary>高级定码轮换: lines "numbers|N"; a line is bet for N changes (1 without "|N") before the next one.</summary>
        public class FNGJDMLH : FNBase
        {
            public string GJDMLHValue = "";

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                List<KeyValuePair<string, int>> list = SplitLines(GJDMLHValue).Select(t =>
                {
                    int num = t.LastIndexOf('|');
                    // A missing or unparsable count gives 0, which Math.Max turns into 1;
                    // LastIndexOf lets the numbers part itself contain '|'.
                    int.TryParse(num < 0 ? "1" : t.Substring(num + 1), out int count);
                    return new KeyValuePair<string, int>(num < 0 ? t : t.Substring(0, num), Math.Max(1, count));
                }).ToList();
                // Each line weighs at least 1, so total is 0 only when there are no lines.
                int total = list.Sum(t => t.Value);
                if (total == 0)
                {
                    return One(null);
                }
                // Example: lines "1,2|2" and "3" give total 3; round 4 leaves 1, under 2, so the
                // first line; round 5 leaves 2, passes the first and lands on the second.
                int rest = round % total;
                foreach (KeyValuePair<string, int> keyValuePair in list)
                {
                    if (rest < keyValuePair.Value)
                    {
                        return One(ParseBets(keyValuePair.Key));
                    }
                    rest -= keyValuePair.Value;
                }
                return One(null);
            }
        }

        /// <summary>固定取码: the same numbers every issue.</summary>
        public class FNGDQM : FNBase
        {
            public string GDQMValue = "";

            /// <summary>
            /// Parsed every issue, so edits apply at once; blank text gives no group.
            /// </summary>
            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round) => One(ParseBets(GDQMValue));
        }

        /// <summary>
        /// 外接计划: numbers from an external plan, a text file or http address whose last line is
        /// "issue:numbers" or "numbers". A line for an issue already drawn gives an empty list.
        /// </summary>
        public class FNWJJH : FNBase
        {
            public string WJJHPath = "";

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                // Group "0" is always present, empty until a line is accepted, so a failed or
                // stale read still yields a group, with no codes.
                Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>> { ["0"] = new List<string>() };
                try
                {
                    string text;
                    // Addresses starting with "http" are fetched, anything else is read as a UTF-8
                    // file path.
                    if (WJJHPath.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                    {
                        using (WebClient webClient = new WebClient { Encoding = Encoding.UTF8 })
                        {
                            text = webClient.DownloadString(WJJHPath);
                        }
                    }
                    else
                    {
                        text = File.ReadAllText(WJJHPath, Encoding.UTF8);
                    }
                    // Only the last non-blank line counts; earlier lines are ignored.
                    string line = SplitLines(text).LastOrDefault() ?? "";
                    // Both the ASCII and the full-width colon separate the issue from the numbers;
                    // without either, num is -1 and the whole line is the numbers.
                    int num = line.IndexOfAny(new char[] { ':', '：' });
                    // Issues are compared ordinally as text, so equal-length issues compare in
                    // order. Example: newest draw "1005" rejects "1005:1,2" but accepts
                    // "1006:1,2".
                    if (num >= 0 && string.CompareOrdinal(line.Substring(0, num).Trim(), openDataList[index].Expect) <= 0)
                    {
                        return dictionary;
                    }
                    dictionary["0"] = ParseBets(line.Substring(num + 1));
                }
                catch (Exception)
                {
                }
                // Any read or parse failure leaves the empty group "0" in place.
                return dictionary;
            }
        }

        /// <summary>足迹出号: the first ZJCount different codes the play's position showed (all, even or odd issues only), or the rest (IsAntiSet).</summary>
        public class FNZJCH : FNBase
        {
            public ZJCHType zjchType;
            public string ZJCount = "";
            public bool IsAntiSet;
            public string ZJCode = "";

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round)
            {
                // A count that is not a whole number gives no group for this issue.
                if (!int.TryParse(ZJCount, out int _))
                {
                    return One(null);
                }
                // Passes only draws from index onward, newest first, with the play's position.
                return One(FNZJCHLine.GetPlanValue(this, openDataList.GetRange(index, openDataList.Count - index), Position));
            }
        }

        /// <summary>One scheme of a combination (组合方案出号).</summary>
        public class ZHFNCH
        {
            public string FNName = "";

            public ZHFNCH()
            {
            }

            public ZHFNCH(string pFNName)
            {
                FNName = pFNName;
            }

            /// <summary>
            /// Copies the name so the copy can be edited without touching the original.
            /// </summary>
            public ZHFNCH(ZHFNCH pInfo)
            {
                FNName = pInfo.FNName;
            }
        }

        /// <summary>组合方案出号: its schemes bet together; the combination wins when the number of winning schemes is in ZHFNCHZJ (empty: all).</summary>
        public class FNZHFNCH : FNBase
        {
            public string ZHFNCHZJ = "";
            public List<ZHFNCH> ZHFNCHValueList = new List<ZHFNCH>();

            /// <summary>
            /// Shows the child scheme names instead of a play.
            /// </summary>
            public override string ViewPlay => string.Join(",", ZHFNCHValueList.Select(t => t.FNName));

            public override List<string> GetZHFNNameList(BetsScheme parentScheme) => ZHFNCHValueList.Select(t => t.FNName).ToList();

            /// <summary>
            /// Without a ZHFNCHZJ setting, only all schemes winning counts as a win.
            /// </summary>
            public override List<int> GetZHFNZJList(BetsScheme betsScheme) => ZHFNLT.GetZJList(ZHFNCHZJ, ZHFNCHValueList.Count);

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round) => CountZHFNCodes(betsScheme, openDataList, index, round);
        }

        /// <summary>One group (局) of a 组合方案轮投: its schemes, the win rule, and the group to go to after a win or a loss.</summary>
        public class ZHFNLT
        {
            public int ID = 1;
            /// <summary>The group's scheme names, comma-joined.</summary>
            public string FNName = "";
            public string ZJ = "";
            public int YesAfter = 1;
            public int NoAfter = 1;

            public ZHFNLT()
            {
            }

            /// <summary>
            /// A new group points to itself after both a win and a loss, so it repeats until the
            /// targets are set.
            /// </summary>
            public ZHFNLT(int pID)
            {
                ID = pID;
                YesAfter = NoAfter = pID;
            }

            public ZHFNLT(ZHFNLT pInfo)
            {
                ID = pInfo.ID;
                FNName = pInfo.FNName;
                ZJ = pInfo.ZJ;
                YesAfter = pInfo.YesAfter;
                NoAfter = pInfo.NoAfter;
            }

            /// <summary>
            /// Split like bet codes, so commas, spaces and line breaks all separate names.
            /// </summary>
            public List<string> FNNameList => FNBase.SplitCodes(FNName);

            public static List<int> GetZJList(string pZJ, int pCount)
            {
                List<int> list = FNBase.ParseIntList(pZJ);
                // Example: "2-3" means 2 or 3 winning schemes count as a win; an empty setting
                // gives just pCount, all schemes.
                return list.Count > 0 ? list : new List<int> { pCount };
            }
        }

        /// <summary>组合方案轮投: one group bets at a time; after each issue the group moves to YesAfter or NoAfter by its result.</summary>
        public class FNZHFNLT : FNBase
        {
            public List<ZHFNLT> ZHFNLTValueList = new List<ZHFNLT>();

            public override string ViewPlay => string.Join(",", ZHFNLTValueList.Select(t => t.ID + ":" + t.FNName));

            /// <summary>The group in turn: from the first, moved by each issue's result in dictionary_0 except the newest pSkip ones.</summary>
            private ZHFNLT GetCurrent(BetsScheme betsScheme, int pSkip)
            {
                // Always replays from the first group, so the group in turn is derived, never
                // stored.
                ZHFNLT current = ZHFNLTValueList.FirstOrDefault();
                // Issues are replayed in ordinal order of their keys; the values are the numbers
                // of winning schemes per issue.
                List<string> list = betsScheme.dictionary_0.Keys.OrderBy(t => t, StringComparer.Ordinal).ToList();
                // pSkip leaves out the newest entries; if it exceeds the count, Take gets a
                // negative count and replays nothing.
                foreach (string expect in list.Take(list.Count - pSkip))
                {
                    if (current == null)
                    {
                        break;
                    }
                    bool flag = ZHFNLT.GetZJList(current.ZJ, current.FNNameList.Count).Contains(betsScheme.dictionary_0[expect]);
                    int id = flag ? current.YesAfter : current.NoAfter;
                    // A target ID missing from the list keeps the current group.
                    current = ZHFNLTValueList.FirstOrDefault(t => t.ID == id) ?? current;
                }
                return current;
            }

            public override List<string> GetZHFNNameList(BetsScheme parentScheme) => GetCurrent(parentScheme, 0)?.FNNameList ?? new List<string>();

            public override List<int> GetZHFNZJList(BetsScheme betsScheme)
            {
                // Skipping the newest result gives the group that was in turn when that result was
                // bet, so its win rule is the one applied to it.
                ZHFNLT current = GetCurrent(betsScheme, 1);
                return current == null ? new List<int>() : ZHFNLT.GetZJList(current.ZJ, current.FNNameList.Count);
            }

            public override Dictionary<string, List<string>> CountCodes(BetsScheme betsScheme, List<OpenData> openDataList, int index, int round) => CountZHFNCodes(betsScheme, openDataList, index, round);
        }

        /// <summary>Plans and money of one issue of shared bets.</summary>
        public class FNPHRange
        {
            public int FNCount;
            public double BetsMoney;

            public FNPHRange(int pFNCount, double pBetsMoney)
            {
                FNCount = pFNCount;
                BetsMoney = pBetsMoney;
            }
        }

        /// <summary>One entry of the scheme ranking (方案排行) the program's server keeps.</summary>
        public class FNPH
        {
            public string AppName = "", PTName = "", UserID = "", PTID = "", Password = "", LotteryName = "", LotteryID = "", LastExpect = "";
            public string FNCountRange = "", BetsMoneyRange = "", BetsGain = "", BetsMoney = "", MaxLZ = "", MaxLG = "", BetsCount = "", ZQL = "";
            /// <summary>Simulated gain and money.</summary>
            public string string_0 = "", string_1 = "";
            public bool IsFavorite;
            public double SortBetsGain, SortMNBetsGain, SortZQL;
            public string PMNum = "";
            public Color BackColor;

            public FNPH()
            {
            }

            /// <summary>The ranking entry of a run of shared bets: its ranges per issue and the totals of its settled plans.</summary>
            public FNPH(AutoBets autoBets)
            {
                AppName = Class11.scaccountData_0.AppName;
                PTName = Class11.ptbase_0.PTName;
                PTID = Class11.ptbase_0.PTID;
                UserID = Class11.scaccountData_0.SendUserID;
                LotteryName = autoBets.LotteryName;
                LotteryID = autoBets.LotteryID;
                LastExpect = autoBets.Expect;
                List<FNPHRange> ranges = autoBets.dictionary_0.Values.ToList();
                if (ranges.Count > 0)
                {
                    FNCountRange = ranges.Min(t => t.FNCount) + "-" + ranges.Max(t => t.FNCount);
                    BetsMoneyRange = ranges.Min(t => t.BetsMoney) + "-" + ranges.Max(t => t.BetsMoney);
                }
                // Only settled, uncancelled plans count; real and simulated plans are then split
                // by CheckMN.
                List<SCPlan> list = autoBets.PlanList.Where(t => !t.CheckPlanIsWait() && !t.IsCancel).ToList();
                List<SCPlan> real = list.Where(t => !t.CheckMN("", true)).ToList();
                List<SCPlan> mn = list.Where(t => t.CheckMN("", true)).ToList();
                BetsGain = real.Sum(t => t.Gain).ToString("0.###");
                BetsMoney = real.Sum(t => t.TotalMoney).ToString("0.###");
                string_0 = mn.Sum(t => t.Gain).ToString("0.###");
                string_1 = mn.Sum(t => t.TotalMoney).ToString("0.###");
                int lz = 0, lg = 0, maxLZ = 0, maxLG = 0;
                // Runs follow the plans' list order. Example: win, win, loss, win gives MaxLZ 2
                // and MaxLG 1.
                foreach (SCPlan plan in list)
                {
                    lz = plan.IsWin ? lz + 1 : 0;
                    lg = plan.IsWin ? 0 : lg + 1;
                    maxLZ = Math.Max(maxLZ, lz);
                    maxLG = Math.Max(maxLG, lg);
                }
                MaxLZ = maxLZ.ToString();
                MaxLG = maxLG.ToString();
                BetsCount = list.Count.ToString();
                // The rate is wins over settled plans, e.g. 7 of 10 gives "70%"; with no plans it
                // is "0%".
                ZQL = (list.Count == 0 ? 0.0 : 100.0 * list.Count(t => t.IsWin) / list.Count).ToString("0.##") + "%";
            }

            /// <summary>
            /// One entry per app, platform, user and lottery.
            /// </summary>
            public string FNPHKey => $"{AppName}_{PTID}_{UserID}_{LotteryID}";

            /// <summary>The user ID shown with its middle hidden.</summary>
            public string ViewUserID => UserID.Length <= 4 ? UserID : UserID.Substring(0, 2) + "***" + UserID.Substring(UserID.Length - 2);

            /// <summary>The text the ranking search matches.</summary>
            public string String_0 => $"{ViewUserID} {LotteryName} {PTName}";
        }
    }
}
