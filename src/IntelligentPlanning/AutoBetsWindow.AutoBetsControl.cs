/*
 * Sets up and runs automatic betting for the window. Starting goes through SwitchAutoBets, then
 * PrepareAutoBets, then StartBetsThread, which runs method_97 on a background thread stored in
 * Class11.class24_0.dictionary_0 under the AutoBets name. Stopping goes through StopAutoBets and
 * AbortBetsThread. LoadBetsSchemes fills the AutoBets scheme dictionaries from the selected
 * schemes, and LoadBetsTimes, ParseTimesList and CheckTimesJumpIndex check the multiplier settings
 * and report problems through a ref error string. For each period, CountBetsNumber runs the codes
 * from fnbase_0.CountNumber through inversion, merging with the previous period, profit and loss
 * limits, time limits and stop-add filtering, then stores them in dictionary_1 and dictionary_2.
 * Shared state lives in Class11 statics: bool_20, set by PrepareAutoBets, switches CountBetsNumber
 * to the simulation index in mnyz_0.
 */
using IntelligentPlanning.CustomControls;
using Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
		/// <summary>
		/// Returns false when the scheme should not bet this period; otherwise fills numberList by
		/// reassigning the ref, after first clearing the caller's list. num is the open-data index
		/// passed to CountNumber. It is 0 normally; in simulation it is currentIndex+1, held at
		/// currentIndex when that would reach list_0.Count (Count 10: index 4 gives 5, index 9
		/// gives 9).
		/// </summary>
		private bool CountBetsNumber(ConfigurationStatus.AutoBets autoBets, ConfigurationStatus.SCPlan plan, ConfigurationStatus.BetsScheme betsScheme, ref List<string> numberList)
		{
			numberList.Clear();
			string currentExpect = plan.CurrentExpect;
			int num = 0;
			bool flag;
			if (Class11.bool_20)
			{
				int currentIndex = Class11.mnyz_0.CurrentIndex;
				num = ((currentIndex + 1 >= Class11.list_0.Count) ? (currentIndex + 1 - 1) : (currentIndex + 1));
			}
			try
			{
				// For these four types, betting only goes on when the current period directly
				// follows the newest open record. The check compares last digits: 7 and 8 give 4
				// of 1, 9 and 0 give 9 (wrap). Any other gap returns false, unless the current
				// period ends in 1 and its date prefix differs from the newest record's, which
				// counts as a new day's first period.
				flag = (betsScheme.SchemeInfo.FNCHType == SchemeCHType.CJKMTM || betsScheme.SchemeInfo.FNCHType == SchemeCHType.GJKMTM || betsScheme.SchemeInfo.FNCHType == SchemeCHType.KMTM || betsScheme.SchemeInfo.FNCHType == SchemeCHType.LHKMTM);
				if (flag)
				{
					OpenData firstOpenData = Class11.list_0.FirstOrDefault<OpenData>();
					int num2 = int.Parse(firstOpenData.Expect.Last<char>().ToString());
					int num3 = int.Parse(currentExpect.Last<char>().ToString());
					int num4 = Math.Abs(num3 - num2);
					string left = firstOpenData.Expect.Substring(0, 8);
					string right = currentExpect.Substring(0, 8);
					DateTime dateTime;
					// The prefix is read as yyyyMMdd when the first 8 characters parse that way;
					// otherwise both periods are compared on their first 6 characters.
					bool flag4 = !DateTime.TryParseExact(left, "yyyyMMdd", null, DateTimeStyles.None, out dateTime);
					if (flag4)
					{
						left = firstOpenData.Expect.Substring(0, 6);
						right = currentExpect.Substring(0, 6);
					}
					bool flag5 = num3 == 1 && !left.Equals(right);
					bool flag2 = (num4 != 1 && num4 != 9 && !flag5);
					if (flag2)
					{
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception in the consecutive-period check is only written to the console,
				// and counting carries on as if the check passed.
				Console.WriteLine(ex);
			}
			// Order matters. Inversion touches only the freshly counted codes, because the merge
			// afterwards copies in the previous period's stored dictionary_1 unchanged. The money
			// and time checks may empty the dictionary or set IsStopAddFN, which the stop-add
			// filter reads right after. Only the surviving keys reach AddFNBTIndex.
			Dictionary<string, BetsCode> betsCodeDic = betsScheme.SchemeInfo.fnbase_0.CountNumber(betsScheme, Class11.list_0, num);
			flag = !betsScheme.SchemeInfo.fnbase_0.IsBetsZJ;
			if (flag)
			{
				InvertBetsCodes(ref betsCodeDic, betsScheme.SchemeInfo.fnbase_0);
			}
			flag = betsScheme.IsQQG;
			if (flag)
			{
				MergeExpectBetsCodes(ref betsCodeDic, betsScheme, currentExpect);
			}
			CheckStopMoney(ref betsCodeDic, autoBets, betsScheme, (double)plan.GetSingleFNGain);
			CheckBetsTime(ref betsCodeDic, autoBets, betsScheme);
			flag = (autoBets.IsStopAddFN || betsScheme.IsStopAddFN);
			if (flag)
			{
				RemoveStoppedBetsCodes(ref betsCodeDic, betsScheme.FNBTIndexDic);
			}
			ConfigurationStatus.FNBase.AddFNBTIndex(betsCodeDic, betsScheme.FNBTIndexDic);
			// dictionary_1 is kept on the scheme so the next period's MergeExpectBetsCodes and
			// RemoveExpectBetsCodes can read it; dictionary_2 holds the converted form that
			// GetPTNumberList is read from.
			betsScheme.dictionary_1 = betsCodeDic;
			betsScheme.dictionary_2 = betsScheme.ConvertFNBetsCode(autoBets, plan, betsScheme, betsScheme.dictionary_1);
			numberList = betsScheme.GetPTNumberList;
			flag = (numberList.Count == 0);
			bool result;
			if (flag)
			{
				autoBets.ErrorState = autoBets.Expect + "期【" + betsScheme.SchemeInfo.Name + "】没有符合条件的投注";
				result = false;
			}
			else
			{
				// A single empty number string rejects the whole period with an error, even when
				// other entries are valid.
				foreach (string text in numberList)
				{
					flag = (text == "");
					if (flag)
					{
						autoBets.ErrorState = "投注号码不正确";
						return false;
					}
				}
				// The countdown end time is fixed once, the first time numbers are produced. The
				// configured time's hour and minute are read as a duration from now, so "01:30" at
				// 10:00 gives 11:30. CheckBetsTime compares later periods against this value.
				flag = (numberList.Count > 0 && betsScheme.DSJEndBetsTime == DateTime.MinValue && betsScheme.SchemeInfo.fnbase_0.GetDJSEndTime != "");
				if (flag)
				{
					DateTime d = DateTime.Parse(betsScheme.SchemeInfo.fnbase_0.GetDJSEndTime);
					betsScheme.DSJEndBetsTime = DateTime.Now.AddHours((double)d.Hour).AddMinutes((double)d.Minute);
				}
				result = true;
			}
			return result;
		}

		
		/// <summary>
		/// Replaces each BetsCode's list with the codes of the play's full set that were not
		/// chosen, in the full set's order. The full set depends on the play: per-character sets
		/// for smethod_258 plays, fixed named sets for smethod_266, 大小单双 and 涨跌 plays, and
		/// otherwise the combinations from smethod_373/smethod_247 for codeCount. An FNWJJH scheme
		/// with an empty list is left as is.
		/// </summary>
		private void InvertBetsCodes(ref Dictionary<string, BetsCode> betsCodeDic, FNBase fnBase)
		{
			string playType = fnBase.PlayType;
			string playName = fnBase.PlayName;
			ConfigurationStatus.PlayBase playBase = Class1.smethod_289(playType, playName);
			string play = playBase.Play;
			int codeCount = playBase.CodeCount;
			// Only each BetsCode's CodeList is replaced, never a dictionary entry, so looping over
			// Keys while changing them doesn't alter the collection.
			foreach (string key in betsCodeDic.Keys)
			{
				BetsCode betsCode = betsCodeDic[key];
				List<string> codeList = betsCode.CodeList;
				bool flag = fnBase is FNWJJH && codeList.Count == 0;
				if (!flag)
				{
					List<string> list = new List<string>();
					// Each code is a string of characters for one position. The result string is
					// built from every element of list2 the code does not contain; a code with 3
					// of 10 elements yields the other 7 joined together. "*" entries are dropped,
					// not inverted.
					bool flag2 = Class1.smethod_258(play);
					if (flag2)
					{
						List<string> list2 = Class1.smethod_247(CombinaType.ZX, 1, -1, -1);
						foreach (string text in codeList)
						{
							string text2 = "";
							bool flag3 = text == "*";
							if (flag3)
							{
								continue;
							}
							foreach (string str in list2)
							{
								bool flag4 = !text.Contains(str);
								if (flag4)
								{
									text2 += str;
								}
							}
							list.Add(text2);
						}
					}
					else
					{
						bool flag5 = Class1.smethod_266(play);
						if (flag5)
						{
							List<string> list3 = Class1.smethod_105("龙虎和");
							foreach (string item in list3)
							{
								bool flag6 = !codeList.Contains(item);
								if (flag6)
								{
									list.Add(item);
								}
							}
						}
						else
						{
							bool flag7 = play.Contains("大小单双");
							if (flag7)
							{
								List<string> list4 = Class1.smethod_105("大小单双");
								foreach (string item2 in list4)
								{
									bool flag8 = !codeList.Contains(item2);
									if (flag8)
									{
										list.Add(item2);
									}
								}
							}
							else
							{
								bool flag9 = play.Contains("涨跌");
								if (flag9)
								{
									List<string> list5 = Class1.smethod_105("涨跌");
									foreach (string item3 in list5)
									{
										bool flag10 = !codeList.Contains(item3);
										if (flag10)
										{
											list.Add(item3);
										}
									}
								}
								else
								{
									CombinaType combinaType = Class1.smethod_373(play);
									List<string> list6 = Class1.smethod_247(combinaType, codeCount, -1, -1);
									foreach (string item4 in list6)
									{
										bool flag11 = !codeList.Contains(item4);
										if (flag11)
										{
											list.Add(item4);
										}
									}
								}
							}
						}
					}
					betsCode.CodeList = list;
				}
			}
		}

		
		/// <summary>
		/// Empties the dictionary, so nothing is bet, when the scheme's profit or loss limit is
		/// reached; an empty limit string turns that check off. Profit: a gain of 0 or more that is
		/// at least the limit (limit 500, gain 500 stops). Loss: a negative gain whose size is at
		/// least the limit (limit 500, gain -600 stops). Only one branch can fire, because the sign
		/// decides.
		/// </summary>
		private void CheckStopMoney(ref Dictionary<string, BetsCode> betsCodeDic, ConfigurationStatus.AutoBets autoBets, ConfigurationStatus.BetsScheme betsScheme, double singleGain)
		{
			string getYLStopMoney = betsScheme.SchemeInfo.fnbase_0.GetYLStopMoney;
			string getKSStopMoney = betsScheme.SchemeInfo.fnbase_0.GetKSStopMoney;
			bool flag = getYLStopMoney != "";
			if (flag)
			{
				double num = Convert.ToDouble(getYLStopMoney);
				bool flag2 = singleGain >= 0.0 && singleGain >= num;
				if (flag2)
				{
					autoBets.ErrorState = "目前盈利不在【" + betsScheme.SchemeInfo.Name + "】设定的投注范围内";
					betsCodeDic.Clear();
				}
			}
			bool flag3 = getKSStopMoney != "";
			if (flag3)
			{
				double num2 = Convert.ToDouble(getKSStopMoney);
				bool flag4 = singleGain < 0.0 && Math.Abs(singleGain) >= num2;
				if (flag4)
				{
					autoBets.ErrorState = "目前亏损不在【" + betsScheme.SchemeInfo.Name + "】设定的投注范围内";
					betsCodeDic.Clear();
				}
			}
		}

		
		/// <summary>
		/// flag means betting is allowed. FW mode: betting waits for the begin time, and
		/// DateTime.Parse of a time-only string yields today at that time. Past the end time,
		/// StopBetsType.AddFN only sets IsStopAddFN, and CountBetsNumber then keeps just the codes
		/// already holding an index; any other end type blocks betting. DJS mode applies the same
		/// end rule against DSJEndBetsTime, which has no effect while it is still MinValue.
		/// </summary>
		private void CheckBetsTime(ref Dictionary<string, BetsCode> betsCodeDic, ConfigurationStatus.AutoBets autoBets, ConfigurationStatus.BetsScheme betsScheme)
		{
			bool flag = true;
			DateTime now = DateTime.Now;
			bool flag2 = betsScheme.SchemeInfo.fnbase_0.BetsTimeType == ConfigurationStatus.TimeType.FW;
			if (flag2)
			{
				bool flag3 = betsScheme.SchemeInfo.fnbase_0.GetFWBeginTime != "";
				if (flag3)
				{
					DateTime d = DateTime.Parse(betsScheme.SchemeInfo.fnbase_0.GetFWBeginTime);
					flag = (now >= d);
				}
				bool flag4 = betsScheme.SchemeInfo.fnbase_0.GetFWEndTime != "";
				if (flag4)
				{
					DateTime d2 = DateTime.Parse(betsScheme.SchemeInfo.fnbase_0.GetFWEndTime);
					bool flag5 = now > d2;
					if (flag5)
					{
						bool flag6 = betsScheme.SchemeInfo.fnbase_0.GetEndType == ConfigurationStatus.StopBetsType.AddFN;
						if (flag6)
						{
							betsScheme.IsStopAddFN = true;
						}
						else
						{
							flag = false;
						}
					}
				}
			}
			else
			{
				bool flag7 = betsScheme.SchemeInfo.fnbase_0.BetsTimeType == ConfigurationStatus.TimeType.DJS;
				if (flag7)
				{
					DateTime dsjEndBetsTime = betsScheme.DSJEndBetsTime;
					bool flag8 = dsjEndBetsTime != DateTime.MinValue;
					if (flag8)
					{
						bool flag9 = now > dsjEndBetsTime;
						if (flag9)
						{
							bool flag10 = betsScheme.SchemeInfo.fnbase_0.GetEndType == ConfigurationStatus.StopBetsType.AddFN;
							if (flag10)
							{
								betsScheme.IsStopAddFN = true;
							}
							else
							{
								flag = false;
							}
						}
					}
				}
			}
			bool flag11 = !flag;
			if (flag11)
			{
				betsCodeDic.Clear();
			}
		}

		/// <summary>
		/// Keeps only keys that have a nonzero entry in pFNNumberDic2. It loops over the key list
		/// from smethod_187 rather than over the dictionary it removes from.
		/// </summary>
		private void RemoveStoppedBetsCodes(ref Dictionary<string, BetsCode> betsCodeDic, Dictionary<string, int> pFNNumberDic2)
		{
			List<string> keyList = Class1.smethod_187<BetsCode>(betsCodeDic);
			foreach (string text in keyList)
			{
				bool flag = !pFNNumberDic2.ContainsKey(text) || pFNNumberDic2[text] == 0;
				if (flag)
				{
					betsCodeDic.Remove(text);
				}
			}
		}

		
		/// <summary>
		/// Copies every entry of the scheme's previous dictionary_1 over the current codes, with
		/// same-named keys taking the previous value. It then rekeys: a key without "-" gets "-"
		/// plus the current period, so key A in period P becomes A-P, while keys that already carry
		/// a suffix keep it. The new dictionary replaces the caller's reference.
		/// </summary>
		private void MergeExpectBetsCodes(ref Dictionary<string, BetsCode> betsCodeDic, ConfigurationStatus.BetsScheme betsScheme, string expect)
		{
			List<string> keyList = Class1.smethod_187<BetsCode>(betsScheme.dictionary_1);
			foreach (string text in keyList)
			{
				betsCodeDic[text] = betsScheme.dictionary_1[text];
			}
			Dictionary<string, BetsCode> dictionary = new Dictionary<string, BetsCode>();
			foreach (string text2 in betsCodeDic.Keys)
			{
				string text3 = text2;
				bool flag = !text3.Contains("-");
				if (flag)
				{
					text3 = text3 + "-" + expect;
				}
				dictionary[text3] = betsCodeDic[text2];
			}
			betsCodeDic = dictionary;
		}

		/// <summary>
		/// Drops from dictionary_1 every entry whose FNBase.GetExpectZuKey matches expectZuKey. It
		/// loops over a key list taken before any removal.
		/// </summary>
		private void RemoveExpectBetsCodes(ConfigurationStatus.BetsScheme betsScheme, string expectZuKey)
		{
			List<string> keyList = Class1.smethod_187<BetsCode>(betsScheme.dictionary_1);
			foreach (string text in keyList)
			{
				string key = ConfigurationStatus.FNBase.GetExpectZuKey(text);
				bool flag = key == expectZuKey;
				if (flag)
				{
					betsScheme.dictionary_1.Remove(text);
				}
			}
		}

		/// <summary>
		/// Any running thread with the same name is aborted first, so one name never has two
		/// threads. The thread is stored before Start and is a background thread, so it won't keep
		/// the process alive on exit. method_97 receives autoBets as its parameter.
		/// </summary>
		private void StartBetsThread(ConfigurationStatus.AutoBets autoBets)
		{
			string name = autoBets.Name;
			bool flag = Class11.class24_0.dictionary_0.ContainsKey(name);
			if (flag)
			{
				this.AbortBetsThread(name);
			}
			autoBets.StartBets = true;
			ParameterizedThreadStart parameterizedThreadStart = new ParameterizedThreadStart(this.method_97);
			Thread thread = new Thread(parameterizedThreadStart);
			thread.IsBackground = true;
			Class11.class24_0.dictionary_0[name] = thread;
			thread.Start(autoBets);
		}


		
		/// <summary>
		/// Resets lottery and share info, then reads the simulation checkbox into Class11.bool_20,
		/// which CountBetsNumber reads later. In simulation, a null mnyz_0 fails with a message,
		/// and more than 2000 periods need user confirmation. Simulation then clears the plan lists
		/// and forces the simulated-bets and CGBets options on and DQStopBets off. Outside
		/// simulation this always returns true.
		/// </summary>
		private bool PrepareAutoBets(ConfigurationStatus.AutoBets autoBets)
		{
			autoBets.LotteryName = Class11.configurationStatus_0.Lottery.Name;
			autoBets.LotteryID = Class11.configurationStatus_0.Lottery.ID;
			autoBets.ShareBetsInfo = new ConfigurationStatus.ShareBets();
			Class11.bool_20 = this.Ckb_MNYZ.Checked;
			bool isSimulation = Class11.bool_20;
			bool result;
			if (isSimulation)
			{
				Class11.mnyz_0 = this.CountMNYZExpect();
				bool flag = Class11.mnyz_0 == null;
				if (flag)
				{
					Class1.smethod_55("模拟验证期数设置错误，请重新设置！", true, MessageBoxIcon.Asterisk, "");
					result = false;
				}
				else
				{
					bool flag2 = Class11.mnyz_0.Count > 2000;
					if (flag2)
					{
						string hint = $"当前模拟验证期数为【{Class11.mnyz_0.Count}】期，验证时间将会很久，是否继续模拟验证？";
						bool flag3 = !Class1.smethod_56(hint, true, MessageBoxIcon.Asterisk, "");
						if (flag3)
						{
							result = false;
							return result;
						}
					}
					autoBets.PlanList.Clear();
					autoBets.PlanViewList.Clear();
					this.Ckb_MNBets.Checked = true;
					this.Rdb_CGBets.Checked = true;
					this.Ckb_DQStopBets.Checked = false;
					result = true;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		
		/// <summary>
		/// Walks scheme keys in Class11.list_8 order. A combination scheme (Boolean_0) is stored
		/// under its name in BetsZHFNSchemeDic, and each listed child is stored in BetsSchemeDic
		/// under the full name from GetZHFNCHFullFNName. Plain schemes go in BetsSchemeDic by name.
		/// With Ckb_FNLT checked, only one scheme is loaded: TZFNName, or the first eligible
		/// scheme, which becomes TZFNName. An exception on one key is logged through
		/// Class10.smethod_5 and the walk moves on to the next key.
		/// </summary>
		private bool LoadBetsSchemes(ConfigurationStatus.AutoBets autoBets)
		{
			Dictionary<string, ConfigurationStatus.BetsScheme> schemeDic = autoBets.BetsSchemeDic;
			Dictionary<string, ConfigurationStatus.BetsScheme> zhfnSchemeDic = autoBets.BetsZHFNSchemeDic;
			bool chained = this.Ckb_FNLT.Checked;
			foreach (string key in Class11.list_8)
			{
				try
				{
					ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[key];
					string name = scheme.Name;
					bool isCombination = scheme.Boolean_0;
					if (isCombination)
					{
						bool flag2 = zhfnSchemeDic.ContainsKey(name);
						ConfigurationStatus.BetsScheme parentScheme;
						if (flag2)
						{
							parentScheme = zhfnSchemeDic[name];
						}
						else
						{
							parentScheme = new ConfigurationStatus.BetsScheme();
						}
						bool selected = scheme.Selected;
						if (selected)
						{
							parentScheme.SchemeInfo = scheme;
							bool flag3 = !this.SetBetsSchemeInfo(autoBets, parentScheme);
							if (flag3)
							{
								return false;
							}
							zhfnSchemeDic[name] = parentScheme;
						}
						else
						{
							zhfnSchemeDic.Remove(name);
						}
						// Runs for unselected combinations too, so the remove branch below can
						// clear their children from BetsSchemeDic.
						List<string> zhfnNameList = scheme.fnbase_0.GetZHFNNameList(parentScheme);
						foreach (string childName in zhfnNameList)
						{
							string fullName = ConfigurationStatus.Scheme.GetZHFNCHFullFNName(childName, name);
							bool selected2 = scheme.Selected;
							if (!selected2)
							{
								schemeDic.Remove(fullName);
								continue;
							}
							bool flag4 = Class11.scaccountData_0.SchemeDic.ContainsKey(childName);
							if (!flag4)
							{
								autoBets.ErrorState = "【" + name + "】方案列表中的【" + childName + "】不存在，请重新设置！";
								return false;
							}
							ConfigurationStatus.BetsScheme childScheme;
							bool flag5 = schemeDic.ContainsKey(fullName);
							if (flag5)
							{
								childScheme = schemeDic[fullName];
							}
							else
							{
								childScheme = new ConfigurationStatus.BetsScheme();
							}
							childScheme.ParentFNName = name;
							ConfigurationStatus.Scheme scheme2 = Class11.scaccountData_0.SchemeDic[childName];
							// The child works on a GetNewScheme copy, taking its parent's
							// GetBTIndexString and String_1, so changes to the child don't reach
							// the stored child scheme.
							childScheme.SchemeInfo = scheme2.GetNewScheme(childName, false);
							childScheme.GetBTIndexString = parentScheme.GetBTIndexString;
							bool childIsCombination = childScheme.SchemeInfo.Boolean_0;
							// Combinations cannot nest; a child that is itself a combination fails
							// the whole load.
							if (childIsCombination)
							{
								autoBets.ErrorState = "【" + name + "】方案列表中的【" + childName + "】不能为组合方案类型！";
								return false;
							}
							childScheme.SchemeInfo.String_1 = scheme.String_1;
							bool flag6 = this.SetBetsSchemeInfo(autoBets, childScheme);
							if (!flag6)
							{
								return false;
							}
							if (chained)
							{
								bool flag8 = autoBets.TZFNName == "";
								if (flag8)
								{
									autoBets.TZFNName = name;
									schemeDic[fullName] = childScheme;
								}
								else if (name == autoBets.TZFNName)
								{
									schemeDic[fullName] = childScheme;
								}
							}
							else
							{
								schemeDic[fullName] = childScheme;
							}
						}
						// In chained mode, once the chained combination has been loaded, no
						// further schemes are looked at.
						bool flag10 = chained && name == autoBets.TZFNName;
						if (flag10)
						{
							break;
						}
					}
					else
					{
						// NZJH schemes are treated like unselected ones and taken out of the
						// betting set.
						bool flag11 = !scheme.Selected || scheme.FNCHType == ConfigurationStatus.SchemeCHType.NZJH;
						if (flag11)
						{
							schemeDic.Remove(name);
						}
						else
						{
							bool flag12 = schemeDic.ContainsKey(name);
							ConfigurationStatus.BetsScheme betsScheme;
							if (flag12)
							{
								betsScheme = schemeDic[name];
							}
							else
							{
								betsScheme = new ConfigurationStatus.BetsScheme();
							}
							betsScheme.SchemeInfo = scheme;
							bool flag13 = !this.SetBetsSchemeInfo(autoBets, betsScheme);
							if (flag13)
							{
								return false;
							}
							// In chained mode, a plain scheme that doesn't match an already-set
							// TZFNName is skipped and the walk continues; a match, or the first
							// scheme when none is set, ends the walk.
							bool flag14 = chained;
							if (flag14)
							{
								bool flag15 = autoBets.TZFNName == "";
								if (flag15)
								{
									autoBets.TZFNName = name;
									schemeDic[name] = betsScheme;
									break;
								}
								bool flag16 = name == autoBets.TZFNName;
								if (flag16)
								{
									schemeDic[name] = betsScheme;
									break;
								}
							}
							else
							{
								schemeDic[name] = betsScheme;
							}
						}
					}
				}
				catch (Exception value)
				{
					Class10.smethod_5(value, "");
				}
			}
			// Removes combination parents whose names are no longer in list_8.
			List<string> keyList = Class1.smethod_187<ConfigurationStatus.BetsScheme>(zhfnSchemeDic);
			foreach (string key2 in keyList)
			{
				bool flag17 = !Class11.list_8.Contains(key2);
				if (flag17)
				{
					zhfnSchemeDic.Remove(key2);
				}
			}
			// A child survives only if its parent is still loaded and still lists it by name. Any
			// other entry survives only if its key is in list_8.
			List<string> keyList2 = Class1.smethod_187<ConfigurationStatus.BetsScheme>(schemeDic);
			foreach (string key3 in keyList2)
			{
				ConfigurationStatus.BetsScheme childScheme = schemeDic[key3];
				bool isZHFNChildren = childScheme.IsZHFNChildren;
				if (isZHFNChildren)
				{
					List<string> list = new List<string>();
					bool flag18 = zhfnSchemeDic.ContainsKey(childScheme.ParentFNName);
					ConfigurationStatus.BetsScheme parentScheme;
					if (flag18)
					{
						parentScheme = zhfnSchemeDic[childScheme.ParentFNName];
					}
					else
					{
						parentScheme = null;
					}
					bool flag19 = parentScheme != null;
					if (flag19)
					{
						list = parentScheme.SchemeInfo.fnbase_0.GetZHFNNameList(parentScheme);
					}
					bool flag20 = !list.Contains(childScheme.SchemeInfo.Name);
					if (flag20)
					{
						schemeDic.Remove(key3);
					}
				}
				else
				{
					bool flag21 = !Class11.list_8.Contains(key3);
					if (flag21)
					{
						schemeDic.Remove(key3);
					}
				}
			}
			bool flag22 = schemeDic.Count == 0;
			bool result;
			if (flag22)
			{
				autoBets.ErrorState = "当前没有可投注的方案！";
				result = false;
			}
			else
			{
				// An FNUsed of 0 or less means no cap; with FNUsed 3, a fourth loaded scheme
				// fails. MaxSharePlanCount uses -1 for no cap.
				bool flag23 = Class11.scaccountData_0.Configuration.FNUsed > 0 && schemeDic.Count > Class11.scaccountData_0.Configuration.FNUsed;
				if (flag23)
				{
					autoBets.ErrorState = string.Format("当前最多只能勾选【{0}】个方案同时投注！", Class11.scaccountData_0.Configuration.FNUsed);
					result = false;
				}
				else
				{
					bool flag24 = autoBets.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets;
					if (flag24)
					{
						int maxSharePlanCount = Class11.scaccountData_0.Configuration.MaxSharePlanCount;
						bool flag25 = maxSharePlanCount != -1 && schemeDic.Count > maxSharePlanCount;
						if (flag25)
						{
							autoBets.ErrorState = string.Format("共享投注最多支持【{0}】个方案同时投注！", maxSharePlanCount);
							result = false;
							return result;
						}
					}
					// These are the same dictionary objects read at the start, so the assignments
					// only confirm what was changed in place.
					autoBets.BetsSchemeDic = schemeDic;
					autoBets.BetsZHFNSchemeDic = zhfnSchemeDic;
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the scheme's SCTimesCount. UnitIndex is the Unit enum's value plus 1. Plan type
		/// parses List_0 into TimesList["0"]. FN type uses the named multiplier list from
		/// Class11.dictionary_15, which must exist and be complete. For other types only Cycle,
		/// Unit and BTType are set. error must be "" on entry, because failure is detected by it
		/// becoming non-empty.
		/// </summary>
		private bool LoadBetsTimes(ConfigurationStatus.BetsScheme betsScheme, ref string error)
		{
			ConfigurationStatus.SCTimesCount sctimesCount = new ConfigurationStatus.SCTimesCount();
			sctimesCount.Cycle = 1;
			sctimesCount.Unit = betsScheme.SchemeInfo.fnbase_0.Unit;
			sctimesCount.UnitIndex = Convert.ToInt32(sctimesCount.Unit) + 1;
			sctimesCount.BTType = betsScheme.SchemeInfo.fnbase_0.BTType;
			bool flag = sctimesCount.BTType == ConfigurationStatus.SCTimesType.Plan;
			bool result;
			if (flag)
			{
				List<double> list = this.ParseTimesList(betsScheme.List_0, betsScheme, ref error);
				bool flag2 = error != "";
				if (flag2)
				{
					result = false;
					return result;
				}
				sctimesCount.TimesList["0"] = list;
				sctimesCount.FBList["0"] = betsScheme.FBInfo;
			}
			else
			{
				bool flag3 = sctimesCount.BTType == ConfigurationStatus.SCTimesType.FN;
				if (flag3)
				{
					string btfnname = betsScheme.BTFNName;
					bool flag4 = !Class11.dictionary_15.ContainsKey(btfnname);
					if (flag4)
					{
						error = "倍投【" + btfnname + "】不存在，请重新选择！";
						result = false;
						return result;
					}
					sctimesCount.FNName = btfnname;
					List<TimesScheme> timesSchemeList = Class11.dictionary_15[btfnname].TimesSchemeList;
					this.SortTimesSchemes(timesSchemeList);
					// After sorting, the IDs must be exactly 1..n. IDs 1, 2, 4 fail at i=3, and
					// the message names round 3 as missing.
					for (int i = 1; i <= timesSchemeList.Count; i++)
					{
						int iD = timesSchemeList[i - 1].ID;
						bool flag5 = iD != i;
						if (flag5)
						{
							error = string.Format("倍投【{0}】列表不完整！缺少局数【{1}】", btfnname, i);
							result = false;
							return result;
						}
					}
					List<int> list2 = new List<int>();
					foreach (ConfigurationStatus.TimesScheme timesScheme in timesSchemeList)
					{
						list2.Add(timesScheme.ID);
					}
					// Every jump target must be an existing ID. Profit jumps use GetYLAfterList
					// when IsYLTZ is set and YesAfter otherwise; loss jumps use GetKSAfterList or
					// NoAfter in the same way.
					foreach (ConfigurationStatus.TimesScheme timesScheme2 in timesSchemeList)
					{
						string text = string.Format("倍投【{0}】中第【{1}】局", btfnname, timesScheme2.ID);
						bool isYLTZ = timesScheme2.IsYLTZ;
						if (isYLTZ)
						{
							foreach (int num in timesScheme2.GetYLAfterList)
							{
								bool flag6 = !list2.Contains(num);
								if (flag6)
								{
									error = text + "盈利跳转局数设置不正确！";
									return false;
								}
							}
						}
						else
						{
							bool flag7 = !list2.Contains(timesScheme2.YesAfter);
							if (flag7)
							{
								error = text + "中后跳转局数设置不正确！";
								return false;
							}
						}
						bool isKSTZ = timesScheme2.IsKSTZ;
						if (isKSTZ)
						{
							foreach (int num2 in timesScheme2.GetKSAfterList)
							{
								bool flag8 = !list2.Contains(num2);
								if (flag8)
								{
									error = text + "亏损跳转局数设置不正确！";
									return false;
								}
							}
						}
						else
						{
							bool flag9 = !list2.Contains(timesScheme2.NoAfter);
							if (flag9)
							{
								error = text + "挂后跳转局数设置不正确！";
								return false;
							}
						}
					}
					sctimesCount.list_0 = timesSchemeList;
					sctimesCount.TimesList["0"] = sctimesCount.GetFNTimesList;
				}
			}
			betsScheme.Times = sctimesCount;
			result = true;
			return result;
		}


		/// <summary>
		/// Only FN multiplier types are checked. A profit or loss jump amount that is set needs its
		/// target round (YLHTID or KSHTID) to be present in the scheme's multiplier list.
		/// </summary>
		private bool CheckTimesJumpIndex(ConfigurationStatus.BetsScheme betsScheme, ref string error)
		{
			bool flag = betsScheme.SchemeInfo.fnbase_0.BTType == ConfigurationStatus.SCTimesType.FN;
			if (flag)
			{
				List<ConfigurationStatus.TimesScheme> timesSchemeList = Class11.dictionary_15[betsScheme.SchemeInfo.fnbase_0.BTFNName].TimesSchemeList;
				List<int> list = new List<int>();
				foreach (ConfigurationStatus.TimesScheme timesScheme in timesSchemeList)
				{
					list.Add(timesScheme.ID);
				}
				bool flag2 = betsScheme.SchemeInfo.fnbase_0.GetYLHTMoney != "";
				if (flag2)
				{
					int ylhtid = betsScheme.SchemeInfo.fnbase_0.YLHTID;
					bool flag3 = !list.Contains(ylhtid);
					if (flag3)
					{
						error = string.Format("【{0}】盈利跳转中局数【{1}】不存在！", betsScheme.SchemeInfo.Name, ylhtid);
						return false;
					}
				}
				bool flag4 = betsScheme.SchemeInfo.fnbase_0.GetKSHTMoney != "";
				if (flag4)
				{
					int kshtid = betsScheme.SchemeInfo.fnbase_0.KSHTID;
					bool flag5 = !list.Contains(kshtid);
					if (flag5)
					{
						error = string.Format("【{0}】亏损跳转中局数【{1}】不存在！", betsScheme.SchemeInfo.Name, kshtid);
						return false;
					}
				}
			}
			return true;
		}


		
		/// <summary>
		/// Blank entries are skipped. The first entry that fails smethod_281 sets error, prefixed
		/// with the scheme name, and returns null instead of a partial list; valid entries are
		/// converted with smethod_282.
		/// </summary>
		private List<double> ParseTimesList(List<string> pTimesBTList, ConfigurationStatus.BetsScheme betsScheme, ref string error)
		{
			List<double> list = new List<double>();
			foreach (string text in pTimesBTList)
			{
				bool flag = text == "";
				if (!flag)
				{
					string parseError = "";
					bool flag2 = !Class1.smethod_281(text, ref parseError);
					if (flag2)
					{
						error = "【" + betsScheme.SchemeInfo.Name + "】" + parseError;
						return null;
					}
					double item = Class1.smethod_282(text);
					list.Add(item);
				}
			}
			return list;
		}

		
		private void Btn_Bets_Click(object sender, EventArgs e)
		{
			// When a balance type must be chosen, betting can't be toggled until
			// AppStatus.BalanceType has been received.
			if (AppInfo.IsSelectBalanceType && string.IsNullOrEmpty(AppStatus.BalanceType))
			{

				Class1.smethod_54("尚未取得币种资讯，请稍后！", MessageBoxIcon.Asterisk, "");
				return;
			}
			this.SwitchAutoBets(true);
			Class1.smethod_397(this.egv_ExecutionHistory, AppStatus.ErrorMessage.Count());
		}

		
		/// <summary>
		/// Toggles between start and stop based on PlanRun. The process log entry is added before
		/// any confirmation prompt. Starting needs an optional BetsBeginHint confirmation, then
		/// method_44(true); the thread starts only if PrepareAutoBets succeeds. After method_44
		/// passes, each selected scheme's file value is written to the web log. With showHint
		/// false, no prompts are shown.
		/// </summary>
		private void SwitchAutoBets(bool showHint = true)
		{
			ConfigurationStatus.AutoBets fN = this.GetAutoBets("");
			string message = "开启自动投注";
			this.gb_currency.Enabled = false;
			if (fN.PlanRun)
			{
				message = "关闭自动投注";
				this.gb_currency.Enabled = true;
			}
			var _ehModel = new ExecutionHistory(){
				Type = AppStatus.ProcessLogText,
				Message = message
			};
			AppStatus.AddErrorMessage(_ehModel);
			bool flag = !fN.PlanRun;
			if (flag)
			{
				Ckb_MNBets.Enabled = false;
				string text = "";
				bool flag2 = Class11.scaccountData_0.Configuration.BetsBeginHint != "";
				if (flag2)
				{
					text = Class11.scaccountData_0.Configuration.BetsBeginHint;
				}
				bool flag3 = showHint && text != "" && !Class1.smethod_56(text, false, MessageBoxIcon.Asterisk, "");
				if (!flag3)
				{
					bool flag4 = this.method_44(true);
					if (flag4)
					{
						Cbb_BalanceType.Enabled = false;
						fN.DefaultOption(true);
						bool flag5 = this.PrepareAutoBets(fN);
						if (flag5)
						{
							Btn_Bets.Enabled = false;
							this.StartBetsThread(fN);
						}
						WebLog.WebLogAgent.Info($"開始自動投注 (MN: {Ckb_MNBets.Checked})");
						Dictionary<string, Scheme> dictionary = Class11.scaccountData_0.SchemeDic.Where((KeyValuePair<string, Scheme> t) => t.Value.Selected).ToDictionary(x => x.Key, y => y.Value);
                        foreach (var fm in dictionary)
                        {
                            string key = fm.Key.ToString();
							string fileValue = fm.Value.GetFileValue(true, false);
							WebLog.WebLogAgent.Info($"開始投注 -> {key} {fileValue}");
						}
					}
				}
			}
            else
            {
                string text2 = "注意：关闭自动投注隔期再次开启时软件将重置之前的方案！";
				if (Class11.scaccountData_0.Configuration.BetsEndHint != "")
				{
					text2 = Class11.scaccountData_0.Configuration.BetsEndHint;
				}
				// Stopping asks for confirmation only when showHint is true, using BetsEndHint
				// when it is configured and the built-in notice otherwise. After stopping,
				// method_101 and method_96 run with true.
				bool flag6 = !showHint || Class1.smethod_56(text2, false, MessageBoxIcon.Asterisk, "");
				if (flag6)
				{
					Ckb_MNBets.Enabled = true;
					WebLog.WebLogAgent.Info($"停止自動投注 (MN: {Ckb_MNBets.Checked})");
					Cbb_BalanceType.Enabled = true;
					this.StopAutoBets(fN);
					this.method_101(true);
					this.method_96(true);
				}
			}
		}

		private void StopAllAutoBets()
		{
			foreach (string key in this.dictionary_1.Keys)
			{
				ConfigurationStatus.AutoBets autoBets = this.dictionary_1[key];
				this.StopAutoBets(autoBets);
			}
		}

		
		private void StopAutoBets(ConfigurationStatus.AutoBets autoBets)
		{
			string name = autoBets.Name;
			this.AbortBetsThread(name);
			autoBets.DefaultOption(true);
		}

		/// <summary>
		/// Aborts and joins repeatedly until the thread reports Stopped. The dictionary entry is
		/// not removed; StartBetsThread overwrites it.
		/// </summary>
		private void AbortBetsThread(string name)
		{
			bool flag = Class11.class24_0.dictionary_0.ContainsKey(name);
			if (flag)
			{
				Thread thread = Class11.class24_0.dictionary_0[name];
				while ((thread.ThreadState & ThreadState.Stopped) == 0)
				{
					thread.Abort();
					thread.Join();
				}
			}
		}

		
		/// <summary>
		/// Gets an AutoBets by name, creating and storing one on first use, so repeated calls share
		/// one instance. An empty name maps to the default 自动投注.
		/// </summary>
		private ConfigurationStatus.AutoBets GetAutoBets(string name = "")
		{
			ConfigurationStatus.AutoBets autoBets = null;
			bool flag = name == "";
			if (flag)
			{
				name = "自动投注";
			}
			bool flag2 = this.dictionary_1.ContainsKey(name);
			if (flag2)
			{
				autoBets = this.dictionary_1[name];
			}
			else
			{
				autoBets = new ConfigurationStatus.AutoBets(name);
				this.dictionary_1[name] = autoBets;
			}
			return autoBets;
		}

		
		/// <summary>
		/// The autoBets argument is not read. The flag passed on is whether the window's string_0
		/// contains 自动投注, and Invoke runs the delegate on the UI thread, blocking until it
		/// finishes.
		/// </summary>
		private void RefreshBets(ConfigurationStatus.AutoBets autoBets)
		{
			string name = string_0;
			bool isSharePlan = name.Contains("自动投注");
			base.Invoke(Class11.betsRefreshDelegate_0, new object[]
			{
				isSharePlan
			});
		}
    }
}
