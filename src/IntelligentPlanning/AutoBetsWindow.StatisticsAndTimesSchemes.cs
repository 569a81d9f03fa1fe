/*
 * Back-tests one selected betting scheme against stored draw history and manages the saved
 * multiplier schemes kept as .txt files. Btn_TJRefresh_Click checks the inputs, packs them into a
 * TJData and starts Class11.class24_0.thread_7 with it as state. method_142 takes a TJData as its
 * state, filters draws through method_141, simulates a plan per draw, then fills list_9 with
 * per-day rows and list_10 with per-draw rows. It ends by invoking
 * Class11.refreshTJDataLaterDelegate_0 on the UI thread, and method_143 redraws both grids from
 * those lists. The multiplier schemes live in Class11.dictionary_15, keyed by name, with
 * Class11.list_7 holding the same names in grid row order for the virtual-mode grids.
 */
using IntelligentPlanning.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Shows the selected scheme's play text, then refreshes the prize box through method_140,
		/// which only changes it when the prize combo is at index 0.
		/// </summary>
		private void method_139()
		{
			string selectTJFN = this.GetSelectTJFN();
			ConfigurationStatus.Scheme scheme = this.method_118(selectTJFN);
			this.Lbl_TJPlayValue.Text = scheme.fnbase_0.ViewPlay;
			this.Lbl_TJPlayValue.Visible = true;
			this.method_140();
		}

		private void Nm_TJFindXS_ValueChanged(object sender, EventArgs e)
		{
			// Reuses the click handler so that changing the number jumps straight to that streak.
			this.Ckb_TJFindXS_Click(null, null);
		}

		private void Ckb_TJFindXS_Click(object sender, EventArgs e)
		{
			// ZRDic entries are written by method_142 as "key|firstTime-lastTime|lowRow-highRow".
			// The third part gives the half-open range of rows in Egv_TJDataList2 to highlight.
			// Columns 8 to 14 are the cells selected on each of those rows.
			ConfigurationStatus.TJDataView1 tjdataView1 = this.method_137();
			bool flag = tjdataView1 != null;
			if (flag)
			{
				this.Egv_TJDataList2.ClearSelection();
				string key = this.Nm_TJFindXS.Value.ToString();
				bool flag2 = !tjdataView1.ZRDic.ContainsKey(key);
				if (flag2)
				{
					Class1.smethod_55("没有找到符合的凶手！", true, MessageBoxIcon.Asterisk, "");
				}
				else
				{
					string text = tjdataView1.ZRDic[key].Split(new char[]
					{
						'|'
					})[0];
					List<int> list = Class1.smethod_88(tjdataView1.ZRDic[key].Split(new char[]
					{
						'|'
					})[2], "-");
					List<int> list2 = new List<int>
					{
						8,
						9,
						10,
						11,
						12,
						13,
						14
					};
					// For example, a part of "4-7" selects rows 4, 5 and 6, and then scrolls so
					// that row 4 is the first one visible.
					for (int i = list[0]; i < list[1]; i++)
					{
						foreach (int num in list2)
						{
							this.Egv_TJDataList2.Rows[i].Cells[num].Selected = true;
						}
					}
					this.Egv_TJDataList2.FirstDisplayedScrollingRowIndex = list[0];
					this.Egv_TJDataList2.FirstDisplayedScrollingColumnIndex = list2[0];
				}
			}
		}

		private void Cbb_TJPrize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 locks the box because method_140 then fills it from the platform. Any other
			// index lets the user type a prize.
			this.Txt_TJPrize.ReadOnly = (this.Cbb_TJPrize.SelectedIndex == 0);
			// The prize is only refreshed while bool_0 is set.
			bool bool_ = this.bool_0;
			if (bool_)
			{
				this.method_140();
			}
		}

		/// <summary>
		/// Writes the platform prize for the selected scheme's play. This happens only when a
		/// scheme is selected, the combo is at index 0 and the platform reports a login. Any
		/// exception is swallowed, so the box keeps its old text.
		/// </summary>
		private void method_140()
		{
			try
			{
				int selectedIndex = this.Cbb_TJPrize.SelectedIndex;
				string selectTJFN = this.GetSelectTJFN();
				bool flag = selectTJFN == "" || selectedIndex != 0 || !Class11.ptbase_0.PTLoginStatus;
				bool flag2 = !flag;
				if (flag2)
				{
					ConfigurationStatus.Scheme scheme = this.method_118(selectTJFN);
					string prize = Class11.ptbase_0.GetPrize(Class11.configurationStatus_0.Lottery.Type, scheme.fnbase_0.Play);
					this.Txt_TJPrize.Text = prize;
				}
			}
			catch
			{
			}
		}

		private void Btn_TJRefresh_Click(object sender, EventArgs e)
		{
			bool flag = !this.Btn_TJRefresh.Enabled;
			bool flag2 = !flag;
			if (flag2)
			{
				try
				{
					string text = this.Lbl_TJLotteryValue.Text;
					// The lottery label text must be a key of Class11.dictionary_8. Otherwise the
					// lookup throws, the empty catch absorbs it, and nothing starts.
					string lotteryID = Class11.dictionary_8[text];
					string selectTJFN = this.GetSelectTJFN();
					bool flag3 = selectTJFN == "";
					bool flag4 = flag3;
					if (flag4)
					{
						Class1.smethod_55("请选择一个方案进行统计！", true, MessageBoxIcon.Asterisk, "");
					}
					else
					{
						// Runs before the empty-prize check so that a prize fetched from the
						// platform is already in the box.
						this.method_139();
						ConfigurationStatus.TJData tjdata = new ConfigurationStatus.TJData();
						tjdata.LotteryName = text;
						tjdata.LotteryID = lotteryID;
						tjdata.FNName = selectTJFN;
						bool flag5 = this.Txt_TJPrize.Text == "";
						flag4 = flag5;
						if (flag4)
						{
							Class1.smethod_55("请输入一个奖金！", true, MessageBoxIcon.Asterisk, "");
							this.Txt_TJPrize.Focus();
						}
						else
						{
							ConfigurationStatus.Scheme scheme = this.method_118(selectTJFN);
							// Schemes with Boolean_0 set are rejected before anything is parsed or
							// started.
							bool bool_0 = scheme.Boolean_0;
							if (bool_0)
							{
								Class1.smethod_55("【" + selectTJFN + "】属于组合方案类型，无法统计！", true, MessageBoxIcon.Asterisk, "");
							}
							else
							{
								tjdata.Prize = Convert.ToDouble(this.Txt_TJPrize.Text);
								tjdata.IsReset = this.Ckb_TJReset.Checked;
								// Both dates are cut to midnight. method_141 keeps draws whose
								// date lies between them, both ends included.
								tjdata.StartDate = this.Dtp_TJDataRange1.Value.Date;
								tjdata.EndDate = this.Dtp_TJDataRange2.Value.Date;
								// The times are kept as short time strings, and method_141 parses
								// them back with DateTime.Parse.
								tjdata.StartTime = this.Dtp_TJTimeRange1.Value.ToShortTimeString();
								tjdata.EndTime = this.Dtp_TJTimeRange2.Value.ToShortTimeString();
								tjdata.TimeSelect = this.Ckb_TJTimeRange.Checked;
								tjdata.lsdata_0 = this.method_128();
								// The LSData attached to the run has RefreshControl switched off.
								ConfigurationStatus.LSData lsdata_ = this.method_128();
								lsdata_.RefreshControl = false;
								tjdata.lsdata_0 = lsdata_;
								// The button stays disabled and the progress panel stays visible
								// until method_143 reverses both on the UI thread.
								this.Btn_TJRefresh.Enabled = false;
								this.Pnl_TJRight3.Visible = true;
								Class11.class24_0.thread_7 = new Thread(Class11.refreshTJDataDelegate_0.Invoke);
								Class11.class24_0.thread_7.IsBackground = true;
								Class11.class24_0.thread_7.Start(tjdata);
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		private void Ckb_TJStop_Click(object sender, EventArgs e)
		{
			Thread thread_ = Class11.class24_0.thread_7;
			// Acts only while the thread has not reached the Stopped state. Abort raises
			// ThreadAbortException in method_142, whose catch cannot keep it from being rethrown.
			// Its final Invoke is therefore skipped, so this handler invokes the completion
			// delegate itself to restore the button and panel.
			bool flag = (thread_.ThreadState & System.Threading.ThreadState.Stopped) == 0;
			if (flag)
			{
				thread_.Abort();
				base.Invoke(Class11.refreshTJDataLaterDelegate_0);
			}
		}

		private void Ckb_DownMore_Click(object sender, EventArgs e)
		{
			// Proceeds only when Class1.smethod_56 returns true. It then sets Class11.bool_15 and
			// disables both download buttons so the request cannot be repeated.
			bool flag = Class1.smethod_56("要下载最近的历史开奖号码么？", true, MessageBoxIcon.Asterisk, "");
			if (flag)
			{
				Class11.bool_15 = true;
				CheckBox ckb_DownMore = this.Ckb_DownMore;
				this.Ckb_DownMore1.Enabled = (ckb_DownMore.Enabled = false);
			}
		}

		private void Ckb_ImportCXG_Click(object sender, EventArgs e)
		{
			// Import is refused while a platform login is active.
			bool ptLoginStatus = Class11.ptbase_0.PTLoginStatus;
			if (ptLoginStatus)
			{
				Class1.smethod_55("请退出平台登录之后在导入CXG开奖数据！", true, MessageBoxIcon.Asterisk, "");
			}
			else
			{
				string fullPath = "";
				bool flag = !Class1.smethod_117(ref fullPath, "文本文档(*.txt)|*.txt");
				if (!flag)
				{
					ConfigurationStatus.LotteryType type = Class11.configurationStatus_0.Lottery.Type;
					string name = Class11.configurationStatus_0.Lottery.Name;
					// Each line must split on tabs into exactly three fields. Fields 1 and 2 are
					// converted for the current lottery type, and the line is stored as
					// "field1<TAB>field2".
					List<string> list = Class1.smethod_41(fullPath);
					List<string> list2 = new List<string>();
					for (int i = 0; i < list.Count; i++)
					{
						try
						{
							string text = list[i];
							List<string> list3 = Class1.smethod_86(text, "\t", -1);
							// The first line that does not give three fields ends the whole
							// import, so later lines are ignored. By contrast, a conversion
							// exception skips only its own line.
							bool flag2 = list3.Count != 3;
							if (flag2)
							{
								break;
							}
							string text2 = list3[1];
							text2 = Class1.smethod_301(text2, type);
							string text3 = list3[2];
							text3 = Class1.smethod_306(text3, type);
							// Lotteries whose name contains this text get one more conversion of
							// the code field.
							bool flag3 = name.Contains("飞艇");
							if (flag3)
							{
								text3 = Class1.smethod_313(text3);
							}
							string item = text2 + "\t" + text3;
							list2.Add(item);
						}
						catch
						{
						}
					}
					bool flag4 = list2.Count == 0;
					if (flag4)
					{
						Class1.smethod_55("导入数据错误，请选择正确的文本！", true, MessageBoxIcon.Asterisk, "");
					}
					else
					{
						// The converted lines replace Class11.list_11, and the button is disabled
						// once data is loaded.
						Class11.list_11 = list2;
						this.Ckb_ImportCXG.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Walks Class11.list_0 and keeps the draws that fall inside the TJData date range and, if
		/// enabled, the time window. The early break on a date before the start assumes list_0 is
		/// ordered newest first.
		/// </summary>
		private List<ConfigurationStatus.OpenData> method_141(ConfigurationStatus.TJData tjData)
		{
			List<ConfigurationStatus.OpenData> list = new List<ConfigurationStatus.OpenData>();
			DateTime startDate = tjData.StartDate;
			DateTime endDate = tjData.EndDate;
			for (int i = 0; i < Class11.list_0.Count; i++)
			{
				ConfigurationStatus.OpenData openData = Class11.list_0[i];
				DateTime date = openData.Time.Date;
				// Draws without a time get a date derived from Expect. The first eight characters
				// are read as yyyyMMdd, and the rest is a sequence number multiplied by
				// OpenInterval minutes. For example, a suffix of "012" with an interval of 5 adds
				// 60 minutes.
				bool flag = date == default(DateTime);
				if (flag)
				{
					string text = openData.Expect.Substring(0, 8);
					int num = openData.Expect.Length - 8;
					string s = openData.Expect.Substring(8, num);
					double num2 = double.Parse(s) * Class11.configurationStatus_0.Lottery.OpenInterval;
					date = DateTime.ParseExact(text, "yyyyMMdd", null);
					date = date.AddMinutes(num2);
				}
				bool flag2 = date >= startDate && date <= endDate;
				if (flag2)
				{
					bool timeSelect = tjData.TimeSelect;
					if (timeSelect)
					{
						// Only the time of day is compared, because all three values are parsed
						// onto the same day. Both bounds are inclusive, so a start later than the
						// end lets no draw through.
						DateTime dateTime = DateTime.Parse(openData.Time.ToLongTimeString());
						DateTime dateTime2 = DateTime.Parse(tjData.StartTime);
						DateTime dateTime3 = DateTime.Parse(tjData.EndTime);
						bool flag3 = dateTime < dateTime2 || dateTime > dateTime3;
						if (flag3)
						{
							continue;
						}
					}
					list.Add(openData);
				}
				else
				{
					bool flag4 = date < startDate;
					if (flag4)
					{
						break;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Runs on the worker thread in two passes. The first pass simulates one single-draw plan
		/// per filtered draw, from oldest to newest. The second pass turns those plans into
		/// per-draw rows for list_10 and per-day summaries for list_9.
		/// </summary>
		private void method_142(object state)
		{
			try
			{
				ConfigurationStatus.TJData tjdata_ = state as ConfigurationStatus.TJData;
				ConfigurationStatus.Scheme scheme = this.method_118(tjdata_.FNName);
				bool flag = scheme == null;
				if (!flag)
				{
					List<ConfigurationStatus.OpenData> list = this.method_141(tjdata_);
					int count = list.Count;
					// Caps how many filtered draws are used. For example, 500 stored draws and a
					// string_3 of length 10 allow at most 489. Since the list is newest first, the
					// oldest extra draws are the ones dropped.
					int num = Class11.list_0.Count - scheme.fnbase_0.string_3.Length - 1;
					bool flag2 = count > num;
					bool flag3 = flag2;
					if (flag3)
					{
						count = num;
					}
					ConfigurationStatus.BetsScheme betsScheme = new ConfigurationStatus.BetsScheme();
					ConfigurationStatus.AutoBets autoBets = new ConfigurationStatus.AutoBets();
					string name = scheme.Name;
					betsScheme.SchemeInfo = scheme;
					// Both LoadBetsTimes and CheckCount must succeed, and either one can record a
					// reason in autoBets.ErrorState. On failure the lists are not rebuilt, but the
					// completion delegate still runs and redraws the previous data.
					bool flag4 = this.LoadBetsTimes(betsScheme, ref autoBets.ErrorState) && betsScheme.SchemeInfo.fnbase_0.CheckCount(betsScheme, ref autoBets.ErrorState);
					bool flag5 = flag4;
					if (flag5)
					{
						betsScheme.lsdata_0 = tjdata_.lsdata_0;
						betsScheme.lsdata_0.SchemeInfo = betsScheme.SchemeInfo;
						autoBets.BetsSchemeDic[name] = betsScheme;
						double balance = 0.0;
						// Counts down because list is newest first, so plans are built in time
						// order and the running balance and multiplier indexes move forward
						// correctly.
						for (int i = count - 1; i >= 0; i--)
						{
							ConfigurationStatus.OpenData openData = list[i];
							ConfigurationStatus.SCPlan scplan = new ConfigurationStatus.SCPlan
							{
								UploadTime = openData.Time,
								FNName = scheme.Name,
								FNCHType = scheme.CHType,
								LotteryName = tjdata_.LotteryName,
								LotteryID = tjdata_.LotteryID,
								PlayType = betsScheme.PlayType,
								PlayName = betsScheme.PlayName,
								RXWZ = betsScheme.RXWZ,
								RXZJ = betsScheme.RXZJ
							};
							// Every simulated plan covers exactly one draw, so the begin and end
							// expect are the same and Cycle is 1.
							string text = scplan.BeginExpect = (scplan.EndExpect = openData.Expect);
							ConfigurationStatus.SCTimesCount times = betsScheme.Times;
							scplan.Unit = times.UnitIndex;
							scplan.UnitType = times.Unit;
							scplan.Money = (double)this.GetBetMoney(times.Unit);
							scplan.Cycle = 1;
							scplan.CurrentCycle = 1;
							scplan.TimesType = times.BTType;
							scplan.TimesDic = times.GetBetsTimesList;
							scplan.FBDic = times.FBList;
							scplan.BTFNName = times.FNName;
							// Scales the prize by the unit. For example, a prize of 19.5 with Unit
							// 2 gives 19.5 / 10 = 1.95. It is halved again to 0.975 when
							// IsBetsMoney1 is true for the unit type.
							scplan.Mode = tjdata_.Prize / Math.Pow(10.0, (double)(scplan.Unit - 1));
							bool flag6 = Class11.ptbase_0.IsBetsMoney1(scplan.UnitType);
							if (flag6)
							{
								scplan.Mode /= 2.0;
							}
							int openDataIndexByExpect = this.GetOpenDataIndexByExpect(openData.Expect, null);
							// The oldest stored draw is skipped. CountNumber is given the
							// following index, which in a newest-first list is the draw just
							// before this one.
							bool flag7 = openDataIndexByExpect + 1 >= Class11.list_0.Count;
							if (!flag7)
							{
								Dictionary<string, ConfigurationStatus.BetsCode> dictionary_ = scheme.fnbase_0.CountNumber(betsScheme, Class11.list_0, openDataIndexByExpect + 1);
								// The order matters. The codes are inverted, optionally merged,
								// then trimmed by the stop-money check against the balance so far.
								// Only after that are the multiplier indexes advanced.
								bool flag8 = !betsScheme.SchemeInfo.fnbase_0.IsBetsZJ;
								if (flag8)
								{
									this.InvertBetsCodes(ref dictionary_, betsScheme.SchemeInfo.fnbase_0);
								}
								bool isQQG = betsScheme.IsQQG;
								if (isQQG)
								{
									this.MergeExpectBetsCodes(ref dictionary_, betsScheme, scplan.CurrentExpect);
								}
								this.CheckStopMoney(ref dictionary_, autoBets, betsScheme, balance);
								ConfigurationStatus.FNBase.AddFNBTIndex(dictionary_, betsScheme.FNBTIndexDic);
								betsScheme.dictionary_1 = dictionary_;
								betsScheme.dictionary_2 = betsScheme.ConvertFNBetsCode(autoBets, scplan, betsScheme, betsScheme.dictionary_1);
								scplan.NumberList = betsScheme.GetPTNumberList;
								scplan.Number = Class1.GetBetsCodeCount(scplan.GetPTNumberList(null), scplan.Play, scplan.RXWZ);
								// The plan's outcome is counted only when method_104 accepts it,
								// neither plan-string check fires and it has at least one bet. The
								// plan is still added to PlanList either way.
								bool flag9 = this.method_104(autoBets, betsScheme, scplan, false) && !scplan.CheckPlanStringIsNoOpen() && !scplan.CheckPlanStringIsTXFFCCH() && scplan.Number != 0;
								if (flag9)
								{
									autoBets.CountAutoTimes(scplan);
								}
								// The balance is fed to CheckStopMoney for the next draw, so it
								// must be added after the plan is evaluated.
								balance += scplan.Gain;
								// With daily reset on, moving to a newer draw on another calendar
								// date clears the multiplier indexes, the group keys and the
								// balance. Each day therefore starts fresh.
								bool flag10 = tjdata_.IsReset && i >= 1;
								if (flag10)
								{
									string a = openData.Time.ToShortDateString();
									string b = list[i - 1].Time.ToShortDateString();
									bool flag11 = a != b;
									if (flag11)
									{
										betsScheme.FNBTIndexDic.Clear();
										betsScheme.ZuKeyDic.Clear();
										balance = 0.0;
									}
								}
								autoBets.PlanList.Add(scplan);
							}
						}
						// In the second pass, dictionary holds, for each group key, the times of
						// its current run of misses. dictionary2 holds the matching row numbers. A
						// hit clears both, so their count is the current losing streak.
						this.list_9.Clear();
						this.list_10.Clear();
						this.dictionary_4.Clear();
						Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();
						Dictionary<string, List<int>> dictionary2 = new Dictionary<string, List<int>>();
						double num2 = 0.0;
						double num3 = 0.0;
						Dictionary<string, ConfigurationStatus.TJDataView1> dictionary3 = new Dictionary<string, ConfigurationStatus.TJDataView1>();
						// num4 counts down from the plan count. Because list_10 is reversed at the
						// end, num4 equals the grid row index plus one for each plan. With 10
						// plans, the plan at j = 3 has num4 = 7 and appears in row 6.
						int num4 = autoBets.PlanList.Count;
						for (int j = 0; j < autoBets.PlanList.Count; j++)
						{
							ConfigurationStatus.SCPlan scplan2 = autoBets.PlanList[j];
							ConfigurationStatus.TJDataView2 tjdataView = new ConfigurationStatus.TJDataView2();
							tjdataView.Expect = scplan2.CurrentExpect;
							ConfigurationStatus.OpenData openDataByExpect = this.GetOpenDataByExpect(scplan2.CurrentExpect, null);
							tjdataView.CodeList = openDataByExpect.CodeList;
							tjdataView.Date = openDataByExpect.Time.ToString("yyyy-MM-dd");
							bool flag12 = !dictionary3.ContainsKey(tjdataView.Date);
							if (flag12)
							{
								dictionary3[tjdataView.Date] = new ConfigurationStatus.TJDataView1(tjdataView.Date);
							}
							ConfigurationStatus.TJDataView1 tjdataView2 = dictionary3[tjdataView.Date];
							tjdataView.Time = openDataByExpect.Time.ToString("HH:mm");
							List<ConfigurationStatus.SCPlan> list2 = new List<ConfigurationStatus.SCPlan>();
							// method_74 fills list2 from scplan2, and every plan in it adds to the
							// draw's gain and the day's totals.
							this.method_74(scplan2, list2, null);
							double num5 = 0.0;
							foreach (ConfigurationStatus.SCPlan scplan3 in list2)
							{
								foreach (string text2 in scplan3.ZuKeyDic.Keys)
								{
									string text3 = text2;
									bool flag13 = !dictionary.ContainsKey(text3);
									if (flag13)
									{
										dictionary[text3] = new List<string>();
									}
									bool flag14 = !dictionary2.ContainsKey(text3);
									if (flag14)
									{
										dictionary2[text3] = new List<int>();
									}
									// Plans for which CheckPlanStringIsTXFFCCH is true skip the
									// hit and miss tracking. They still count toward bets, stake
									// and gain below.
									bool flag15 = !scplan3.CheckPlanStringIsTXFFCCH();
									if (flag15)
									{
										bool flag16 = scplan3.FNAutoIsError(text3);
										if (flag16)
										{
											dictionary[text3].Add(tjdataView.Time);
											dictionary2[text3].Add(num4);
											tjdataView2.NoCount++;
										}
										else
										{
											dictionary[text3].Clear();
											dictionary2[text3].Clear();
											tjdataView2.YesCount++;
										}
										int count2 = dictionary[text3].Count;
										bool flag17 = tjdataView2.MaxLC < count2;
										if (flag17)
										{
											tjdataView2.MaxLC = count2;
										}
										List<double> times2 = scplan2.GetTimes(text3);
										// A full-cycle loss is recorded each time the streak
										// reaches a whole multiple of the multiplier list length.
										// With 3 entries, this happens at 3 misses and again at 6.
										bool flag18 = count2 > 0 && count2 % times2.Count == 0;
										if (flag18)
										{
											tjdataView2.ZRCount++;
											List<string> list3 = dictionary[text3];
											string text4 = list3[list3.Count - times2.Count];
											string text5 = list3[list3.Count - 1];
											List<int> list4 = dictionary2[text3];
											int num6 = list4[list4.Count - times2.Count];
											// For misses at rows with num4 of 7, 6 and 5, the
											// stored range is "4-7". Ckb_TJFindXS_Click then
											// selects rows 4 to 6, which are exactly those three
											// draws.
											int num7 = list4[list4.Count - 1] - 1;
											tjdataView2.ZRDic[tjdataView2.ZRCount.ToString()] = string.Concat(new string[]
											{
												text3,
												"|",
												text4,
												"-",
												text5,
												"|",
												num7.ToString(),
												"-",
												num6.ToString()
											});
										}
										// Stores the streak length as it stands after this draw,
										// on the plan itself.
										scplan3.TJBZCountDic[text3] = dictionary[text3].Count;
									}
								}
								tjdataView2.BetsCount++;
								tjdataView2.XZMoney += scplan3.FNAutoTotalMoney;
								// dictionary_4 ends up holding every group key seen, each with a
								// value of 0.
								this.dictionary_4[scplan3.ZuKey] = 0;
								tjdataView.ValueDic[scplan3.ZuKey] = scplan3;
								num5 += scplan3.Gain;
							}
							tjdataView2.Gain += num5;
							num2 += num5;
							// num2 and num3 are both running totals since the last daily reset.
							// num3 sets the day's highest positive total, MaxYL, or its lowest
							// negative total, MaxKS.
							num3 += num5;
							bool flag19 = num3 >= 0.0;
							if (flag19)
							{
								bool flag20 = tjdataView2.MaxYL < num3;
								if (flag20)
								{
									tjdataView2.MaxYL = num3;
								}
							}
							else
							{
								bool flag21 = tjdataView2.MaxKS > num3;
								if (flag21)
								{
									tjdataView2.MaxKS = num3;
								}
							}
							tjdataView.Gain1 = num5;
							tjdataView.Gain2 = num2;
							tjdataView.Gain3 = num3;
							this.list_10.Add(tjdataView);
							// With daily reset on, a change of date before the next plan zeroes
							// both running totals and drops every streak.
							bool flag22 = tjdata_.IsReset && j < autoBets.PlanList.Count - 1;
							if (flag22)
							{
								string date = tjdataView.Date;
								string a2 = autoBets.PlanList[j + 1].UploadTime.ToString("yyyy-MM-dd");
								bool flag23 = date != a2;
								if (flag23)
								{
									num2 = 0.0;
									num3 = 0.0;
									dictionary.Clear();
									dictionary2.Clear();
								}
							}
							num4--;
						}
						// The total row takes the largest per-day value for counts, MaxYL, MaxLC
						// and ZRCount, and the smallest for MaxKS. Only XZMoney and Gain are
						// summed. For example, days with YesCount 5 and 8 give a total of 8.
						ConfigurationStatus.TJDataView1 tjdataView3 = new ConfigurationStatus.TJDataView1("合计");
						foreach (string key in dictionary3.Keys)
						{
							ConfigurationStatus.TJDataView1 tjdataView4 = dictionary3[key];
							this.list_9.Add(tjdataView4);
							bool flag24 = tjdataView4.BetsCount > tjdataView3.BetsCount;
							if (flag24)
							{
								tjdataView3.BetsCount = tjdataView4.BetsCount;
							}
							bool flag25 = tjdataView4.YesCount > tjdataView3.YesCount;
							if (flag25)
							{
								tjdataView3.YesCount = tjdataView4.YesCount;
							}
							bool flag26 = tjdataView4.NoCount > tjdataView3.NoCount;
							if (flag26)
							{
								tjdataView3.NoCount = tjdataView4.NoCount;
							}
							bool flag27 = tjdataView4.MaxYL > tjdataView3.MaxYL;
							if (flag27)
							{
								tjdataView3.MaxYL = tjdataView4.MaxYL;
							}
							bool flag28 = tjdataView4.MaxKS < tjdataView3.MaxKS;
							if (flag28)
							{
								tjdataView3.MaxKS = tjdataView4.MaxKS;
							}
							tjdataView3.XZMoney += tjdataView4.XZMoney;
							tjdataView3.Gain += tjdataView4.Gain;
							bool flag29 = tjdataView4.MaxLC > tjdataView3.MaxLC;
							if (flag29)
							{
								tjdataView3.MaxLC = tjdataView4.MaxLC;
							}
							bool flag30 = tjdataView4.ZRCount > tjdataView3.ZRCount;
							if (flag30)
							{
								tjdataView3.ZRCount = tjdataView4.ZRCount;
							}
						}
						this.list_9.Add(tjdataView3);
						// After the reverse, the newest draw comes first in the detail grid, which
						// the row numbers in ZRDic rely on.
						this.list_10.Reverse();
					}
				}
			}
			catch (Exception ex)
			{
				Class10.smethod_5(ex, "");
			}
			// Runs after both success and a caught exception, so the UI is always restored. Invoke
			// blocks the worker until the UI thread has run the delegate.
			base.Invoke(Class11.refreshTJDataLaterDelegate_0);
		}

		/// <summary>
		/// Completion step on the UI thread. It redraws both statistics grids from list_9 and
		/// list_10, then re-enables Refresh and hides the progress panel.
		/// </summary>
		private void method_143()
		{
			this.method_144();
			this.method_145();
			this.Btn_TJRefresh.Enabled = true;
			this.Pnl_TJRight3.Visible = false;
		}

		private void method_144()
		{
			int count = this.list_9.Count;
			// The summary grid gets one row per day plus the total row, and its columns are
			// resized to the new content.
			Class1.smethod_397(this.Egv_TJDataList1, count);
			this.Egv_TJDataList1.AutoResizeColumns();
		}

		private void method_145()
		{
			int count = this.list_10.Count;
			Class1.smethod_397(this.Egv_TJDataList2, count);
		}

		private void Ckb_AutoSizeTJ_Click(object sender, EventArgs e)
		{
			this.Egv_TJDataList2.AutoResizeColumns();
			this.Egv_TJDataList2.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
		}

		private void Ckb_TJTop_Click(object sender, EventArgs e)
		{
			// Toggles the summary grid and updates the icon and tooltip to match the new
			// visibility.
			this.Egv_TJDataList1.Visible = !this.Egv_TJDataList1.Visible;
			this.Ckb_TJTop.Image = (this.Egv_TJDataList1.Visible ? Resources.WindowUp : Resources.WindowDown);
			this.toolTip_0.SetToolTip(this.Ckb_TJTop, this.Egv_TJDataList1.Visible ? "隐藏" : "显示");
		}

		/// <summary>
		/// Sets up the scheme-name grid as a single-column, non-sortable, virtual-mode list. Its
		/// cells come from Class11.list_7 through CellValueNeeded. The schemes are then loaded from
		/// BTFNPath.
		/// </summary>
		private void method_146()
		{
			List<int> list = new List<int>
			{
				1
			};
			List<string> list2 = new List<string>
			{
				"方案名称"
			};
			List<int> list3 = new List<int>
			{
				10
			};
			List<bool> list4 = new List<bool>
			{
				true
			};
			List<bool> list5 = new List<bool>
			{
				true
			};
			this.Egv_BTFNMain.method_0(list, list2, list3, list4, list5, null);
			this.Egv_BTFNMain.MultiSelect = false;
			this.Egv_BTFNMain.VirtualMode = true;
			Class1.smethod_395(this.Egv_BTFNMain, 9);
			this.Egv_BTFNMain.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Egv_BTFNMain.CellValueNeeded += this.Egv_BTFNMain_CellValueNeeded;
			for (int i = 0; i < this.Egv_BTFNMain.ColumnCount; i++)
			{
				this.Egv_BTFNMain.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.method_147(BTFNPath);
		}

		/// <summary>
		/// Loads every *.txt file in the folder whose content GetBTFNByFileValue can parse. The
		/// file name without its extension becomes the key. An existing entry is overwritten, but
		/// its name is added to list_7 only once. Returns the number of files parsed, or 0 when the
		/// folder does not exist.
		/// </summary>
		private int method_147(string folderPath)
		{
			int num = 0;
			bool flag = !Directory.Exists(folderPath);
			int result;
			if (flag)
			{
				result = num;
			}
			else
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(folderPath);
				FileInfo[] files = directoryInfo.GetFiles("*.txt");
				foreach (FileInfo fileInfo in files)
				{
					string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileInfo.FullName);
					string s = Class1.smethod_40(fileInfo.FullName);
					ConfigurationStatus.GJBTScheme gjbtscheme = ConfigurationStatus.GJBTScheme.GetBTFNByFileValue(s);
					bool flag2 = gjbtscheme != null;
					if (flag2)
					{
						Class11.dictionary_15[fileNameWithoutExtension] = gjbtscheme;
						bool flag3 = !Class11.list_7.Contains(fileNameWithoutExtension);
						if (flag3)
						{
							Class11.list_7.Add(fileNameWithoutExtension);
						}
						num++;
					}
				}
				result = num;
			}
			return result;
		}

		private void Egv_BTFNMain_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			int rowCount = this.Egv_BTFNMain.RowCount;
			// Row indexes map directly into list_7, so the grid row count must be kept equal to
			// list_7.Count, as method_150 does.
			bool flag = rowCount != 0 && Class11.list_7.Count != 0;
			if (flag)
			{
				e.Value = Class11.list_7[e.RowIndex];
			}
		}

		private void Egv_BTFNMain_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.method_151();
		}

		private void Ckb_AddBTFN_Click(object sender, EventArgs e)
		{
			this.method_148();
		}

		/// <summary>
		/// Writes every scheme in dictionary_15 to folderPath + name + ".txt". The folder string is
		/// joined without a separator, so it must already end with one. The result is never set to
		/// false here.
		/// </summary>
		private bool method_149(bool showMessage, string folderPath = "")
		{
			bool flag = folderPath == "";
			if (flag)
			{
				folderPath = BTFNPath;
			}
			bool result = true;
			Class1.smethod_129(folderPath);
			foreach (string text in Class11.dictionary_15.Keys)
			{
				string text2 = folderPath + text + ".txt";
				ConfigurationStatus.GJBTScheme gjbtscheme = Class11.dictionary_15[text];
				string fileValue = gjbtscheme.GetFileValue();
				Class1.smethod_49(text2, fileValue);
			}
			bool flag2 = showMessage;
			if (flag2)
			{
				Class1.smethod_55("保存成功！", true, MessageBoxIcon.Asterisk, "");
			}
			return result;
		}

		private void Ckb_DeleteBTFN_Click(object sender, EventArgs e)
		{
			string text = this.method_152();
			bool flag = text == "";
			if (!flag)
			{
				// After confirmation, the file, the name and the scheme are all removed. The grid
				// is then rebuilt with the last row selected.
				string path = BTFNPath + text + ".txt";
				bool flag2 = Class1.smethod_56("是否要删除方案【" + text + "】？", true, MessageBoxIcon.Asterisk, "");
				if (flag2)
				{
					File.Delete(path);
					Class11.list_7.Remove(text);
					Class11.dictionary_15.Remove(text);
					this.method_150(true, true);
				}
			}
		}

		/// <summary>
		/// Resets the name grid to list_7.Count rows and, if asked, selects the last row. The times
		/// list is refreshed only when refreshTimes is set.
		/// </summary>
		private void method_150(bool refreshTimes, bool selectLast = false)
		{
			Class1.smethod_397(this.Egv_BTFNMain, Class11.list_7.Count);
			bool flag = selectLast && Class11.list_7.Count > 0;
			if (flag)
			{
				this.Egv_BTFNMain.Rows[Class11.list_7.Count - 1].Selected = true;
			}
			bool flag2 = refreshTimes;
			if (flag2)
			{
				this.method_151();
			}
		}

		private void method_151()
		{
			string text = this.method_152();
			bool flag = text == "";
			if (flag)
			{
				Class1.smethod_397(this.Egv_BTFNTimesList, 0);
			}
			else
			{
				ConfigurationStatus.GJBTScheme gjbtscheme = Class11.dictionary_15[text];
				// Schemes marked IsViewFNEncrypt show the overlay label. The times grid and the
				// button states are left unchanged for them.
				bool isViewFNEncrypt = gjbtscheme.IsViewFNEncrypt;
				if (isViewFNEncrypt)
				{
					this.Lbl_GJFNEncrypt.Visible = true;
					this.Lbl_GJFNEncrypt.BringToFront();
				}
				else
				{
					this.Lbl_GJFNEncrypt.Visible = false;
					this.Lbl_GJFNEncrypt.SendToBack();
					this.method_154();
					this.Ckb_DeleteBTFN.Enabled = (this.Egv_BTFNMain.RowCount > 0);
					CheckBox ckb_EditTimes = this.Ckb_EditTimes;
					CheckBox ckb_DeleteTimes = this.Ckb_DeleteTimes;
					bool flag2;
					bool enabled;
					// The chained assignments enable Edit, Delete and Clear for the times list
					// together, and only when it has at least one row.
					bool flag3 = (enabled = (flag2 = (this.Egv_BTFNTimesList.RowCount > 0)));
					CheckBox checkBox = ckb_DeleteTimes;
					bool flag4 = flag3;
					this.Ckb_ClearTimes.Enabled = flag4;
					checkBox.Enabled = (enabled = flag4);
					ckb_EditTimes.Enabled = (flag2 = enabled);
				}
			}
		}

		private string method_152()
		{
			string result = "";
			// Returns the first cell of the selected row, or an empty string when nothing is
			// selected. Callers treat the empty string as "no scheme".
			bool flag = this.Egv_BTFNMain.SelectedRows.Count != 0;
			if (flag)
			{
				result = this.Egv_BTFNMain.SelectedRows[0].Cells[0].Value.ToString();
			}
			return result;
		}

		/// <summary>
		/// Sets up the five-column times grid in virtual mode. CellValueNeeded fills columns 0 to
		/// 3, and the fifth column is always given an empty string.
		/// </summary>
		private void method_153()
		{
			List<int> list = new List<int>
			{
				1,
				1,
				1,
				1,
				1
			};
			List<string> list2 = new List<string>
			{
				"局数",
				"倍数",
				"跳转1",
				"跳转2",
				"取集"
			};
			List<int> list3 = new List<int>
			{
				70,
				40,
				60,
				60,
				60
			};
			List<bool> list4 = new List<bool>
			{
				true,
				true,
				true,
				true,
				true
			};
			List<bool> list5 = new List<bool>
			{
				true,
				true,
				true,
				true,
				false
			};
			this.Egv_BTFNTimesList.method_0(list, list2, list3, list4, list5, null);
			this.Egv_BTFNTimesList.MultiSelect = false;
			this.Egv_BTFNTimesList.VirtualMode = true;
			Class1.smethod_395(this.Egv_BTFNTimesList, 9);
			this.Egv_BTFNTimesList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.Egv_BTFNTimesList.CellValueNeeded += this.Egv_BTFNTimesList_CellValueNeeded;
			for (int i = 0; i < this.Egv_BTFNTimesList.ColumnCount; i++)
			{
				this.Egv_BTFNTimesList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		private void Egv_BTFNTimesList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			bool flag = this.Egv_BTFNTimesList.RowCount == 0;
			bool flag2 = !flag;
			if (flag2)
			{
				string text = this.method_152();
				bool flag3 = text == "";
				if (!flag3)
				{
					List<ConfigurationStatus.TimesScheme> timesSchemeList = Class11.dictionary_15[text].TimesSchemeList;
					// Rows beyond the selected scheme's list are left without a value, which keeps
					// a stale row count from causing an index error.
					bool flag4 = timesSchemeList.Count != 0 && e.RowIndex < timesSchemeList.Count;
					if (flag4)
					{
						ConfigurationStatus.TimesScheme timesScheme = timesSchemeList[e.RowIndex];
						string text2 = "";
						bool flag5 = e.ColumnIndex == 0;
						if (flag5)
						{
							// The first column renders the ID as a label, for example ID 3 is
							// shown as "第3局".
							text2 = string.Format("第{0}局", timesScheme.ID);
						}
						else
						{
							bool flag6 = e.ColumnIndex == 1;
							if (flag6)
							{
								text2 = timesScheme.Times.ToString();
							}
							else
							{
								bool flag7 = e.ColumnIndex == 2;
								if (flag7)
								{
									text2 = timesScheme.AppYesAfter;
								}
								else
								{
									bool flag8 = e.ColumnIndex == 3;
									if (flag8)
									{
										text2 = timesScheme.AppNoAfter;
									}
								}
							}
						}
						e.Value = text2;
					}
				}
			}
		}

		private void Egv_BTFNTimesList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			this.Ckb_EditTimes_Click(null, null);
		}

		private void method_154()
		{
			string text = this.method_152();
			bool flag = text == "";
			if (!flag)
			{
				List<ConfigurationStatus.TimesScheme> timesSchemeList = Class11.dictionary_15[text].TimesSchemeList;
				Class1.smethod_397(this.Egv_BTFNTimesList, timesSchemeList.Count);
			}
		}

		/// <summary>
		/// Applies the chosen operator to every multiplier of the selected scheme. Zero multipliers
		/// are left alone when the skip box is checked. Results below zero become 0, and division
		/// is integer division. For example, "-" 4 on [0, 3, 5] with skip on gives [0, 0, 1], and 7
		/// "/" 2 gives 3. Only memory is changed here, and method_149 is what writes the files.
		/// </summary>
		private void Ckb_BTFNEdit_Click(object sender, EventArgs e)
		{
			string string_ = BTFNPath;
			Class1.smethod_129(string_);
			string text = this.method_152();
			bool flag = text == "";
			bool flag2 = flag;
			if (!flag2)
			{
				string text2 = this.Cbb_BTFNEdit.Text;
				int num = Convert.ToInt32(this.Nm_BTFNEdit.Value);
				bool flag3 = !Class1.smethod_56(string.Format("是否将【{0}】的所有倍数批量【{1}{2}】？", text, text2, num), false, MessageBoxIcon.Asterisk, "");
				if (!flag3)
				{
					List<ConfigurationStatus.TimesScheme> timesSchemeList = Class11.dictionary_15[text].TimesSchemeList;
					foreach (ConfigurationStatus.TimesScheme timesScheme in timesSchemeList)
					{
						int num2 = timesScheme.Times;
						bool flag4 = !this.Ckb_BTFNEditSkip.Checked || num2 != 0;
						bool flag5 = flag4;
						if (flag5)
						{
							string text3 = text2;
							string a = text3;
							bool flag6 = a == "+";
							if (flag6)
							{
								num2 += num;
							}
							else
							{
								bool flag7 = a == "-";
								if (flag7)
								{
									num2 -= num;
								}
								else
								{
									bool flag8 = a == "*";
									if (flag8)
									{
										num2 *= num;
									}
									else
									{
										bool flag9 = a == "/";
										if (flag9)
										{
											num2 /= num;
										}
									}
								}
							}
							bool flag10 = num2 < 0;
							if (flag10)
							{
								num2 = 0;
							}
							timesScheme.Times = num2;
						}
					}
					this.method_150(true, false);
				}
			}
		}

		private void Ckb_ClearTimes_Click(object sender, EventArgs e)
		{
			string text = this.method_152();
			bool flag = text == "";
			if (!flag)
			{
				bool flag2 = Class1.smethod_56("是否要清空方案【" + text + "】的所有倍投数据？", true, MessageBoxIcon.Asterisk, "");
				if (flag2)
				{
					// Empties the in-memory times list of the selected scheme and refreshes the
					// grids. The file on disk is not touched here.
					Class11.dictionary_15[text].TimesSchemeList.Clear();
					this.method_150(true, false);
				}
			}
		}
	}
}
