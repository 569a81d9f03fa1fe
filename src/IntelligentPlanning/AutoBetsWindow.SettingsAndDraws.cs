/*
 * Handles settings persistence, draw-data handling and a few tab actions for the auto-betting
 * window. AppConfig sets the registry root in string_6, which every load and save here uses.
 * SetControlInfoByReg builds list_17 and list_18 and loads them, and SaveControlInfoByReg writes
 * those same lists back. Per-platform credentials live under PTRegPath. Draw lines from the
 * fetching thread go to RefreshData, which rebuilds Class11.list_0 (newest first), redraws the
 * code panels and countdown, and, on a new expect after the first load, settles plans and rearms
 * running bets. The simulation range and the plan grid both read that same list_0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// 默认标题（软件名、版本与授权信息），未设置软件标题时窗口显示它。
		/// </summary>
		private string Notice
		{
			get { return string_1; }
			set { string_1 = value; }
		}

		/// <summary>
		/// 软件设置在注册表中的路径与默认标题。
		/// </summary>
		private void AppConfig()
		{
			// Must run before any registry load or save, because all of them build their keys from
			// string_6.
			string_6 = "software\\GARVERIA\\CXGGJ\\DlgConfig\\" + Class11.AppCnName;
			Text = string_1 = Class11.AppCnName;
		}

		/// <summary>
		/// 退出软件；pSave 为 false 时不保存设置（启动被拒绝时设置尚未加载）。
		/// </summary>
		private void CloseForm(bool pSave)
		{
			method_30(false, pSave);
		}

		private void LoadHistoryStatistic()
		{
			method_124();
			method_135();
			method_136();
		}

		private string PTRegPath
		{
			// This is the per-platform subkey. The account, password and last lottery are stored
			// under it.
			get { return string_6 + "\\" + string_2; }
		}

		/// <summary>
		/// 选项保存在 list_17（勾选、文本、数值、时间）和 list_18（下拉框）。
		/// </summary>
		private void SetControlInfoByReg()
		{
			// The same list objects are reused by SaveControlInfoByReg, so the save writes back
			// exactly the controls loaded here.
			list_17 = new List<Control>
			{
				Ckb_PlaySound, Ckb_SaveLog, Ckb_BQKJ, Ckb_CloseMin, Ckb_LeftInfo, Ckb_OpenHint, Ckb_RrfreshPT, Ckb_Data, Ckb_MultiDevice,
				Ckb_ZTYLHT, Txt_ZTYLHT, Ckb_ZTCJHT, Txt_ZTCJHT, Ckb_FNZJHT, Txt_FNZJHT, Ckb_SLTT, Txt_SLTT, Ckb_GBQKCK, Txt_GBQKCK,
				Ckb_BDQKCK, Ckb_DFNYLHT, Txt_DFNYLHT, Ckb_DQYLHT, Txt_DQYLHT, Ckb_BDHT, Ckb_LHBT, Ckb_DQStopBets, Ckb_SBStopBets,
				Txt_KSStopBets, Txt_YLStopBets, Ckb_BetsBeginTime, Dtp_BetsBeginTime, Ckb_BetsEndTime, Dtp_BetsEndTime, Nm_BetsTime,
				Ckb_ZTTimes, Nm_ZTTimes, Ckb_DeleteExpect, Nm_DeleteExpect, Ckb_MNBets, Ckb_FNLT, Ckb_MTTZExpect, Nm_MTTZExpect, Dtp_MTTZTime,
				Ckb_MN1, Ckb_MN2, Ckb_MN3, Ckb_MN4, Txt_MN1, Txt_MN2, Txt_MN3, Txt_MN4
			};
			list_18 = new List<Control> { Cbb_BetsEndType, Cbb_ZTTimes, Cbb_MNBets };
			Class1.smethod_1(list_17, string_6);
			Class1.smethod_3(list_18, string_6);
			FN_ZJCH.SetControlInfoByReg(string_6);
			FN_CJKMTM.SetControlInfoByReg(string_6);
			FN_ZHFNLT.SetControlInfoByReg(string_6);
			SetPTLoginCountInfo();
			SetLotteryLoginCountInfo();
			LoadShowTapList();
		}

		private void SaveControlInfoByReg()
		{
			// list_17 is null when start-up stopped before the settings were loaded.
			if (list_17 == null)
			{
				return;
			}
			Class1.smethod_0(list_17, string_6);
			Class1.smethod_2(list_18, string_6);
			FN_ZJCH.SaveControlInfoByReg();
			FN_CJKMTM.SaveControlInfoByReg();
			FN_ZHFNLT.SaveControlInfoByReg();
			FNPH_Main.SaveControlInfoByReg();
			SavePTLoginCountInfo();
			SaveLotteryLoginCountInfo();
			SaveShowTapList();
		}

		/// <summary>
		/// 账号、密码按平台（string_2）保存；最后使用的平台存为 PTNameValue。
		/// </summary>
		private void SetPTInfoByReg()
		{
			Class1.smethod_1(new List<Control> { Txt_ID, Txt_PW }, PTRegPath);
		}

		private void SavePTInfoByReg()
		{
			// With no platform name, PTRegPath would end in a bare separator, so nothing is
			// written.
			if (string_2 == "")
			{
				return;
			}
			Class1.smethod_0(new List<Control> { Txt_ID, Txt_PW }, PTRegPath);
			// GetSelectLotteryID reads this value back when the combo box holds no known lottery.
			Class1.smethod_13(PTRegPath, "LotteryName", Cbb_Lottery.Text);
			Class1.smethod_13(string_6, "PTNameValue", string_2);
		}

		/// <summary>
		/// 选中彩种的 ID；未选中时取该平台上次的彩种，再不行取第一个。
		/// </summary>
		private string GetSelectLotteryID()
		{
			Dictionary<string, string> dictionary = Class11.dictionary_8;
			string text = Cbb_Lottery.Text;
			// The fallback order is the current combo text, then this platform's saved lottery,
			// then the first combo item, then the first dictionary key. The combo is only
			// reselected when a fallback was used.
			if (!dictionary.ContainsKey(text))
			{
				text = Class1.smethod_10(PTRegPath, "LotteryName", "");
				if (!dictionary.ContainsKey(text))
				{
					text = (Cbb_Lottery.Items.Count > 0) ? Cbb_Lottery.Items[0].ToString() : dictionary.Keys.First();
				}
				Class1.smethod_385(Cbb_Lottery, text);
			}
			return dictionary[text];
		}

		/// <summary>
		/// 开奖数据首次加载前后：加载中不能切换彩种。
		/// </summary>
		private void ThreadStart()
		{
			Cbb_Lottery.Enabled = false;
			Lbl_CurrentExpect.Text = "正在加载开奖数据...";
		}

		private void ThreadEnd()
		{
			Cbb_Lottery.Enabled = true;
			// When data did load, RefreshData has already set the label, so it is only cleared
			// when nothing loaded.
			if (Class11.list_0.Count == 0)
			{
				Lbl_CurrentExpect.Text = "";
			}
		}

		/// <summary>
		/// 开奖线程取到的数据（每行 "期号\t号码[\t时间]"，最新在前）：刷新开奖列表、当前期、下期与倒计时；
		/// 有新开奖时结算计划并让投注线程投下一期。
		/// </summary>
		private void RefreshData(List<string> pList, ConfigurationStatus.LotteryType pType, int pCount)
		{
			// Drops data fetched for a lottery that is no longer selected, so stale results never
			// overwrite the current list.
			if (Class11.configurationStatus_0.Lottery == null || pType != Class11.configurationStatus_0.Lottery.Type)
			{
				return;
			}
			// Captured before list_0 is replaced, so the newest expect can be compared with the
			// previous one.
			string oldExpect = (Class11.list_0.Count > 0) ? Class11.list_0[0].Expect : "";
			List<ConfigurationStatus.OpenData> list = new List<ConfigurationStatus.OpenData>();
			foreach (string line in pList)
			{
				string[] array = line.Split('\t');
				// Lines with fewer than two tab fields or an empty expect are skipped. A missing
				// or unparsable time falls back to the time computed from the expect.
				if (array.Length >= 2 && array[0] != "")
				{
					DateTime time;
					if (array.Length < 3 || !DateTime.TryParse(array[2], out time))
					{
						time = ExpectTime(array[0]);
					}
					list.Add(new ConfigurationStatus.OpenData(array[0], array[1], time));
				}
			}
			Class11.list_0 = list;
			Class1.smethod_397(Egv_DataList, list.Count);
			Egv_DataList.Invalidate();
			if (list.Count == 0)
			{
				return;
			}
			ConfigurationStatus.OpenData openData = list[0];
			Lbl_CurrentExpect.Text = "第 " + openData.Expect + " 期";
			ShowOpenCode(openData);
			method_24(openData.Expect, true);
			// On the first load oldExpect is empty. In that case only the countdown is reset, and
			// no hint, settlement or betting is triggered.
			if (openData.Expect != oldExpect)
			{
				ResetTime();
				if (oldExpect != "")
				{
					if (Ckb_OpenHint.Checked)
					{
						method_31(openData);
					}
					method_103();
					LoadBetsTime();
					method_96(true);
				}
			}
		}

		private void ShowOpenCode(ConfigurationStatus.OpenData openData)
		{
			ConfigurationStatus.LotteryGroup group = Class11.configurationStatus_0.Lottery.Group;
			List<string> codeList = openData.CodeList;
			Pnl_CurrentCode2.Visible = group == ConfigurationStatus.LotteryGroup.GPPK10;
			Pnl_PK6OpenCode.Visible = group == ConfigurationStatus.LotteryGroup.PK6;
			Pnl_CurrentOpenCode.Visible = group == ConfigurationStatus.LotteryGroup.UpDown;
			// Exactly one panel is visible; the plain label panel is the default for every other
			// lottery group.
			Pnl_CurrentCode1.Visible = !Pnl_CurrentCode2.Visible && !Pnl_PK6OpenCode.Visible && !Pnl_CurrentOpenCode.Visible;
			if (Pnl_CurrentCode2.Visible)
			{
				PK_CodeSmall.LoadOpenData(codeList);
			}
			else if (Pnl_PK6OpenCode.Visible)
			{
				PK6CodeSmall.LoadOpenData(codeList);
			}
			lbl_currentOpenCode.Text = openData.Code;
			List<Label> labels = new List<Label> { Lbl_CurrentCode1, Lbl_CurrentCode2, Lbl_CurrentCode3, Lbl_CurrentCode4, Lbl_CurrentCode5 };
			for (int i = 0; i < labels.Count; i++)
			{
				// Only the first five codes get labels. Labels past the number of codes are
				// hidden, so a 3-code draw shows three labels.
				labels[i].Text = (i < codeList.Count) ? codeList[i] : "";
				labels[i].Visible = i < codeList.Count;
			}
		}

		/// <summary>
		/// Draw time of an expect "yyyyMMdd" + number (e.g. 20261214-0007 or 202612140007): the n-th
		/// draw of the day, counted from the first draw time by the draw interval.
		/// </summary>
		private DateTime ExpectTime(string pExpect)
		{
			// The first eight characters must parse as a date and the rest as an integer.
			// Otherwise the current time is returned.
			string text = pExpect.Replace("-", "");
			DateTime date;
			if (text.Length > 8 && DateTime.TryParseExact(text.Substring(0, 8), "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out date) && int.TryParse(text.Substring(8), out int num))
			{
				// For example, with suffix 0007, a first draw at 09:00 and a 5-minute interval,
				// the result is 09:00 plus 6 × 5 minutes, which is 09:30. The first draw uses no
				// offset because of Math.Max.
				return date.Add(FirstOpenTime).AddMinutes(Class11.configurationStatus_0.Lottery.OpenInterval * Math.Max(0, num - 1));
			}
			return DateTime.Now;
		}

		/// <summary>首期开奖的时刻（beginOpenTime，格式有误时为 0 点）</summary>
		private TimeSpan FirstOpenTime
		{
			get
			{
				// Only the first entry of TimeList is used. A failed parse leaves result at zero,
				// which means midnight.
				TimeSpan.TryParse(Class11.configurationStatus_0.Lottery.TimeList[0].beginOpenTime, out TimeSpan result);
				return result;
			}
		}

		/// <summary>
		/// 倒计时（Class11.dateTime_0 的时分秒）：距下一个开奖时间，开奖时间从首期时间起每隔 OpenInterval 分钟。
		/// </summary>
		private void ResetTime()
		{
			ConfigurationStatus.LotteryConfig lottery = Class11.configurationStatus_0.Lottery;
			DateTime now = DateTime.Now;
			DateTime first = now.Date.Add(FirstOpenTime);
			// The 0.1-minute floor keeps the interval at 6 seconds or more, so the modulo below
			// never divides by zero.
			double interval = Math.Max(lottery.OpenInterval, 0.1) * 60.0;
			double seconds = (now - first).TotalSeconds;
			// Before the first draw of the day, the wait is the time left until it. After that,
			// the wait is the time to the next interval boundary. For example, a 600 s interval
			// and 1500 s elapsed gives 600 − 300 = 300 s.
			double wait = (seconds < 0.0) ? (-seconds) : (interval - seconds % interval);
			// The wait is stored as a time of day today, so 300 s reads as 00:05:00.
			Class11.dateTime_0 = DateTime.Today.AddSeconds(Math.Ceiling(wait));
		}

		private void LoadTime()
		{
			ResetTime();
			// The countdown is reset before the timer starts, so the first tick already sees the
			// new value.
			method_42();
			timer_0.Start();
		}

		/// <summary>
		/// 下一期：所有运行中的投注重新开始投注（先按设置延时）。
		/// </summary>
		private void LoadBetsTime()
		{
			// The values are copied to a list first, so the loop does not enumerate dictionary_1
			// directly.
			foreach (ConfigurationStatus.AutoBets autoBets in dictionary_1.Values.ToList())
			{
				if (autoBets.PlanRun)
				{
					autoBets.IsSleepTime = true;
					autoBets.StartBets = true;
				}
			}
		}

		/// <summary>
		/// 登录后立即取一次开奖数据。
		/// </summary>
		private void RefreshNewData()
		{
			Class14 class14 = Class11.class24_0.class14_0;
			// Runs on a background thread, so the window stays responsive and the thread does not
			// keep the process alive at exit.
			new Thread(() => class14.method_1())
			{
				IsBackground = true
			}.Start();
		}

		private void ClearMNYZControl()
		{
			Cbb_MNYZExpect1.Items.Clear();
			Cbb_MNYZExpect2.Items.Clear();
			Cbb_MNYZExpect1.Text = Cbb_MNYZExpect2.Text = "";
			Lbl_MNYZCountValue.Text = "00";
		}

		/// <summary>
		/// 模拟验证的期号下拉框：开奖列表的期号（最新在前）；pRefresh 时重新填入。选中的期号不在列表中时取最近 100 期。
		/// </summary>
		private void RefreshMNYZCurrentCount(bool pRefresh)
		{
			// The list is newest first, so index 0 is the latest expect.
			List<string> list = Class11.list_0.Select((ConfigurationStatus.OpenData t) => t.Expect).ToList();
			if (list.Count == 0)
			{
				ClearMNYZControl();
				return;
			}
			string text = Cbb_MNYZExpect1.Text;
			string text2 = Cbb_MNYZExpect2.Text;
			if (pRefresh)
			{
				Class1.smethod_386(Cbb_MNYZExpect1, list);
				Class1.smethod_386(Cbb_MNYZExpect2, list);
			}
			// If either selection is missing from the list, both are reset. The start becomes the
			// 100th newest expect (or the oldest when fewer exist) and the end becomes the newest.
			if (!list.Contains(text) || !list.Contains(text2))
			{
				text = list[Math.Min(list.Count, 100) - 1];
				text2 = list[0];
			}
			Cbb_MNYZExpect1.Text = text;
			Cbb_MNYZExpect2.Text = text2;
			CountMNYZExpect();
		}

		/// <summary>
		/// 从起始期到结束期（含）的期号，按开奖先后；期号有误时返回 null。
		/// </summary>
		private MNYZ CountMNYZExpect()
		{
			List<string> list = Class11.list_0.Select((ConfigurationStatus.OpenData t) => t.Expect).ToList();
			int num = list.IndexOf(Cbb_MNYZExpect1.Text);
			int num2 = list.IndexOf(Cbb_MNYZExpect2.Text);
			// The start lies at a higher index than the end because the list is newest first. A
			// start that is newer than the end gives null.
			if (num == -1 || num2 == -1 || num < num2)
			{
				Lbl_MNYZCountValue.Text = "00";
				return null;
			}
			// For example, a start at index 99 and an end at 0 gives 100 expects. Reversing them
			// puts them in draw order, oldest first.
			List<string> range = list.GetRange(num2, num - num2 + 1);
			range.Reverse();
			Lbl_MNYZCountValue.Text = range.Count.ToString();
			return new MNYZ(range);
		}

		/// <summary>
		/// 读取奖金：默认读取盘口，再刷新当前统计方案的奖金。
		/// </summary>
		private void GetBonusGroupsOption()
		{
			if (Cbb_TJPrize.SelectedIndex == -1)
			{
				// With nothing selected, the first entry is chosen before method_140 runs.
				Cbb_TJPrize.SelectedIndex = 0;
			}
			method_140();
		}

		/// <summary>
		/// 投注计划列表：勾选倒序时最新的在前。
		/// </summary>
		private void method_72()
		{
			ConfigurationStatus.AutoBets autoBets = GetAutoBets("");
			// Reversing a copy leaves autoBets.PlanList in its original order.
			List<ConfigurationStatus.SCPlan> list = new List<ConfigurationStatus.SCPlan>(autoBets.PlanList);
			if (Ckb_BetsSort.Checked)
			{
				list.Reverse();
			}
			autoBets.PlanViewList = list;
			Class1.smethod_397(Egv_PlanList, list.Count);
			Egv_PlanList.Invalidate();
		}

		/// <summary>
		/// 结算已开奖的计划：各组（pZuKey 不为 null 时只算该组）盈亏之和记入 Gain，状态改为已开奖，加入 list。
		/// </summary>
		private void method_74(ConfigurationStatus.SCPlan plan, List<ConfigurationStatus.SCPlan> list, string pZuKey)
		{
			// When pZuKey is given, both Gain and the added rows cover only that group.
			plan.Gain = plan.ZuKeyDic.Keys.Where((string t) => pZuKey == null || t == pZuKey).Sum((string t) => plan.GetFNAutoGain(t));
			plan.State = plan.AlreadLottery;
			// One row per group (ZuKey), as the TJ grid reads them (ValueDic[ZuKey]); a plan without groups stays one row.
			foreach (string key in plan.ZuKeyDic.Keys.Where((string t) => pZuKey == null || t == pZuKey))
			{
				// Each row shares the plan's data and scheme but has its own single-entry ZuKeyDic
				// and that group's own gain.
				ConfigurationStatus.SCPlan row = new ConfigurationStatus.SCPlan { LoadPlanListData = plan.LoadPlanListData, SchemeInfo = plan.SchemeInfo };
				row.ZuKey = key;
				row.ZuKeyDic = new Dictionary<string, ConfigurationStatus.BetsCode> { [key] = plan.ZuKeyDic[key] };
				row.Gain = plan.GetFNAutoGain(key);
				list.Add(row);
			}
			// A plan with no groups adds no rows in the loop, so the plan itself is added instead.
			if (plan.ZuKeyDic.Count == 0)
			{
				list.Add(plan);
			}
		}

		/// <summary>
		/// 方案编辑里的【计算】：打开倍投计算选项卡。
		/// </summary>
		public void ShowBTCount(string pPlan)
		{
			SetShowTapSelected(Tap_BTCount.Tag.ToString(), true);
			Class1.smethod_403(Tab_Main, Tap_BTCount.Text);
			BT_Main.CountMoneyMain(pPlan);
		}

		public void method_39(string pPlan)
		{
			ShowBTCount(pPlan);
		}

		/// <summary>
		/// 方案排行里的【跟随】：保存跟随的排行并改为跟随排行投注。
		/// </summary>
		public void SetFNPHUserID(string pFNPHKey)
		{
			Class1.smethod_13(string_6, "FollowFNPHKey", pFNPHKey);
			// FollowSelect is set to False and FNPHSelect to True, so the following switches to
			// this ranking.
			Class1.smethod_13(string_6, "FollowSelect", "False");
			Class1.smethod_13(string_6, "FNPHSelect", "True");
			Class1.smethod_55("已设置跟随【" + pFNPHKey + "】，开启自动投注后跟随投注。", true);
		}
	}
}
