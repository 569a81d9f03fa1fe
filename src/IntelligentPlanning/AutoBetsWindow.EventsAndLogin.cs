/*
 * Handles the main window's UI events for the lottery auto-bet form: tab switches, lottery and
 * balance-type selection, the virtual grid of draw results, hiding to the tray and exit, the
 * countdown timer that starts and stops automatic betting by time of day, and the platform login
 * and logout flow. Several handlers save bool_0, clear it while they work and restore it
 * afterwards, so that handlers gated on it, such as Cbb_Lottery_SelectedIndexChanged, skip their
 * work during changes made from code. State is shared through static fields on Class11, mainly the
 * platform object ptbase_0, the account data scaccountData_0, the configuration
 * configurationStatus_0 and the draw list list_0, and through instance fields such as
 * dictionary_1. Login first sets the busy state with method_58, then fills in the account data and
 * platform line before it loads data. Logout resets the same state, blanks the labels and disables
 * the tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;

using System.Web;
using System.Web.Security;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Security.Cryptography;
using System.Security.Authentication;
using System.Management;

using Microsoft.VisualBasic.CompilerServices;
using DevExpress.XtraCharts;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Reacts to a tab switch by refreshing only the data behind the page now shown: the scheme
        /// list, the RefreshMNYZCurrentCount view, or the BTFN times grid through method_150.
        /// </summary>
        private void Tab_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // bool_0 is saved and cleared so that change handlers gated on it do nothing while the
            // page refreshes. It is put back after the catch, so a refresh that throws still
            // restores it.
            bool autoRefresh = bool_0;
            bool_0 = false;
            try
            {
                // Pages are told apart by caption text rather than by index. The caption is also
                // stored in string_0.
                string name2 = string_0 = Conversions.ToString((Tab_Main.SelectedTab.Text));

          if (name2 == Tap_Scheme.Text)
                {
                    // The scheme list is rebuilt and refreshed only while bool_1 is false.
                    if (! bool_1)
                    {
                        Egv_SchemeList.method_15();
                        method_116();
                    }
                }
                else if (name2 == Tap_ZDBets.Text)
                    RefreshMNYZCurrentCount(true);
                else
                {
                    // Any page other than these three falls through without a refresh.
                    if (name2 == Tap_BTFN.Text)
                        method_150(true, false);
                }
            }
            catch
            {
            }

            bool_0 = autoRefresh;
        }

        /// <summary>
        /// Selects the named tab through Class1.smethod_403 and then calls the tab handler directly
        /// with null arguments, which it ignores. This way the page is refreshed even when
        /// selecting it raises no SelectedIndexChanged event, for example when it was already
        /// selected.
        /// </summary>
        private void method_22(string string_7)
        {
            Class1.smethod_403(Tab_Main, string_7);
            Tab_Main_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Records the next draw's expect number in the lottery configuration and can also show it
        /// on the countdown and bet labels. An empty string_7 leaves everything as it is.
        /// </summary>
        private void method_24(string string_7, bool bool_2)
        {
            if (!(string_7 == ""))
            {
                // A non-empty Expect from the platform takes priority. Only when it is null or
                // empty is the value derived from string_7 through Class1.smethod_285.
                string text = string.IsNullOrEmpty(Class11.ptbase_0.Expect) ? Class1.smethod_285(string_7, "") : Class11.ptbase_0.Expect;
                Class11.configurationStatus_0.Lottery.NextExpect = text;
                // bool_2 only decides whether the labels change. The configuration is updated
                // either way.
                if (bool_2)
                {
                    Lbl_NextExpect.Text = "距第 " + text + " 期开奖：";
                    Lbl_BetsExpectValue.Text = text + "期";
                }
            }
        }

        /// <summary>
        /// Sets up Egv_DataList as a two-column list of draw numbers and codes whose cells are
        /// filled on demand from Class11.list_0.
        /// </summary>
        private void method_25()
        {
            // The five lists are parallel, with one entry per column: index 0 describes the
            // draw-number column and index 1 the code column.
            List<int> pColumnsFillWeightS = new List<int>
            {
                1,
                1
            };
            List<string> pColumnsHintS = new List<string>
            {
                "开奖期号",
                "号码"
            };
            List<int> pColumnsWidthS = new List<int>
            {
                100,
                140
            };
            List<bool> pColumnsVisible = new List<bool>
            {
                true,
                true
            };
            List<bool> pColumnsSortable = new List<bool>
            {
                true,
                true
            };
            // method_0 builds the columns from the parallel lists. The last argument is passed as
            // null.
            Egv_DataList.method_0(pColumnsFillWeightS, pColumnsHintS, pColumnsWidthS, pColumnsVisible, pColumnsSortable, null);
            // In virtual mode the grid holds no values. Each cell is fetched from Class11.list_0 through
            // CellValueNeeded, so RowCount must never exceed Class11.list_0.Count.
            Egv_DataList.VirtualMode = true;
            Egv_DataList.MultiSelect = true;
            Class1.smethod_395(Egv_DataList, 9);
            Egv_DataList.CellValueNeeded += Egv_DataList_CellValueNeeded;

            // Sorting is turned off on every column here, after method_0 has run. The grid cannot
            // reorder Class11.list_0 in virtual mode, so a header click must not sort.
            for (int value = 0; value < Egv_DataList.ColumnCount; value++)
            {
                Egv_DataList.Columns[value].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Column 1 takes up the remaining width. Column 0 keeps its fixed width of 100.
            Egv_DataList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        /// <summary>
        /// Supplies each cell's value when the grid asks for it, taking the row from Class11.list_0
        /// and the field from the column index.
        /// </summary>
        private void Egv_DataList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // With no rows or an empty Class11.list_0 nothing is supplied. Otherwise RowIndex is used as a
            // direct index into Class11.list_0.
            if (Egv_DataList.RowCount != 0 && Class11.list_0.Count != 0)
            {
                // Column 0 shows the draw's Expect. Any column index other than 0 or 1 gets no
                // value.
                if (e.ColumnIndex == 0)
                {
                    e.Value = Class11.list_0[e.RowIndex].Expect;
                }
                else if (e.ColumnIndex == 1)
                {
                    // Besides supplying the value, this also recolours the cell's style by the
                    // code's content on every request.
                    DataGridViewCell dataGridViewCell = Egv_DataList.Rows[e.RowIndex].Cells[1];
                    string code = Class11.list_0[e.RowIndex].Code;
                    e.Value = code;

                    // "+" is tested before "-", so a code holding both signs, such as "3+5-1", is
                    // shown green. A code with neither sign is black.
                    if (code.Contains("+"))
                    {
                        dataGridViewCell.Style.ForeColor = Color.Green;
                    }
                    else if (code.Contains("-"))
                    {
                        dataGridViewCell.Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        dataGridViewCell.Style.ForeColor = Color.Black;
                    }
                }
            }
        }

        /// <summary>
        /// Acts only while bool_0 is set, so the lottery combo can be refilled from code without
        /// starting a reload. When active, it stops the work tied to the old lottery through
        /// method_32 and then rebuilds the configuration.
        /// </summary>
        private void Cbb_Lottery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (bool_0)
            {
                // Lottery can be null before any lottery has been chosen. In that case only the
                // stop and re-initialise steps run.
                if (Class11.configurationStatus_0.Lottery != null)
                {
                    // Marks the lottery's server data as not loaded and clears Class11.bool_12
                    // before the reload.
                    Class11.configurationStatus_0.Lottery.IsLoadServerData = false;
                    Class11.bool_12 = false;
                }

                method_32();
                InitConfigurationAgain();
            }
        }

        /// <summary>
        /// Switches the balance type shown in the combo, fetches the account data again and
        /// refreshes the balance display.
        /// </summary>
        private void Cbb_BalanceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            string translated = comboBox.SelectedItem.ToString();

            // The combo shows translated names, and BalanceTypeDic maps each one back to its
            // original key. A name that is missing from the dictionary throws
            // KeyNotFoundException, and this handler does not catch it.
            string origin = AppStatus.BalanceTypeDic[translated];

            // method_105(true) runs only when the chosen type differs from the current one, and it
            // runs before the new type is stored.
            if (AppStatus.BalanceType != origin)
            {
                method_105(true);
            }

            AppStatus.BalanceType = AppStatus.BalanceTypeDic[Cbb_BalanceType.Text];

            // Account data is fetched for the current lottery type into scaccountData_0 before the
            // bank refresh delegate runs.
            Class11.ptbase_0.GetAccountsMem(Class11.configurationStatus_0.Lottery.Type, Class11.scaccountData_0);

            // Invoke runs the delegate on the UI thread and waits for it to finish.
            Invoke(Class11.bankRefreshDelegate_1);
        }

        private void Cbb_MNYZExpect2_TextChanged(object sender, EventArgs e)
        {
            // Recounts on every text change, including each keystroke typed into the combo.
            CountMNYZExpect();
        }

        /// <summary>
        /// Aborts the worker thread of Class11.class24_0 and waits for it with Join, so the thread
        /// has ended before ThreadEnd runs.
        /// </summary>
        private void method_28(object sender, EventArgs e)
        {
            Class11.class24_0.thread_0.Abort();
            Class11.class24_0.thread_0.Join();
            ThreadEnd();
        }

        /// <summary>
        /// Hides the window to the tray. The first space-separated word of the window title becomes
        /// the icon text and the balloon text, so a title such as "Planner 2.0" gives "Planner".
        /// The balloon is requested for 10000 ms.
        /// </summary>
        private void method_29()
        {
            notifyIcon_0.Visible = true;
            string text = Text.Split(' ')[0];
            notifyIcon_0.Text = text;
            notifyIcon_0.ShowBalloonTip(10000, Class11.AppCnName + "后台", text, ToolTipIcon.Info);
            Visible = false;
            ShowInTaskbar = false;
            Visible = false;
        }

        /// <summary>
        /// Brings the window back from the tray, reversing method_29.
        /// </summary>
        private void Tsm_Vis_Click(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            notifyIcon_0.Visible = false;
            Visible = true;
        }

        private void Tsm_Colse_Click(object sender, EventArgs e)
        {
            method_30(true);
        }

        /// <summary>
        /// Exits the application. bool_2 asks the user to confirm first, and bool_3 decides whether
        /// settings are saved and work is stopped before exiting.
        /// </summary>
        private void method_30(bool bool_2, bool bool_3 = true)
        {
            try
            {
                // With bool_2 false the question is skipped. With bool_2 true, a declined answer
                // leaves the application running.
                if (!bool_2 || Class1.smethod_56("是否要退出软件？", false))
                {
                    if (bool_3)
                    {
                        // Saving happens before method_101(false) and method_32 stop the running
                        // work.
                        SaveControlInfoByReg();
                        SavePTInfoByReg();
                        method_101(false);
                        method_32();
                    }

                    // The form is disposed and the message loop is ended before Class1.smethod_167
                    // runs last. Any exception in these steps is swallowed.
                    Dispose(true);
                    Application.ExitThread();
                    Application.Exit();

                    Class1.smethod_167();
                }
            }
            catch
            {
            }
        }

        private void notifyIcon_0_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left-button double-click restores the window, the same way Tsm_Vis_Click
            // does.
            if (e.Button == MouseButtons.Left)
            {
                ShowInTaskbar = true;
                notifyIcon_0.Visible = false;
                Visible = true;
            }
        }

        /// <summary>
        /// Announces a draw result in a tray balloon built from the lottery name, expect and code.
        /// It shows the icon but does not hide the window.
        /// </summary>
        private void method_31(ConfigurationStatus.OpenData openData_0)
        {
            string text = Class11.configurationStatus_0.Lottery.Name + " 第" + openData_0.Expect + "期开奖号码为：" + openData_0.Code;
            notifyIcon_0.Visible = true;
            notifyIcon_0.Text = text;
            notifyIcon_0.ShowBalloonTip(10000, Class11.AppCnName + "提示", text, ToolTipIcon.Info);
        }

        /// <summary>
        /// Stops everything tied to the current lottery: class24_0.method_1 runs only if that
        /// object exists, then all auto bets are stopped, dictionary_1 is cleared and the MNYZ
        /// controls are reset. It is called before a lottery change and on exit.
        /// </summary>
        private void method_32()
        {
            if (Class11.class24_0 != null)
            {
                Class11.class24_0.method_1();
            }

            StopAllAutoBets();
            dictionary_1.Clear();
            ClearMNYZControl();
        }

        private void Ckb_LeftInfo_CheckedChanged(object sender, EventArgs e)
        {
            Pnl_OpenData.Visible = Ckb_LeftInfo.Checked;
        }

        private void Ckb_RrfreshPT_CheckedChanged(object sender, EventArgs e)
        {
            Pnl_RrfreshPT.Visible = Ckb_RrfreshPT.Checked;
        }

        private void Ckb_Data_CheckedChanged(object sender, EventArgs e)
        {
            Egv_DataList.Visible = Ckb_Data.Checked;
        }

        private void Ckb_ViewTop_Click(object sender, EventArgs e)
        {
            // Toggles the top panel. The image and tooltip follow the new state, so a visible
            // panel shows WindowUp with the hint "隐藏" and a hidden panel shows WindowDown with
            // "显示".
            Pnl_Top.Visible = !Pnl_Top.Visible;
            Ckb_ViewTop.Image = (Pnl_Top.Visible ? Resources.WindowUp : Resources.WindowDown);
            toolTip_0.SetToolTip(Ckb_ViewTop, Pnl_Top.Visible ? "隐藏" : "显示");
        }

        /// <summary>
        /// Stores the text of Txt_AppName as the AppTag and uses it as the window title. An empty
        /// tag puts back the title kept in string_1.
        /// </summary>
        private void Ckb_AppName_Click(object sender, EventArgs e)
        {
            string text = Txt_AppName.Text;
            Class11.scaccountData_0.Configuration.AppTag = text;

            if (text == "")
            {
                Text = string_1;
            }
            else
            {
                Text = text;
            }
        }

        private void Lbl_Web_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Class1.smethod_170(Class11.scaccountData_0.Configuration.WebUrl);
        }

        /// <summary>
        /// Imports a list into the named scheme. Depending on bool_1, it is either stored directly
        /// or passed on to method_109.
        /// </summary>
        private void method_36(string string_7, List<string> List_19)
        {
            ConfigurationStatus.Scheme scheme = method_118(string_7);
            // When bool_1 is false, the list replaces the scheme's fnbase_0.list_0 reference as a
            // whole, the scheme list is rebuilt, and a confirmation is shown.
            if (!bool_1)
            {
                scheme.fnbase_0.list_0 = List_19;
                method_115(string_7, "");
                method_116();
                Class1.smethod_55("成功将倍投导入【" + string_7 + "】", requireUserConfirmation: true);
            }
            else
            {
                // When bool_1 is set, the list is handed to method_109 as one comma-joined
                // string instead.
                Class1.smethod_403(Tab_Main, Tap_Scheme.Text);
                method_109(scheme, Class1.smethod_95(List_19, ","));
            }
        }

        /// <summary>
        /// Appends a cycled multiplier plan to the selected scheme's TimesSchemeList: Cycle rounds
        /// of TBCycle steps each, with steps numbered from 1 across all rounds.
        /// </summary>
        private void method_37(List<ConfigurationStatus.TimesData> pTimesList, ConfigurationStatus.TimesCount timesCount_0)
        {
            string selectedScheme = method_148();
            // An empty name means no scheme is selected, and nothing changes.
            if (selectedScheme == "")
            {
                return;
            }

            List<ConfigurationStatus.TimesScheme> timesSchemeList = Class11.dictionary_15[selectedScheme].TimesSchemeList;
            for (int i = 0; i < timesCount_0.Cycle; i++)
            {
                for (int j = 1; j <= timesCount_0.TBCycle; j++)
                {
                    // The step number runs continuously across rounds. With TBCycle 3, i = 1 and j
                    // = 2 give step 5. pTimesList is indexed by num - 1, so it needs at least
                    // Cycle × TBCycle entries.
                    int num = j + i * timesCount_0.TBCycle;
                    ConfigurationStatus.TimesScheme timesScheme = new ConfigurationStatus.TimesScheme(num);
                    // Times is scaled by 100 and rounded by Convert.ToInt32, so 1.5 becomes 150
                    // and 0.125 becomes 12 (12.5 rounds to the even value).
                    timesScheme.Times = Convert.ToInt32(pTimesList[num - 1].Times * 100.0);
                    // On a hit the plan moves to the next step of the same round, and the last
                    // step of a round jumps back to step 1. With TBCycle 3 that gives 1→2, 2→3 and
                    // 3→1.
                    timesScheme.YesAfter = ((j == timesCount_0.TBCycle) ? 1 : (num + 1));
                    // On a miss the plan jumps to the first step of the next round. With TBCycle 3
                    // and Cycle 2, steps 1–3 go to 4 and steps 4–6 go back to 1.
                    timesScheme.NoAfter = ((i == timesCount_0.Cycle - 1) ? 1 : ((i + 1) * timesCount_0.TBCycle + 1));
                    // New steps are added after any entries already in the list.
                    timesSchemeList.Add(timesScheme);
                }
            }

            method_150(true, false);
            // After method_150 rebuilds the grid, its last row is selected and the BTFN tab is
            // shown.
            Egv_BTFNTimesList.Rows[Egv_BTFNTimesList.RowCount - 1].Selected = true;
            Class1.smethod_403(Tab_Main, Tap_BTFN.Text);
            Class1.smethod_55("成功将推波导入【" + selectedScheme + "】", requireUserConfirmation: true);
        }

        /// <summary>
        /// Appends a straight multiplier plan with one step per entry of pTimesList. Unlike
        /// method_37, the times are not scaled by 100.
        /// </summary>
        private void method_38(List<ConfigurationStatus.TimesData> pTimesList)
        {
            string selectedScheme = method_148();
            if (selectedScheme == "")
            {
                return;
            }
            List<ConfigurationStatus.TimesScheme> timesSchemeList = Class11.dictionary_15[selectedScheme].TimesSchemeList;
            for (int i = 0; i < pTimesList.Count; i++)
            {
                int num = i + 1;
                ConfigurationStatus.TimesScheme timesScheme = new ConfigurationStatus.TimesScheme(num);
                timesScheme.Times = Convert.ToInt32(pTimesList[num - 1].Times);
                // A hit always returns to step 1. A miss moves to the next step, and the last step
                // returns to 1, so three entries give NoAfter values of 2, 3 and 1.
                timesScheme.YesAfter = 1;
                timesScheme.NoAfter = ((i == pTimesList.Count - 1) ? 1 : (num + 1));
                timesSchemeList.Add(timesScheme);
            }

            method_150(true, false);
            Egv_BTFNTimesList.Rows[Egv_BTFNTimesList.RowCount - 1].Selected = true;
            Class1.smethod_403(Tab_Main, Tap_BTFN.Text);
            Class1.smethod_55("成功将直线倍投导入【" + selectedScheme + "】", requireUserConfirmation: true);
        }

        private void Ckb_TBCount_Click(object sender, EventArgs e)
        {
            // Marks the TBCount page as shown through its Tag before selecting it by caption.
            SetShowTapSelected(Tap_TBCount.Tag.ToString(), true, true);
            Class1.smethod_403(Tab_Main, Tap_TBCount.Text);
        }

        private void Tsp_QQValue_Click(object sender, EventArgs e)
        {
            Class1.smethod_171(Class11.scaccountData_0.Configuration.QQ);
        }

        /// <summary>
        /// On each tick, counts Class11.dateTime_0 down by one second, updates the countdown label,
        /// and, while logged in, starts or stops auto bets according to the begin and end times.
        /// Errors are swallowed so the timer keeps running.
        /// </summary>
        private void timer_0_Tick(object sender, EventArgs e)
        {
            try
            {
                // A countdown that has reached exactly 00:00:00 is first pushed forward by the
                // lottery's open interval in minutes. With an interval of 5 it becomes 00:05:00,
                // and the decrement then shows 00:04:59.
                if (Class11.dateTime_0.Hour == 0 && Class11.dateTime_0.Minute == 0 && Class11.dateTime_0.Second == 0)
                {
                    double openInterval = Class11.configurationStatus_0.Lottery.OpenInterval;
                    Class11.dateTime_0 = Class11.dateTime_0.AddMinutes(openInterval);
                }

                Class11.dateTime_0 = Class11.dateTime_0.AddSeconds(-1.0);
                method_42();

                // Automatic start and stop happen only while the platform login is active.
                if (Class11.ptbase_0.PTLoginStatus)
                {
                    // GetAutoBets("") supplies the AutoBets whose PlanRun flag decides whether a
                    // switch is needed.
                    ConfigurationStatus.AutoBets autoBetsByPTName = GetAutoBets("");
                    DateTime now;

                    DateTime dateTime = DateTime.Parse(Class11.configurationStatus_0.Lottery.TimeList[0].beginOpenTime);
                    dateTime = dateTime.AddMinutes(-1.0 * Class11.configurationStatus_0.Lottery.OpenInterval);
                    DateTime dateTime2 = dateTime.AddMinutes(Class11.configurationStatus_0.Lottery.OpenInterval);
                    now = DateTime.Now;
                    dateTime = DateTime.Now;
                    string text = dateTime.ToShortDateString();
                    // Starts betting when the begin time has been reached, the end time has not,
                    // and the plan is not yet running.
                    if (method_40() && !method_41() && !autoBetsByPTName.PlanRun)
                    {
                        SwitchAutoBets(true);
                    }

                    // Stops betting once the end time is reached and the plan is running, so the
                    // end condition takes precedence over the begin condition.
                    if (method_41() && autoBetsByPTName.PlanRun)
                    {
                        SwitchAutoBets(false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only when the begin-time box is checked and the time of day has reached the
        /// picker's time. ToShortTimeString drops the date and seconds, and DateTime.Parse puts the
        /// result on today's date, so a picker value of 09:30:45 is compared against 09:30 today.
        /// </summary>
        private bool method_40()
        {
            bool result = false;
            if (Ckb_BetsBeginTime.Checked)
            {
                result = (DateTime.Now >= DateTime.Parse(Dtp_BetsBeginTime.Value.ToShortTimeString()));
            }

            return result;
        }

        /// <summary>
        /// Like method_40, but for the end time. It applies only when the end type index is 0, and
        /// any other end type returns false here.
        /// </summary>
        private bool method_41()
        {
            bool result = false;
            if (Ckb_BetsEndTime.Checked)
            {
                if (Cbb_BetsEndType.SelectedIndex == 0)
                {
                    result = (DateTime.Now >= DateTime.Parse(Dtp_BetsEndTime.Value.ToShortTimeString()));
                }
            }

            return result;
        }

        /// <summary>
        /// Refreshes the countdown label and calls ResetTime when the countdown's seconds field is
        /// larger than GetInterval minutes expressed in seconds.
        /// </summary>
        private void method_42()
        {
            DateTime nextTime = Class11.dateTime_0;
            int num = Class11.configurationStatus_0.Lottery.GetInterval * 60;
            if (nextTime.Second > num)
            {
                ResetTime();
            }

            // Hours are shown only when they are nonzero, so 00:04:59 displays as "04:59" and
            // 01:02:03 as "01:02:03".
            string timeText = (Class11.dateTime_0.Hour == 0) ? Class11.dateTime_0.ToString("mm:ss") : Class11.dateTime_0.ToString("HH:mm:ss");
            Lbl_NextTime.Text = timeText;
        }

        /// <summary>
        /// Switches the login area between the logged-in and logged-out layouts, with bool_0
        /// cleared and restored the same way as in the tab handler.
        /// </summary>
        private void method_43()
        {
            bool autoRefresh = bool_0;
            bool_0 = false;

            try
            {
                if (Class11.ptbase_0.PTLoginStatus)
                {
                    Pnl_UserLogin2.Visible = false;
                    Pnl_UserLogin1.Visible = true;
                    Ckb_Login.Text = "退出登录";
                    Ckb_RefreshUser.Text = "刷新";
                    Ckb_RefreshUser.Image = IntelligentPlanning.Properties.Resources.Refresh;
                    Ckb_RefreshUser.Visible = true;
                    Ckb_ShowHideUser.Text = "隐藏";
                    Ckb_ShowHideUser.Visible = true;
                    Pnl_RrfreshPT.Enabled = false;
                    Lbl_IDValue.Text = Class11.scaccountData_0.PTID;
                }
                else
                {

                    // When logged out, the account data is reset through LoadDefultData(false),
                    // and every statistics label is blanked by one chained assignment.
                    Class11.scaccountData_0.LoadDefultData(false);
                    Pnl_UserLogin2.Visible =  true;
                    Pnl_UserLogin1.Visible= false;
                    Ckb_Login.Text = "平台登录";
                    Ckb_RefreshUser.Text = "取消";
                    Ckb_RefreshUser.Image = Resources.CancelRound;
                    Ckb_RefreshUser.Visible= false;
                    Ckb_ShowHideUser.Visible= false;
                    Pnl_RrfreshPT.Enabled = true;
                    Lbl_IDValue.Text= (Lbl_BankBalanceValue.Text= (Lbl_BetsCountValue.Text= (Lbl_BetsGainPlanValue.Text= (Lbl_MNBetsGainPlanValue.Text= (Lbl_BetsMoneyPlanValue.Text= (Lbl_MNBetsMoneyPlanValue.Text= (Lbl_ZQLValue.Text= (Lbl_LGMaxValue.Text= (Lbl_LZMaxValue.Text= (Lbl_ZTYLHTValue.Text= (Lbl_ZTYLHTGainValue.Text= (Lbl_GBQKCKValue.Text= (Lbl_GBQKCKGainValue.Text= (Lbl_FNZJHTValue.Text= (Lbl_ZTCJHTValue.Text= (Lbl_DFNYLHTValue.Text= (Lbl_DQYLHTValue.Text= Lbl_BDHTValue.Text = "")))))))))))))))));
                }

                // These three refreshes run in both states.
                method_123();
                method_122();
                method_6();
            }
            catch
            { }
            bool_0 = autoRefresh;
        }

        /// <summary>
        /// Reports whether the platform login is active. When bool_2 is true and nobody is logged
        /// in, it also tells the user to log in first.
        /// </summary>
        private bool method_44(bool bool_2 = false)
        {
            if (!Class11.ptbase_0.PTLoginStatus)
            {
                if (bool_2)
                    Class1.smethod_55("请先登录平台后再使用该功能！", true);

                return false;
            }
            return true;
        }

        private bool method_45(bool bool_2 = false)
        {
            // Only checks that a PTID is set. method_47 sets PTID before the login itself
            // completes, so this can be true while PTLoginStatus is still false.
            bool flag = Class11.scaccountData_0.PTID != "";
            if (bool_2 && !flag)
                Class1.smethod_55("请先登录平台后再使用该功能！", true);

            return flag;
        }

        private void method_46()
        {
            Lbl_BankBalanceValue.Text = "加载中...";
        }

        private void Ckb_Login_Click(object sender, EventArgs e)
        {
            method_47();
        }

        /// <summary>
        /// Either logs in or logs out, depending on PTLoginStatus. It returns at once while a login
        /// is already in progress.
        /// </summary>
        private void method_47()
        {
            if (Class11.ptbase_0.IsLoginRun)
            {
                return;
            }

            if (!Class11.ptbase_0.PTLoginStatus)
            {
                // Validation runs in order: account, then password, then the platform name, which
                // is checked only when Class11.imkmxNjwOq() returns true. The first failure shows
                // a message and focuses its field.
                if (Txt_ID.Text == "")
                {
                    Class1.smethod_55("输入账号不能为空！", true);
                    Txt_ID.Focus();
                }
                else if (Txt_PW.Text == "")
                {
                    Class1.smethod_55("输入密码不能为空！", true);
                    Txt_PW.Focus();
                }
                else if (Class11.imkmxNjwOq() && !dictionary_0.ContainsKey(Cbb_LoginPT.Text))
                {
                    Class1.smethod_55("平台名称输入错误！", true);
                    Cbb_LoginPT.Focus();
                }
                else
                {
                    // The busy state is set before any account data is written, so further clicks
                    // are ignored through IsLoginRun.
                    method_58(true);

                    Class11.scaccountData_0.ID = Txt_ID.Text;
                    Class11.scaccountData_0.PTID = Txt_ID.Text;
                    Class11.scaccountData_0.PTPW = Txt_PW.Text;
                    Class11.scaccountData_0.PTName = Cbb_LoginPT.Text;

                    // Bets are loaded once per login cycle. IsLoadBets is cleared here and set
                    // again at logout.
                    if (Class11.ptbase_0.IsLoadBets)
                    {
                        method_100();
                        method_103();
                        Class11.ptbase_0.IsLoadBets = false;
                    }

                    Class11.ptbase_0.UserID = Class11.scaccountData_0.PTID;
                    // LineIndex -1 means no line has been chosen yet. In that case, the first
                    // selected row of Egv_PTLineList supplies the line.
                    if (Class11.ptbase_0.LineIndex == -1)
                    {
                        Class11.ptbase_0.LineIndex = Egv_PTLineList.SelectedRows[0].Index;
                    }

                    Class11.ptbase_0.LoginUrl = Class11.ptbase_0.GetLine();
                    method_96(true);

                    // A saved share code, if there is one, is decoded and turned into a key by
                    // Class21.getCJEncrypt. The key is stored in CJEncryptFollowDic under the raw
                    // code.
                    string text = Class1.smethod_10(string_6, "ShareCode", "");

                    if (!string.IsNullOrEmpty(text))
                    {
                        string encryptKey = Class21.getCJEncrypt(ConfigurationStatus.ShareBets.GetDecodeShareCode(text));

                        Class11.scaccountData_0.CJEncryptFollowDic[text] = encryptKey;
                    }

                    method_147(BTFNPath);
                    GetBonusGroupsOption();
                    // method_3 of class14_0 runs through Invoke on the UI thread, and the call
                    // waits for it to finish before RefreshNewData.
                    Invoke(new ThreadStart(() => { Class11.class24_0.class14_0.method_3(); }));
                    RefreshNewData();

                    // Lotteries in the UpDown group never allow combined bets. For other groups
                    // the box is shown only when the platform supports it, and its checked state
                    // is left unchanged.
                    if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
                    {
                        Ckb_CombinaBets.Visible = false;
                        Ckb_CombinaBets.Checked = false;
                    }
                    else
                    {
                        if (Class11.ptbase_0.IsCombinaBets)
                        {
                            Ckb_CombinaBets.Visible = true;
                        }
                    }

                    // When IsHTLoginMain is set and IsLoadWebLogin is not, verify-code analysis
                    // and LoginMain are switched on for the platform.
                    if (Class11.ptbase_0.IsHTLoginMain && !Class11.ptbase_0.IsLoadWebLogin)
                    {
                        Class11.ptbase_0.AnalysisVerifyCode = true;
                        Class11.ptbase_0.LoginMain = true;
                    }
                }
            }
            else
            {
                // Logout: the balance types and their combo are emptied. An exception from
                // clearing the combo, including one from its change handler, is ignored.
                AppStatus.BalanceType = "";
                AppStatus.BalanceTypeDic = new Dictionary<string, string>();

                try
                {
                    Cbb_BalanceType.Items.Clear();
                }
                catch { }

                Class11.bool_12 = false;
                // The login status is cleared before method_43, so that method draws the
                // logged-out layout.
                Class11.ptbase_0.PTLoginStatus = false;
                Class11.ptbase_0.IsLoadBets = true;

                method_43();
                method_101(true);
                StopAllAutoBets();

                dictionary_1.Clear();
                list_11.Clear();

                Class11.ptbase_0.DefaultOption();

                Class11.class24_0.class14_0.method_448();

                RefreshMNYZCurrentCount(true);
                method_96(true);
                Lbl_NextTime.Visible = false;
                // The tabs stay disabled until the next login. The expect values and code labels
                // are emptied so no old draw is shown.
                Tab_Main.Enabled = false;

                Class1.NextExpect = string.Empty;
                Class11.class24_0.class14_0.ptbase_0.Expect = string.Empty;
                Class11.class24_0.class14_0.ptbase_0.ExpectID = string.Empty;

                Lbl_CurrentExpect.Text = string.Empty;
                Lbl_CurrentCode1.Text = string.Empty;
                Lbl_CurrentCode2.Text = string.Empty;
                Lbl_CurrentCode3.Text = string.Empty;
                Lbl_CurrentCode4.Text = string.Empty;
                Lbl_CurrentCode5.Text = string.Empty;
                Lbl_NextExpect.Text = string.Empty;
                // The share-follow keys are discarded. The next login rebuilds them from the saved
                // share code.
                Class11.scaccountData_0.CJEncryptFollowDic = new Dictionary<string, string>();
                Pnl_PK6OpenCode.Visible = false;
                Pnl_CurrentOpenCode.Visible = false;
                Pnl_CurrentCode2.Visible = false;

                // The BTFN data and bonus groups are reloaded, as at login, but now for the
                // logged-out state.
                method_147(BTFNPath);
                GetBonusGroupsOption();
            }
        }

        private void Ckb_TJPT_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the checkbox state in Class11.bool_18 before method_59("") runs.
            Class11.bool_18 = Ckb_TJPT.Checked;
            method_59("");
        }

        private void Ckb_GFCP_CheckedChanged(object sender, EventArgs e)
        {
            method_49();
        }

        /// <summary>
        /// 勾选是否为官方彩种
        /// </summary>
        private void method_49()
        {
            bool pGFCPFilter = Ckb_GFCP.Checked;

            List<string> newItems = new List<string>();
            foreach (string item in PhgVqSkfry)
            {
                // Unchecked keeps every lottery. Checked keeps only those in Class11.list_5.
                // Either way, the order of PhgVqSkfry is kept.
                if (!pGFCPFilter || Class11.list_5.Contains(item))
                    newItems.Add(item);
            }

            // Class1.smethod_386 fills Cbb_Lottery with the filtered list.
            Class1.smethod_386(Cbb_Lottery, newItems);
        }

        private void Ckb_XYPT_Click(object sender, EventArgs e)
        {
        }

        private void Ckb_HMBG_Click(object sender, EventArgs e)
        {
        }

        private void Ckb_RefreshUser_Click(object sender, EventArgs e)
        {
            // The button's caption decides its action: "刷新" refreshes the account, and "取消" sets
            // Class11.bool_5.
            string text = Ckb_RefreshUser.Text;
            if (text == "刷新")
            {
                method_50(true);
            }
            else if (text == "取消")
            {
                Class11.bool_5 = true;
            }
        }

        private void Ckb_ShowHideUser_Click(object sender, EventArgs e)
        {
            // The caption holds the state: "隐藏" hides the ID label, and "显示" shows it again.
            string text = Ckb_ShowHideUser.Text;
            if (text == "隐藏")
            {
                Lbl_IDValue.Visible = false;
                Ckb_ShowHideUser.Text = "显示";
            }
            else if (text == "显示")
            {
                Lbl_IDValue.Visible = true;
                Ckb_ShowHideUser.Text = "隐藏";
            }
        }

        /// <summary>
        /// 账号菜单的刷新按钮
        /// </summary>
        /// <param name="bool_2"></param>
        private void method_50(bool bool_2)
        {
            // method_140 always runs. The account data is fetched only when bool_2 is true.
            method_140();
            if (bool_2)
            {
                method_51();
            }
        }

        /// <summary>
        /// 获取投注信息，刷新余额
        /// </summary>
        private void method_51()
        {
            // Fills scaccountData_0 for the current lottery type, then runs the bank refresh
            // delegate on the UI thread and waits for it to finish.
            Class11.ptbase_0.GetAccountsMem(Class11.configurationStatus_0.Lottery.Type, Class11.scaccountData_0);
            Invoke(Class11.bankRefreshDelegate_1);


        }

        private void method_52()
        {
            // A balance of -1 is treated as not yet known. For the sund_0 platform the label then
            // asks the user to bet first, and for any other platform the label is left unchanged.
            double bankBalance = Class11.scaccountData_0.BankBalance;
            // This is a reference comparison between the current platform object and the sund_0
            // instance.
            if ((object)Class11.ptbase_0 == Class11.sund_0 && bankBalance == -1.0)
            {
                Lbl_BankBalanceValue.Text = "投注之后显示余额";
            }
            else if (bankBalance != -1.0)
            {
                Lbl_BankBalanceValue.Text = Class1.smethod_254(Class11.scaccountData_0.BankBalance, true);
            }
        }

        /// <summary>
        /// Chooses one bet status message, in this order: an ErrorState other than "" or "无", then
        /// a PTState, then "no matching bets this expect" while the plan runs with zero bets, and
        /// otherwise "无".
        /// </summary>
        private void method_53(ConfigurationStatus.AutoBets autoBets_0)
        {
            Label lbl_BetsHint = Lbl_BetsValue;
            if (autoBets_0.ErrorState != "" && autoBets_0.ErrorState != "无")
            {
                lbl_BetsHint.Text = string.Format("{0}{1}", "投注失败-", autoBets_0.ErrorState);
                lbl_BetsHint.ForeColor = Class11.duTmTxKopf();
            }
            else if (autoBets_0.PTState != "")
            {
                // PTState is translated through GetOtherErrorDic. A state with no translation is
                // logged, added to the error history and to WarnMessage, and shown as an unknown
                // error.
                string hintMessage = Class11.ptbase_0.GetOtherErrorDic(autoBets_0.PTState);
                if (string.IsNullOrEmpty(hintMessage))
                {
                    WebLog.WebLogAgent.Warn("发生未知错误, autoBets_0.PTState: " + autoBets_0.PTState);

                    string message3 = "投注失败-未知错误";
                    AppStatus.AddErrorMessage(new Models.ExecutionHistory() { Type = "投注失败", Message = message3, DateTime = DateTime.Now });
                    AppStatus.WarnMessage = message3;
                    hintMessage = "未知错误";
                }

                // Any message that does not contain "投注成功" gets the failure prefix. The colour is
                // smethod_1 when CheckReturn accepts the state, and duTmTxKopf otherwise.
                if (!hintMessage.Contains("投注成功"))
                {
                    hintMessage = "投注失败-" + hintMessage;
                }
                lbl_BetsHint.Text = hintMessage;
                lbl_BetsHint.ForeColor = Class11.ptbase_0.CheckReturn(autoBets_0.PTState, false) ? Class11.smethod_1() : Class11.duTmTxKopf();
            }
            else if (autoBets_0.PlanRun && autoBets_0.BetsNumber == 0)
            {
                lbl_BetsHint.Text = autoBets_0.Expect + "期没有符合条件的投注";
                lbl_BetsHint.ForeColor = Class11.duTmTxKopf();
            }
            else
            {
                lbl_BetsHint.Text = "无";
                lbl_BetsHint.ForeColor = Class11.color_2;
            }
        }

        /// <summary>
        /// Shows the sharing status for the current expect. The label is emptied when there is no
        /// share info, when the bet type is FNBets, or when the plan is not running.
        /// </summary>
        private void method_54(ConfigurationStatus.AutoBets autoBets_0)
        {
            Label lbl_ShareBetsHint = Lbl_ShareBetsHint;
            if (autoBets_0.ShareBetsInfo == null || autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.FNBets)
            {
                lbl_ShareBetsHint.Text = "";
            }
            else if (autoBets_0.PlanRun)
            {
                string expect = autoBets_0.Expect;
                if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.SendBets)
                {
                    // SendPlanCountDic gets a count for an expect once sharing has succeeded.
                    // Until then the label shows, in order, the no-plans message, the send error
                    // hint, or the upload in progress.
                    if (!autoBets_0.ShareBetsInfo.SendPlanCountDic.ContainsKey(expect))
                    {
                        if (autoBets_0.ShareBetsInfo.SendPlanList.Count == 0)
                        {
                            lbl_ShareBetsHint.Text = autoBets_0.Expect + "期没有成功共享的投注计划";
                            lbl_ShareBetsHint.ForeColor = Class11.duTmTxKopf();
                        }
                        else if (autoBets_0.ShareBetsInfo.SendErrorHint != "")
                        {
                            lbl_ShareBetsHint.Text = autoBets_0.ShareBetsInfo.SendErrorHint;
                            lbl_ShareBetsHint.ForeColor = Class11.duTmTxKopf();
                        }
                        else
                        {
                            lbl_ShareBetsHint.Text = string.Format("{0}期正在上传【{1}】条投注计划", autoBets_0.Expect, autoBets_0.ShareBetsInfo.SendPlanList.Count);
                            lbl_ShareBetsHint.ForeColor = Class11.duTmTxKopf();
                        }
                    }
                    else
                    {
                        int value2 = autoBets_0.ShareBetsInfo.SendPlanCountDic[expect];
                        lbl_ShareBetsHint.Text = string.Format("{0}期成功共享【{1}】条投注计划", autoBets_0.Expect, value2);
                        lbl_ShareBetsHint.ForeColor = Class11.smethod_1();
                    }
                }
                else
                {
                    // Bet types other than SendBets, FollowBets, NAutoBets and ZhanhuiBets leave
                    // the label as it was.
                    if (autoBets_0.ShareBetsInfo.BetsTypeInfo != ConfigurationStatus.BetsType.FollowBets && autoBets_0.ShareBetsInfo.BetsTypeInfo != ConfigurationStatus.BetsType.NAutoBets && autoBets_0.ShareBetsInfo.BetsTypeInfo != ConfigurationStatus.BetsType.ZhanhuiBets)
                    {
                        return;
                    }
                    // text is a tag for the source shown in the message. FollowBets keeps an empty
                    // tag.
                    string text = "";
                    if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.NAutoBets)
                    {
                        text = "【方案排行】";
                    }
                    else if (autoBets_0.ShareBetsInfo.BetsTypeInfo == ConfigurationStatus.BetsType.ZhanhuiBets)
                    {
                        text = "【方案大师】";
                    }
                    // Follow status uses the same pattern as sending: a count in
                    // FollowPlanCountDic means success. Without one, an empty FollowPlanList shows
                    // FollowErrorHint, and otherwise the number of plans being followed is shown.
                    if (!autoBets_0.ShareBetsInfo.FollowPlanCountDic.ContainsKey(expect))
                    {
                        if (autoBets_0.ShareBetsInfo.FollowPlanList.Count == 0)
                        {
                            lbl_ShareBetsHint.Text = autoBets_0.ShareBetsInfo.FollowErrorHint;
                            lbl_ShareBetsHint.ForeColor = Class11.duTmTxKopf();
                        }
                        else
                        {
                            lbl_ShareBetsHint.Text = string.Format("{0}期正在跟随{1}【{2}】条计划投注", autoBets_0.Expect, text, autoBets_0.ShareBetsInfo.FollowPlanList.Count);
                            lbl_ShareBetsHint.ForeColor = Class11.duTmTxKopf();
                        }
                    }
                    else
                    {
                        int value3 = autoBets_0.ShareBetsInfo.FollowPlanCountDic[expect];
                        lbl_ShareBetsHint.Text = string.Format("{0}期成功跟随{1}【{2}】条投注计划", autoBets_0.Expect, text, value3);
                        lbl_ShareBetsHint.ForeColor = Class11.smethod_1();
                    }
                }
            }
            else
            {
                lbl_ShareBetsHint.Text = "";
            }
        }

        private void Ckb_PWPaste_Click(object sender, EventArgs e)
        {
            // Pastes into the password box through Class1.smethod_180.
            Class1.smethod_180(Txt_PW);
        }

        private void Ckb_PWClear_Click(object sender, EventArgs e)
        {
            Txt_PW.Text = "";
            Txt_PW.Focus();
        }

        /// <summary>
        /// 按下登录/退出按钮时的连动登录
        /// </summary>
        /// <param name="bool_2"></param>
        /// <param name="string_7"></param>
        private void method_58(bool bool_2, string string_7 = "")
        {
            // IsLoginRun is set first. method_47 returns early while it is true, and Ckb_Login is
            // disabled for the same period.
            Class11.ptbase_0.IsLoginRun = bool_2;
            Ckb_Login.Enabled = !bool_2;
            Lbl_LoginHint.Text = (bool_2 ? "正在登录中..." : string_7);

            // While busy, the refresh button turns into a cancel button. When the busy state ends,
            // the logged-out controls are restored only if the login did not succeed, and the hint
            // shows string_7.
            if (bool_2)
            {
                Pnl_RrfreshPT.Enabled = false;
                Ckb_RefreshUser.Text = "取消";
                Ckb_RefreshUser.Image = Resources.CancelRound;
                Ckb_RefreshUser.Visible = true;
            }
            else if (!Class11.ptbase_0.PTLoginStatus)
            {
                Pnl_RrfreshPT.Enabled = true;
                Ckb_RefreshUser.Visible = false;
            }
        }
    }
}
