/*
 * Places the bets for one period (the expect) of an auto-bet task, and loads and saves every
 * task's plan list as one encrypted line per plan in text files. method_99 takes one of two paths.
 * Follow-type tasks reuse the plans in ShareBetsInfo.FollowPlanList; other tasks build one new
 * SCPlan for each scheme in BetsSchemeDic. Each plan is priced from the platform prize and passed
 * to method_102, and a scheme's ExpectList marks the expects already handled. method_100 fills
 * dictionary_1 from BetsPlanListPath and method_101 writes it back, both using FNEncryptKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using DevExpress.XtraCharts;
using Models;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Runs one betting round for autoBets at autoBets.Expect. plans holds the plans considered
		/// in this round. failedFNNames collects the FNName of every plan that had no prize, no
		/// play method ID, failed CountBetsNumber or failed method_102, so the combined batch at
		/// the end leaves those plans out.
		/// </summary>
		private void method_99(ConfigurationStatus.AutoBets autoBets)
		{
			List<ConfigurationStatus.SCPlan> plans = new List<ConfigurationStatus.SCPlan>();
			List<string> failedFNNames = new List<string>();
			string exepect = autoBets.Expect;
			// FollowBets, const_3 and const_4 all take the follow path; the same three-way test is
			// repeated when a combined batch succeeds, to pick the follow bookkeeping.
			if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets || autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_3 || autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_4)
			{
				plans = autoBets.ShareBetsInfo.FollowPlanList;
				// Stored follow error indexes take priority. The hint is cleared and the indexes
				// go to smethod_35 in reverse list order, last stored first. smethod_35 receives
				// plans by ref and may replace the list.
				if (autoBets.ShareBetsInfo.FollowErrorIndexList.Count != 0)
				{
					autoBets.ShareBetsInfo.FollowErrorHint = "";
					List<int> errorIndexes = new List<int>();
					for (int i = autoBets.ShareBetsInfo.FollowErrorIndexList.Count - 1; i >= 0; i--)
					{
						int errorIndex = autoBets.ShareBetsInfo.FollowErrorIndexList[i];
						errorIndexes.Add(errorIndex);
					}
					Class21.smethod_35(autoBets, errorIndexes, ref plans);
				}
				else if (!autoBets.ShareBetsInfo.FollowYes)
				{
					int followIndex = -1;
					autoBets.ShareBetsInfo.FollowErrorHint = "";
					// followIndex starts at -1 and is used only when smethod_33 returns true. The
					// loop collects the indexes from followIndex-1 down to plans.Count. Example:
					// with 3 plans and followIndex 6 it gives 5, 4, 3. When followIndex is 3 or
					// less the list stays empty and smethod_35 is not called.
					if (Class21.smethod_33(autoBets, ref followIndex, ref autoBets.ShareBetsInfo.FollowErrorHint))
					{
						int planCount = plans.Count;
						List<int> missingIndexes = new List<int>();
						for (int j = followIndex - 1; j >= planCount; j--)
						{
							missingIndexes.Add(j);
						}
						if (missingIndexes.Count > 0)
						{
							Class21.smethod_35(autoBets, missingIndexes, ref plans);
						}
					}
				}
				// Drops plans whose scheme already lists the current expect, so a second call for
				// the same expect does not bet those schemes again.
				plans = (from t in plans
				where !t.SchemeInfo.ExpectList.Contains(autoBets.Expect)
				select t).ToList<ConfigurationStatus.SCPlan>();
				foreach (ConfigurationStatus.SCPlan followPlan in plans)
				{
					ConfigurationStatus.BetsScheme schemeInfo = followPlan.SchemeInfo;
					schemeInfo.IsBetsYes = false;
					ConfigurationStatus.SCPlan lastPlan = autoBets.GetLastPlan;
					followPlan.UploadTime = DateTime.Now;
					followPlan.Gain = 0.0;
					followPlan.State = followPlan.WaitLottery;
					followPlan.Rebate = Convert.ToDouble(Class11.ptbase_0.Rebate);
					if (lastPlan != null)
					{
						// Carries the four FN gain and money strings over from the task's last
						// plan. With no last plan the follow plan keeps its own values.
						followPlan.FNGainString = lastPlan.FNGainString;
						followPlan.FNMNGainString = lastPlan.FNMNGainString;
						followPlan.FNMoneyString = lastPlan.FNMoneyString;
						followPlan.FNMNMoneyString = lastPlan.FNMNMoneyString;
					}
					if (autoBets.IsSelectMN)
					{
						followPlan.IsMNBets = true;
					}
					// An empty prize and an empty play method ID are separate failures. ErrorState
					// is overwritten each time, so after the loop it holds only the last failure
					// message.
					string prize = Class11.ptbase_0.GetPrize(followPlan.Type, followPlan.Play);
					if (prize == "")
					{
						autoBets.ErrorState = "没有找到玩法(" + followPlan.ViewPlay + ")的赔率";
						failedFNNames.Add(followPlan.FNName);
					}
					else if (Class11.ptbase_0.GetPlayMethodID(followPlan.Type, followPlan.Play) == "")
					{
						autoBets.ErrorState = "平台不支持玩法(" + followPlan.ViewPlay + ")";
						failedFNNames.Add(followPlan.FNName);
					}
					else
					{
						followPlan.Money = (double)this.GetBetMoney(followPlan.UnitType);
						// Mixed-prize plays are those whose LotteryName contains 涨跌 or 预测, or
						// whose Play contains any entry of the group's mix-prize list. Each
						// colon-separated prize part is divided by 10^(Unit-1) and the parts are
						// joined again. Example: "19.6:9.8" with Unit 2 becomes ":1.96:0.98"
						// before the trim.
						if (followPlan.LotteryName.Contains("涨跌") || followPlan.LotteryName.Contains("预测") || AppInfo.GetMixPrizeMethodList(Class11.configurationStatus_0.Lottery.Group).Exists((string t) => followPlan.Play.Contains(t)))
						{
							string prizeText = string.Empty;
							string[] prizeParts = prize.Split(new char[]
							{
								':'
							});
							for (int k = 0; k < prizeParts.Length; k++)
							{
								string part = prizeParts[k];
								// prizeText starts empty, so every pass prepends a colon and the
								// first part also gets one; TrimStart below removes that leading
								// colon.
								prizeText = string.Format("{0}:{1}", prizeText, Convert.ToDouble(part) / Math.Pow(10.0, (double)(followPlan.Unit - 1)));
							}
							followPlan.mixPrize = prizeText.TrimStart(new char[]
							{
								':'
							});
						}
						else
						{
							// A single prize is scaled the same way: 1960 with Unit 3 gives 19.6.
							// It is then halved when IsBetsMoney1 holds for the UnitType, except
							// for Biaoshi DZYL, ZTYL and XBYL. The scheme path below treats those
							// three differently.
							followPlan.Mode = Convert.ToDouble(prize) / Math.Pow(10.0, (double)(followPlan.Unit - 1));
							if (Class11.ptbase_0.IsBetsMoney1(followPlan.UnitType) && !AppInfo.Biaoshi.Equals("DZYL") && !AppInfo.Biaoshi.Equals("ZTYL") && !AppInfo.Biaoshi.Equals("XBYL"))
							{
								followPlan.Mode /= 2.0;
							}
						}
						followPlan.ReplaceNumberListMode();
						followPlan.ReplaceTimesDic();
						// BetsNumber grows before method_102 runs, so it also counts plans that
						// method_102 then rejects.
						autoBets.BetsNumber += followPlan.Number;
						if (!this.method_102(autoBets, followPlan, schemeInfo))
						{
							// On rejection an IsQQG scheme has its codes for this expect removed
							// through RemoveExpectBetsCodes, and the plan's name is marked failed.
							if (schemeInfo.IsQQG)
							{
								this.RemoveExpectBetsCodes(schemeInfo, autoBets.Expect);
							}
							failedFNNames.Add(followPlan.FNName);
						}
						else
						{
							this.SetPTLoginCountData();
							// In combined mode nothing is recorded here; the plan stays in plans
							// and is sent with the batch at the end of the method.
							if (!autoBets.IsCombinaBets)
							{
								// Recording adds the plan to PlanList, increments int_3 and adds
								// its expect through AddMTTZExpect. It also counts the plan in
								// FollowPlanCountDic, where the first plan of an expect sets 1,
								// and adds its AutoTotalMoney to CurrentBetsMoney.
								if (!schemeInfo.IsBetsYes)
								{
									autoBets.PlanList.Add(followPlan);
									autoBets.int_3++;
									autoBets.AddMTTZExpect(followPlan);
									string currentExpect = followPlan.CurrentExpect;
									if (!autoBets.ShareBetsInfo.FollowPlanCountDic.ContainsKey(currentExpect))
									{
										autoBets.ShareBetsInfo.FollowPlanCountDic[currentExpect] = 1;
									}
									else
									{
										autoBets.ShareBetsInfo.FollowPlanCountDic[currentExpect]++;
									}
									double betsMoney = Convert.ToDouble(followPlan.AutoTotalMoney("0", true));
									autoBets.ShareBetsInfo.CurrentBetsMoney += betsMoney;
								}
								// Marks the scheme as bet and adds the expect once, which is what
								// the filter at the top of the follow path checks on the next
								// call.
								schemeInfo.IsBetsYes = true;
								if (!schemeInfo.ExpectList.Contains(autoBets.Expect))
								{
									schemeInfo.ExpectList.Add(autoBets.Expect);
								}
							}
						}
					}
				}
			}
			else
			{
				// The scheme path keeps only the schemes not yet handled for this expect. The last
				// plan is read once, before the loop, and shared by every new plan.
				List<ConfigurationStatus.BetsScheme> pendingSchemes = (from t in autoBets.BetsSchemeDic.Values
				where !t.ExpectList.Contains(autoBets.Expect)
				select t).ToList<ConfigurationStatus.BetsScheme>();
				ConfigurationStatus.SCPlan lastSchemePlan = autoBets.GetLastPlan;
				foreach (ConfigurationStatus.BetsScheme betsScheme in pendingSchemes)
				{
					betsScheme.IsBetsYes = false;
					ConfigurationStatus.SCPlan newPlan = new ConfigurationStatus.SCPlan();
					// In combined mode the plan enters plans at once, so a later skip must remove
					// it again; non-combined plans never enter the list.
					if (autoBets.IsCombinaBets)
					{
						plans.Add(newPlan);
					}
					newPlan.SchemeInfo = betsScheme;
					newPlan.FNName = betsScheme.String_0;
					newPlan.ParentFNName = betsScheme.ParentFNName;
					newPlan.IsViewFNEncrypt = betsScheme.SchemeInfo.IsViewFNEncrypt;
					newPlan.FNCHType = betsScheme.SchemeInfo.CHType;
					newPlan.UploadTime = DateTime.Now;
					newPlan.LotteryName = autoBets.LotteryName;
					newPlan.LotteryID = autoBets.LotteryID;
					// Each new plan covers one expect only: BeginExpect and EndExpect are both the
					// current expect, and Cycle and CurrentCycle are set to 1 below.
					newPlan.EndExpect = (newPlan.BeginExpect = exepect);
					newPlan.CurrentExpectId = Class11.class24_0.class14_0.ptbase_0.ExpectID;
					newPlan.PlayType = betsScheme.PlayType;
					newPlan.PlayName = betsScheme.PlayName;
					newPlan.RXWZ = betsScheme.RXWZ;
					newPlan.RXZJ = betsScheme.RXZJ;
					newPlan.Gain = 0.0;
					newPlan.State = newPlan.WaitLottery;
					newPlan.Rebate = Convert.ToDouble(Class11.ptbase_0.Rebate);
					// Unless IsSelectMN is set, the scheme may flip its IsMNBets flag. In MN mode
					// Gain(true) is compared with a limit: a loss's absolute value against
					// ZSBetsMoney1, a gain against ZSBetsMoney2, each plus MNBetsGainSave.
					// Reaching it turns MN off, saves the compared value and resets times. A
					// non-empty fnBase threshold overrides the task one, and an empty threshold
					// disables that switch.
					if (!autoBets.IsSelectMN)
					{
						ConfigurationStatus.FNBase fnBase = betsScheme.SchemeInfo.fnbase_0;
						if (betsScheme.IsMNBets)
						{
							newPlan.IsMNBets = true;
							double gain = autoBets.Gain(true);
							if (gain < 0.0)
							{
								string zsMoney1 = autoBets.ZSBetsMoney1;
								if (fnBase.GetZSBetsMoney1 != "")
								{
									zsMoney1 = fnBase.GetZSBetsMoney1;
								}
								if (zsMoney1 != "")
								{
									// Example: ZSBetsMoney1 "100" with MNBetsGainSave 50 gives
									// 150, which then passes through smethod_253. A Gain(true) of
									// -160 is compared as 160 and stored as 160.
									double limit = Convert.ToDouble(zsMoney1) + betsScheme.MNBetsGainSave;
									limit = Class1.smethod_253(limit);
									gain = Math.Abs(gain);
									if (gain >= limit)
									{
										newPlan.IsMNBets = false;
										betsScheme.IsMNBets = false;
										betsScheme.MNBetsGainSave = gain;
										autoBets.DefaultTimes(false);
									}
								}
							}
							else
							{
								string zsMoney2 = autoBets.ZSBetsMoney2;
								if (fnBase.GetZSBetsMoney2 != "")
								{
									zsMoney2 = fnBase.GetZSBetsMoney2;
								}
								if (zsMoney2 != "")
								{
									double limit = Convert.ToDouble(zsMoney2) + betsScheme.MNBetsGainSave;
									limit = Class1.smethod_253(limit);
									if (gain >= limit)
									{
										newPlan.IsMNBets = false;
										betsScheme.IsMNBets = false;
										betsScheme.MNBetsGainSave = gain;
										autoBets.DefaultTimes(false);
									}
								}
							}
						}
						else
						{
							// Mirror case outside MN mode. It uses Gain(false), MNBetsMoney2 for a
							// loss and MNBetsMoney1 for a gain, with ZSBetsGainSave as the added
							// baseline; reaching the limit turns MN on.
							double gain = autoBets.Gain(false);
							if (gain < 0.0)
							{
								string mnMoney2 = autoBets.MNBetsMoney2;
								if (fnBase.GetMNBetsMoney2 != "")
								{
									mnMoney2 = fnBase.GetMNBetsMoney2;
								}
								if (mnMoney2 != "")
								{
									double limit = Convert.ToDouble(mnMoney2) + betsScheme.ZSBetsGainSave;
									limit = Class1.smethod_253(limit);
									gain = Math.Abs(gain);
									if (gain >= limit)
									{
										newPlan.IsMNBets = true;
										betsScheme.IsMNBets = true;
										betsScheme.ZSBetsGainSave = gain;
										autoBets.DefaultTimes(false);
									}
								}
							}
							else
							{
								string mnMoney1 = autoBets.MNBetsMoney1;
								if (fnBase.GetMNBetsMoney1 != "")
								{
									mnMoney1 = fnBase.GetMNBetsMoney1;
								}
								if (mnMoney1 != "")
								{
									double limit = Convert.ToDouble(mnMoney1) + betsScheme.ZSBetsGainSave;
									limit = Class1.smethod_253(limit);
									if (gain >= limit)
									{
										newPlan.IsMNBets = true;
										betsScheme.IsMNBets = true;
										betsScheme.ZSBetsGainSave = gain;
										autoBets.DefaultTimes(false);
									}
								}
							}
						}
					}
					// Stake settings come from the scheme's Times: unit index and type, money from
					// GetBetMoney, times type, times list, FB list and times scheme name.
					ConfigurationStatus.SCTimesCount times = betsScheme.Times;
					newPlan.Unit = times.UnitIndex;
					newPlan.UnitType = times.Unit;
					newPlan.Money = (double)this.GetBetMoney(times.Unit);
					newPlan.Cycle = 1;
					newPlan.CurrentCycle = 1;
					newPlan.TimesType = times.BTType;
					newPlan.TimesDic = times.GetBetsTimesList;
					newPlan.FBDic = times.FBList;
					newPlan.BTFNName = times.FNName;
					if (lastSchemePlan != null)
					{
						newPlan.FNGainString = lastSchemePlan.FNGainString;
						newPlan.FNMNGainString = lastSchemePlan.FNMNGainString;
						newPlan.FNMoneyString = lastSchemePlan.FNMoneyString;
						newPlan.FNMNMoneyString = lastSchemePlan.FNMNMoneyString;
					}
					// The plan is skipped when the play is not 涨跌 or 预测 and the last plan is still
					// waiting for a draw in a different expect. A skip is not marked failed and
					// the expect is not added to ExpectList, so the scheme is tried again on the
					// next call.
					if (!newPlan.SchemeInfo.PlayName.Contains("涨跌") && !newPlan.SchemeInfo.PlayName.Contains("预测") && lastSchemePlan != null && !string.IsNullOrEmpty(lastSchemePlan.State) && lastSchemePlan.State.Equals(newPlan.WaitLottery) && !lastSchemePlan.CurrentExpect.Equals(exepect))
					{
						plans.Remove(newPlan);
						continue;
					}
					// IsSelectMN forces MN betting after the flip logic, which it also bypassed.
					if (autoBets.IsSelectMN)
					{
						newPlan.IsMNBets = true;
					}
					string schemePrize = Class11.ptbase_0.GetPrize(newPlan.Type, newPlan.Play);
					if (schemePrize == "")
					{
						autoBets.ErrorState = "没有找到玩法(" + newPlan.ViewPlay + ")的赔率";
						failedFNNames.Add(newPlan.FNName);
					}
					else if (Class11.ptbase_0.GetPlayMethodID(newPlan.Type, newPlan.Play) == "")
					{
						autoBets.ErrorState = "平台不支持玩法(" + newPlan.ViewPlay + ")";
						failedFNNames.Add(newPlan.FNName);
					}
					else
					{
						if (newPlan.LotteryName.Contains("涨跌") || newPlan.LotteryName.Contains("预测") || AppInfo.GetMixPrizeMethodList(Class11.configurationStatus_0.Lottery.Group).Exists((string t) => newPlan.Play.Contains(t)))
						{
							string prizeText = string.Empty;
							string[] prizeParts = schemePrize.Split(new char[]
							{
								':'
							});
							for (int l = 0; l < prizeParts.Length; l++)
							{
								string part = prizeParts[l];
								prizeText = string.Format("{0}:{1}", prizeText, Convert.ToDouble(part) / Math.Pow(10.0, (double)(newPlan.Unit - 1)));
							}
							newPlan.mixPrize = prizeText.TrimStart(new char[]
							{
								':'
							});
						}
						else
						{
							// Same scaling as the follow path, but with three IsBetsMoney1
							// variants. LGZX and GAODE halve the mode and truncate it to 4
							// decimals, so 1.9537 becomes 0.9768. DZYL, ZTYL and XBYL do not halve
							// but round to 3 decimals through decimal.Round, which rounds
							// midpoints to even. Every other Biaoshi only halves.
							newPlan.Mode = Convert.ToDouble(schemePrize) / Math.Pow(10.0, (double)(newPlan.Unit - 1));
							if (Class11.ptbase_0.IsBetsMoney1(newPlan.UnitType))
							{
								if (AppInfo.Biaoshi.Equals("LGZX") || AppInfo.Biaoshi.Equals("GAODE"))
								{
									newPlan.Mode = Math.Truncate(newPlan.Mode / 2.0 * 10000.0) / 10000.0;
								}
								else if (AppInfo.Biaoshi.Equals("DZYL") || AppInfo.Biaoshi.Equals("ZTYL") || AppInfo.Biaoshi.Equals("XBYL"))
								{
									decimal roundedMode = (decimal)newPlan.Mode;
									roundedMode = decimal.Round(roundedMode, 3);
									newPlan.Mode = (double)roundedMode;
								}
								else
								{
									newPlan.Mode /= 2.0;
								}
							}
						}
						List<string> numberList = new List<string>();
						// CountBetsNumber fills numberList; on false the plan is marked failed. On
						// success Number is counted from GetPTNumberList(null) for the play and
						// RXWZ.
						if (this.CountBetsNumber(autoBets, newPlan, betsScheme, ref numberList))
						{
							newPlan.NumberList = numberList;
							newPlan.Number = Class1.GetBetsCodeCount(newPlan.GetPTNumberList(null), newPlan.Play, newPlan.RXWZ);
							autoBets.BetsNumber += newPlan.Number;
							if (this.method_102(autoBets, newPlan, betsScheme))
							{
								this.SetPTLoginCountData();
								if (!autoBets.IsCombinaBets)
								{
									if (!betsScheme.IsBetsYes)
									{
										autoBets.PlanList.Add(newPlan);
										autoBets.int_3++;
										autoBets.AddMTTZExpect(newPlan);
										// For SendBets tasks, only plans whose AutoTotalMoney is
										// non-zero go to SendPlanList.
										if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets && newPlan.AutoTotalMoney("0", true) != 0.0)
										{
											autoBets.ShareBetsInfo.SendPlanList.Add(newPlan);
										}
									}
									betsScheme.IsBetsYes = true;
									if (!betsScheme.ExpectList.Contains(exepect))
									{
										betsScheme.ExpectList.Add(exepect);
									}
								}
							}
							else
							{
								if (betsScheme.IsQQG)
								{
									this.RemoveExpectBetsCodes(betsScheme, exepect);
								}
								failedFNNames.Add(newPlan.FNName);
							}
						}
						else
						{
							failedFNNames.Add(newPlan.FNName);
						}
					}
				}
			}
			// A non-combined round logs one start message per expect. The text is compared with
			// the existing messages so that repeated calls add nothing new. Invoke runs the grid
			// refresh on the UI thread and waits for it.
			if (!autoBets.IsCombinaBets)
			{
				string startMessage = "第" + exepect + "期开始方案投注";
				if (!(from t in AppStatus.ErrorMessage
				select t.Message).Contains(startMessage))
				{
					AppStatus.AddErrorMessage(new ExecutionHistory
					{
						Type = "自动投注",
						Message = startMessage
					});
					base.Invoke(new EventHandler(delegate(object e, EventArgs k)
					{
						Class1.smethod_397(this.egv_ExecutionHistory, AppStatus.ErrorMessage.Count<ExecutionHistory>());
					}));
				}
			}
			else
			{
				// The combined batch takes plans whose scheme has neither BeginExpect in
				// ExpectList nor IsBetsYes set, and whose name did not fail this round.
				List<ConfigurationStatus.SCPlan> betPlans = new List<ConfigurationStatus.SCPlan>();
				for (int m = 0; m < plans.Count; m++)
				{
					ConfigurationStatus.SCPlan plan = plans[m];
					ConfigurationStatus.BetsScheme scheme = plan.SchemeInfo;
					if (!scheme.ExpectList.Contains(plan.BeginExpect) && !scheme.IsBetsYes && !failedFNNames.Contains(plan.FNName))
					{
						betPlans.Add(plan);
					}
				}
				if (betPlans.Count > 0)
				{
					string countMessage = string.Format("第{0}期开始{1}个方案投注", exepect, betPlans.Count);
					if (!(from t in AppStatus.ErrorMessage
					select t.Message).Contains(countMessage))
					{
						AppStatus.AddErrorMessage(new ExecutionHistory
						{
							Type = "自动投注",
							Message = countMessage
						});
						base.Invoke(new EventHandler(delegate(object e, EventArgs k)
						{
							Class1.smethod_397(this.egv_ExecutionHistory, AppStatus.ErrorMessage.Count<ExecutionHistory>());
						}));
					}
				}
				// An empty batch short-circuits: BetsMain is not called, and the failure message
				// uses the vmethod_3 text for whatever PTState already holds. Each distinct
				// message is logged only once.
				if (betPlans.Count <= 0 || !Class11.ptbase_0.BetsMain(betPlans, ref autoBets.PTState))
				{
					string failMessage = "第" + exepect + "期投注失败(" + Class11.ptbase_0.vmethod_3(autoBets.PTState) + ")";
					if (!(from t in AppStatus.ErrorMessage
					select t.Message).Contains(failMessage))
					{
						AppStatus.AddErrorMessage(new ExecutionHistory
						{
							Type = "自动投注",
							Message = failMessage
						});
						base.Invoke(new EventHandler(delegate(object e, EventArgs k)
						{
							Class1.smethod_397(this.egv_ExecutionHistory, AppStatus.ErrorMessage.Count<ExecutionHistory>());
						}));
					}
				}
				else
				{
					// Only after BetsMain succeeds is each plan recorded. Follow types update the
					// per-expect count and CurrentBetsMoney, and SendBets adds plans with non-zero
					// money to SendPlanList.
					foreach (ConfigurationStatus.SCPlan betPlan in betPlans)
					{
						ConfigurationStatus.BetsScheme betScheme = betPlan.SchemeInfo;
						autoBets.PlanList.Add(betPlan);
						autoBets.int_3++;
						autoBets.AddMTTZExpect(betPlan);
						if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FollowBets || autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_3 || autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.const_4)
						{
							string betExpect = betPlan.CurrentExpect;
							if (!autoBets.ShareBetsInfo.FollowPlanCountDic.ContainsKey(betExpect))
							{
								autoBets.ShareBetsInfo.FollowPlanCountDic[betExpect] = 1;
							}
							else
							{
								autoBets.ShareBetsInfo.FollowPlanCountDic[betExpect]++;
							}
							double planMoney = Convert.ToDouble(betPlan.AutoTotalMoney("0", true));
							autoBets.ShareBetsInfo.CurrentBetsMoney += planMoney;
						}
						else if (autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets && betPlan.AutoTotalMoney("0", true) != 0.0)
						{
							autoBets.ShareBetsInfo.SendPlanList.Add(betPlan);
						}
						betScheme.IsBetsYes = true;
					}
					(from t in autoBets.BetsSchemeDic.Values
					select t).ToList<ConfigurationStatus.BetsScheme>().ForEach(delegate(ConfigurationStatus.BetsScheme t)
					{
						// After a successful batch every scheme in BetsSchemeDic gets the expect,
						// including schemes whose plan failed or was skipped, so none of them is
						// retried for this expect.
						if (!t.ExpectList.Contains(exepect))
						{
							t.ExpectList.Add(exepect);
						}
					});
				}
			}
		}

		/// <summary>
		/// Rebuilds dictionary_1 entries from BetsPlanListPath, calling ExcuteDelay first when no
		/// lottery is set. A missing directory returns with dictionary_1 unchanged.
		/// </summary>
		private void method_100()
		{
			if (Class11.configurationStatus_0.Lottery == null)
			{
				this.ExcuteDelay();
			}
			string betsPlanListPath = this.BetsPlanListPath;
			if (!Directory.Exists(betsPlanListPath))
			{
				return;
			}
			DirectoryInfo directoryInfo = new DirectoryInfo(betsPlanListPath);
			FileInfo[] files = directoryInfo.GetFiles("*.txt");
			foreach (FileInfo fileInfo in files)
			{
				string fileName = Path.GetFileNameWithoutExtension(fileInfo.FullName);
				// Files whose name lacks 投注 are skipped; GetFiles gives no guaranteed order.
				if (!fileName.Contains("投注"))
				{
					continue;
				}
				ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets(fileName);
				// Each non-empty line is decrypted with FNEncryptKey and parsed through
				// LoadPlanListData. Plans left with a null LotteryName are dropped, and a line
				// that throws is skipped while the rest of the file is still read.
				List<string> lines = Class1.smethod_41(fileInfo.FullName);
				foreach (string fileStr in lines)
				{
					try
					{
						if (!(fileStr == ""))
						{
							string fileStr2 = Class1.smethod_209(fileStr, Class11.scaccountData_0.Configuration.FNEncryptKey);
							ConfigurationStatus.SCPlan scplan = new ConfigurationStatus.SCPlan();
							scplan.LoadPlanListData = fileStr2;
							if (scplan.LotteryName != null)
							{
								autoBets.PlanList.Add(scplan);
							}
						}
					}
					catch
					{
					}
				}
				// The file name is the key, so a reload replaces a task with the same name;
				// entries with no matching file stay in the dictionary.
				this.dictionary_1[fileName] = autoBets;
			}
		}

		/// <summary>
		/// Writes one file per task, one encrypted line per plan in PlanList order, using the key
		/// that method_100 decrypts with. Only tasks with PlanRun set are written unless saveAll is
		/// true.
		/// </summary>
		private void method_101(bool saveAll = false)
		{
			string betsPlanListPath = this.BetsPlanListPath;
			Class1.smethod_129(betsPlanListPath);
			foreach (string key in this.dictionary_1.Keys)
			{
				ConfigurationStatus.AutoBets autoBets = this.dictionary_1[key];
				if (saveAll || autoBets.PlanRun)
				{
					// The path is plain string concatenation of BetsPlanListPath and the task's
					// Name, not the dictionary key.
					string filePath = betsPlanListPath + autoBets.Name + ".txt";
					List<string> lines = new List<string>();
					foreach (ConfigurationStatus.SCPlan scplan in autoBets.PlanList)
					{
						string loadPlanListData = scplan.LoadPlanListData;
						loadPlanListData = Class1.smethod_208(loadPlanListData, Class11.scaccountData_0.Configuration.FNEncryptKey);
						lines.Add(loadPlanListData);
					}
					Class1.smethod_47(filePath, lines);
				}
			}
		}
	}
}
