/*
 * Drives the history-statistics panel and two statistics grids of the betting window. All three
 * grids run in DataGridView virtual mode, where CellValueNeeded handlers read rows from list_8,
 * list_9 and list_10 on demand. A refresh snapshots the panel's settings into an LSData and hands
 * it to a background thread. method_129 replays the chosen scheme over the draws in
 * Class11.list_0, tracks hit and miss streaks per group key and writes one summary row. It then
 * invokes refreshLSDataLaterDelegate_0 on the UI thread; method_130 resizes the grid and
 * re-enables the controls the refresh disabled, and the stop checkbox aborts that thread.
 */
using static IntelligentPlanning.ConfigurationStatus;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Supplies cell text for the virtual history grid from list_8, indexed by row. Column 0
		/// shows the currently selected scheme name rather than a stored field, so every row shows
		/// the same name. Any exception, such as a row index past the end of list_8, is swallowed
		/// and the cell stays blank.
		/// </summary>
		private void Egv_LSDataList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (this.Egv_LSDataList.RowCount != 0 && this.list_8.Count != 0)
				{
					DataGridViewCell dataGridViewCell = this.Egv_LSDataList.Rows[e.RowIndex].Cells[e.ColumnIndex];
					LSDataView lSDataView = this.list_8[e.RowIndex];
					string text = "";
					if (e.ColumnIndex == 0)
					{
						text = this.GetSelectLSFN();
					}
					else if (e.ColumnIndex == 1)
					{
						text = lSDataView.Value;
					}
					else if (e.ColumnIndex == 2)
					{
						// Column 2 uses smethod_4 for a flagged row and smethod_0 otherwise, for
						// both normal and selected text.
						Color color = lSDataView.IsBJ ? Class11.smethod_4() : Class11.smethod_0();
						dataGridViewCell.Style.SelectionForeColor = color;
						dataGridViewCell.Style.ForeColor = color;
						text = lSDataView.LZExpect;
					}
					else if (e.ColumnIndex == 3)
					{
						text = lSDataView.string_0;
					}
					else if (e.ColumnIndex == 4)
					{
						text = lSDataView.LGExpect;
					}
					else if (e.ColumnIndex == 5)
					{
						text = lSDataView.PerExpect;
					}
					else if (e.ColumnIndex == 6)
					{
						text = lSDataView.TodayExpect;
					}
					else if (e.ColumnIndex == 7)
					{
						text = lSDataView.YesterdayExpect;
					}
					else if (e.ColumnIndex == 8)
					{
						text = lSDataView.WeekExpect;
					}
					e.Value = text;
					// The other columns use smethod_4 for a flagged row and color_2 otherwise.
					if (e.ColumnIndex != 2)
					{
						Color color = lSDataView.IsBJ ? Class11.smethod_4() : Class11.color_2;
						dataGridViewCell.Style.ForeColor = color;
						dataGridViewCell.Style.SelectionForeColor = color;
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Passes list_8's count to Class1.smethod_397 for the history grid, then fits column
		/// widths to the new content.
		/// </summary>
		private void method_125()
		{
			int rowCount = this.list_8.Count;
			Class1.smethod_397(this.Egv_LSDataList, rowCount);
			this.Egv_LSDataList.AutoResizeColumns();
		}
		/// <summary>
		/// Enables the LSBJ options with the checkbox, then reruns the radio handler, because the
		/// combo and numeric inputs also depend on their radio button; the combo state set here is
		/// overwritten by that call.
		/// </summary>
		private void Ckb_LSBJ_CheckedChanged(object sender, EventArgs e)
		{
			bool enabled = this.Ckb_LSBJ.Checked;
			this.Lbl_LSBJExpect2.Enabled = enabled;
			this.Rdb_LSBJExpect.Enabled = enabled;
			this.Rdb_LSBJType.Enabled = enabled;
			this.Cbb_LSBJType.Enabled = enabled;
			this.Rdb_LSBJType_CheckedChanged(null, null);
		}
		/// <summary>
		/// Each input is usable only when its radio button is both checked and enabled, so
		/// unchecking Ckb_LSBJ disables both even if a radio stays checked.
		/// </summary>
		private void Rdb_LSBJType_CheckedChanged(object sender, EventArgs e)
		{
			this.Cbb_LSBJType.Enabled = (this.Rdb_LSBJType.Checked && this.Rdb_LSBJType.Enabled);
			this.Nm_LSBJExpect.Enabled = (this.Rdb_LSBJExpect.Checked && this.Rdb_LSBJExpect.Enabled);
		}
		private void method_126()
		{
			Class1.smethod_386(this.Cbb_LSFN, Class11.list_8);
		}
		/// <summary>
		/// Reacts only while bool_0 is set; otherwise a selection change leaves the play label
		/// untouched.
		/// </summary>
		private void Cbb_LSFN_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.bool_0)
			{
				this.method_127();
			}
		}
		/// <summary>
		/// Shows the play description of the scheme that method_118 returns for the selected name.
		/// </summary>
		private void method_127()
		{
			string selectLSFN = this.GetSelectLSFN();
			Scheme scheme = this.method_118(selectLSFN);
			this.Lbl_LSPlayValue.Text = scheme.fnbase_0.ViewPlay;
			this.Lbl_LSPlayValue.Visible = true;
		}
		/// <summary>
		/// The Enabled guard blocks a second run while a refresh is in progress, since the button
		/// is disabled below until method_130 re-enables it. An empty scheme name does nothing, and
		/// combined-type schemes (Boolean_0) are refused with a message instead of being computed.
		/// </summary>
		private void Btn_LSRefresh_Click(object sender, EventArgs e)
		{
			if (!this.Btn_LSRefresh.Enabled)
			{
				return;
			}
			try
			{
				string selectLSFN = this.GetSelectLSFN();
				if (!(selectLSFN == ""))
				{
					this.method_127();
					// The settings are read here on the UI thread and passed to the new thread as
					// one LSData object.
					LSData lSData = this.method_128();
					lSData.SchemeInfo = this.method_118(selectLSFN);
					if (lSData.SchemeInfo.Boolean_0)
					{
						Class1.smethod_55("【" + selectLSFN + "】属于组合方案类型，无法计算！", true, MessageBoxIcon.Asterisk, "");
					}
					else
					{
						// RefreshControl tells method_129 to fill list_8 and invoke the restore
						// delegate at the end, rather than filling LSData.ViewList.
						lSData.RefreshControl = true;
						this.Btn_LSRefresh.Enabled = false;
						this.Lbl_LSRefreshHint.Visible = true;
						this.Pnl_LSDataRight.Visible = true;
						// The thread is kept in Class11.class24_0.thread_6 so Ckb_LSStop_Click can
						// abort it; IsBackground keeps it from holding the process open on exit.
						Class11.class24_0.thread_6 = new Thread(new ParameterizedThreadStart(Class11.refreshLSDataDelegate_0.Invoke));
						Class11.class24_0.thread_6.IsBackground = true;
						Class11.class24_0.thread_6.Start(lSData);
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Copies the panel's current settings into a new LSData. The lottery ID is looked up in
		/// Class11.dictionary_8 by the label text, so an unknown name throws KeyNotFoundException,
		/// which the caller's catch swallows. Convert.ToInt32 on the numeric value rounds a
		/// fraction to the nearest even integer.
		/// </summary>
		private LSData method_128()
		{
			LSData lSData = new LSData();
			lSData.LotteryName = this.Lbl_LSLotteryValue.Text;
			lSData.LotteryID = Class11.dictionary_8[lSData.LotteryName];
			lSData.IsBJ = this.Ckb_LSBJ.Checked;
			lSData.Date = this.Dtp_LSDataRange.Value.Date;
			lSData.LSBJTypeIndex = this.Cbb_LSBJType.SelectedIndex;
			lSData.BJExpectSelect = this.Rdb_LSBJExpect.Checked;
			lSData.BJExpectValue = System.Convert.ToInt32(this.Nm_LSBJExpect.Value);
			return lSData;
		}
		/// <summary>
		/// ThreadState is a flag set, so the mask tests only the Stopped bit. A live refresh thread
		/// is aborted and refreshLSDataLaterDelegate_0 runs here directly, so the UI is restored
		/// even though the aborted work is cut short.
		/// </summary>
		private void Ckb_LSStop_Click(object sender, EventArgs e)
		{
			Thread thread = Class11.class24_0.thread_6;
			if ((thread.ThreadState & System.Threading.ThreadState.Stopped) == 0)
			{
				thread.Abort();
				this.Invoke(Class11.refreshLSDataLaterDelegate_0);
			}
		}
		/// <summary>
		/// Replays the scheme over past draws and summarises its streaks. Class11.list_0 is treated
		/// as newest first (method_131 stops at the first older entry), so for each replayed draw
		/// the scheme predicts from the entries after that draw's index, which are older draws.
		/// Each prediction is then checked against that draw's numbers.
		/// </summary>
		private void method_129(object object_0)
		{
			LSData lSData = object_0 as LSData;
			try
			{
				System.DateTime date = lSData.Date;
				Scheme scheme = lSData.SchemeInfo;
				if (scheme == null)
				{
					return;
				}
				// Draws from the 32 calendar days ending on the chosen date, in list_0 order.
				System.Collections.Generic.List<OpenData> list = this.method_131(date);
				System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ExpectCount>> dictionary = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<ExpectCount>>();
				System.Collections.Generic.Dictionary<string, int> dictionary2 = new System.Collections.Generic.Dictionary<string, int>();
				BetsScheme betsScheme = new BetsScheme();
				AutoBets autoBets = new AutoBets();
				betsScheme.SchemeInfo = scheme;
				// If CheckCount fails, with the reason stored in autoBets.ErrorState, nothing is
				// computed and the target list is left untouched.
				if (betsScheme.SchemeInfo.fnbase_0.CheckCount(betsScheme, ref autoBets.ErrorState))
				{
					int num = list.Count;
					// Caps the replay count at list_0.Count minus string_3.Length minus one; for
					// example, 500 draws and a string_3 of length 9 allow at most 490.
					int num2 = Class11.list_0.Count - scheme.fnbase_0.string_3.Length - 1;
					if (num > num2)
					{
						num = num2;
					}
					System.Collections.Generic.Dictionary<string, BetsCode> dictionary3 = new System.Collections.Generic.Dictionary<string, BetsCode>();
					string text = "";
					// Walks from the oldest selected draw toward the newest, then makes one extra
					// pass with i = -1. A draw with nothing after it in list_0 is skipped because
					// there is no history to predict from.
					for (int i = num - 1; i >= -1; i--)
					{
						int num3 = i;
						OpenData openData = null;
						if (num3 != -1)
						{
							openData = list[i];
							num3 = this.GetOpenDataIndexByExpect(openData.Expect, null);
							if (num3 + 1 >= Class11.list_0.Count)
							{
								continue;
							}
							string shortDateString = openData.Time.ToShortDateString();
							// When the date differs from the previous draw's, the miss counters,
							// FNBTIndexDic and ZuKeyDic are cleared, so streaks and per-key
							// indexes restart each day.
							if (text != "" && text != shortDateString)
							{
								dictionary2.Clear();
								betsScheme.FNBTIndexDic.Clear();
								betsScheme.ZuKeyDic.Clear();
							}
							text = shortDateString;
						}
						// With num3 = -1 this predicts from index 0, the full history.
						System.Collections.Generic.Dictionary<string, BetsCode> dictionary4 = scheme.fnbase_0.CountNumber(betsScheme, Class11.list_0, num3 + 1);
						if (!betsScheme.SchemeInfo.fnbase_0.IsBetsZJ)
						{
							this.InvertBetsCodes(ref dictionary4, betsScheme.SchemeInfo.fnbase_0);
						}
						FNBase.AddFNBTIndex(dictionary4, betsScheme.FNBTIndexDic);
						// The -1 pass keeps its prediction in dictionary3 for the Value column and
						// records no result, since there is no draw to check it against.
						if (num3 == -1)
						{
							dictionary3 = dictionary4;
						}
						else
						{
							if (dictionary4.Count == 0)
							{
								continue;
							}
							System.Collections.Generic.List<string> codeList = openData.CodeList;
							string expect = openData.Expect;
							foreach (string current in dictionary4.Keys)
							{
								if (!dictionary2.ContainsKey(current))
								{
									dictionary2[current] = 0;
								}
								BetsCode betsCode = dictionary4[current];
								FBType fBInfo = betsScheme.FBInfo;
								System.Collections.Generic.List<System.Collections.Generic.List<int>> openCodeWZList = Class1.smethod_293(betsScheme.PlayType, betsScheme.PlayName, betsScheme.RXWZ, betsCode.CodeList);
								string text2 = "";
								string text4;
								// VerificationCode's count decides the win through smethod_297. An
								// output text of 撤 marks the bet cancelled instead, which leaves
								// the miss counter and FNBTIndexDic unchanged.
								int num4 = Class1.VerificationCode(betsScheme.Play, openCodeWZList, codeList, betsCode.CodeList, ref text2, out text4);
								if ("撤".Equals(text4))
								{
									betsCode.IsCancel = true;
								}
								else
								{
									betsCode.IsWin = Class1.smethod_297(num4, betsScheme.Play, scheme.fnbase_0.RXZJList);
									if (betsCode.IsWin)
									{
										dictionary2[current] = 0;
										// On a hit, BZFB restarts the key's FNBTIndexDic index at
										// 0 while ZFB advances it; a miss does the opposite, and
										// other FBType values leave it alone.
										switch (fBInfo)
										{
										case FBType.BZFB:
											betsScheme.FNBTIndexDic[current] = 0;
											break;
										case FBType.ZFB:
											betsScheme.FNBTIndexDic[current] = betsScheme.FNBTIndexDic[current] + 1;
											break;
										}
									}
									else
									{
										dictionary2[current] = dictionary2[current] + 1;
										// Consecutive misses collapse into one entry: a trailing
										// nonzero entry is removed before the larger count is
										// added, and hits are stored as 0. Example: hit, miss,
										// miss, hit, miss gives counts 0, 2, 0, 1.
										if (dictionary.ContainsKey(current))
										{
											System.Collections.Generic.List<ExpectCount> list2 = dictionary[current];
											ExpectCount expectCount = list2[list2.Count - 1];
											if (expectCount.Count != 0)
											{
												list2.RemoveAt(list2.Count - 1);
											}
										}
										switch (fBInfo)
										{
										case FBType.BZFB:
											betsScheme.FNBTIndexDic[current] = betsScheme.FNBTIndexDic[current] + 1;
											break;
										case FBType.ZFB:
											betsScheme.FNBTIndexDic[current] = 0;
											break;
										}
									}
									if (!betsCode.IsCancel)
									{
										betsScheme.SchemeInfo.fnbase_0.CountZuKeyList(current, betsScheme, betsCode.IsWin);
									}
								}
								// Every checked draw, cancelled ones included, appends its issue,
								// the key's current miss count and the date string that method_132
								// later parses back.
								ExpectCount item = new ExpectCount(expect, dictionary2[current], text);
								if (!dictionary.ContainsKey(current))
								{
									dictionary[current] = new System.Collections.Generic.List<ExpectCount>
									{
										item
									};
								}
								else
								{
									dictionary[current].Add(item);
								}
							}
						}
					}
					// The target list is cleared first so only the new summary remains.
					System.Collections.Generic.List<LSDataView> list3 = lSData.RefreshControl ? this.list_8 : lSData.ViewList;
					list3.Clear();
					// Only group key "0" is summarised, so exactly one row is produced.
					string text3 = "0";
					LSDataView lSDataView = new LSDataView();
					lSDataView.ZuKey = text3;
					if (dictionary3.ContainsKey(text3))
					{
						BetsCode betsCode2 = dictionary3[text3];
						lSDataView.Value = Class1.smethod_276(betsCode2.CodeList, scheme.fnbase_0.Play);
					}
					if (dictionary.ContainsKey(text3))
					{
						System.Collections.Generic.List<ExpectCount> list4 = dictionary[text3];
						int num6 = 0;
						int num7 = 0;
						// Reads the trailing run: trailing zero entries give the current hit
						// streak (LZExpect), a trailing nonzero entry the current miss streak
						// (LGExpect). With 0, 2, 0, 1 this sets LGExpect to 1; with 0, 2, 0, 0 it
						// sets LZExpect to 2.
						for (int j = list4.Count - 1; j >= 0; j--)
						{
							ExpectCount expectCount2 = list4[j];
							int count = expectCount2.Count;
							if (num6 == 0 && num7 == 0)
							{
								if (count != 0)
								{
									num7 = count;
									break;
								}
								num6 = 1;
							}
							else if (num6 != 0)
							{
								if (count != 0)
								{
									break;
								}
								num6++;
							}
						}
						if (num6 != 0)
						{
							lSDataView.LZExpect = num6.ToString();
						}
						else if (num7 != 0)
						{
							lSDataView.LGExpect = num7.ToString();
						}
						// PerExpect is the miss run before the latest hit plus one for the hit
						// itself: with 0, 2, 0, 1 the latest 0 follows a 2, giving 3. If the
						// latest hit is the first entry, PerExpect stays unset.
						for (int j = list4.Count - 1; j >= 0; j--)
						{
							ExpectCount expectCount3 = list4[j];
							if (expectCount3.Count == 0)
							{
								if (j > 0)
								{
									lSDataView.PerExpect = (list4[j - 1].Count + 1).ToString();
								}
								break;
							}
						}
						int num8 = 0;
						// string_0 counts the hits between the latest miss run and the one before
						// it: with 0, 2, 0, 1 one zero lies between the 1 and the 2, giving 1.
						// With no misses at all it is 0.
						for (int j = list4.Count - 1; j >= 0; j--)
						{
							ExpectCount expectCount4 = list4[j];
							if (expectCount4.Count != 0)
							{
								for (int k = j - 1; k >= 0; k--)
								{
									ExpectCount expectCount5 = list4[k];
									if (expectCount5.Count != 0)
									{
										break;
									}
									num8++;
								}
								break;
							}
						}
						lSDataView.string_0 = num8.ToString();
						// Longest miss run today, yesterday, and over the eight days ending
						// yesterday.
						lSDataView.TodayExpect = this.method_132(list4, date, 0);
						lSDataView.YesterdayExpect = this.method_132(list4, date, 1);
						lSDataView.WeekExpect = this.method_132(list4, date, 8);
					}
					list3.Add(lSDataView);
					if (lSData.RefreshControl && lSData.IsBJ)
					{
						this.method_133(lSData);
					}
				}
			}
			catch (System.Exception e)
			{
				// The error is logged and the invoke below still runs for an on-screen refresh, so
				// the refresh button is not left disabled.
				Class10.smethod_5(e, "");
			}
			if (lSData.RefreshControl)
			{
				// Invoke marshals the restore onto the UI thread, since this method runs on the
				// worker thread when started by the refresh button.
				this.Invoke(Class11.refreshLSDataLaterDelegate_0);
			}
		}
		/// <summary>
		/// Applies the new list_8 size to the grid and undoes the disabling and panels set when the
		/// refresh started.
		/// </summary>
		private void method_130()
		{
			this.method_125();
			this.Btn_LSRefresh.Enabled = true;
			this.Lbl_LSRefreshHint.Visible = false;
			this.Pnl_LSDataRight.Visible = false;
		}
		/// <summary>
		/// Returns draws dated from 31 days before the given day through that day, inclusive. Later
		/// entries are skipped, and the loop stops at the first entry before the window, relying on
		/// list_0 running newest to oldest.
		/// </summary>
		private System.Collections.Generic.List<OpenData> method_131(System.DateTime dateTime_0)
		{
			System.Collections.Generic.List<OpenData> result = new System.Collections.Generic.List<OpenData>();
			System.DateTime d = dateTime_0.AddDays(-31.0).Date;
			System.DateTime date = dateTime_0.Date;
			for (int i = 0; i < Class11.list_0.Count; i++)
			{
				OpenData openData = Class11.list_0[i];
				System.DateTime date2 = openData.Time.Date;
				if (date2 >= d && date2 <= date)
				{
					result.Add(openData);
				}
				else if (date2 < d)
				{
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// Returns the largest miss count dated within a window, or "" if none. int_1 = 0 covers
		/// the given day only; other values cover int_1 days ending the day before, so 1 is
		/// yesterday and 8 is the eight preceding days. The scan runs newest first and stops before
		/// the window; Convert.ToDateTime parses with the current culture, matching the
		/// ToShortDateString text stored by method_129.
		/// </summary>
		private string method_132(System.Collections.Generic.List<ExpectCount> pExpectList, System.DateTime dateTime_0, int int_1)
		{
			string result = "";
			System.DateTime d = dateTime_0.AddDays((double)(int_1 * -1)).Date;
			System.DateTime dt = dateTime_0.Date;
			if (int_1 != 0)
			{
				dt = dt.AddDays(-1.0);
			}
			int num = -1;
			System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
			for (int i = pExpectList.Count - 1; i >= 0; i--)
			{
				ExpectCount expectCount = pExpectList[i];
				string data = expectCount.Data;
				System.DateTime d2 = System.Convert.ToDateTime(data);
				if (d2 >= d && d2 <= dt)
				{
					int count = expectCount.Count;
					if (count > num)
					{
						num = count;
					}
					list.Add(count);
				}
				else if (d2 < d)
				{
					break;
				}
			}
			list.Sort();
			list.Reverse();
			if (num != -1)
			{
				result = num.ToString();
			}
			return result;
		}
		/// <summary>
		/// Sets IsBJ on each list_8 row against a threshold. A checked BJExpectSelect makes the
		/// user's value the threshold; type indexes 4 and 5 use the largest LGExpect or LZExpect
		/// over all rows, and a tie for the top value returns without changing any flag.
		/// </summary>
		private void method_133(LSData lsdata_0)
		{
			int num = lsdata_0.LSBJTypeIndex;
			int num2 = -1;
			if (lsdata_0.BJExpectSelect)
			{
				num2 = lsdata_0.BJExpectValue;
			}
			else if (num >= 4)
			{
				System.Collections.Generic.List<int> list = new System.Collections.Generic.List<int>();
				foreach (LSDataView current in this.list_8)
				{
					switch (num)
					{
					case 4:
						list.Add(LSDataView.GetNum(current.LGExpect));
						break;
					case 5:
						list.Add(LSDataView.GetNum(current.LZExpect));
						break;
					}
				}
				list.Sort();
				list.Reverse();
				if (list.Count > 1 && list[0] == list[1])
				{
					return;
				}
				num2 = list[0];
			}
			foreach (LSDataView current2 in this.list_8)
			{
				int num3 = num2;
				// With no fixed threshold, types 0, 1 and 2 take it from the row's TodayExpect,
				// YesterdayExpect or WeekExpect. A row is flagged when its current miss streak is
				// at most one below it: WeekExpect 6 with LGExpect 5 flags, LGExpect 4 does not.
				if (num3 == -1)
				{
					switch (num)
					{
					case 0:
						num3 = LSDataView.GetNum(current2.TodayExpect);
						break;
					case 1:
						num3 = LSDataView.GetNum(current2.YesterdayExpect);
						break;
					case 2:
						num3 = LSDataView.GetNum(current2.WeekExpect);
						break;
					}
					int num4 = LSDataView.GetNum(current2.LGExpect);
					current2.IsBJ = (!(current2.LGExpect == "") && num4 >= num3 - 1);
				}
				else if (lsdata_0.BJExpectSelect)
				{
					int num5 = LSDataView.GetNum(current2.LGExpect);
					current2.IsBJ = (!(current2.LGExpect == "") && num5 >= num3 - 1);
				}
				else
				{
					// Types 4 and 5 flag only the rows whose miss or hit streak equals the maximum
					// found above.
					switch (num)
					{
					case 4:
					{
						int num6 = LSDataView.GetNum(current2.LGExpect);
						current2.IsBJ = (current2.LGExpect != "" && num6 == num3);
						break;
					}
					case 5:
					{
						int num7 = LSDataView.GetNum(current2.LZExpect);
						current2.IsBJ = (current2.LZExpect != "" && num7 == num3);
						break;
					}
					}
				}
			}
		}
		/// <summary>
		/// Sets up the daily statistics grid with eleven columns: date, bet count, hits, misses,
		/// peak profit, peak loss, stake, final result, longest miss run, bust count and a text
		/// column. Each list passed to method_0 has eleven entries. Values come from
		/// Egv_TJDataList1_CellValueNeeded, and each call adds another subscription to it.
		/// </summary>
		private void method_135()
		{
			System.Collections.Generic.List<int> widthList = new System.Collections.Generic.List<int>
			{
				1,
				1,
				1,
				1,
				1,
				1,
				1,
				1,
				1,
				1,
				1
			};
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			list.Add("日期");
			list.Add("当天总投注次数");
			list.Add("当天中次数");
			list.Add("当天不中次数");
			list.Add("当天最多盈利金额");
			list.Add("当天最多亏损金额 ");
			list.Add("当天总投注额");
			list.Add("当天最终输赢金额");
			list.Add("当天最多连错次数");
			list.Add("当天总炸次数");
			list.Add("炸人凶手");
			System.Collections.Generic.List<string> titleList = list;
			System.Collections.Generic.List<int> list2 = new System.Collections.Generic.List<int>();
			list2.Add(90);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			list2.Add(10);
			System.Collections.Generic.List<int> list3 = list2;
			System.Collections.Generic.List<bool> list4 = new System.Collections.Generic.List<bool>();
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			list4.Add(true);
			System.Collections.Generic.List<bool> list5 = list4;
			System.Collections.Generic.List<bool> list6 = new System.Collections.Generic.List<bool>();
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			list6.Add(true);
			System.Collections.Generic.List<bool> list7 = list6;
			this.Egv_TJDataList1.method_0(widthList, titleList, list3, list5, list7, null);
			this.Egv_TJDataList1.MultiSelect = false;
			this.Egv_TJDataList1.VirtualMode = true;
			Class1.smethod_395(this.Egv_TJDataList1, 9);
			this.Egv_TJDataList1.Columns[this.Egv_TJDataList1.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Egv_TJDataList1.Columns[this.Egv_TJDataList1.Columns.Count - 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.Egv_TJDataList1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_TJDataList1_CellValueNeeded);
			for (int i = 0; i < this.Egv_TJDataList1.ColumnCount; i++)
			{
				this.Egv_TJDataList1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.Egv_TJDataList1.AutoResizeColumns();
		}
		/// <summary>
		/// Formats one TJDataView1 from list_9 per row, with money columns going through
		/// Class1.smethod_254. Column 7 is colored by parsing that formatted text back to a number:
		/// positive uses smethod_4, zero or negative smethod_0. If anything throws, e.Value stays
		/// unset and the cell is blank.
		/// </summary>
		private void Egv_TJDataList1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (this.Egv_TJDataList1.RowCount != 0 && this.list_9.Count != 0)
				{
					DataGridViewCell dataGridViewCell = this.Egv_TJDataList1.Rows[e.RowIndex].Cells[e.ColumnIndex];
					TJDataView1 tJDataView = this.list_9[e.RowIndex];
					string text = "";
					if (e.ColumnIndex == 0)
					{
						text = tJDataView.Date;
					}
					else if (e.ColumnIndex == 1)
					{
						text = tJDataView.BetsCount.ToString();
					}
					else if (e.ColumnIndex == 2)
					{
						text = tJDataView.YesCount.ToString();
					}
					else if (e.ColumnIndex == 3)
					{
						text = tJDataView.NoCount.ToString();
					}
					else if (e.ColumnIndex == 4)
					{
						text = Class1.smethod_254(tJDataView.MaxYL, true);
					}
					else if (e.ColumnIndex == 5)
					{
						text = Class1.smethod_254(tJDataView.MaxKS, true);
					}
					else if (e.ColumnIndex == 6)
					{
						text = Class1.smethod_254(tJDataView.XZMoney, true);
					}
					else if (e.ColumnIndex == 7)
					{
						text = Class1.smethod_254(tJDataView.Gain, true);
						Color color = (System.Convert.ToDouble(text) > 0.0) ? Class11.smethod_4() : Class11.smethod_0();
						dataGridViewCell.Style.ForeColor = color;
						dataGridViewCell.Style.SelectionForeColor = color;
					}
					else if (e.ColumnIndex == 8)
					{
						text = tJDataView.MaxLC.ToString();
					}
					else if (e.ColumnIndex == 9)
					{
						text = tJDataView.ZRCount.ToString();
					}
					else if (e.ColumnIndex == 10)
					{
						text = tJDataView.ZRValue;
					}
					e.Value = text;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Sets up the per-draw grid with 18 columns: date, time, issue and five digit positions,
		/// then seven bet-detail columns, then three profit columns. The three title and width
		/// lists are passed through Class1.smethod_69 in that order, while widthList and both bool
		/// lists get num entries, so num matches 8 + 7 + 3.
		/// </summary>
		private void method_136()
		{
			int num = 18;
			System.Collections.Generic.List<int> widthList = new System.Collections.Generic.List<int>();
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
			list.Add("日期");
			list.Add("时间");
			list.Add("期号");
			list.Add("万");
			list.Add("千");
			list.Add("百");
			list.Add("十");
			list.Add("个");
			System.Collections.Generic.List<string> list2 = list;
			System.Collections.Generic.List<string> list3 = new System.Collections.Generic.List<string>();
			list3.Add("注数");
			list3.Add("倍数");
			list3.Add("轮次");
			list3.Add("金额");
			list3.Add("内容");
			list3.Add("中挂");
			list3.Add("错误");
			System.Collections.Generic.List<string> list4 = list3;
			System.Collections.Generic.List<string> list5 = new System.Collections.Generic.List<string>();
			list5.Add("当期盈亏");
			list5.Add("当日盈亏");
			list5.Add("累计盈亏");
			System.Collections.Generic.List<string> titleList = list5;
			System.Collections.Generic.List<int> list6 = new System.Collections.Generic.List<int>();
			list6.Add(80);
			list6.Add(50);
			list6.Add(90);
			list6.Add(30);
			list6.Add(30);
			list6.Add(30);
			list6.Add(30);
			list6.Add(30);
			System.Collections.Generic.List<int> list7 = new System.Collections.Generic.List<int>();
			list7.Add(50);
			list7.Add(50);
			list7.Add(50);
			list7.Add(50);
			list7.Add(50);
			list7.Add(50);
			list7.Add(50);
			System.Collections.Generic.List<int> list8 = list7;
			System.Collections.Generic.List<int> list9 = new System.Collections.Generic.List<int>();
			list9.Add(70);
			list9.Add(70);
			list9.Add(70);
			System.Collections.Generic.List<int> list10 = list9;
			System.Collections.Generic.List<bool> list11 = new System.Collections.Generic.List<bool>();
			System.Collections.Generic.List<bool> list12 = new System.Collections.Generic.List<bool>();
			for (int i = 0; i < num; i++)
			{
				widthList.Add(1);
				list11.Add(true);
				list12.Add(true);
			}
			list2 = Class1.smethod_69<string>(list2, list4);
			list2 = Class1.smethod_69<string>(list2, titleList);
			list6 = Class1.smethod_69<int>(list6, list8);
			list6 = Class1.smethod_69<int>(list6, list10);
			this.Egv_TJDataList2.method_0(widthList, list2, list6, list11, list12, null);
			this.Egv_TJDataList2.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.Egv_TJDataList2.MultiSelect = true;
			this.Egv_TJDataList2.VirtualMode = true;
			Class1.smethod_395(this.Egv_TJDataList2, 9);
			this.Egv_TJDataList2.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
			this.Egv_TJDataList2.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_TJDataList2_CellValueNeeded);
			for (int i = 0; i < this.Egv_TJDataList2.ColumnCount; i++)
			{
				this.Egv_TJDataList2.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			this.Egv_TJDataList2.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
		}
		/// <summary>
		/// Maps each TJDataView2 in list_10 onto the 18 columns. Columns 3 to 7 index CodeList, so
		/// a row with fewer than five codes throws there and the catch leaves the cell blank.
		/// </summary>
		private void Egv_TJDataList2_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (this.Egv_TJDataList2.RowCount != 0 && this.list_10.Count != 0)
				{
					DataGridViewCell dataGridViewCell = this.Egv_TJDataList2.Rows[e.RowIndex].Cells[e.ColumnIndex];
					TJDataView2 tJDataView = this.list_10[e.RowIndex];
					string text = "";
					if (e.ColumnIndex == 0)
					{
						text = tJDataView.Date;
					}
					else if (e.ColumnIndex == 1)
					{
						text = tJDataView.Time;
					}
					else if (e.ColumnIndex == 2)
					{
						text = tJDataView.Expect;
					}
					else if (e.ColumnIndex >= 3 && e.ColumnIndex < 8)
					{
						text = tJDataView.CodeList[e.ColumnIndex - 3];
					}
					else if (e.ColumnIndex >= 15 && e.ColumnIndex <= 17)
					{
						// The three profit columns are matched by header text, so the value
						// follows the header rather than the position; positive values use
						// smethod_4, others smethod_0.
						string headerText = this.Egv_TJDataList2.Columns[e.ColumnIndex].HeaderText;
						if (headerText.Contains("当期"))
						{
							text = Class1.smethod_254(tJDataView.Gain1, true);
						}
						else if (headerText.Contains("当日"))
						{
							text = Class1.smethod_254(tJDataView.Gain2, true);
						}
						else if (headerText.Contains("累计"))
						{
							text = Class1.smethod_254(tJDataView.Gain3, true);
						}
						Color color = (System.Convert.ToDouble(text) > 0.0) ? Class11.smethod_4() : Class11.smethod_0();
						dataGridViewCell.Style.ForeColor = color;
						dataGridViewCell.Style.SelectionForeColor = color;
					}
					else if (tJDataView.ValueDic.ContainsKey("0"))
					{
						SCPlan sCPlan = tJDataView.ValueDic["0"];
						if (e.ColumnIndex == 8)
						{
							text = sCPlan.ViewFNAutoNumbe;
						}
						else if (e.ColumnIndex == 9)
						{
							text = sCPlan.ViewFNAutoTimes;
						}
						else if (e.ColumnIndex == 10)
						{
							text = sCPlan.ViewFNBTIndex;
						}
						else if (e.ColumnIndex == 11)
						{
							text = sCPlan.BetAmount;
						}
						else if (e.ColumnIndex == 12)
						{
							Scheme scheme = this.method_118(sCPlan.FNName);
							// Schemes with IsViewFNEncrypt show a fixed marker instead of the
							// numbers.
							if (scheme.IsViewFNEncrypt)
							{
								text = "【密】";
							}
							else
							{
								text = sCPlan.ViewFNNumberString;
							}
						}
						else if (e.ColumnIndex == 13)
						{
							text = sCPlan.String_6;
						}
						else if (e.ColumnIndex == 14)
						{
							text = sCPlan.TJBZCountString;
							dataGridViewCell.Style.ForeColor = Class11.color_1;
							// The background is color_6 only when the text holds something besides
							// line breaks; otherwise it is color_1.
							dataGridViewCell.Style.BackColor = ((text.Replace("\r\n", "") == "") ? Class11.color_1 : Class11.color_6);
						}
						// Plan columns other than 14 are colored by IsWin, and a cancelled plan
						// overrides that with gray.
						if (e.ColumnIndex != 14)
						{
							Color color = sCPlan.IsWin ? Class11.smethod_4() : Class11.smethod_0();
							dataGridViewCell.Style.ForeColor = color;
							dataGridViewCell.Style.SelectionForeColor = color;
							if (sCPlan.IsCancel)
							{
								dataGridViewCell.Style.ForeColor = Color.Gray;
								dataGridViewCell.Style.SelectionForeColor = Color.Gray;
							}
						}
					}
					else if (e.ColumnIndex == 14)
					{
						dataGridViewCell.Style.BackColor = Class11.color_1;
					}
					e.Value = text;
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Returns the list_9 entry for the first selected row, or null when the grid has no rows
		/// or no selection; method_135 turns MultiSelect off, so at most one row is selected.
		/// </summary>
		private TJDataView1 method_137()
		{
			TJDataView1 result = null;
			if (this.Egv_TJDataList1.Rows.Count != 0 && this.Egv_TJDataList1.SelectedRows.Count != 0)
			{
				int index = this.Egv_TJDataList1.SelectedRows[0].Index;
				result = this.list_9[index];
			}
			return result;
		}
		/// <summary>
		/// Loads Class11.list_8 into Cbb_TJFN through Class1.smethod_386, as method_126 does for
		/// Cbb_LSFN.
		/// </summary>
		private void method_138()
		{
			Class1.smethod_386(this.Cbb_TJFN, Class11.list_8);
		}
		/// <summary>
		/// Like Cbb_LSFN_SelectedIndexChanged, acts only while bool_0 is set.
		/// </summary>
		private void Cbb_TJFN_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.bool_0)
			{
				this.method_139();
			}
		}
	}
}
