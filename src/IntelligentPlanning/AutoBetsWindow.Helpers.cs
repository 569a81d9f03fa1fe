/*
 * Supports the auto-betting window: it toggles the web login state, keeps per-platform and
 * per-lottery login-count lists, prices one bet unit, and runs each plan through a chain of stop
 * conditions before placing it. It also looks up draw results by expect, totals gains per expect
 * for the gain window, and produces unique default names. Nearly all state is static on Class11
 * and shared with the rest of the window. For the count lists, Set…Data adds keys in memory, Save…
 * writes each list under string_6, and Set…Info clears and reloads it.
 */
using static IntelligentPlanning.ConfigurationStatus;
using DevExpress.XtraCharts;
using IntelligentPlanning.Properties;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
using WebLog;

namespace IntelligentPlanning
{
	public partial class AutoBetsWindow : Form
	{
		/// <summary>
		/// Logged in: clears the flag, stops every auto bet and calls method_96(true). Logged out:
		/// logs in only when Configuration.bool_0 is set, then swaps the status-strip items.
		/// Returns the resulting login status.
		/// </summary>
		public bool WebLoginMain()
		{
			if (Class11.scaccountData_0.LoginStatus)
			{
				Class11.scaccountData_0.LoginStatus = false;
				StopAllAutoBets();
				method_96(true);
			}
			else if (Class11.scaccountData_0.Configuration.bool_0)
			{
				Class11.scaccountData_0.LoginStatus = true;
				Tsp_LoginKey.Visible = (Tsp_LoginValue.Visible = false);
				Tsp_HintKey.Visible = (Tsp_Hint.Visible = true);
			}
			return Class11.scaccountData_0.LoginStatus;
		}

		public void SwitchNextLine(bool pSwitch, string pName = "")
		{
			// Does nothing while the platform is logging in; with pSwitch false it only reruns
			// method_47 without moving to the next line.
			if (!Class11.ptbase_0.IsLoginRun)
			{
				if (pSwitch)
				{
					Class11.ptbase_0.SwitchNextLine();
				}
				method_47();
			}
		}

		public void SavePTLoginCountInfo()
		{
			string text = string_6 + "\\PTLoginCount";
			Class1.smethod_11(text);
			// Each entry is written with the same string as both key and value.
			foreach (string item in Class11.list_3)
			{
				Class1.smethod_13(text, item, item);
			}
		}

		public void SetPTLoginCountInfo()
		{
			string pPath = string_6 + "\\PTLoginCount";
			Class11.list_3.Clear();
			Class1.smethod_12(pPath, ref Class11.list_3);
		}

		public void SetPTLoginCountData()
		{
			// Key is AppName-PTName-PTID, e.g. "A", "P", "7" gives "A-P-7"; the Contains check
			// keeps the list free of duplicates.
			string text = Class11.scaccountData_0.AppName + "-" + Class11.ptbase_0.PTName + "-" + Class11.scaccountData_0.PTID;
			if (!Class11.list_3.Contains(text))
			{
				Class11.list_3.Add(text);
			}
			Class21.smethod_49(Class11.ptbase_0.UserID);
		}

		public void SaveLotteryLoginCountInfo()
		{
			string text = string_6 + "\\LotteryLoginCount";
			Class1.smethod_11(text);
			foreach (string item in Class11.list_4)
			{
				Class1.smethod_13(text, item, item);
			}
		}

		public void SetLotteryLoginCountInfo()
		{
			string pPath = string_6 + "\\LotteryLoginCount";
			Class11.list_4.Clear();
			Class1.smethod_12(pPath, ref Class11.list_4);
		}

		public void SetLotteryLoginCountData()
		{
			string text = Class11.configurationStatus_0.Lottery.Name;
			// Same scheme as the platform key with the lottery name inserted, e.g. "A-P-L-7".
			string text2 = Class11.scaccountData_0.AppName + "-" + Class11.ptbase_0.PTName + "-" + text + "-" + Class11.scaccountData_0.PTID;
			if (!Class11.list_4.Contains(text2))
			{
				Class11.list_4.Add(text2);
			}
		}

