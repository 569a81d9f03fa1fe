/*
 * Runs the automatic betting for this form. method_98 copies the form's options into an AutoBets
 * object and checks them; on the first invalid setting it sets ErrorState and returns false.
 * method_97 is a worker loop that takes that AutoBets as its state. On each pass where StartBets
 * is set, it works out the target expect and runs the bet through a delegate on the UI thread,
 * then records either a failure or a success; in SendBets mode it also pushes pending shared
 * plans. method_96 redraws the bet button and statistic labels from GetAutoBets(""). When
 * Class11.bool_20 is set, the loop skips its timed sleeps and steps mnyz_0 one expect per pass.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Does nothing unless refreshControls is true. It reads the current state through
        /// GetAutoBets(""), and any exception goes to Class10.smethod_5 rather than up to the
        /// caller.
        /// </summary>
        private void method_96(bool refreshControls)
        {
            try
            {
                if (refreshControls)
                {
                    ConfigurationStatus.AutoBets autoBets = GetAutoBets("");
                    this.Btn_Bets.Enabled = true;
                    bool flag = autoBets.PlanRun;
                    // While PlanRun is true, the Pnl_MNYZ panel, both bet-type radio buttons and
                    // the clear checkbox are disabled, so those settings cannot change during a
                    // run.
                    this.Pnl_MNYZ.Enabled = !flag;
                    // Both branches give Class11.color_1, so only BackColor and Text actually
                    // depend on PlanRun.
                    this.Btn_Bets.ForeColor = (flag ? Class11.color_1 : Class11.color_1);
                    this.Btn_Bets.BackColor = (flag ? Class11.color_6 : Class11.smethod_2());
                    this.Btn_Bets.Text = (flag ? "关闭\r\n自动投注" : "开启\r\n自动投注");
                    // The clear-list checkbox is usable only when no run is active and at least
                    // one plan exists.
                    this.Ckb_ClearBetsList.Enabled = (!flag && autoBets.PlanList.Count > 0);
                    this.Rdb_ShareBets.Enabled = !flag;
                    this.Rdb_CGBets.Enabled = !flag;
                    this.method_53(autoBets);
                    this.method_54(autoBets);
                    this.method_72();
                    // Each figure is shown twice: Gain and Money called with false fill the normal
                    // labels, and called with true fill the MN labels. All are formatted by
                    // smethod_254 with true.
                    this.Lbl_BetsGainPlanValue.Text = Class1.smethod_254(autoBets.Gain(false), true);
                    this.Lbl_MNBetsGainPlanValue.Text = Class1.smethod_254(autoBets.Gain(true), true);
                    this.Lbl_BetsMoneyPlanValue.Text = Class1.smethod_254(autoBets.Money(false), true);
                    this.Lbl_MNBetsMoneyPlanValue.Text = Class1.smethod_254(autoBets.Money(true), true);
                    this.Lbl_ZTYLHTValue.Text = autoBets.int_0.ToString();
                    this.Lbl_ZTYLHTGainValue.Text = Class1.smethod_254(autoBets.NextZTYLHTGain, true);
                    this.Lbl_ZTCJHTValue.Text = autoBets.int_1.ToString();
                    this.Lbl_GBQKCKValue.Text = autoBets.int_4.ToString();
                    this.Lbl_GBQKCKGainValue.Text = Class1.smethod_254(autoBets.GBQKCKGainSave, true);
                    this.Lbl_FNZJHTValue.Text = autoBets.int_2.ToString();
                    this.Lbl_DFNYLHTValue.Text = autoBets.DFNYLHTCount.ToString();
                    this.Lbl_DQYLHTValue.Text = autoBets.int_6.ToString();
                    this.Lbl_BDHTValue.Text = autoBets.int_7.ToString();
                    this.Lbl_LZMaxValue.Text = autoBets.Int32_0.ToString();
                    this.Lbl_LGMaxValue.Text = autoBets.Int32_1.ToString();
                    this.Lbl_ZQLValue.Text = autoBets.ZQL;
                    // With 3 plans and ExpectCount() returning 5, the label reads "3/5期". With an
                    // empty list it reads just "0".
                    string text = autoBets.PlanList.Count.ToString();
                    if (autoBets.PlanList.Count != 0)
                    {
                        text += string.Format("/{0}期", autoBets.ExpectCount());
                    }
                    this.Lbl_BetsCountValue.Text = text;
                }
            }
            catch (Exception ex)
            {
                Class10.smethod_5(ex, "");
            }
        }
        /// <summary>
        /// Worker loop; state must be an AutoBets. The loop leaves only through the IsOutLoop break
        /// or an exception, which ends the thread after being logged by Class10.smethod_5.
        /// </summary>
        private void method_97(object state)
        {
            try
            {
                ConfigurationStatus.AutoBets autoBets = state as ConfigurationStatus.AutoBets;
                while (true)
                {
                    // Betting happens only while StartBets is set. The share-sending block and the
                    // pacing sleep below still run on every pass.
                    if (autoBets.StartBets)
                    {
                        Class11.ptbase_0.DoRefreshToken();
                        // BetsTime is read again from Nm_BetsTime on every pass, so a changed
                        // value applies to the next wait.
                        autoBets.BetsTime = Convert.ToInt32(this.Nm_BetsTime.Value);
                        // Outside bool_20 mode, a pending IsSleepTime makes the loop wait BetsTime
                        // seconds once: 30 gives 30000 ms, and -1 skips the wait. Clearing the
                        // flag stops it waiting again on the next pass.
                        if (!Class11.bool_20 && autoBets.IsSleepTime && autoBets.BetsTime != -1)
                        {
                            Thread.Sleep(1000 * autoBets.BetsTime);
                            autoBets.IsSleepTime = false;
                        }
                        // The form's NextExpect is the default. Outside bool_20 mode, a non-empty
                        // Class1.NextExpect takes its place.
                        autoBets.Expect = this.NextExpect;
                        if (!Class11.bool_20 && !string.IsNullOrEmpty(Class1.NextExpect))
                        {
                            autoBets.Expect = Class1.NextExpect;
                        }
                        string expect = autoBets.Expect;
                        // The target is compared as a string with the platform's current expect.
                        // For equal-length values, "105" against "106" sorts lower, so the period
                        // is over and betting stops with ErrorState set.
                        if (!Class11.bool_20 && Class11.ptbase_0.Expect != "" && string.Compare(expect, Class11.ptbase_0.Expect) < 0)
                        {
                            autoBets.ErrorState = expect + "期投注时间已过";
                            autoBets.StartBets = false;
                        }
                        else
                        {
                            // Per-pass options are reset before the main delegate runs.
                            // base.Invoke runs that delegate on the UI thread and waits for its
                            // result; method_99 runs only when the result is true.
                            autoBets.DefaultOption(false);
                            if (Convert.ToBoolean(base.Invoke(Class11.betsMainDelegate_0, new object[]
						{
							autoBets
						})))
                            {
                                this.method_99(autoBets);
                            }
                        }
                        // IsOutLoop is the only normal way out of the loop.
                        if (autoBets.IsOutLoop)
                        {
                            break;
                        }
                        // Failure path. list_11 holds the keys already reported, so "投注失败" is
                        // shown once per key until a success removes that key. The message appears
                        // only when IsBetsTime is set and ErrorState is not "无".
                        if (!autoBets.IsBetsYes)
                        {
                            Class10.smethod_2(autoBets);
                            autoBets.PlanRun = true;
                            this.RefreshBets(autoBets);
                            string key = autoBets.GetKey;
                            if (!this.list_11.Contains(key))
                            {
                                this.list_11.Add(key);
                                if (autoBets.IsBetsTime && autoBets.ErrorState != "无")
                                {
                                    Class1.smethod_168("投注失败");
                                }
                            }
                            // bool_0 comes from Ckb_SBStopBets in method_98. When it is set, a
                            // failed pass turns betting off instead of retrying.
                            if (autoBets.bool_0)
                            {
                                autoBets.StartBets = false;
                            }
                            if (!Class11.bool_20)
                            {
                                // Outside bool_20 mode, a failed pass sleeps here and again at the
                                // end of the loop, so the retry comes after about twice
                                // BetInterval.
                                Thread.Sleep(AppInfo.BetInterval);
                            }
                        }
                        else
                        {
                            // Success path. Betting stops until StartBets is set again, and the
                            // key is removed from list_11 so a later failure for it is reported
                            // again. The success message needs BetsNumber above zero.
                            autoBets.PlanRun = true;
                            this.RefreshBets(autoBets);
                            autoBets.StartBets = false;
                            if (!Class11.bool_20)
                            {
                                this.method_51();
                            }
                            string key2 = autoBets.GetKey;
                            this.list_11.Remove(key2);
                            if (autoBets.BetsNumber > 0)
                            {
                                Class1.smethod_168("投注成功");
                            }
                        }
                        // In bool_20 mode, the pass reloads timing and then either stops
                        // everything through autoBetsMainDelegate_0(false) when CurrentExpect
                        // equals EndExpect, or advances mnyz_0 by one expect. The 20 ms pause
                        // replaces the BetInterval sleeps.
                        if (Class11.bool_20)
                        {
                            this.method_103();
                            this.LoadBetsTime();
                            if (Class11.mnyz_0.CurrentExpect == Class11.mnyz_0.EndExpect)
                            {
                                base.Invoke(Class11.autoBetsMainDelegate_0, new object[]
						{
							false
						});
                            }
                            else
                            {
                                Class11.mnyz_0.CountNextExpect();
                            }
                            Thread.Sleep(20);
                        }
                    }
                    // Runs only in SendBets mode with plans waiting. SendErrorHint is cleared
                    // first so it holds only this attempt's message from smethod_31.
                    if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets && autoBets.ShareBetsInfo.SendPlanList.Count > 0)
                    {
                        int num = 0;
                        double num2 = 0.0;
                        autoBets.ShareBetsInfo.SendErrorHint = "";
                        if (Class21.smethod_31(autoBets, autoBets.ShareBetsInfo.SendPlanList, ref autoBets.ShareBetsInfo.SendErrorHint))
                        {
                            // The walk goes backwards so that RemoveAt(i) does not shift entries
                            // not yet visited. The Count checks cover the list shrinking while the
                            // walk is under way.
                            for (int i = autoBets.ShareBetsInfo.SendPlanList.Count - 1; i >= 0; i--)
                            {
                                if (autoBets.ShareBetsInfo.SendPlanList.Count == 0)
                                {
                                    break;
                                }
                                ConfigurationStatus.SCPlan plan = autoBets.ShareBetsInfo.SendPlanList[i];
                                // Only plans with addShare are counted and removed; the others
                                // stay for a later pass. SendPlanCountDic counts plans per
                                // CurrentExpect, so two plans for the same expect give 2.
                                if (plan.addShare)
                                {
                                    string expect2 = plan.CurrentExpect;
                                    if (!autoBets.ShareBetsInfo.SendPlanCountDic.ContainsKey(expect2))
                                    {
                                        autoBets.ShareBetsInfo.SendPlanCountDic[expect2] = 1;
                                    }
                                    else
                                    {
                                        autoBets.ShareBetsInfo.SendPlanCountDic[expect2]++;
                                    }
                                    if (autoBets.ShareBetsInfo.SendPlanList.Count > i)
                                    {
                                        autoBets.ShareBetsInfo.SendPlanList.RemoveAt(i);
                                    }
                                    num++;
                                    // num2 totals the money of the removed plans, taken from
                                    // AutoTotalMoney("0", true) and converted to double.
                                    num2 += Convert.ToDouble(plan.AutoTotalMoney("0", true));
                                }
                            }
                        }
                        // dictionary_0 builds running totals for each autoBets.Expect. An existing
                        // (2, 10.0) plus a new (3, 6.0) is stored as (5, 16.0), and the combined
                        // values are what the two Analysis calls receive.
                        if (num > 0)
                        {
                            Class21.smethod_32(autoBets, num, autoBets.IsBetsYes);
                            string expect3 = autoBets.Expect;
                            ConfigurationStatus.FNPHRange fNPHRange = new ConfigurationStatus.FNPHRange(num, num2);
                            if (!autoBets.dictionary_0.ContainsKey(expect3))
                            {
                                autoBets.dictionary_0[expect3] = fNPHRange;
                            }
                            else
                            {
                                ConfigurationStatus.FNPHRange fNPHRange2 = autoBets.dictionary_0[expect3];
                                fNPHRange.FNCount += fNPHRange2.FNCount;
                                fNPHRange.BetsMoney += fNPHRange2.BetsMoney;
                                autoBets.dictionary_0[expect3] = fNPHRange;
                            }
                            autoBets.AnalysisFNPHFNCount(fNPHRange.FNCount);
                            autoBets.AnalysisFNPHBetsMoney(fNPHRange.BetsMoney);
                            // JoinFNPH is set in method_98 from the string_6 settings, and only
                            // when scaccountData_0.Configuration.bool_5 is true.
                            if (autoBets.ShareBetsInfo.JoinFNPH)
                            {
                                ConfigurationStatus.FNPH fNPH = new ConfigurationStatus.FNPH(autoBets);
                                Class21.smethod_45(fNPH);
                            }
                        }
                        // The refresh runs even when nothing was sent, so a SendErrorHint from
                        // smethod_31 still reaches the display.
                        this.RefreshBets(autoBets);
                    }
                    if (!Class11.bool_20)
                    {
                        Thread.Sleep(AppInfo.BetInterval);
                    }
                }
            }
            catch (Exception ex)
            {
                Class10.smethod_5(ex, "");
            }
        }

        /// <summary>
        /// Copies the form's options into autoBets before a run. It returns false with ErrorState
        /// set at the first invalid setting, and otherwise returns true with IsBetsTime set.
        /// FirstLoad is cleared at the end, so the IsMNBets assignment below happens only on the
        /// first successful call.
        /// </summary>
        private bool method_98(ConfigurationStatus.AutoBets autoBets)
        {
            autoBets.bool_0 = this.Ckb_SBStopBets.Checked;
            autoBets.bool_1 = this.Ckb_DQStopBets.Checked;
            autoBets.IsCombinaBets = (Class11.ptbase_0.IsCombinaBets && this.Ckb_CombinaBets.Checked);
            // Chooses the bet type. FNBets is used when bool_14 is false or Rdb_CGBets is checked.
            // SendBets is used when the share radio's text is "共享投注". Otherwise the stored
            // string_6 settings decide: FollowSelect (default True) gives FollowBets, then
            // FNPHSelect gives const_3, and const_4 is the fallback.
            if (!Class11.bool_14 || this.Rdb_CGBets.Checked)
            {
                autoBets.ShareBetsInfo.BetsTypeInfo = ConfigurationStatus.BetsType.FNBets;
            }
            else if (this.Rdb_ShareBets.Text == "共享投注")
            {
                autoBets.ShareBetsInfo.BetsTypeInfo = ConfigurationStatus.BetsType.SendBets;
                if (Class11.scaccountData_0.Configuration.bool_5)
                {
                    autoBets.ShareBetsInfo.JoinFNPH = Class1.smethod_8(this.string_6, "JoinFNPH", "False");
                }
            }
            else if (Class1.smethod_8(this.string_6, "FollowSelect", "True"))
            {
                autoBets.ShareBetsInfo.BetsTypeInfo = ConfigurationStatus.BetsType.FollowBets;
                // An empty ShareCode and an empty ShareUser give two different messages, and
                // either one stops the start.
                autoBets.ShareBetsInfo.ShareCode = Class1.smethod_10(this.string_6, "ShareCode", "");
                if (autoBets.ShareBetsInfo.ShareCode == "")
                {
                    autoBets.ErrorState = "请输入上级发给你的共享码！";
                    return false;
                }
                if (autoBets.ShareBetsInfo.ShareUser == "")
                {
                    autoBets.ErrorState = "输入的共享码错误，请重新输入！";
                    return false;
                }
            }
            else if (Class1.smethod_8(this.string_6, "FNPHSelect", "False"))
            {
                autoBets.ShareBetsInfo.BetsTypeInfo = ConfigurationStatus.BetsType.const_3;
                autoBets.ShareBetsInfo.FNPHKey = Class1.smethod_10(this.string_6, "FollowFNPHKey", "");
                if (Class1.smethod_8(this.string_6, "MaxBetsMoneySelect", "False"))
                {
                    autoBets.ShareBetsInfo.MaxBetsMoney = Class1.smethod_10(this.string_6, "MaxBetsMoneyValue", "");
                }
                else
                {
                    autoBets.ShareBetsInfo.MaxBetsMoney = "";
                }
                // The checks run in order and later ones overwrite text. If both platform and
                // lottery do not match, the lottery message is the one shown. When Boolean_0 is
                // true, the platform check is skipped.
                string text = "";
                if (autoBets.ShareBetsInfo.string_2 == "")
                {
                    text = "上级为空，请在【方案排行】设置跟单的上级！";
                }
                else
                {
                    if (!autoBets.ShareBetsInfo.Boolean_0 && autoBets.ShareBetsInfo.string_0 != Class11.scaccountData_0.AppName)
                    {
                        text = "平台不匹配，请在【方案排行】设置跟单的上级！";
                    }
                    if (autoBets.ShareBetsInfo.FNPHLotteryID != autoBets.LotteryID)
                    {
                        text = "彩种不匹配，请在【方案排行】设置跟单的上级！";
                    }
                }
                if (text != "")
                {
                    autoBets.ErrorState = text;
                    return false;
                }
                // An empty MaxBetsMoney skips this check. Any other value must pass
                // Class1.smethod_182.
                if (autoBets.ShareBetsInfo.MaxBetsMoney != "" && !Class1.smethod_182(autoBets.ShareBetsInfo.MaxBetsMoney))
                {
                    autoBets.ErrorState = "输入的投注金额上限错误，请重新输入！";
                    return false;
                }
            }
            else
            {
                // Same pattern as the const_3 branch, but it uses the FNDS keys and has no
                // platform check.
                autoBets.ShareBetsInfo.BetsTypeInfo = ConfigurationStatus.BetsType.const_4;
                autoBets.ShareBetsInfo.FNDSKey = Class1.smethod_10(this.string_6, "FollowFNDSKey", "");
                if (Class1.smethod_8(this.string_6, "FNDSMaxBetsMoneySelect", "False"))
                {
                    autoBets.ShareBetsInfo.FNDSMaxBetsMoney = Class1.smethod_10(this.string_6, "FNDSMaxBetsMoneyValue", "");
                }
                else
                {
                    autoBets.ShareBetsInfo.FNDSMaxBetsMoney = "";
                }
                string text2 = "";
                if (autoBets.ShareBetsInfo.string_2 == "")
                {
                    text2 = "没有发现跟单的用户，请重新设置！";
                }
                else if (autoBets.ShareBetsInfo.FNPHLotteryID != autoBets.LotteryID)
                {
                    text2 = "彩种不匹配，请重新设置！";
                }
                if (text2 != "")
                {
                    autoBets.ErrorState = text2;
                    return false;
                }
                if (autoBets.ShareBetsInfo.FNDSMaxBetsMoney != "" && !Class1.smethod_182(autoBets.ShareBetsInfo.FNDSMaxBetsMoney))
                {
                    autoBets.ErrorState = "输入的投注金额上限错误，请重新输入！";
                    return false;
                }
            }
            // Only FNBets and SendBets load local schemes. Each scheme gets a fresh LSData from
            // method_128 carrying its SchemeInfo, with RefreshControl off.
            if (autoBets.ShareBetsInfo.BetsTypeInfo != ConfigurationStatus.BetsType.FollowBets && autoBets.ShareBetsInfo.BetsTypeInfo != ConfigurationStatus.BetsType.const_3 && autoBets.ShareBetsInfo.BetsTypeInfo != ConfigurationStatus.BetsType.const_4)
            {
                if (!this.LoadBetsSchemes(autoBets))
                {
                    return false;
                }
                foreach (string current in autoBets.BetsSchemeDic.Keys)
                {
                    ConfigurationStatus.BetsScheme betsScheme = autoBets.BetsSchemeDic[current];
                    ConfigurationStatus.LSData lSData = this.method_128();
                    lSData.SchemeInfo = betsScheme.SchemeInfo;
                    lSData.RefreshControl = false;
                    betsScheme.lsdata_0 = lSData;
                }
            }
            // bool_1 comes from Ckb_DQStopBets. Once IsDQ is set it stays set, and every later
            // call fails here. It is set when the last plan's expect differs from the newest
            // open-data expect, or when the expect computed by smethod_285 from that value differs
            // from autoBets.Expect.
            if (autoBets.bool_1)
            {
                if (!autoBets.IsDQ && autoBets.GetLastPlan != null)
                {
                    bool flag = autoBets.GetLastPlan.CurrentExpect != this.GetOpenDataFirstExpectString;
                    bool flag2 = Class1.smethod_285(this.GetOpenDataFirstExpectString, "") != autoBets.Expect;
                    if (flag || flag2)
                    {
                        autoBets.IsDQ = true;
                    }
                }
                if (autoBets.IsDQ)
                {
                    autoBets.ErrorState = this.GetOpenDataFirstExpectString + "期出现断期";
                    return false;
                }
            }
            // EndTime and EndType are written only when the box is checked; otherwise the earlier
            // values remain and are still checked near the end.
            if (this.Ckb_BetsEndTime.Checked)
            {
                autoBets.EndTime = this.Dtp_BetsEndTime.Value.ToShortTimeString();
                autoBets.EndType = (ConfigurationStatus.StopBetsType)this.Cbb_BetsEndType.SelectedIndex;
            }
            autoBets.IsSelectMN = Class11.bool_19;
            // Only the checked money boxes are copied. Unchecked ones keep whatever value autoBets
            // already had.
            if (!autoBets.IsSelectMN)
            {
                if (this.Ckb_MN1.Checked)
                {
                    autoBets.ZSBetsMoney1 = this.Txt_MN1.Text;
                }
                if (this.Ckb_MN2.Checked)
                {
                    autoBets.MNBetsMoney1 = this.Txt_MN2.Text;
                }
                if (this.Ckb_MN3.Checked)
                {
                    autoBets.ZSBetsMoney2 = this.Txt_MN3.Text;
                }
                if (this.Ckb_MN4.Checked)
                {
                    autoBets.MNBetsMoney2 = this.Txt_MN4.Text;
                }
                if (autoBets.FirstLoad)
                {
                    bool isMNBets = false;
                    // If at least one of boxes 1 and 3 and at least one of boxes 2 and 4 are
                    // checked, combo index 0 means true. If only box 1 or 3 is checked, the value
                    // is true. If only box 2 or 4 is checked, or none, it is false.
                    if ((this.Ckb_MN1.Checked || this.Ckb_MN3.Checked) && (this.Ckb_MN2.Checked || this.Ckb_MN4.Checked))
                    {
                        isMNBets = (this.Cbb_MNBets.SelectedIndex == 0);
                    }
                    else if (this.Ckb_MN1.Checked || this.Ckb_MN3.Checked)
                    {
                        isMNBets = true;
                    }
                    foreach (string current in autoBets.BetsSchemeDic.Keys)
                    {
                        autoBets.BetsSchemeDic[current].IsMNBets = isMNBets;
                    }
                }
            }
            if (this.Ckb_ZTYLHT.Checked)
            {
                autoBets.string_2 = this.Txt_ZTYLHT.Text;
            }
            if (this.Ckb_ZTCJHT.Checked)
            {
                autoBets.string_3 = this.Txt_ZTCJHT.Text;
            }
            if (this.Ckb_FNZJHT.Checked)
            {
                autoBets.string_4 = this.Txt_FNZJHT.Text;
            }
            if (this.Ckb_SLTT.Checked)
            {
                try
                {
                    // The text is split by CoWiqOocMs on ";". Any exception from it becomes this
                    // setting's error message and stops the start. The lists at 439 and 456 follow
                    // the same rule.
                    autoBets.SLTTMoneyList = Class1.CoWiqOocMs(this.Txt_SLTT.Text, ";");
                }
                catch
                {
                    autoBets.ErrorState = "刷量停投设置错误！";
                    return false;
                }
            }
            if (this.Ckb_MTTZExpect.Checked)
            {
                autoBets.MTTZTimeString = this.Dtp_MTTZTime.Value.ToShortTimeString();
                autoBets.int_5 = Convert.ToInt32(this.Nm_MTTZExpect.Value);
            }
            if (this.Ckb_GBQKCK.Checked)
            {
                try
                {
                    autoBets.GBQKCKMoneyList = Class1.CoWiqOocMs(this.Txt_GBQKCK.Text, ";");
                }
                catch
                {
                    autoBets.ErrorState = "关闭清空重开设置错误！";
                    return false;
                }
            }
            autoBets.LHBT = this.Ckb_LHBT.Checked;
            if (this.Ckb_DFNYLHT.Checked)
            {
                autoBets.DFNYLHTMoney = this.Txt_DFNYLHT.Text;
            }
            if (this.Ckb_DQYLHT.Checked)
            {
                try
                {
                    autoBets.DQYLHTMoneyList = Class1.CoWiqOocMs(this.Txt_DQYLHT.Text, ";");
                }
                catch
                {
                    autoBets.ErrorState = "单期盈亏回头设置错误！";
                    return false;
                }
            }
            autoBets.BDHT = this.Ckb_BDHT.Checked;
            autoBets.BDQKCK = this.Ckb_BDQKCK.Checked;
            autoBets.string_0 = this.Txt_YLStopBets.Text;
            autoBets.string_1 = this.Txt_KSStopBets.Text;
            // The profit basis is always set to AppGain, whatever the form shows.
            autoBets.YKZS = ConfigurationStatus.BetsYKZS.AppGain;
            bool result = true;
            DateTime now = DateTime.Now;
            // DateTime.Parse on the short time string gives today's date at that time. With
            // EndTime "22:00" and now at 22:05 under AddFN, IsStopAddFN becomes true, and this
            // method never clears it.
            if (autoBets.EndTime != "")
            {
                DateTime d = DateTime.Parse(autoBets.EndTime);
                if (now >= d && autoBets.EndType == ConfigurationStatus.StopBetsType.AddFN)
                {
                    autoBets.IsStopAddFN = true;
                }
            }
            // result is never changed from true after it is set, so reaching this point always
            // allows betting.
            autoBets.IsBetsTime = result;
            autoBets.FirstLoad = false;
            return result;
        }
    }
}
