/*
 * Runs the main window's start-up as a chain of gate checks: the usage check, the version check,
 * the client-switch hint, the stop-login switch, the update prompt and the login. Each gate that
 * fails shows its message where it has one, closes the form through CloseForm(false) and returns.
 * After the gates, control groups are built, account configuration sets visibility, colours and
 * tab layout, and the lottery, scheme and time settings are loaded. InitConfigurationAgain selects
 * the lottery before LoadLottery reads it, and it creates Class11.class24_0 last, so
 * LoadOLConfiguration must come after it to hang its thread on that object. LoadConfigurationLater
 * fills the shared image lists and RandomNum, and InitConfigurationLater later applies them to the
 * controls.
 */
using System;
using System.Web;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using IntelligentPlanning.Properties;
using System.Linq;
using Newtonsoft.Json;
using IntelligentPlanning.CustomControls;
using System.Management;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        #region 窗体相关
        /// <summary>
        /// 窗口加载完成后的执行的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoBetsWindow_Load(object sender, EventArgs e)
        {
            // Mono raises Load again whenever the handle is recreated (ShowInTaskbar in method_29): start-up runs once.
            if (bool_0)
            {
                return;
            }

            // Each early return in this block leaves bool_0 false and skips the Opacity and focus
            // lines after the catch. An exception goes to Class10.smethod_5 and is swallowed, and
            // execution then continues to those lines with bool_0 still false.
            try
            {
                // IsCanUse fills errStr through ref, and that text becomes the message shown when
                // the check fails.
                string errStr = "";
                //判断是否超期
                if (!Class1.IsCanUse(ref  errStr))
                {
                    Class1.smethod_54(errStr, MessageBoxIcon.Asterisk, "");
                    CloseForm(false);
                    return;
                }

                //检测版本是否是最新版本
                if (!Class1.CheckVER())
                {
                    CloseForm(false);
                    return;
                }

                //判断是否转移至新客户端
                if (Class11.scaccountData_0.Configuration.SwitchHint != "")
                {
                    // A non-empty switch hint always ends start-up here. SwitchUrl only decides
                    // whether a browser is opened as well before the form closes.
                    Class1.smethod_55(Class11.scaccountData_0.Configuration.SwitchHint, true, MessageBoxIcon.Asterisk, "");
                    if (Class11.scaccountData_0.Configuration.SwitchUrl != "")
                    {
                        Class1.OpenUrlByIE(Class11.scaccountData_0.Configuration.SwitchUrl);
                    }
                    CloseForm(false);
                    return;
                }

                #region 访问动态设置
                if (Class11.scaccountData_0.Configuration.StopLogin)
                {
                    string msg = Class11.scaccountData_0.Configuration.StopLoginHint;
                    // An empty StopLoginHint falls back to a fixed maintenance text, so the box
                    // never shows a blank message.
                    if (msg == "")
                    {
                        msg = "系统维护中，请稍后在使用！";
                    }
                    Class1.smethod_55(msg, true, MessageBoxIcon.Asterisk, "");
                    CloseForm(false);
                    return;
                }
                #endregion

                #region 软件显示
                //软件标题
                Txt_AppName.Text = Class11.scaccountData_0.Configuration.AppTag;
                // For the HHCPCAIJ app type the whole block below is skipped: there is no update
                // check, no login, Notice is not built here and Ckb_AppName_Click is not called.
                AppConfig();

                //正常连接
                if (Class11.appType_0 != ConfigurationStatus.AppType.HHCPCAIJ)
                {
                    //检测更新
                    if (Class1.IsNewAppVer())
                    {
                        // The default update text is shown centred. A configured UpdateHint
                        // replaces it and turns centring off.
                        string updateHint = "检测到有新版本，请下载使用！";
                        bool isCenterMsg = true;
                        if (Class11.scaccountData_0.Configuration.UpdateHint != "")
                        {
                            updateHint = Class11.scaccountData_0.Configuration.UpdateHint;
                            isCenterMsg = false;
                        }
                        // shouldClose starts as true. With MustUpdate the tip is only shown, and
                        // the update always runs. Otherwise, answering no in QuryDialogTip is the
                        // only way to skip the update and continue start-up.
                        bool shouldClose = true;
                        if (Class11.scaccountData_0.Configuration.MustUpdate)
                        {
                            Class1.ShowDialogTip(updateHint, isCenterMsg);
                        }
                        else
                        {
                            bool res = Class1.QuryDialogTip(updateHint, isCenterMsg);
                            if (!res)
                            {
                                //点了否
                                shouldClose = false;
                            }
                        }
                        if (shouldClose)
                        {
                            // The update is launched with AppPerName and the form closes, so
                            // nothing after this runs in that case.
                            Class1.UpdateAPP(Class11.scaccountData_0.AppPerName);
                            CloseForm(false);
                            return;
                        }
                    }

                    // When bool_8 is false, no web login happens: the login labels are hidden and
                    // LoginStatus is forced to true. When it is true, a failed WebLoginMain closes
                    // the form.
                    if (!Class11.bool_8)
                    {
                        //初始化
                        Tsp_LoginKey.Visible = Tsp_LoginValue.Visible = false;
                        Class11.scaccountData_0.LoginStatus = true;
                    }
                    else if (!WebLoginMain())
                    {
                        CloseForm(false);
                        return;
                    }
                    //app名称
                    string appName = Class11.scaccountData_0.Configuration.ViewAppName ? Class11.AppCnName : "";
                    // With ViewAppName off and AppVer "1.0", Notice starts "V1.0 本软件…". The
                    // authorisation suffix is added only when both ID and ActiveTimeString are
                    // non-empty.
                    Notice = appName + "V" + Class11.AppVer + " 本软件仅供研究学习代码交流使用，请勿用于非法用途。";
                    if (Class11.scaccountData_0.ID != "" && Class11.scaccountData_0.ActiveTimeString != "")
                    {
                        Notice += "     授权至：" + Class11.scaccountData_0.ID + "  " + Class11.scaccountData_0.ActiveTimeString;
                    }
                    // The handler is called directly with null sender and args, so it must not
                    // depend on either of them.
                    Ckb_AppName_Click(null, null);
                }
                #endregion

                #region 默认数据

                //初始化各种配置
                InitConfiguration();

                //显示初始化一些按钮状态，选项卡等
                InitCheckBox();
                SetControlInfoByReg();

                //初始化配置信息
                Class10.smethod_1();

                InitConfigurationAgain();
                // LoadOLConfiguration stores its thread on Class11.class24_0, which
                // InitConfigurationAgain has just created, so this call cannot move above that
                // one.
                LoadOLConfiguration();
                method_22(Tap_ZDBets.Text);
                // bool_0 is set only after every step above succeeded, so a failed pass lets a
                // later Load event run start-up again.
                bool_0 = true;
                #endregion
            }
            catch (Exception ex)
            {
                Class10.smethod_5(ex,"");
            }
            // This line is reached only when the try block finishes or throws. The early-return
            // paths skip it, and the form then keeps its current Opacity.
            Opacity = 1;
            Class11.bool_12 = true;
            Ckb_Login.Focus();
            Activate();
        }

        /// <summary>
        /// UI changes go through Invoke while the balance-type request runs on the calling thread,
        /// so this method can be called from a worker thread. Invoke needs the form's handle to
        /// exist.
        /// </summary>
        private void InitCbbBalanceType()
        {
            if (AppInfo.IsSelectBalanceType)
            {
                Cbb_BalanceType.Enabled = true;
                DzylAppBaseResponse resp = Class11.ptbase_0.GetBalanceTypeDic();
                // The server dictionary maps key to display name. AppStatus.BalanceTypeDic stores
                // the reverse, name to key, so a chosen name leads back to its key. If two keys
                // share a name, dic.Add throws ArgumentException.
                Dictionary<string, string> BalanceTypeDic = resp.data.tokens;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                foreach (var item in BalanceTypeDic)
                {
                    dic.Add(item.Value, item.Key);
                }
                AppStatus.BalanceTypeDic = dic;
                // BalanceType is set to "1" directly here. It is not read from the combo box
                // selection made below.
                AppStatus.BalanceType = "1";
                Invoke(new ThreadStart(() =>
                {
                    // The keys are sorted as integers, so "10", "2", "1" become 1, 2, 10, where
                    // string order would give 1, 10, 2. A non-numeric key throws FormatException.
                    // SelectedIndex 0 then picks the entry with the lowest key.
                    var sortteam = BalanceTypeDic.OrderBy(x => int.Parse(x.Key)).Select(t => t.Value);
                    Cbb_BalanceType.Items.AddRange(sortteam.ToArray());
                    Cbb_BalanceType.SelectedIndex = 0;
                }));
            }
            else
            {
                Invoke(new ThreadStart(() =>
                {
                    Cbb_BalanceType.Enabled = false;
                    gb_currency.Visible = false;

                }));
            }
        }

        /// <summary>
        /// Both radio buttons share this handler, and only the checked one writes a code. If
        /// neither is checked, SettleCurrencyType keeps its previous value.
        /// </summary>
        private void Currency_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_currency_rmb.Checked)
            {
                AppStatus.SettleCurrencyType = "15";
            }
            else if (rb_currency_usd.Checked)
            {
                AppStatus.SettleCurrencyType = "1";
            }
        }

        /// <summary>
        /// 初始化一些checkbox的状态
        /// </summary>
        //显示初始化一些按钮状态，选项卡等
        private void InitCheckBox()
        {
            #region CheckBox初始化
            // All these checkboxes are handed to Class1.smethod_375 in a single call. A new
            // checkbox needing the same treatment has to be added to this list.
            list_0 = new List<CheckBox>
            {
                Ckb_PlanShowHide,

                Ckb_BetsSort,
                Ckb_RrfreshPTLine,
                Ckb_AddLine,
                Ckb_DeleteLine,
                Ckb_RefreshUser,
                Ckb_Login,

                Ckb_ClearBetsList,
                Ckb_AddScheme,
                Ckb_CopyScheme,
                Ckb_DeleteScheme,
                Ckb_BatchEdit,
                Ckb_EditScheme,
                Ckb_SaveScheme,
                Ckb_CancelScheme,

                Ckb_LSStop,
                Ckb_TJStop,
                Ckb_AutoSizeTJ,
                Ckb_TJFindXS,

                Ckb_AddBTFN,
                Ckb_DeleteBTFN,
                Ckb_BTFNEdit,

                Ckb_SaveTimes,
                Ckb_TBCount,
                Ckb_AddTimes,
                Ckb_EditTimes,
                Ckb_DeleteTimes,
                Ckb_ClearTimes,


                Ckb_AppName,
                Ckb_PWPaste,
                Ckb_PWClear,
                Ckb_ShowHideUser,

                Ckb_ImportScheme,
                Ckb_ExportScheme,

                Ckb_ClearScheme,

                Ckb_ShareSchemeManage,
                Ckb_ShareScheme,
                Ckb_ShareBetsManage,
                Ckb_DownMore,
                Ckb_TJPT,
                Ckb_PCRFDatePlanBets,
                Ckb_GFCP,
                Ckb_ImportCXG,
                Ckb_QSGain,
                Ckb_TJTop,
                Ckb_ViewTop,
                Ckb_DownMore1,
            };
            Class1.smethod_375(list_0);
            #endregion

            #region Button初始化
            // list_1, list_2 and list_3 start empty. Anything they hold afterwards comes from the
            // Class1 methods they are passed to.
            list_1 = new List<Button>();
            Class1.smethod_378(list_1);
            #endregion

            #region 格子按钮
            list_2 = new List<CheckBox>();
            Class1.smethod_379(list_2);
            #endregion

            #region RadioButton初始化
            list_3 = new List<RadioButton>();
            Class1.smethod_380(list_3);
            #endregion

            #region Label设置自动宽
            list_4 = new List<System.Windows.Forms.Label>
            {
                Lbl_BetsExpectValue,
                Lbl_IDValue,
                Lbl_BankBalanceValue,

                Lbl_BetsGainPlanValue,
                Lbl_MNBetsGainPlanValue,
                Lbl_BetsMoneyPlanValue,
                Lbl_MNBetsMoneyPlanValue,

                Lbl_LSRefreshHint,
                Lbl_TJRefreshHint,

                Lbl_BetsCountValue,
                Lbl_LZMaxValue,
                Lbl_LGMaxValue,

                Lbl_ZQLValue,
                Lbl_TJPlayValue,

                Lbl_LSLotteryValue,
                Lbl_TJLotteryValue,
                Lbl_LSPlayValue,

                Lbl_IDHint,
                Lbl_CurrentExpect,
                Lbl_ZTYLHTValue,
                Lbl_ZTYLHTGainValue,
                Lbl_FNZJHTValue,
                Lbl_GBQKCKValue,
                Lbl_GBQKCKGainValue,
                Lbl_ZTCJHTValue,
                Lbl_MNYZCountValue,
                Lbl_DFNYLHTValue,
                Lbl_DQYLHTValue,
                Lbl_BDHTValue
            };
            Class1.smethod_382(list_4);
            #endregion

            #region ComboBox设置搜索模式
            list_6 = new List<ComboBox>();
            list_6.Add(Cbb_BalanceType);
            list_6.Add(Cbb_LoginPT);
            list_6.Add(Cbb_Lottery);
            list_6.Add(Cbb_LSFN);
            list_6.Add(Cbb_LSBJType);
            list_6.Add(Cbb_BetsEndType);
            list_6.Add(Cbb_TJFN);
            list_6.Add(Cbb_TJPrize);
            list_6.Add(Cbb_BTFNEdit);
            list_6.Add(Cbb_ZTTimes);
            list_6.Add(Cbb_MNBets);
            Class1.smethod_381(list_6, 8);
            #endregion

            #region 颜色初始化
            // These are default colours. The imkmxNjwOq branch below overwrites the expect labels,
            // Lbl_NextTime and the panel background, so this block has to stay before it.
            Tsp_LoginValue.ForeColor = Tsp_PeopleValue.ForeColor = Class11.duTmTxKopf();
            Tsp_QQValue.ForeColor = Tsp_QQGroupValue.ForeColor = Lbl_ContactHint.ForeColor = Lbl_LoginHint.ForeColor = Lbl_AppHint.ForeColor = Class11.smethod_4();
            Pnl_CurrentExpect.BackColor = Class11.smethod_2();
            Lbl_CurrentExpect.ForeColor = Lbl_NextExpect.ForeColor = Class11.color_1;
            Lbl_NextTime.ForeColor = Class11.color_10;
            #endregion

            //设置下拉框为搜索模式
            Cbb_MNYZExpect1.SetSearchMode();
            Cbb_MNYZExpect2.SetSearchMode();

            //设置下拉框为搜索模式
            Cbb_Lottery.SetSearchMode();

            // Only the first matching branch runs, so smethod_16 is not checked when imkmxNjwOq is
            // true. Inside the smethod_16 branch, search mode for the platform box also requires
            // smethod_17.
            if (Class11.imkmxNjwOq())
            {
                Cbb_LoginPT.SetSearchMode();
                Lbl_LoginPT.Text = "搜索平台：";

                //其他
                Ckb_GFCP.Visible = false;

                //期数文本颜色和时间文本颜色交换
                Lbl_CurrentExpect.ForeColor = Lbl_NextExpect.ForeColor = Class11.color_2;
                Lbl_NextTime.ForeColor = Class11.smethod_4();
                //当前期数背景颜色
                Pnl_Expect.BackgroundImage = global::IntelligentPlanning.Properties.Resources.CurrentExpectCXG;
                // The panel is made transparent so that the background image set just above on
                // Pnl_Expect shows through.
                Pnl_CurrentExpect.BackColor = System.Drawing.Color.Transparent;
                Ckb_QSGain.Visible = true;
                Ckb_XYPT.ForeColor = Ckb_HMBG.ForeColor = Class11.color_1;
                var controlnumberx = new List<System.Windows.Forms.Control>
                {
                    Ckb_XYPT,
                    Ckb_HMBG
                };
                SpriteSkin.SkinControls(controlnumberx);

                #region 抽血公告图片

                Pic_Notice.Image = global::IntelligentPlanning.Properties.Resources.Bitmap_12;
                Ckb_Login.Image = global::IntelligentPlanning.Properties.Resources.UserCXG;
                #endregion
            }
            else if (Class11.smethod_16())
            {
                if (Class11.smethod_17())
                {
                    Cbb_LoginPT.SetSearchMode();
                    Lbl_LoginPT.Text = "搜索平台：";
                }

                // Adding Pnl_Expect to Pnl_OpenData.Controls removes it from its old parent. This
                // is why Pnl_Top can be hidden next without losing the expect panel.
                Pnl_Expect.Dock = DockStyle.Top;
                Pnl_OpenData.Controls.Add(Pnl_Expect);
                Ckb_ViewTop.Visible = false;
                Pnl_Top.Visible = false;
            }
            //显示QQ
            if (Class11.scaccountData_0.Configuration.QQ != "")
            {
                Tsp_QQValue.Text = Class11.scaccountData_0.Configuration.QQ;
                Tsp_QQKey.Visible = Tsp_QQValue.Visible = true;
                if (Class11.scaccountData_0.Configuration.QQHint != "")
                {
                    Tsp_QQKey.Text = Class11.scaccountData_0.Configuration.QQHint + "：";
                }
            }
            //显示QQ群
            if (Class11.scaccountData_0.Configuration.QQGroup != "")
            {
                Tsp_QQGroupValue.Text = Class11.scaccountData_0.Configuration.QQGroup;
                Tsp_QQGroupKey.Visible = Tsp_QQGroupValue.Visible = true;
            }
            //投注提示
            if (Class11.scaccountData_0.Configuration.BetsHint != "")
            {
                Lbl_BetsHint.ForeColor = Class11.smethod_4();
                Lbl_BetsHint.Text = Class11.scaccountData_0.Configuration.BetsHint;
            }

            // Clearing the scroll text for IsDL accounts forces the history-table branch below and
            // skips the scroll-text layout further down.
            if (Class11.scaccountData_0.IsDL)
            {
                Class11.scaccountData_0.Configuration.ScrollText = "";
            }

            //没有配置滚动文本就使用历史统计表格
            if (Class11.scaccountData_0.Configuration.ScrollText == "")
            {
                // Index 0 puts the grid at the front of the panel's z-order.
                Pnl_LTUserInfo.Controls.Add(Egv_ShowTapList);
                Pnl_LTUserInfo.Controls.SetChildIndex(Egv_ShowTapList, 0);
                Pnl_Setting.Controls.Add(Pnl_LTUserInfo);
            }
            // For the nine types in the inner group, the ZBJ tab is always removed. For every
            // other type, including ZCMGJ, the tab stays only when ZBJUrl is non-empty.
            if (!(Class11.appType_0 == ConfigurationStatus.AppType.JHC2GJ || Class11.appType_0 == ConfigurationStatus.AppType.HUIZGJ
                    || Class11.appType_0 == ConfigurationStatus.AppType.HDYLGJ || Class11.appType_0 == ConfigurationStatus.AppType.HDGJ
                    || Class11.appType_0 == ConfigurationStatus.AppType.HONDGJ || Class11.appType_0 == ConfigurationStatus.AppType.QFZXGJ
                    || Class11.appType_0 == ConfigurationStatus.AppType.LDZXGJ || Class11.appType_0 == ConfigurationStatus.AppType.ASHCGJ
                    || Class11.appType_0 == ConfigurationStatus.AppType.CXGGJ)
                    || Class11.appType_0 == ConfigurationStatus.AppType.ZCMGJ)
            {
                if (Class11.scaccountData_0.Configuration.ZBJUrl == "")
                {
                    //如果是下面这几个应用，并且没有配置走表地址就隐藏投注走表选项卡
                    Tap_ZBJ.Parent = null;
                }
            }
            else
            {
                Tap_ZBJ.Parent = null;
            }

            //获取应用的选项卡位置
            int apppageindex = Tab_Main.TabPages.IndexOf(Tap_TJData) + 1;
            if (Tap_ZBJ.Parent != null)
            {
                apppageindex += 1;
            }

            //如果有需要添加的更多应用
                    if (Class11.scaccountData_0.Configuration.MoreAppList.Count > 0)
            {
                foreach (var moreAppData in Class11.scaccountData_0.Configuration.MoreAppList)
                {
                    //添加选项卡
                    TabPage tpage = new TabPage();
                    tpage.Text = moreAppData.ViewName;
                    MoreAppLine newMoreAppLine = new MoreAppLine();
                    newMoreAppLine.Dock = DockStyle.Top;
                    newMoreAppLine.LoadData(moreAppData);
                    //加载控件
                    tpage.Controls.Add(newMoreAppLine);
                    // Every extra tab is inserted at the same index, so each one pushes the
                    // earlier ones right. A list A, B, C ends up on the strip as C, B, A.
                    Tab_Main.TabPages.Insert(apppageindex, tpage);
                }
            }
            // The statistics tabs are removed after the extra tabs were positioned, so the extra
            // tabs keep their place relative to where Tap_TJData was.
            if (Class11.scaccountData_0.Configuration.HideLSTJ)
            {
                Tap_LSData.Parent = Tap_TJData.Parent = null;
            }
            //滚动文本
            if (Class11.scaccountData_0.Configuration.ScrollText != "")
            {
                Pnl_Info.Visible = true;
                Pnl_LTUserInfo.Visible = false;
                Sct_Notice.ScrollText = Class11.scaccountData_0.Configuration.ScrollText;
                Sct_Notice.ForeColor = Class11.duTmTxKopf();
                // The eight checkboxes move into Pnl_InfoRight in one row at y=5, with x stepping
                // by 81 from 5 to 572.
                Ckb_LeftInfo.Parent = Ckb_RrfreshPT.Parent = Ckb_Data.Parent = Ckb_PlaySound.Parent = Ckb_OpenHint.Parent = Ckb_CloseMin.Parent = Ckb_SaveLog.Parent = Ckb_BQKJ.Parent = Pnl_InfoRight;
                Ckb_LeftInfo.Location = new Point(5, 5);
                Ckb_RrfreshPT.Location = new Point(86, 5);
                Ckb_Data.Location = new Point(167, 5);
                Ckb_PlaySound.Location = new Point(248, 5);
                Ckb_OpenHint.Location = new Point(329, 5);
                Ckb_CloseMin.Location = new Point(410, 5);
                Ckb_SaveLog.Location = new Point(491, 5);
                Ckb_BQKJ.Location = new Point(572, 5);
            }
            //标题文本
            if (Class11.scaccountData_0.Configuration.FixAppText)
            {
                Pnl_AppName.Visible = false;
            }
            //模拟投注信息
            if (Class11.scaccountData_0.Configuration.IsHideMNBets)
            {
                Pnl_BetsInfoMN.Visible = false;
                Lbl_MNBetsGainPlanKey.Visible = Lbl_MNBetsGainPlanValue.Visible = Lbl_MNBetsMoneyPlanKey.Visible = Lbl_MNBetsMoneyPlanValue.Visible = false;
            }
            //是否允许添加组合
            if (!Class11.scaccountData_0.Configuration.bool_2)
            {
                Ckb_AddLine.Visible = Ckb_DeleteLine.Visible = false;
            }

            InitImage();
            Class1.smethod_129(VerifyCodePath);
            if (!Class11.bool_9)
            {
                Tsp_PeopleKey.Visible = Tsp_PeopleValue.Visible = false;
            }
            if (Class11.scaccountData_0.Configuration.DownMore)
            {
                Ckb_DownMore.Visible = Ckb_DownMore1.Visible = true;
                Class1.smethod_142(errorProvider_0, Lbl_MNYZCountValue, "如果需要更多的验证期数请点击【下载】按钮。");
            }
            if (Class11.appType_0 == ConfigurationStatus.AppType.HENDGJ)
            {
                Lbl_LoginPT.Visible = Cbb_LoginPT.Visible = false;
            }
            else if (Class11.appType_0 == ConfigurationStatus.AppType.SYAOGJ)
            {
                Pnl_TJDataTop2.Visible = Egv_TJDataList2.Visible = false;
                Egv_TJDataList1.Dock = DockStyle.Fill;
            }
            Pnl_SchemeBottom.Visible = true;
            Pnl_PlanListExTop.Visible = true;
            // The SLTT checkbox and its text box are made visible for every app type.
            var checkbox_slyl_slyl = Ckb_SLTT;
            Txt_SLTT.Visible = checkbox_slyl_slyl.Visible = true;
            Class1.smethod_142(errorProvider_0, Ckb_ZTYLHT, "当全部方案盈利或亏损达到指定数值则全部方案跳转到倍投起点，输入500表示盈利500跳转，输入-500表示亏损500跳转。");
            Class1.smethod_142(errorProvider_0, Ckb_FNZJHT, "单期投注方案中奖的个数达到指定数值则全部方案跳转到倍投起点，输入1-10表示投注方案中奖的个数为1到10之间时跳转。");
            Class1.smethod_142(errorProvider_0, Ckb_SLTT, "输入500表示投注量达到500并且盈利时停投，输入-500表示投注量达到500并且亏损时停投，支持盈利和亏损一起输入，例如500;-500。");
            Class1.smethod_142(errorProvider_0, Ckb_GBQKCK, "输入500表示盈利500则清空记录重新开始，输入-500表示亏损500则清空记录重新开始，支持盈利和亏损一起输入，例如500;-500。");
            Class1.smethod_142(errorProvider_0, Ckb_BDQKCK, "单个方案投注到最后一轮还没有中奖则则清空记录重新开始。");
            Class1.smethod_142(errorProvider_0, Ckb_ZTCJHT, "下次回头的盈亏值减去当前盈亏即为【差】，输入500表示【差】大于或者等于500时全部方案回头，清空下次回头的盈亏值。");
            Class1.smethod_142(errorProvider_0, Ckb_MNYZ, "设置好验证期数，点击【开启自动投注】按钮即可开始模拟验证。");
            Class1.smethod_142(errorProvider_0, Ckb_LHBT, "所有方案无论中挂一直倍投，直到符合任一回头条件返回倍投起点。");
            Class1.smethod_142(errorProvider_0, Ckb_DFNYLHT, "单个方案盈利或亏损达到指定数值则单个方案跳转到倍投起点，输入500表示盈利500跳转，输入-500表示亏损500跳转。");
            Class1.smethod_142(errorProvider_0, Ckb_DQYLHT, "单期盈利或亏损达到指定数值则全部方案跳转到倍投起点，支持盈利和亏损一起输入，例如500;-500。");
            Class1.smethod_142(errorProvider_0, Ckb_BDHT, "单个方案投注到最后一轮还没有中奖则全部方案跳转到倍投起点。");
            Cbb_LoginPT.SetImageList(Resources.Finger1, Class11.scaccountData_0.Configuration.PTImageNameList, Class11.scaccountData_0.Configuration.CXGLMNameList);
            // This loop runs after all tab removals and inserts, so list_15 gets only the tabs
            // still shown, in strip order. Each tab's Tag holds its display name. For four app
            // types the settings tab's Tag is renamed while its visible Text stays the same.
            for (int i = 1; i <= Tab_Main.TabPages.Count; i++)
            {
                TabPage tapPage = Tab_Main.TabPages[i - 1];
                string tapName = tapPage.Text;
                if (tapPage == Tap_Setting)
                {
                    if (Class11.appType_0 == ConfigurationStatus.AppType.SKYGJ || Class11.appType_0 == ConfigurationStatus.AppType.JFYLGJ || Class11.appType_0 == ConfigurationStatus.AppType.TCYLGJ || Class11.appType_0 == ConfigurationStatus.AppType.TYUEGJ)
                    {
                        tapName = "辅助功能";
                    }
                }
                tapPage.Tag = tapName;
                list_15.Add(tapPage);
            }
            // list_16 gets this fixed set of tab pages, whatever layout changes were made above.
            list_16.AddRange(new List<TabPage>
            {
                Tap_TrendView,
                Tap_BTCount,
                Tap_BTFN,
                Tap_TBCount,
                Tap_HJFG,
                Tap_ShrinkEX,
                Tap_ShrinkSX,
                Tap_Setting,
            });
        }

        #region 获取图片
        /// <summary>
        /// The five current-code labels get an image only for TCYLGJ, JFYLGJ or CXGGJ, or when
        /// smethod_16 is true. For other types they are left unchanged. smethod_14 is called once
        /// for each label.
        /// </summary>
        private void InitImage()
        {
            var list_count = new List<System.Windows.Forms.Label>();
            list_count.Add(Lbl_CurrentCode1);
            list_count.Add(Lbl_CurrentCode2);
            list_count.Add(Lbl_CurrentCode3);
            list_count.Add(Lbl_CurrentCode4);
            list_count.Add(Lbl_CurrentCode5);
            if (!(Class11.appType_0 == ConfigurationStatus.AppType.TCYLGJ || Class11.appType_0 == ConfigurationStatus.AppType.JFYLGJ || Class11.appType_0 == ConfigurationStatus.AppType.CXGGJ
                || Class11.smethod_16()))
            {
                return;
            }
            foreach (var item in list_count)
            {
                item.Image = Class11.smethod_14();
            }
        }
        #endregion

        /// <summary>
        /// The first column's width depends on the lottery group: PK10 gets 70, PK6 and UpDown get
        /// 95 (UpDown also uses a 6-point font), and every other group gets 100.
        /// </summary>
        private void LoadLottery()
        {
            Lbl_TJLotteryValue.Text = Lbl_LSLotteryValue.Text = Class11.configurationStatus_0.Lottery.Name;
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                Egv_DataList.Columns[0].Width = 70;
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                Egv_DataList.Columns[0].Width = 95;
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                Egv_DataList.Columns[0].Width = 95;
                Egv_DataList.DefaultCellStyle.Font = new Font("微软雅黑", 6);
            }
            else
            {
                Egv_DataList.Columns[0].Width = 100;
            }
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                list_7 = new List<string>
                {
                    "定码轮换",
                    "高级定码轮换",
                    "冷热温出号",
                    "外接计划",
                    "高级开某投某",
                    "龙虎开某投某",
                    "随机出号"
                };
                list_7.AddRange(new List<string>
                {
                    "固定取码",
                    "遗漏出号",
                    "足迹出号",
                    "开某投某",
                    "超级开某投某"
                });
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                list_7 = new List<string>
                {
                    "定码轮换",
                    "高级定码轮换",
                    "外接计划",
                    "随机出号",
                    "超级开某投某"
                };
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                list_7 = new List<string>
                {
                    "定码轮换",
                    "高级定码轮换",
                    "外接计划",
                    "高级开某投某",
                    "随机出号",
                    "超级开某投某",
                    "足迹出号"
                };
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.PK6)
            {
                list_7 = new List<string>
                {
                    "定码轮换",
                    "高级定码轮换",
                    "外接计划",
                    "高级开某投某",
                    "随机出号",
                    "超级开某投某",
                    "足迹出号"
                };
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                list_7 = new List<string>
                {
                    "定码轮换",
                    "随机出号"
                };
            }
            else if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                list_7 = new List<string>
                {
                    "定码轮换",
                    "随机出号"
                };
            }

            // The combined-scheme entries are always placed first. For GP11X5, for example, the
            // final list is 组合方案出号, 组合方案轮投, then the five group entries, seven items in all.
            // UpDown gets only the first combined entry. For a group not listed above, list_7
            // keeps whatever it held before this call.
            if (Class11.configurationStatus_0.Lottery.Group == ConfigurationStatus.LotteryGroup.UpDown)
            {
                list_7.InsertRange(0, new List<string>
                {
                    "组合方案出号"
                });
            }
            else
            {
                list_7.InsertRange(0, new List<string>
                {
                    "组合方案出号",
                    "组合方案轮投"
                });
            }
            Class1.smethod_386(Cbb_FNCHType, list_7);
            // The extra statistics panel is shown only when the current lottery ID exactly matches
            // one of these three IDs.
            List<string> lotteryIDList1 = new List<string>();
            lotteryIDList1.Add("TJ360FFC");
            lotteryIDList1.Add("JNYLHL30M");
            lotteryIDList1.Add("TJ360FFFT");
            Pnl_TJRight2.Visible = lotteryIDList1.Contains(Class11.configurationStatus_0.Lottery.ID);
        }

        /// <summary>
        /// 在线存储的配置加载
        /// </summary>
        private void LoadOLConfiguration()
        {
            // The thread is stored on class24_0 so it can be reached later. As a background thread
            // it does not keep the process alive on exit, and this method returns without waiting
            // for it.
            Class11.class24_0.thread_5 = new Thread(new ThreadStart(Class11.loadConfigurationDelegate_0));
            Class11.class24_0.thread_5.IsBackground = true;
            Class11.class24_0.thread_5.Start();
        }

        /// <summary>
        /// 加载配置备用方法
        /// </summary>
        private void LoadConfigurationLater()
        {
            // The file name and path are computed once and reused for every key. Only the keys of
            // each link dictionary are read, and each key adds to its matching image list through
            // ref.
            string fileName = Class1.smethod_59();
            string path = Class11.smethod_10();
            foreach (string key in Class11.scaccountData_0.Configuration.ImageLinkDic.Keys)
            {
                Class1.smethod_174(ref Class11.scaccountData_0.Configuration.ImageList, path, fileName, key, true);
            }
            foreach (string key2 in Class11.scaccountData_0.Configuration.FNPHImageLinkDic.Keys)
            {
                Class1.smethod_174(ref Class11.scaccountData_0.Configuration.FNPHImageList, path, fileName, key2, false);
            }
            if (Class11.scaccountData_0.GGImage != null)
            {
                Class11.scaccountData_0.Configuration.ImageList.Add(Class11.scaccountData_0.GGImage);
                // The indexer adds or overwrites the "ImageLink" entry, so running this again does
                // not throw on a duplicate key.
                Class11.scaccountData_0.Configuration.ImageLinkDic["ImageLink"] = Class11.scaccountData_0.Configuration.ImageLink;
            }
            Class11.scaccountData_0.RandomNum = Class21.smethod_24();
            // Invoke blocks until the delegate has run on the UI thread, so this method ends only
            // after the UI update has finished.
            Invoke(Class11.loadConfigurationLaterDelegate_0);
        }

        /// <summary>
        /// 覆盖图片
        /// </summary>
        private void InitConfigurationLater()
        {
            // LoadImageList is skipped when no images were loaded, so Piw_Main keeps whatever it
            // showed before.
            if (Class11.scaccountData_0.Configuration.ImageList.Count > 0)
            {
                Piw_Main.LoadImageList(Class11.scaccountData_0.Configuration.ImageList, Class11.scaccountData_0.Configuration.ImageLinkDic);
            }
            Tsp_PeopleValue.Text = Class11.scaccountData_0.RandomNum;

            // For non-IsDL accounts, the two click handlers are called directly with null
            // arguments when their configuration flags are on.
            if (!Class11.scaccountData_0.IsDL)
            {
                if (Class11.scaccountData_0.Configuration.OpenXYPT)
                {
                    Ckb_XYPT_Click(null, null);
                }
                if (Class11.scaccountData_0.Configuration.OpenHMBG)
                {
                    Ckb_HMBG_Click(null, null);
                }
            }
        }

        //方法
        /// <summary>
        /// 初始化配置
        /// </summary>
        private void InitConfiguration()
        {
            method_63();
            method_71();
            ClearMNYZControl();
            method_25();
            method_112();
            InitShowTapList();
            LoadHistoryStatistic();
            method_146();
            method_59("");
            method_153();
            method_150(false, false);
            executionHistory_init();
        }
        /// <summary>
        /// 加载彩种、方案和时间等配置
        /// </summary>
        private void InitConfigurationAgain()
        {
            // ExcuteDelay must run first because it sets the Lottery that LoadLottery and the
            // Class24 constructor read.
            ExcuteDelay();
            method_107();
            LoadLottery();
            method_113(SchemePath, true);
            method_120();
            LoadTime();
            // Each call replaces class24_0 with a new Class24 built for the current lottery ID.
            Class11.class24_0 = new Class24(Class11.configurationStatus_0.Lottery.ID, Class11.ptbase_0);
        }
        /// <summary>
        /// 设置当前彩种并重新计算投注金额
        /// </summary>
        private void ExcuteDelay()
        {
            // The LotteryDic indexer throws KeyNotFoundException if the selected ID is not a key
            // in LotteryDic. Lottery is assigned before both CountMoneyMain calls run.
            string selectLotteryID = GetSelectLotteryID();
            Class11.configurationStatus_0.Lottery = Class11.configurationStatus_0.LotteryDic[selectLotteryID];
            BT_Main.CountMoneyMain();
            TB_Main.CountMoneyMain();
        }
        #endregion
    }
}
