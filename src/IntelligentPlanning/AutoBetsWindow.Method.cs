/*
 * Settles waiting bet plans against the opened draw data, applies the auto-betting stop and
 * restart rules, and handles the form's option checkboxes, play-table loading and scheme-control
 * routing. method_103 walks every AutoBets in dictionary_1 and calls method_104 on each waiting
 * SCPlan. That fills in the plan's gain and money and adds per-scheme totals on the last plan.
 * method_103 then uses those totals to test the profit, drawdown, win-count, per-scheme and BD
 * rules, which call method_1 or method_0. A GBQKCK or BDQKCK hit stops the walk and resets the
 * AutoBets returned by GetAutoBets(""), while method_108, method_109 and method_110 route a Scheme
 * to the FN_ control matching its FNCHType.
 */
using DevExpress.XtraCharts;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Runs one settlement pass and does nothing when method_45(false) returns false. For each
        /// AutoBets the steps run in a fixed order: settle plans, count combined-scheme wins, run
        /// YLHTMain, then test each stop rule against the fresh totals. The win counting must
        /// follow plan settlement, because method_104 fills the dictionary_0 win counts that the
        /// counting loop reads.
        /// </summary>
        private void method_103()
        {
            if (!this.method_45(false))
            {
                return;
            }
            // num keeps the overall gain of the AutoBets that met a GBQKCK threshold. flag marks
            // that hit and flag2 marks a BDQKCK hit; both are read after the walk.
            double num = 0.0;
            bool flag = false;
            bool flag2 = false;
            foreach (string current in this.dictionary_1.Keys)
            {
                ConfigurationStatus.AutoBets autoBets = this.dictionary_1[current];
                // Both per-pass totals start from zero here and are rebuilt by method_104 and the
                // combined-scheme loop below, so they only reflect the newest opened expect of
                // this pass.
                autoBets.LastExpectFNZJCount = 0;
                autoBets.double_0 = 0.0;
                for (int i = 0; i < autoBets.PlanList.Count; i++)
                {
                    ConfigurationStatus.SCPlan sCPlan = autoBets.PlanList[i];
                    string planFNName = sCPlan.FNName;
                    // A plan with no scheme name, or with a name missing from BetsSchemeDic, gets
                    // a null scheme, which method_104 hands on to Class1.smethod_295.
                    ConfigurationStatus.BetsScheme betsScheme3 = (planFNName != null && autoBets.BetsSchemeDic.ContainsKey(planFNName)) ? autoBets.BetsSchemeDic[planFNName] : null;
                    // The && chain short-circuits. method_104 runs only for plans whose
                    // CheckPlanIsWait is true. CountAutoTimes is skipped when settlement returned
                    // false or when CheckPlanStringIsNoOpen or CheckPlanStringIsTXFFCCH flags the
                    // plan.
                    if (sCPlan.CheckPlanIsWait() && this.method_104(autoBets, betsScheme3, sCPlan, false) && !sCPlan.CheckPlanStringIsNoOpen() && !sCPlan.CheckPlanStringIsTXFFCCH())
                    {
                        autoBets.CountAutoTimes(sCPlan);
                    }
                }
                // Iterates a key list built by Class1.smethod_187 rather than the dictionary
                // itself, and reads each entry back by its key.
                List<string> source = Class1.smethod_187<ConfigurationStatus.BetsScheme>(autoBets.BetsZHFNSchemeDic);
                foreach (string current10 in source)
                {
                    ConfigurationStatus.BetsScheme betsScheme4 = autoBets.BetsZHFNSchemeDic[current10];
                    if (betsScheme4 == null)
                    {
                        continue;
                    }
                    string getOpenDataFirstExpectString = this.GetOpenDataFirstExpectString;
                    bool flag3;
                    // ExpectCountDic marks the expects already counted for this scheme, so its
                    // wins for one expect are counted at most once across repeated passes. A
                    // missing key leaves flag3 false.
                    betsScheme4.ExpectCountDic.TryGetValue(getOpenDataFirstExpectString, out flag3);
                    // dictionary_0 holds, per expect, how many child plans of this combined scheme
                    // won. method_104 creates the entry when it settles a child plan of the newest
                    // opened expect.
                    if (betsScheme4.dictionary_0.ContainsKey(getOpenDataFirstExpectString) && !flag3)
                    {
                        betsScheme4.ExpectCountDic[getOpenDataFirstExpectString] = true;
                        int iZHFNZJCount = betsScheme4.dictionary_0[getOpenDataFirstExpectString];
                        List<int> zHFNZJList = betsScheme4.SchemeInfo.fnbase_0.GetZHFNZJList(betsScheme4);
                        // The win count qualifies when it is one of the values GetZHFNZJList
                        // returns for this scheme. For example, with a list of 2 and 3 and three
                        // winning children, LastExpectFNZJCount goes up by one and CountAutoTimes
                        // receives true.
                        bool flag4 = zHFNZJList.Contains(iZHFNZJCount);
                        if (zHFNZJList.Contains(iZHFNZJCount))
                        {
                            autoBets.LastExpectFNZJCount++;
                        }
                        betsScheme4.CountAutoTimes(autoBets, flag4);
                        // Stops the scan once BetsZHFNSchemeDic is empty, so no further keys from
                        // the list are looked up.
                        if (autoBets.BetsZHFNSchemeDic.Count == 0)
                        {
                            break;
                        }
                    }
                }
                // YLHTMain runs for each top-level scheme here; child schemes of a combined scheme
                // are skipped and their parents are handled in the next loop.
                foreach (string current12 in autoBets.BetsSchemeDic.Keys)
                {
                    ConfigurationStatus.BetsScheme betsScheme4 = autoBets.BetsSchemeDic[current12];
                    if (!betsScheme4.IsZHFNChildren)
                    {
                        autoBets.YLHTMain(betsScheme4, current12);
                    }
                }
                foreach (string current13 in autoBets.BetsZHFNSchemeDic.Keys)
                {
                    ConfigurationStatus.BetsScheme betsScheme4 = autoBets.BetsZHFNSchemeDic[current13];
                    autoBets.YLHTMain(betsScheme4, current13);
                }
                // Overall profit rule, active when Class1.smethod_182 accepts string_2. The gain
                // is taken in the mode chosen by Class11.bool_19.
                if (Class1.smethod_182(autoBets.string_2))
                {
                    double getZTYLHTMoney = autoBets.GetZTYLHTMoney;
                    double num3 = autoBets.Gain(Class11.bool_19);
                    bool flag5 = false;
                    // The target only triggers when the gain and the configured money share a
                    // sign. A positive setting is met when the gain reaches NextZTYLHTGain, and a
                    // negative one when the loss is at least as large in absolute value, e.g. a
                    // gain of -250 against a target of -200.
                    if (num3 >= 0.0 && getZTYLHTMoney >= 0.0)
                    {
                        double nextZTYLHTGain = autoBets.NextZTYLHTGain;
                        if (num3 >= nextZTYLHTGain)
                        {
                            flag5 = true;
                        }
                    }
                    if (num3 < 0.0 && getZTYLHTMoney < 0.0)
                    {
                        double nextZTYLHTGain = autoBets.NextZTYLHTGain;
                        if (Math.Abs(num3) >= Math.Abs(nextZTYLHTGain))
                        {
                            flag5 = true;
                        }
                    }
                    // On a hit, method_1 is called, the gain at that moment is saved in
                    // ZTYLHTGainSave, and int_0 counts the hits.
                    if (flag5)
                    {
                        autoBets.method_1();
                        autoBets.ZTYLHTGainSave = num3;
                        autoBets.int_0++;
                    }
                    else if (Class1.smethod_182(autoBets.string_3) && autoBets.ZTYLHTGainSave > 0.0)
                    {
                        // Drawdown rule, checked only when the profit rule did not fire, string_3
                        // is accepted and a positive gain was saved earlier. With NextZTYLHTGain
                        // at 500 and a current gain of 300 the gap is 200, which triggers when
                        // GetZTCJHTMoney is 200 or less.
                        double getZTCJHTMoney = autoBets.GetZTCJHTMoney;
                        double num4 = autoBets.NextZTYLHTGain - num3;
                        if (num4 >= getZTCJHTMoney)
                        {
                            autoBets.method_1();
                            autoBets.ZTYLHTGainSave = num3;
                            autoBets.int_1++;
                        }
                    }
                }
                // Win-count rule: fires when the number of winning schemes counted for the newest
                // expect is one of the values in List_0.
                if (autoBets.List_0 != null && autoBets.List_0.Contains(autoBets.LastExpectFNZJCount))
                {
                    autoBets.method_1();
                    autoBets.int_2++;
                }
                // Latest-expect gain rule. double_0, which method_104 sums for plans of the
                // current mode, is checked against each DQYLHTMoneyList value with the same sign
                // rule as the overall target, stopping at the first match. For example, a double_0
                // of -120 skips 100 and matches -100.
                if (autoBets.DQYLHTMoneyList.Count > 0)
                {
                    bool flag6 = false;
                    double lastGain = autoBets.double_0;
                    foreach (double current14 in autoBets.DQYLHTMoneyList)
                    {
                        double num5 = current14;
                        if (lastGain >= 0.0 && num5 >= 0.0)
                        {
                            double num6 = num5;
                            if (lastGain >= num6)
                            {
                                flag6 = true;
                                break;
                            }
                        }
                        if (lastGain < 0.0 && num5 < 0.0)
                        {
                            double num7 = num5;
                            if (Math.Abs(lastGain) >= Math.Abs(num7))
                            {
                                flag6 = true;
                                break;
                            }
                        }
                    }
                    if (flag6)
                    {
                        autoBets.method_1();
                        autoBets.int_6++;
                    }
                }
                // Per-scheme rule. Gains come from the last plan's dictionary_1 in MN mode or from
                // dictionary_0 otherwise; method_104 accumulates both by scheme name.
                if (Class1.smethod_182(autoBets.DFNYLHTMoney) && autoBets.GetLastPlan != null)
                {
                    Dictionary<string, double> dictionary = Class11.bool_19 ? autoBets.GetLastPlan.dictionary_1 : autoBets.GetLastPlan.dictionary_0;
                    Dictionary<string, double> dictionary2 = new Dictionary<string, double>();
                    foreach (string current15 in autoBets.BetsSchemeDic.Keys)
                    {
                        ConfigurationStatus.BetsScheme betsScheme4 = autoBets.BetsSchemeDic[current15];
                        double num8 = dictionary.ContainsKey(current15) ? dictionary[current15] : 0.0;
                        // Child schemes of a combined scheme are summed under their ParentFNName,
                        // so the rule sees one total per parent; e.g. children at 30 and -10 give
                        // the parent 20. A scheme with no recorded gain counts as 0.
                        if (betsScheme4.IsZHFNChildren)
                        {
                            string parentFNName = betsScheme4.ParentFNName;
                            if (!dictionary2.ContainsKey(parentFNName))
                            {
                                dictionary2[parentFNName] = num8;
                            }
                            else
                            {
                                dictionary2[parentFNName] += num8;
                            }
                        }
                        else
                        {
                            dictionary2[current15] = num8;
                        }
                    }
                    // Each total gets its own target from NextDFNYLHTGain and uses the same sign
                    // rule. On a hit, method_0 is called for that name alone and the gain is
                    // stored in DFNYLHTGainSaveDic.
                    foreach (string s5 in dictionary2.Keys)
                    {
                        bool flag7 = false;
                        double getDFNYLHTMoney = autoBets.GetDFNYLHTMoney;
                        double num9 = dictionary2[s5];
                        if (num9 >= 0.0 && getDFNYLHTMoney >= 0.0)
                        {
                            double num10 = autoBets.NextDFNYLHTGain(s5);
                            if (num9 >= num10)
                            {
                                flag7 = true;
                            }
                        }
                        if (num9 < 0.0 && getDFNYLHTMoney < 0.0)
                        {
                            double num10 = autoBets.NextDFNYLHTGain(s5);
                            if (Math.Abs(num9) >= Math.Abs(num10))
                            {
                                flag7 = true;
                            }
                        }
                        if (flag7)
                        {
                            autoBets.method_0(s5);
                            autoBets.DFNYLHTGainSaveDic[s5] = num9;
                            autoBets.DFNYLHTCount++;
                        }
                    }
                }
                // BD rule: looks for a top-level scheme in BetsSchemeDic or any scheme in
                // BetsZHFNSchemeDic with IsBD set. The second loop runs only when the first finds
                // none.
                if (autoBets.BDHT || autoBets.BDQKCK)
                {
                    bool flag8 = false;
                    foreach (string current16 in autoBets.BetsSchemeDic.Keys)
                    {
                        ConfigurationStatus.BetsScheme betsScheme4 = autoBets.BetsSchemeDic[current16];
                        if (!betsScheme4.IsZHFNChildren && betsScheme4.IsBD)
                        {
                            flag8 = true;
                            break;
                        }
                    }
                    if (!flag8)
                    {
                        foreach (string current17 in autoBets.BetsZHFNSchemeDic.Keys)
                        {
                            ConfigurationStatus.BetsScheme betsScheme4 = autoBets.BetsZHFNSchemeDic[current17];
                            if (betsScheme4.IsBD)
                            {
                                flag8 = true;
                                break;
                            }
                        }
                    }
                    if (flag8)
                    {
                        // BDQKCK takes precedence over BDHT. It sets flag2 and leaves the outer
                        // loop, so the trimming and GBQKCK steps for this AutoBets and all later
                        // AutoBets are skipped in this pass.
                        if (autoBets.BDQKCK)
                        {
                            flag2 = true;
                            break;
                        }
                        if (autoBets.BDHT)
                        {
                            autoBets.method_1();
                            autoBets.int_7++;
                        }
                    }
                }
                // Trims PlanList to the plans of the newest Nm_DeleteExpect distinct expects,
                // walking from the end of the list.
                if (this.Ckb_DeleteExpect.Checked)
                {
                    int num11 = Convert.ToInt32(this.Nm_DeleteExpect.Value);
                    List<string> list = new List<string>();
                    for (int i = autoBets.PlanList.Count - 1; i >= 0; i--)
                    {
                        string currentExpect = autoBets.PlanList[i].CurrentExpect;
                        if (!list.Contains(currentExpect))
                        {
                            list.Add(currentExpect);
                        }
                        // Once more than num11 distinct expects have been seen, every earlier plan
                        // is removed, even one whose expect is already in the list. For example,
                        // with num11 at 2 and expects A,A,B,C,C, both A plans go. Walking
                        // backwards means RemoveAt only shifts plans already visited.
                        if (list.Count > num11)
                        {
                            autoBets.PlanList.RemoveAt(i);
                        }
                    }
                }
                // Overall stop-and-clear rule. The overall gain is checked against each
                // GBQKCKMoneyList value with the same sign rule, and a match ends the outer loop
                // with num holding that gain.
                if (autoBets.GBQKCKMoneyList.Count > 0)
                {
                    num = autoBets.Gain(Class11.bool_19);
                    foreach (double current18 in autoBets.GBQKCKMoneyList)
                    {
                        double num12 = current18;
                        if (num >= 0.0 && num12 >= 0.0)
                        {
                            double num13 = num12;
                            if (num >= num13)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (num < 0.0 && num12 < 0.0)
                        {
                            double num14 = num12;
                            if (Math.Abs(num) >= Math.Abs(num14))
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (flag)
                    {
                        break;
                    }
                }
            }
            // After a GBQKCK or BDQKCK hit, the AutoBets from GetAutoBets("") is reset. bool_3 is
            // held true while DefaultOption(true) runs and the plan and view lists are cleared,
            // then set back to false. Only the GBQKCK case records the gain and increments int_4.
            if (flag || flag2)
            {
                ConfigurationStatus.AutoBets autoBets2 = this.GetAutoBets("");
                autoBets2.bool_3 = true;
                autoBets2.DefaultOption(true);
                autoBets2.PlanList.Clear();
                autoBets2.PlanViewList.Clear();
                if (flag)
                {
                    autoBets2.GBQKCKGainSave = num;
                    autoBets2.int_4++;
                }
                autoBets2.bool_3 = false;
            }
        }

        /// <summary>
        /// Settles one plan against the draw data. It returns true when the plan has a result
        /// (drawn, accepted by CheckTXFFCIsCH, or not opened) and false when its draw is still
        /// pending. For the newest opened expect it also adds to the combined-scheme win counts,
        /// LastExpectFNZJCount and double_0 that method_103 reads. For every drawn plan it adds
        /// gain and money into the last plan's per-scheme dictionaries.
        /// </summary>
        private bool method_104(ConfigurationStatus.AutoBets autoBets_0, ConfigurationStatus.BetsScheme betsScheme_0, ConfigurationStatus.SCPlan scplan_0, bool bool_2)
        {
            // The last plan is fetched once, before settling, and receives the running per-scheme
            // totals below.
            ConfigurationStatus.SCPlan lastPlan = autoBets_0.GetLastPlan;
            int cycle = scplan_0.CurrentCycle;
            // cycle starts at CurrentCycle and advances only while the draw is pending; once it
            // passes Cycle the method returns false. CurrentExpect is read on each pass.
            while (true)
            {
                if (cycle > scplan_0.Cycle)
                {
                    return false;
                }
                string expect = scplan_0.CurrentExpect;
                ConfigurationStatus.OpenData openDataByExpect = this.GetOpenDataByExpect(expect, null);
                string text = (openDataByExpect == null) ? "" : openDataByExpect.Code;
                // When CheckTXFFCIsCH accepts the expect, the plan is settled at zero gain and
                // money with state AlreadLottery and is added to no totals.
                if (this.CheckTXFFCIsCH(expect, null))
                {
                    scplan_0.IsTXFFCCH = true;
                    double gain = 0.0;
                    scplan_0.Gain = 0.0;
                    scplan_0.Money = gain;
                    scplan_0.State = scplan_0.AlreadLottery;
                    scplan_0.Code = text;
                    return true;
                }
                // No code for this expect. If the newest opened expect sorts at or before it by
                // string.Compare, the draw is still pending. If it sorts after, the loop breaks
                // and the plan is marked as not opened. With no draw data at all, the result is
                // false.
                if (text == "")
                {
                    if (this.GetOpenDataFirstExpect == null)
                    {
                        return false;
                    }
                    if (string.Compare(this.GetOpenDataFirstExpect.Expect, expect) <= 0)
                    {
                        cycle++;
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    // The code is scored through Class1.smethod_295 and method_74, which fills
                    // list. Its Gain and FNAutoTotalMoney values are summed, so two entries with
                    // gains 18 and -2 give a plan gain of 16.
                    Class1.smethod_295(betsScheme_0, scplan_0, openDataByExpect.CodeList);
                    List<ConfigurationStatus.SCPlan> list = new List<ConfigurationStatus.SCPlan>();
                    scplan_0.Code = text;
                    this.method_74(scplan_0, list, null);
                    double num = 0.0;
                    double num2 = 0.0;
                    foreach (ConfigurationStatus.SCPlan current in list)
                    {
                        num += current.Gain;
                        num2 += current.FNAutoTotalMoney;
                    }
                    // The latest-expect counters change only for plans of the newest opened
                    // expect.
                    if (expect == this.GetOpenDataFirstExpectString)
                    {
                        string parentFNName = scplan_0.ParentFNName;
                        // The parent's dictionary_0 entry is created at 0 before any win is added.
                        // This way a combined scheme with no winning children still has an entry
                        // for method_103 to evaluate.
                        if (scplan_0.IsZHFNChildren && autoBets_0.BetsZHFNSchemeDic.ContainsKey(parentFNName))
                        {
                            ConfigurationStatus.BetsScheme betsScheme = autoBets_0.BetsZHFNSchemeDic[parentFNName];
                            if (!betsScheme.dictionary_0.ContainsKey(expect))
                            {
                                betsScheme.dictionary_0[expect] = 0;
                            }
                        }
                        // A winning, uncancelled plan increments its parent's count when it is a
                        // combined-scheme child, and LastExpectFNZJCount otherwise.
                        if (scplan_0.IsWin && !scplan_0.IsCancel)
                        {
                            if (scplan_0.IsZHFNChildren)
                            {
                                if (autoBets_0.BetsZHFNSchemeDic.ContainsKey(parentFNName))
                                {
                                    ConfigurationStatus.BetsScheme betsScheme2 = autoBets_0.BetsZHFNSchemeDic[parentFNName];
                                    betsScheme2.dictionary_0[expect]++;
                                }
                            }
                            else
                            {
                                autoBets_0.LastExpectFNZJCount++;
                            }
                        }
                        // double_0 only takes gains from plans whose CheckMN result matches the
                        // current mode in Class11.bool_19.
                        if (Class11.bool_19)
                        {
                            if (scplan_0.CheckMN("", true))
                            {
                                autoBets_0.double_0 += num;
                            }
                        }
                        else if (!scplan_0.CheckMN("", true))
                        {
                            autoBets_0.double_0 += num;
                        }
                    }
                    scplan_0.Gain = num;
                    scplan_0.TotalMoney = num2;
                    string fNName = scplan_0.FNName;
                    double fnGain = scplan_0.Gain;
                    double fnMoney = scplan_0.TotalMoney;
                    // Gain and money are added per scheme name into the last plan: MN plans go
                    // into dictionary_1 and FNMNMoneyDic, the others into dictionary_0 and
                    // dictionary_2. Nothing here clears them, so each settled plan adds to the
                    // totals.
                    if (lastPlan != null)
                    {
                        if (scplan_0.CheckMN("", true))
                        {
                            if (!lastPlan.dictionary_1.ContainsKey(fNName))
                            {
                                lastPlan.dictionary_1[fNName] = fnGain;
                            }
                            else
                            {
                                lastPlan.dictionary_1[fNName] += fnGain;
                            }
                            if (!lastPlan.FNMNMoneyDic.ContainsKey(fNName))
                            {
                                lastPlan.FNMNMoneyDic[fNName] = fnMoney;
                            }
                            else
                            {
                                lastPlan.FNMNMoneyDic[fNName] += fnMoney;
                            }
                        }
                        else
                        {
                            if (!lastPlan.dictionary_0.ContainsKey(fNName))
                            {
                                lastPlan.dictionary_0[fNName] = fnGain;
                            }
                            else
                            {
                                lastPlan.dictionary_0[fNName] += fnGain;
                            }
                            if (!lastPlan.dictionary_2.ContainsKey(fNName))
                            {
                                lastPlan.dictionary_2[fNName] = fnMoney;
                            }
                            else
                            {
                                lastPlan.dictionary_2[fNName] += fnMoney;
                            }
                        }
                        // The plan then copies the last plan's four summary strings.
                        scplan_0.FNGainString = lastPlan.FNGainString;
                        scplan_0.FNMNGainString = lastPlan.FNMNGainString;
                        scplan_0.FNMoneyString = lastPlan.FNMoneyString;
                        scplan_0.FNMNMoneyString = lastPlan.FNMNMoneyString;
                    }
                    return true;
                }
            }
            // Reached only through break, when a later expect is open but this one has no code.
            // The plan is settled as not opened with zero gain.
            scplan_0.IsNoOpen = true;
            scplan_0.Gain = 0.0;
            scplan_0.State = scplan_0.AlreadLottery;
            return true;
        }

        private void Ckb_ClearBetsList_Click(object sender, EventArgs e)
        {
            this.method_105(true);
        }

        private void Ckb_QSGain_Click(object sender, EventArgs e)
        {
            this.RefreshQSGain(false);
        }

        /// <summary>
        /// Removes the AutoBets from GetAutoBets("") out of dictionary_1 and deletes its saved plan
        /// file. When bool_2 is true it first asks a yes/no question. It returns whether the clear
        /// happened.
        /// </summary>
        private bool method_105(bool bool_2 = true)
        {
            string text = "";
            ConfigurationStatus.AutoBets autoBets = this.GetAutoBets(text);
            bool flag;
            if (bool_2)
            {
                flag = Class1.smethod_56("是否清空【" + autoBets.Name + "】的投注记录？", true, MessageBoxIcon.Asterisk, "");
            }
            else
            {
                flag = true;
            }
            if (flag)
            {
                this.dictionary_1.Remove(autoBets.Name);
                string betsPlanListPath = this.BetsPlanListPath;
                // The file path is built by plain concatenation, so BetsPlanListPath must end with
                // a separator. File.Delete does not throw for a missing file but does throw for a
                // missing directory, which this check avoids.
                if (Directory.Exists(betsPlanListPath))
                {
                    string path = betsPlanListPath + autoBets.Name + ".txt";
                    File.Delete(path);
                }
                // method_96(true) runs last, after both the entry and the file are gone.
                this.method_96(true);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Class11.bool_19 is the mode flag that method_103 and method_104 read to choose MN or
        /// non-MN totals. The right-hand panel is disabled while it is on, and method_72 runs after
        /// the flag changes.
        /// </summary>
        private void Ckb_MNBets_CheckedChanged(object sender, EventArgs e)
        {
            this.Pnl_BetsInfoMNRight.Enabled = !this.Ckb_MNBets.Checked;
            Class11.bool_19 = this.Ckb_MNBets.Checked;
            this.method_72();
        }

        /// <summary>
        /// Each of the four MN checkboxes enables its own text box and rechecks the combo through
        /// method_106.
        /// </summary>
        private void Ckb_MN1_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN1.Enabled = this.Ckb_MN1.Checked;
            this.method_106();
        }

        private void Ckb_MN2_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN2.Enabled = this.Ckb_MN2.Checked;
            this.method_106();
        }

        private void Ckb_MN3_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN3.Enabled = this.Ckb_MN3.Checked;
            this.method_106();
        }

        private void Ckb_MN4_CheckedChanged(object sender, EventArgs e)
        {
            this.Txt_MN4.Enabled = this.Ckb_MN4.Checked;
            this.method_106();
        }

        /// <summary>
        /// Cbb_MNBets needs one of MN1 or MN3 and one of MN2 or MN4. For example, MN1 with MN4
        /// enables it, but MN1 with MN3 alone does not.
        /// </summary>
        private void method_106()
        {
            this.Cbb_MNBets.Enabled = ((this.Ckb_MN1.Checked || this.Ckb_MN3.Checked) && (this.Ckb_MN2.Checked || this.Ckb_MN4.Checked));
        }

        /// <summary>
        /// This handler and the next three only copy a checkbox state into a Class11 flag.
        /// </summary>
        private void Ckb_PlaySound_CheckedChanged(object sender, EventArgs e)
        {
            Class11.bool_0 = this.Ckb_PlaySound.Checked;
        }

        private void Ckb_SaveLog_CheckedChanged(object sender, EventArgs e)
        {
            Class11.bool_1 = this.Ckb_SaveLog.Checked;
        }

        private void Ckb_BQKJ_CheckedChanged(object sender, EventArgs e)
        {
            Class11.bool_2 = this.Ckb_BQKJ.Checked;
        }

        private void Ckb_MultiDevice_CheckedChanged(object sender, EventArgs e)
        {
            Class11.bool_3 = this.Ckb_MultiDevice.Checked;
        }

        private void Rdb_ShareBets_CheckedChanged(object sender, EventArgs e)
        {
            this.Ckb_ShareBetsManage.Enabled = this.Rdb_ShareBets.Checked;
        }

        /// <summary>
        /// Shows the profit-rule labels and the drawdown controls, then calls the drawdown handler
        /// directly so its labels follow too. The null arguments are fine because that handler does
        /// not read them.
        /// </summary>
        private void Ckb_ZTYLHT_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_ZTYLHTKey = this.Lbl_ZTYLHTKey;
            Lbl_ZTYLHTValue.Visible = this.Ckb_ZTYLHT.Checked;
            lbl_ZTYLHTKey.Visible = this.Ckb_ZTYLHT.Checked;
            this.Lbl_ZTYLHTGainKey.Visible = this.Ckb_ZTYLHT.Checked;
            this.Lbl_ZTYLHTGainValue.Visible = this.Ckb_ZTYLHT.Checked;
            this.Txt_ZTCJHT.Visible = this.Ckb_ZTYLHT.Checked;
            this.Ckb_ZTCJHT.Visible = this.Ckb_ZTYLHT.Checked;
            this.Ckb_ZTCJHT_CheckedChanged(null, null);
        }

        /// <summary>
        /// The drawdown labels show only when both the profit checkbox and the drawdown checkbox
        /// are checked.
        /// </summary>
        private void Ckb_ZTCJHT_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_ZTCJHTKey = this.Lbl_ZTCJHTKey;
            Lbl_ZTCJHTValue.Visible = (this.Ckb_ZTYLHT.Checked && this.Ckb_ZTCJHT.Checked);
            lbl_ZTCJHTKey.Visible = (this.Ckb_ZTYLHT.Checked && this.Ckb_ZTCJHT.Checked);
        }

        /// <summary>
        /// All three ZTTimes controls refresh through GetZTTimesInfo.
        /// </summary>
        private void Ckb_ZTTimes_CheckedChanged(object sender, EventArgs e)
        {
            this.GetZTTimesInfo();
        }

        private void Nm_ZTTimes_ValueChanged(object sender, EventArgs e)
        {
            this.GetZTTimesInfo();
        }

        private void Cbb_ZTTimes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.GetZTTimesInfo();
        }

        /// <summary>
        /// Ties the key and value labels to their checkbox.
        /// </summary>
        private void Ckb_FNZJHT_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_FNZJHTKey = this.Lbl_FNZJHTKey;
            Lbl_FNZJHTValue.Visible = this.Ckb_FNZJHT.Checked;
            lbl_FNZJHTKey.Visible = this.Ckb_FNZJHT.Checked;
        }

        /// <summary>
        /// Besides its key and value labels, this rule also shows its saved-gain labels.
        /// </summary>
        private void Ckb_GBQKCK_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_GBQKCKKey = this.Lbl_GBQKCKKey;
            Lbl_GBQKCKValue.Visible = this.Ckb_GBQKCK.Checked;
            lbl_GBQKCKKey.Visible = this.Ckb_GBQKCK.Checked;
            this.Lbl_GBQKCKGainKey.Visible = this.Ckb_GBQKCK.Checked;
            this.Lbl_GBQKCKGainValue.Visible = this.Ckb_GBQKCK.Checked;
        }

        private void Ckb_DFNYLHT_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_DFNYLHTKey = this.Lbl_DFNYLHTKey;
            Lbl_DFNYLHTValue.Visible = this.Ckb_DFNYLHT.Checked;
            lbl_DFNYLHTKey.Visible = this.Ckb_DFNYLHT.Checked;
        }

        /// <summary>
        /// The key label copies the value label's new Visible state, so both end up equal to the
        /// checkbox.
        /// </summary>
        private void Ckb_DQYLHT_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_DQYLHTKey = this.Lbl_DQYLHTKey;
            Label lbl_DQYLHTValue = this.Lbl_DQYLHTValue;
            lbl_DQYLHTValue.Visible = this.Ckb_DQYLHT.Checked;
            lbl_DQYLHTKey.Visible = lbl_DQYLHTValue.Visible;
        }

        private void Ckb_BDHT_CheckedChanged(object sender, EventArgs e)
        {
            Label lbl_BDHTKey = this.Lbl_BDHTKey;
            Label lbl_BDHTValue = this.Lbl_BDHTValue;
            lbl_BDHTValue.Visible = this.Ckb_BDHT.Checked;
            lbl_BDHTKey.Visible = lbl_BDHTValue.Visible;
        }

        /// <summary>
        /// Rebuilds Class11.dictionary_14 from the lottery's XmlPlayNode. Each child node is a play
        /// type keyed by its Name, and each of its children becomes a PlayBase with a name, a Code
        /// count and an Index list split on commas.
        /// </summary>
        private void method_107()
        {
            // Cleared before the null check, so a lottery without play XML leaves the table empty.
            Class11.dictionary_14.Clear();
            XmlNode xmlPlayNode = Class11.configurationStatus_0.Lottery.XmlPlayNode;
            if (xmlPlayNode == null)
            {
                return;
            }

            foreach (XmlNode xmlNode in xmlPlayNode)
            {
                string text = Class1.smethod_162(xmlNode, "Name", "");
                // A play type is skipped only when Class1.smethod_260 accepts its name and
                // Class11.ptbase_0.IsSkipRX is set. A repeated name replaces the earlier list.
                if (!Class1.smethod_260(text) || !Class11.ptbase_0.IsSkipRX)
                {
                    List<ConfigurationStatus.PlayBase> list = new List<ConfigurationStatus.PlayBase>();
                    foreach (XmlNode node in xmlNode.ChildNodes)
                    {
                        ConfigurationStatus.PlayBase playBase = new ConfigurationStatus.PlayBase();
                        playBase.PlayType = text;
                        playBase.PlayName = Class1.smethod_162(node, "Name", "");
                        playBase.CodeCount = Class1.smethod_164(node, "Code", 0);
                        playBase.IndexList = Class1.smethod_88(Class1.smethod_162(node, "Index", ""), ",");
                        list.Add(playBase);
                    }
                    Class11.dictionary_14[text] = list;
                }
            }
            // The condition holds only for the GPPK10 group, where dictionary_7 is reset to two
            // entries built by Class1.smethod_75.
            if (Class11.configurationStatus_0.Lottery.Group != ConfigurationStatus.LotteryGroup.GPFC3D && Class11.configurationStatus_0.Lottery.Group != ConfigurationStatus.LotteryGroup.GP11X5 && Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                Class11.dictionary_7.Clear();
                Class11.dictionary_7["和值2"] = Class1.smethod_75("3-19");
                Class11.dictionary_7["和值3"] = Class1.smethod_75("6-27");
            }
        }

        /// <summary>
        /// Copies the value of the FN_ control matching scheme_0.FNCHType into scheme_0.fnbase_0.
        /// It shows a message and returns false when the control reports one through text. A null
        /// value leaves fnbase_0 as it was, and a non-null value is stored before the message
        /// check, so a reporting control still replaces it. Types with no branch return true
        /// unchanged.
        /// </summary>
        private bool method_108(ref ConfigurationStatus.Scheme scheme_0)
        {
            // text stays empty unless GetControlValue writes a message into it.
            string text = "";

            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.DMLH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_DMLH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GJDMLH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_GJDMLH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GJKMTM)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_GJKMTM.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.LRWCH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_LRWCH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.WJJH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_WJJH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.SJCH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_SJCH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.YLCH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_YLCH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.KMTM)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_KMTM.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GDQM)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_GDQM.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.LHKMTM)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_LHKMTM.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.CJKMTM)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_CJKMTM.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNCH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_ZHFNCH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNLT)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_ZHFNLT.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            else if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZJCH)
            {
                ConfigurationStatus.FNBase controlValue = this.FN_ZJCH.GetControlValue(ref text);
                if (controlValue != null)
                {
                    scheme_0.fnbase_0 = controlValue;
                }
            }
            // Any message from the control is shown with Class1.smethod_55 and makes the call
            // fail.
            if (text != "")
            {
                Class1.smethod_55(text, true, MessageBoxIcon.Asterisk, "");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Passes string_7 to SetBTPlanValue on the FN_ control matching the scheme's FNCHType.
        /// Types without a branch do nothing. It covers the same fourteen types as method_108.
        /// </summary>
        private void method_109(ConfigurationStatus.Scheme scheme_0, string string_7)
        {
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.DMLH)
            {
                this.FN_DMLH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GJDMLH)
            {
                this.FN_GJDMLH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GJKMTM)
            {
                this.FN_GJKMTM.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.LRWCH)
            {
                this.FN_LRWCH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.WJJH)
            {
                this.FN_WJJH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.SJCH)
            {
                this.FN_SJCH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.YLCH)
            {
                this.FN_YLCH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZJCH)
            {
                this.FN_ZJCH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.KMTM)
            {
                this.FN_KMTM.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GDQM)
            {
                this.FN_GDQM.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.LHKMTM)
            {
                this.FN_LHKMTM.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.CJKMTM)
            {
                this.FN_CJKMTM.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNCH)
            {
                this.FN_ZHFNCH.SetBTPlanValue(string_7);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNLT)
            {
                this.FN_ZHFNLT.SetBTPlanValue(string_7);
            }
        }

        /// <summary>
        /// Loads scheme_0.fnbase_0 back into the matching FN_ control, the reverse of method_108.
        /// The value is passed on as stored.
        /// </summary>
        private void method_110(ConfigurationStatus.Scheme scheme_0)
        {
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.DMLH)
            {
                this.FN_DMLH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GJDMLH)
            {
                this.FN_GJDMLH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GJKMTM)
            {
                this.FN_GJKMTM.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.LRWCH)
            {
                this.FN_LRWCH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.WJJH)
            {
                this.FN_WJJH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.SJCH)
            {
                this.FN_SJCH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.YLCH)
            {
                this.FN_YLCH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZJCH)
            {
                this.FN_ZJCH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.KMTM)
            {
                this.FN_KMTM.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.GDQM)
            {
                this.FN_GDQM.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.LHKMTM)
            {
                this.FN_LHKMTM.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.CJKMTM)
            {
                this.FN_CJKMTM.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNCH)
            {
                this.FN_ZHFNCH.SetControlValue(scheme_0.fnbase_0);
                return;
            }
            if (scheme_0.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNLT)
            {
                this.FN_ZHFNLT.SetControlValue(scheme_0.fnbase_0);
            }
        }

        private void method_112()
        {
            // Sets up Egv_SchemeList through its method_0 with parallel lists of column settings,
            // then sets single selection and virtual mode.
            this.Egv_SchemeList.method_0(new List<int>
        {
            0,
            1,
            1,
            1
        }, new List<string>
        {
            "方案",
            "类别",
            "玩法"
        }, new List<int>
        {
            21,
            60,
            120,
            120
        }, new List<bool>
        {
            false,
            true,
            true,
            true
        }, new List<bool>
        {
            true,
            true,
            true,
            true
        }, null);
            this.Egv_SchemeList.MultiSelect = false;
            // In virtual mode the grid stores no cell data. CellValueNeeded supplies each shown
            // value and CellValuePushed receives edits, so both handlers must stay attached.
            this.Egv_SchemeList.VirtualMode = true;
            Class1.smethod_395(this.Egv_SchemeList, 9);
            // Column 1 takes the width left over by the other columns.
            this.Egv_SchemeList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Egv_SchemeList.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_SchemeList_CellValueNeeded);
            this.Egv_SchemeList.CellValuePushed += new DataGridViewCellValueEventHandler(this.Egv_SchemeList_CellValuePushed);
            // Sorting is turned off on every column, since a virtual-mode grid holds no values of
            // its own to sort.
            for (int i = 0; i < this.Egv_SchemeList.ColumnCount; i++)
            {
                this.Egv_SchemeList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
    }
}