		public decimal GetBetMoney(SCUnitType pUnitType)
		{
			// An enum value with no case leaves the price at 0.
			decimal num = 0.0m;
			switch (pUnitType)
			{
			case SCUnitType.Yuan:
				num = 2.0m;
				break;
			case SCUnitType.Jiao:
				num = 0.2m;
				break;
			case SCUnitType.Fen:
				num = 0.02m;
				break;
			case SCUnitType.Li:
				num = 0.002m;
				break;
			case SCUnitType.Hao:
				num = 0.0002m;
				break;
			}
			// Each unit is a tenth of the previous one, starting at 2 for Yuan. Example: Fen gives
			// 0.02, halved to 0.01 when the platform reports IsBetsMoney1, then multiplied by the
			// settle-currency rate if balance type selection is on.
			if (Class11.ptbase_0.IsBetsMoney1(pUnitType))
			{
				num /= 2.0m;
			}
			if (AppInfo.IsSelectBalanceType)
			{
				decimal num2 = AppStatus.CurrencyExchangeRate[AppStatus.SettleCurrencyType];
				return num * num2;
			}
			return num;
		}

		/// <summary>
		/// Runs three validations in order; each writes its failure reason into pBets.ErrorState by
		/// ref, and the first failure stops the rest.
		/// </summary>
		public bool SetBetsSchemeInfo(AutoBets pBets, BetsScheme pBetsInfo)
		{
			if (!LoadBetsTimes(pBetsInfo, ref pBets.ErrorState))
			{
				return false;
			}
			if (!CheckTimesJumpIndex(pBetsInfo, ref pBets.ErrorState))
			{
				return false;
			}
			if (!pBetsInfo.SchemeInfo.fnbase_0.CheckCount(pBetsInfo, ref pBets.ErrorState))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Decides whether a plan may bet and, for real single bets, places it through the
		/// platform. Checks run in a fixed order and the first failure returns false with the
		/// reason in pBets.ErrorState.
		/// </summary>
		public bool method_102(AutoBets pBets, SCPlan plan, BetsScheme pScheme)
		{
			bool result;
			if (Class11.ptbase_0.bool_0)
			{
				result = false;
			}
			else
			{
				// For FNBets, a waiting plan with numbers and the same BetsKey already covers this
				// bet, so the scheme is marked as bet and true returns without placing anything.
				if (pBets.ShareBetsInfo.BetsTypeInfo == BetsType.FNBets)
				{
					for (int num = pBets.PlanList.Count - 1; num >= 0; num--)
					{
						SCPlan sCPlan = pBets.PlanList[num];
						if (sCPlan.CheckPlanIsWait() && sCPlan.NumberList.Count > 0 && sCPlan.BetsKey == plan.BetsKey)
						{
							pScheme.IsBetsYes = true;
							return true;
						}
					}
				}
				// int_5 of -1 disables the daily cap. MTTZExpectDic maps a "yyyy-MM-dd" day to the
				// expects bet that day. With int_5 = 3 and three expects listed, a new expect is
				// refused, but one already in the list passes.
				if (pBets.int_5 != -1)
				{
					string key = plan.UploadTime.ToString("yyyy-MM-dd");
					string currentExpect = plan.CurrentExpect;
					if (pBets.MTTZExpectDic.ContainsKey(key))
					{
						List<string> list = pBets.MTTZExpectDic[key];
						if (list.Count >= pBets.int_5 && !list.Contains(plan.CurrentExpect))
						{
							pBets.ErrorState = $"今天的投注期数已达到【{pBets.int_5}】期";
							result = false;
							return result;
						}
					}
				}
				bool isMNBets = plan.IsMNBets;
				// An empty string disables the profit stop. Example: gain 120 with a limit of
				// "100" stops betting.
				if (pBets.string_0 != "")
				{
					double num2 = pBets.Gain(isMNBets);
					double num3 = Convert.ToDouble(pBets.string_0);
					if (num2 >= 0.0 && num2 >= num3)
					{
						pBets.ErrorState = "目前总盈利不在设定的投注范围内";
						result = false;
						return result;
					}
				}
				// Loss stop: gain -60 with a limit of "50" stops betting, because |−60| ≥ 50.
				if (pBets.string_1 != "")
				{
					double num4 = pBets.Gain(isMNBets);
					double num5 = Convert.ToDouble(pBets.string_1);
					if (num4 < 0.0 && Math.Abs(num4) >= num5)
					{
						pBets.ErrorState = "目前总亏损不在设定的投注范围内";
						result = false;
						return result;
					}
				}
				// Each entry's sign selects a profit or loss condition, and its magnitude is
				// compared with int_3. Example: entry -20, gain -5, int_3 = 20 stops betting.
				if (pBets.SLTTMoneyList.Count > 0)
				{
					double num6 = pBets.Gain(isMNBets);
					foreach (double item in pBets.SLTTMoneyList)
					{
						double num7 = item;
						if (num7 > 0.0)
						{
							if (num6 > 0.0 && pBets.int_3 >= Math.Abs(num7))
							{
								pBets.ErrorState = "已达盈利刷量停投条件";
								result = false;
								return result;
							}
						}
						else if (num7 < 0.0 && num6 < 0.0 && pBets.int_3 >= Math.Abs(num7))
						{
							pBets.ErrorState = "已达亏损刷量停投条件";
							result = false;
							return result;
						}
					}
				}
				// const_3 uses MaxBetsMoney and const_4 uses FNDSMaxBetsMoney. Example: current
				// 900 plus this plan's 100 against a limit of 1000 gives 1000 ≥ 1000, so betting
				// is refused.
				if (pBets.ShareBetsInfo.BetsTypeInfo == BetsType.const_3 || pBets.ShareBetsInfo.BetsTypeInfo == BetsType.const_4)
				{
					double num8 = Convert.ToDouble(plan.AutoTotalMoney());
					string text = (pBets.ShareBetsInfo.BetsTypeInfo == BetsType.const_3) ? pBets.ShareBetsInfo.MaxBetsMoney : pBets.ShareBetsInfo.FNDSMaxBetsMoney;
					if (text != "")
					{
						double num9 = Convert.ToDouble(text);
						double num10 = pBets.ShareBetsInfo.CurrentBetsMoney + num8;
						if (num10 >= num9)
						{
							pBets.ErrorState = $"目前累计投注金额即将大于上限【{num9}】";
							result = false;
							return result;
						}
					}
				}
				string currentExpect2 = plan.CurrentExpect;
				// Expects are compared as strings. An expect earlier than the platform's current
				// one is refused unless Class11.bool_20 is set.
				if (!Class11.bool_20 && Class11.ptbase_0.Expect != "" && string.Compare(currentExpect2, Class11.ptbase_0.Expect) < 0)
				{
					pBets.ErrorState = currentExpect2 + "期投注时间已过";
					result = false;
				}
				else if (plan.IsMNBets)
				{
					pBets.PTState = "投注成功";
					result = true;
				}
				else if (pBets.IsCombinaBets)
				{
					result = true;
				}
				else
				{
					// A waiting plan with the same scheme name blocks a second bet for it.
					if (pBets.PlanList.Exists((SCPlan t) => t.FNName.Equals(plan.FNName) && t.IsWait))
					{
						result = false;
					}
					else if (!Class11.ptbase_0.BetsMain(plan, ref pBets.PTState))
					{
						string betMessage = "方案【" + plan.FNName + "】第" + plan.CurrentExpect + "期投注失败 (" + Class11.ptbase_0.vmethod_3(pBets.PTState) + ")";
						// Each distinct failure message is recorded only once. The grid refresh
						// goes through Invoke so it runs on the UI thread.
						if (!AppStatus.ErrorMessage.Select((Models.ExecutionHistory t) => t.Message).Contains(betMessage))
						{
							AppStatus.AddErrorMessage(new Models.ExecutionHistory
							{
								Type = "自动投注",
								Message = betMessage
							});
							Invoke((EventHandler)delegate
							{
								Class1.smethod_397(egv_ExecutionHistory, AppStatus.ErrorMessage.Count());
							});
						}
						result = false;
					}
					else
					{
						// The logged Money is the per-unit money times the number count.
						string text2 = "FnName:" + plan.FNName + ",LotteryName:" + plan.LotteryName + ",PlayName:" + plan.ViewPlay;
						text2 = text2 + ",Expect:" + plan.CurrentExpect;
						text2 = text2 + ",BetTime:" + plan.UploadTime.ToString("HH:mm:ss") + $",Cycle:{plan.Cycle},Money:{plan.Money * plan.Number}";
						text2 = text2 + ",WinCount:" + plan.String_0 + ",LoseCount:" + plan.String_1;
						WebLogAgent.Info(text2);
						result = true;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Linear search that returns the first entry whose expect matches, or null; the default
		/// list is Class11.list_0.
		/// </summary>
		public OpenData GetOpenDataByExpect(string pExpect, List<OpenData> pDataList = null)
		{
			OpenData result = null;
			if (pDataList == null)
			{
				pDataList = Class11.list_0;
			}
			for (int i = 0; i < pDataList.Count; i++)
			{
				OpenData openData = pDataList[i];
				if (openData.Expect == pExpect)
				{
					result = openData;
					break;
				}
			}
			return result;
		}

		public bool CheckTXFFCIsCH(string pExpect, List<OpenData> pDataList = null)
		{
			if (!CheckNeedTXFFCIsCH())
			{
				return false;
			}
			bool result = false;
			try
			{
				if (pDataList == null)
				{
					pDataList = Class11.list_0;
				}
				// Compares the matching entry's code with the entry after it. The loop stops
				// before the last index, so a match on the final entry gives false, and any
				// exception returns the value found so far.
				for (int i = 0; i < pDataList.Count - 1; i++)
				{
					if (pDataList[i].Expect == pExpect)
					{
						OpenData openData = pDataList[i + 1];
						result = (pDataList[i].Code == openData.Code);
						break;
					}
				}
				return result;
			}
			catch
			{
				return result;
			}
		}

		public bool CheckNeedTXFFCIsCH()
		{
			// True only for the two TXFFC lottery types when Class11.bool_10 is set; any exception
			// gives false.
			try
			{
				if (Class11.configurationStatus_0.Lottery.Type != LotteryType.TXFFC && Class11.configurationStatus_0.Lottery.Type != LotteryType.LSWJSOTXFFC)
				{
					return false;
				}
				if (!Class11.bool_10)
				{
					return false;
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the first matching index, or -1 when nothing matches.
		/// </summary>
		public int GetOpenDataIndexByExpect(string pExpect, List<OpenData> pDataList = null)
		{
			int result = -1;
			if (pDataList == null)
			{
				pDataList = Class11.list_0;
			}
			for (int i = 0; i < pDataList.Count; i++)
			{
				if (pDataList[i].Expect == pExpect)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		public void RefreshQSGain(bool pAutoRefresh)
		{
			// An automatic refresh runs only when the gain window already exists; a manual one
			// also creates the window.
			if (!pAutoRefresh || Class11.frmQSGain_0 != null)
			{
				AutoBets pBets = GetAutoBets("");
				List<SCPlan> list = pBets.PlanViewList;
				// Rebuilds the per-expect totals, skipping null and waiting plans. The first plan
				// for an expect sets TotalGain and TotalMoney; later plans add only Gain, Money
				// and FNCount. Example: gains 10 and -4 on one expect give Gain 6 and FNCount 2.
				Class11.dictionary_13.Clear();
				bool isMNBets = Class11.bool_19;
				for (int i = 0; i < list.Count; i++)
				{
					SCPlan plan = list[i];
					if (!plan.IsNull && !plan.CheckPlanIsWait())
					{
						string currentExpect = plan.CurrentExpect;
						double num = pBets.PlanGain(isMNBets, plan);
						double num2 = pBets.PlanMoney(isMNBets, plan);
						if (!Class11.dictionary_13.ContainsKey(currentExpect))
						{
							QSGain value = new QSGain
							{
								TotalGain = plan.GetTotalFNGain(isMNBets),
								TotalMoney = plan.GetTotalFNMoney(isMNBets),
								Gain = num,
								Money = num2,
								FNCount = 1
							};
							Class11.dictionary_13[currentExpect] = value;
						}
						else
						{
							QSGain qSGain2 = Class11.dictionary_13[currentExpect];
							qSGain2.Gain += num;
							qSGain2.Money += num2;
							qSGain2.FNCount++;
						}
					}
				}
				if (Class11.frmQSGain_0 == null)
				{
					Class11.frmQSGain_0 = new FrmQSGain();
					Class11.frmQSGain_0.Show();
				}
				else
				{
					Class11.frmQSGain_0.RefreshAllData(pAutoRefresh);
					// The window is brought to the front only on a manual refresh.
					if (!pAutoRefresh)
					{
						Class11.frmQSGain_0.Activate();
					}
				}
			}
		}

		public void GetZTTimesInfo()
		{
			// -1 means the option is off.
			Class11.int_10 = (Ckb_ZTTimes.Checked ? Convert.ToInt32(Nm_ZTTimes.Value) : (-1));
			Class11.int_11 = Cbb_ZTTimes.SelectedIndex;
		}

		/// <summary>
		/// Returns the first "方案N" name, for N = 1, 2, …, not in list_8; if 方案1 and 方案2 exist, it
		/// returns 方案3.
		/// </summary>
		public string GetDefultSchemeName()
		{
			string text = "";
			int num = 1;
			while (true)
			{
				text = $"方案{num}";
				if (!Class11.list_8.Contains(text))
				{
					break;
				}
				num++;
			}
			return text;
		}

		public string GetSelectLSFN()
		{
			return Cbb_LSFN.Text;
		}

		public string GetSelectTJFN()
		{
			return Cbb_TJFN.Text;
		}

		public string GetDefultBTFNName()
		{
			string text = "";
			int num = 1;
			while (true)
			{
				text = $"方案{num}";
				if (!Class11.list_7.Contains(text))
				{
					break;
				}
				num++;
			}
			return text;
		}

		/// <summary>
		/// Prompts until the name is unused or empty; empty returns "". A new name is registered in
		/// list_7 with an empty GJBTScheme in dictionary_15, then method_150 runs.
		/// </summary>
		public string method_148()
		{
			string text = "";
			while (true)
			{
				text = Class1.smethod_57("请输入方案的名称", GetDefultBTFNName());
				if (text == "")
				{
					break;
				}
				if (!Class11.list_7.Contains(text))
				{
					Class11.list_7.Add(text);
					Class11.dictionary_15[text] = new GJBTScheme(null, pIsYHandCode: false, pIsShowNumber: false, "");
					method_150(true, true);
					return text;
				}
				Class1.smethod_55("方案名【" + text + "】已存在，请重新输入？");
			}
			return "";
		}

		/// <summary>
		/// Smallest positive ID not in the list; {1,2,4} gives 3.
		/// </summary>
		public int GetDefultTimesID(List<int> pIDList)
		{
			int num = 1;
			while (pIDList.Contains(num))
			{
				num++;
			}
			return num;
		}

		/// <summary>
		/// Switches to the scheme tab, selects the row whose first column equals pValue, then runs
		/// the click handler with null arguments.
		/// </summary>
		public void QHBTFN(string pValue)
		{
			SetShowTapSelected(Tap_BTFN.Tag.ToString(), true);
			Class1.smethod_403(Tab_Main, Tap_BTFN.Text);
			Class1.smethod_387(Egv_BTFNMain, pValue, 0);
			Egv_BTFNMain_CellMouseClick(null, null);
		}

		/// <summary>
		/// True means the scheme stays locked. The input is compared with a key built from
		/// FNEncryptKey by string replacement; empty input returns true without a message. On a
		/// match it sets IsInputPW and returns false.
		/// </summary>
		public bool CheckFNEncrypt(Scheme pInfo)
		{
			if (pInfo.IsViewFNEncrypt)
			{
				string text = "方案已经加密，请输入密码";
				string @string;
				while ((@string = Class1.smethod_57(text, "", "", isPassword: true)) != Class11.scaccountData_0.Configuration.FNEncryptKey.Replace("CXG", Class11.string_3647.Replace("CXG", "")))
				{
					if (@string != "")
					{
						Class1.smethod_55("密码不正确！");
					}
					return true;
				}
				pInfo.IsInputPW = true;
				return false;
			}
			return false;
		}

		/// <summary>
		/// Disposes the designer component container before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && icontainer_0 != null)
			{
				icontainer_0.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
