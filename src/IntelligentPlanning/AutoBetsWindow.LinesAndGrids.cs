/*
 * Loads the list of betting platforms and their server lines, either from a locally cached
 * encrypted file or by download, and fills the platform and lottery combo boxes. It also lets the
 * user add or delete lines, writing the whole set back to the encrypted cache. For the selected
 * platform, it times each line on background threads and sorts the lines. Three virtual-mode grids
 * (line list, execution history, plan list) take their cell text from shared state in Class11 and
 * AppStatus on demand. method_59 is the central step: it fills dictionary_0 and string_2, which
 * method_64, method_60 and the add/delete handlers then read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Drawing;
using System.IO;
using System.Linq;
using Models;
using IntelligentPlanning.CustomControls;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Rebuilds platform and lottery state. An empty string_7 means a full reload that also
        /// repopulates the platform combo; a non-empty one, as passed by the combo's change
        /// handler, only takes the platform from the combo text.
        /// </summary>
        private void method_59(string string_7 = "")
        {
            // The cache path comes from Class11.smethod_20; the same path is rewritten by
            // method_60 and deleted by method_61 to force a fresh download.
            string ptFile = Class11.smethod_20();
            string rawString = "";
            // Lines added by hand (Ckb_AddLine_Click) are read back, so the grid shows their address.
            AppStatus.NewLines = JsonConvert.DeserializeObject<List<string>>(Class1.smethod_40("PTLine/newlines.txt")) ?? new List<string>();
            if (File.Exists(ptFile))
            {
                rawString = Class1.smethod_40(ptFile);
                rawString = Class1.Decrypt(rawString, AppInfo.PtKey);
                // If the cached file decrypts to nothing, it is deleted and replaced by a new
                // download. The raw downloaded (still encrypted) text is saved, so the cache keeps
                // the same form as before.
                if (string.IsNullOrEmpty(rawString))
                {
                    File.Delete(ptFile);
                    rawString = HttpHelper.GetWebData(Class11.smethod_18(""), "");
                    Class1.smethod_49(ptFile, rawString);
                    rawString = Class1.Decrypt(rawString, AppInfo.PtKey);
                }
            }
            else
            {
                rawString = HttpHelper.GetWebData(Class11.smethod_18(""), "");
                Class1.smethod_49(ptFile, rawString);
                rawString = Class1.Decrypt(rawString, AppInfo.PtKey);
            }
            // Fills dictionary_0 through the ref argument and returns the platform names.
            // method_64 and the line handlers later look platforms up in dictionary_0 by name.
            List<string> ptList = Class1.smethod_315(ref dictionary_0, rawString);

            // string_2 still holds the previously selected platform at this point, so its registry
            // info is saved before string_2 is replaced below.
            if (string_2 != "")
            {
                SavePTInfoByReg();
            }

            if (string_7 == "")
            {
                if (Class11.scaccountData_0.Configuration.PTLoginCountSort)
                {
                    // Hiding by login count happens only on the first load, while dictionary_10 is
                    // empty; later calls only sort.
                    if (!Class11.dictionary_10.Any())
                    {
                        Class11.dictionary_10 = Class21.smethod_48();

                        // The loop walks backwards so that RemoveAt does not shift entries not yet
                        // visited. A platform is kept only if its login count is above
                        // HidePTLoginCount: with a limit of 0, a platform with 0 logins is removed
                        // and one with 3 is kept. Names missing from the dictionary are first
                        // entered with 0.
                        for (int index = ptList.Count - 1; index >= 0; --index)
                        {
                            var ptName = ptList[index];
                            if (!Class11.dictionary_10.ContainsKey(ptName))
                            {
                                Class11.dictionary_10[ptName] = 0;
                            }
                            if (Class11.dictionary_10[ptName] > Class11.scaccountData_0.Configuration.HidePTLoginCount)
                                continue;
                            ptList.RemoveAt(index);
                        }
                    }

                    method_69(ptList);
                }

                Class1.smethod_386(Cbb_LoginPT, ptList);

                // The stored platform name is read from the settings at string_6. A non-empty
                // string_4 overrides it once and is cleared after use.
                var ptName2 = Class1.smethod_10(string_6, "PTNameValue", "");

                if (string_4 != "")
                {
                    ptName2 = string_4;
                    string_4 = "";
                }

                // Falls back to the first platform in the combo when no name was stored or the
                // stored one was filtered out above.
                if (ptName2 == "" || !ptList.Contains(ptName2))
                {
                    ptName2 = Cbb_LoginPT?.Items[0]?.ToString();
                }
                Class1.smethod_385(Cbb_LoginPT, ptName2);
                string_2 = ptName2;
            }
            else
            {
                // On a user selection, the combo text is taken as the current platform.
                string_2 = Cbb_LoginPT.Text;
            }
            SetPTInfoByReg();
            Cbb_Lottery.Items.Clear();
  
            var arrayList = new List<string>();
            if (Class11.scaccountData_0.Configuration.LotteryList?.Count() > 0)
            {
                arrayList = Class11.scaccountData_0.Configuration.LotteryList;
            }
            
            // A copy made through JSON is enumerated, so that removing unknown lottery names from
            // arrayList does not change the list being walked. When arrayList is
            // Configuration.LotteryList itself, those removals also change the configuration's
            // list.
            var list = JsonConvert.DeserializeObject<List<string>>(JsonConvert.SerializeObject(arrayList));
            
            list.ForEach(t =>
            {
                if (!Enum.IsDefined(typeof(ConfigurationStatus.LotteryType), t))
                {
                    arrayList.Remove(t);
                }
            });

            // Must run after string_2 is set, because method_64 loads the lines of
            // dictionary_0[string_2] into ptbase_0.
            method_64();
            // If an ID was saved for this platform, it is shown and locked, and the hint label
            // appears. Otherwise the box is editable.
            if (Class11.scaccountData_0.Dictionary_0.ContainsKey(Class11.ptbase_0.PTID))
            {
                string text4 = Class11.scaccountData_0.Dictionary_0[Class11.ptbase_0.PTID];
                Txt_ID.Text = text4;
                Txt_ID.ReadOnly = true;
                Lbl_IDHint.Visible = true;
            }
            else
            {
                Txt_ID.ReadOnly = false;
                Lbl_IDHint.Visible = false;
            }

            // When the current platform object is sund_0, the password field becomes a token
            // field, with a hint and with paste and clear buttons.
            if (Class11.ptbase_0 == Class11.sund_0)
            {
                Lbl_PW.Text = "挂机令牌：";
                var text5 = "先去平台申请挂机令牌，以后就可以直接使用挂机";
                Class1.smethod_142(errorProvider_0, Lbl_PW, text5);
                Ckb_PWClear.Visible = true;
                Ckb_PWPaste.Visible = true;
            }
            else
            {
                Lbl_PW.Text = "会员密码：";
                Class1.smethod_142(errorProvider_0, Lbl_PW, "");
                Ckb_PWPaste.Visible = false;
                Ckb_PWClear.Visible = false;
            }

            Ckb_CombinaBets.Visible = Class11.ptbase_0.IsCombinaBets;
            // Lotteries in SkipLotteryNameList are dropped before ConfigurationStatus and
            // PhgVqSkfry are built from arrayList.
            if (Class11.scaccountData_0.Configuration.SkipLotteryNameList.Count > 0)
            {
                foreach (var skipName in Class11.scaccountData_0.Configuration.SkipLotteryNameList)
                {
                    arrayList.Remove(skipName);
                }
            }

            Class11.configurationStatus_0 = new ConfigurationStatus(arrayList);
            PhgVqSkfry = Class1.smethod_325(arrayList);
            if (Class11.scaccountData_0.Configuration.LotteryLoginCountSort)
            {
                if (!Class11.dictionary_11.Any())
                {
                    Class11.dictionary_11 = Class21.smethod_50(string_2);
                }

                // Each lottery gets a tie-break weight of Count - i, so earlier entries weigh
                // more. With three lotteries, the first gets 3, the second 2 and the third 1;
                // method_70 uses these weights to keep the original order among lotteries with
                // equal login counts.
                var dicExtend = new Dictionary<string, int>();
                for (var i = 0; i < PhgVqSkfry.Count; i++)
                {
                    dicExtend[PhgVqSkfry[i]] = PhgVqSkfry.Count - i;
                }

                method_70(PhgVqSkfry, dicExtend);
            }

            method_49();
        }

        /// <summary>
        /// Writes dictionary_0 back to the encrypted cache file. Each platform is written as a
        /// header line "ID Name", followed by its lines and then a blank separator line. The final
        /// separator is dropped, and every entry ends in CRLF.
        /// </summary>
        private void method_60()
        {
            string str = Class11.smethod_20();
            var stringList = new List<string>();
            if (dictionary_0.Count == 0)
            {
                return;
            }

            // With platform 1 A having lines l1 and l2 and platform 2 B having l3, the text
            // becomes "1 A\r\nl1\r\nl2\r\n\r\n2 B\r\nl3\r\n" before encryption.
            foreach (string key in dictionary_0.Keys)
            {
                var pTLine = dictionary_0[key];
                var str2 = pTLine.ID + " " + pTLine.Name;
                stringList.Add(str2);
                foreach (string str3 in pTLine.LineList)
                {
                    stringList.Add(str3);
                }

                stringList.Add(string.Empty);
            }

            if (stringList.Count > 0)
            {
                stringList.RemoveAt(stringList.Count - 1);
            }

            var builder = new StringBuilder();

            foreach (string value2 in stringList)
            {
                builder.Append(value2);
                builder.Append("\r\n");
            }

            var result = Class1.Encrypt(builder.ToString(), AppInfo.PtKey);
            Class1.smethod_49(str, result);
        }

        // A platform picked by the user: its lines, saved ID/password and lotteries are loaded.
        private void Cbb_LoginPT_SelectionChangeCommitted(object sender, EventArgs e)
        {
            method_59(Cbb_LoginPT.Text);
        }

        private void Ckb_RrfreshPTLine_Click(object sender, EventArgs e)
        {
            method_61(true);
        }

        /// <summary>
        /// Reloads every platform's lines from the server. bool_2 true means a user request: it
        /// asks for confirmation first and reports success at the end. false reloads silently.
        /// </summary>
        private void method_61(bool bool_2)
        {
            if (!bool_2 || Class1.smethod_56("是否要更新所有平台的线路？"))
            {
                // bool_0 is forced to false for the duration of the reload and restored to its
                // earlier value at the end.
                var flag = bool_0;
                bool_0 = false;
                string text = Cbb_Lottery.Text;
                var filename = Class11.smethod_20();
                var newLinePath = "PTLine/newlines.txt";
                try
                {
                    // Removing the cache and the hand-added lines file makes method_59 download a
                    // fresh line list. A failure to delete is ignored, and the reload continues.
                    File.Delete(filename);
                    File.Delete(newLinePath);
                    AppStatus.NewLines.Clear();
                }
                catch
                {
                    // ignored
                }

                method_59(string_2);
                // Reselects the lottery that was shown before the reload, since method_59 clears
                // and refills the lottery items.
                Class1.smethod_385(Cbb_Lottery, text);
                ExcuteDelay();
                if (bool_2)
                {
                    Class1.smethod_55("平台线路更新成功！");
                }

                bool_0 = flag;
            }
        }

        /// <summary>
        /// Prompts until the user cancels with an empty answer, or enters a well-formed absolute
        /// URL that the current platform does not have yet.
        /// </summary>
        private void Ckb_AddLine_Click(object sender, EventArgs e)
        {
            string text;
            while (true)
            {
                text = Class1.smethod_57("请输入添加平台线路", "http://");
                if (text == "")
                {
                    return;
                }

                if (!Uri.TryCreate(text, UriKind.Absolute, out var uri))
                {
                    Class1.smethod_55("线路【" + text + "】格式错误，请重新输入！");
                    continue;
                }

                text = uri.Scheme + "://" + uri.Authority;
                if (!Class11.ptbase_0.LineList.Contains(text))
                {
                    break;
                }

                Class1.smethod_55("线路【" + text + "】已存在，请重新输入！");
            }

            var pTName = Cbb_LoginPT.Text;
            var pTLine = dictionary_0[pTName];
            // The new line goes to the front both of the stored platform entry and of the live
            // list in ptbase_0, so the grid and the file agree. It is also recorded in NewLines,
            // so the grid shows its real address.
            pTLine.LineList.Insert(0, text);
            AppStatus.NewLines.Add(text);
            this.Invoke(new ThreadStart(() =>
            {
                Class1.smethod_49("PTLine/newlines.txt", JsonConvert.SerializeObject(AppStatus.NewLines));
            }));
            Class11.ptbase_0.LineList.Insert(0, text);
            // The grid's row count is refreshed first, and then method_60 writes the updated
            // dictionary_0 to the encrypted cache.
            method_68();
            method_60();
        }

        private void Ckb_DeleteLine_Click(object sender, EventArgs e)
        {
            // The grid is virtual over ptbase_0.LineList, so a row index is also an index into
            // that list.
            int? lineSelectIndex = getLineSelectIndex();
            if (lineSelectIndex != null && Class1.smethod_56("是否要删除当前选中服务器？"))
            {
                var pTName = Cbb_LoginPT.Text;
                ConfigurationStatus.PTLine pTLine = dictionary_0[pTName];
                // The line of the selected row of the grid (the current platform's list) is removed
                // by value from both lists, as the two lists may order it differently.
                var text = Class11.ptbase_0.LineList.ElementAt(lineSelectIndex.GetValueOrDefault());
                pTLine.LineList.Remove(text);
                Class11.ptbase_0.LineList.Remove(text);
                method_68();
                method_60();
                // Only hand-added lines are in NewLines; deleting one also rewrites the saved JSON
                // list.
                if (AppStatus.NewLines.Contains(text))
                {
                    AppStatus.NewLines.Remove(text);
                    this.Invoke(new ThreadStart(() =>
                    {
                        Class1.smethod_49("PTLine/newlines.txt", JsonConvert.SerializeObject(AppStatus.NewLines));
                    }));
                }
            }
        }

        /// <summary>
        /// Returns the index of the first selected row in the line grid, or null when nothing is
        /// selected.
        /// </summary>
        private int? getLineSelectIndex()
        {
            if (Egv_PTLineList.SelectedRows.Count == 0)
            {
                return null;
            }

            return Egv_PTLineList.SelectedRows[0].Cells[0].RowIndex;
        }

        /// <summary>
        /// Returns the text shown in column 0 of the selected line row. For built-in lines this is
        /// the numbered label and not the address, because of how Egv_PTLineList_CellValueNeeded
        /// fills that column. Returns "" when nothing is selected.
        /// </summary>
        private string method_62()
        {
            var result = "";
            if (Egv_PTLineList.SelectedRows.Count != 0)
            {
                result = Egv_PTLineList.SelectedRows[0].Cells[0].Value.ToString();
            }

            return result;
        }

        /// <summary>
        /// Sets up the three-column execution history grid in virtual mode. Its cells come from
        /// AppStatus.ErrorMessage through egv_ExecutionHistory_CellValueNeeded.
        /// </summary>
        private void executionHistory_init()
        {
            List<int> list = new List<int>
            {
                1,
                1,
                1
            };
            List<string> listString = new List<string>
            {
                "类型",
                "讯息",
                "时间"
            };
            List<int> list2 = new List<int>
            {
                60,
                600,
                200
            };
            List<bool> list3 = new List<bool>
            {
                true,
                true,
                true
            };
            List<bool> list4 = new List<bool>
            {
                true,
                true,
                true
            };
            this.egv_ExecutionHistory.method_0(list, listString, list2, list3, list4);
            this.egv_ExecutionHistory.MultiSelect = false;
            this.egv_ExecutionHistory.VirtualMode = true;
            Class1.smethod_395(this.egv_ExecutionHistory, 9);
            this.egv_ExecutionHistory.Columns[0].AutoSizeMode =
                DataGridViewAutoSizeColumnMode.Fill;
            this.egv_ExecutionHistory.CellValueNeeded +=
                this.egv_ExecutionHistory_CellValueNeeded;
            // Sorting is turned off, because rows map to list positions by index and a grid sort
            // would not reorder the source list.
            for (int index = 0; index < this.egv_ExecutionHistory.ColumnCount; index++)
            {
                this.egv_ExecutionHistory.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            this.egv_ExecutionHistory.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Sets up the two-column line grid (address and status) in virtual mode. Its rows are
        /// indexes into ptbase_0.LineList.
        /// </summary>
        private void method_63()
        {
            List<int> list = new List<int>
            {
                1, 1
            };
            List<string> listString =
                new List<string> { "服务器", "状态" };
            List<int> list2 = new List<int> { 10, 60 };
            List<bool> list3 = new List<bool> { true, true };
            List<bool> list4 = new List<bool> { true, true };
            this.Egv_PTLineList.method_0(list, listString, list2, list3, list4);
            this.Egv_PTLineList.MultiSelect = false;
            this.Egv_PTLineList.VirtualMode = true;
            Class1.smethod_395(this.Egv_PTLineList, 9);
            this.Egv_PTLineList.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Egv_PTLineList.CellValueNeeded += this.Egv_PTLineList_CellValueNeeded;
            for (int index = 0; index < this.Egv_PTLineList.ColumnCount; index++)
            {
                this.Egv_PTLineList.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            this.Egv_PTLineList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Copies the platform named by string_2 from dictionary_0 into ptbase_0, passing the lines
        /// through GetSkipUrlList. It then resizes the grid and starts speed tests. Any exception,
        /// such as a missing platform key, is only written to the console.
        /// </summary>
        private void method_64()
        {
            try
            {
                ConfigurationStatus.PTLine pTLine = dictionary_0[string_2];
                Class11.ptbase_0.PTID = pTLine.ID;
                Class11.ptbase_0.PTName = pTLine.Name;
                Class11.ptbase_0.LineList.Clear();
                // Old timings are cleared, because method_66 only re-sorts once SpeedLineDic holds
                // exactly as many entries as LineList.
                Class11.ptbase_0.SpeedLineDic.Clear();
                var list = pTLine.LineList;
                Class11.ptbase_0.LineList = PTBase.GetSkipUrlList(list, Class11.ptbase_0);
                method_68();
                method_65();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Does nothing unless IsSpeedLine is on. Otherwise it stops the threads of an earlier run,
        /// then starts one background thread per line, each recorded in Class11.dictionary_0 under
        /// its line so the next run can stop it.
        /// </summary>
        private void method_65()
        {
            if (!Class11.scaccountData_0.Configuration.IsSpeedLine)
            {
                return;
            }

            method_67();
            foreach (string text in Class11.ptbase_0.LineList)
            {
                var parameterizedThreadStart = new ParameterizedThreadStart(method_66);
                var thread = new Thread(parameterizedThreadStart) { IsBackground = true };
                Class11.dictionary_0[text] = thread;
                thread.Start(text);
            }
        }

        /// <summary>
        /// Runs on a timing thread for one line and stores the elapsed milliseconds of
        /// SpeedLineMain in SpeedLineDic. A failed test, or one slower than Class11.int_9, is
        /// stored as int_9, which the grid shows as "延迟". A 250 ms reply is stored as 250 unless
        /// int_9 is smaller.
        /// </summary>
        private void method_66(object object_0)
        {
            try
            {
                var text = object_0.ToString();
                var now = DateTime.Now;
                int num = -1;
                if (Class11.ptbase_0.SpeedLineMain(text))
                {
                    var now2 = DateTime.Now;
                    num = (int)(now2 - now).TotalMilliseconds;
                }

                if (num == -1 || num > Class11.int_9)
                {
                    num = Class11.int_9;
                }

                if (text == "" || text == null)
                {
                    return;
                }

                // One timing thread at a time writes, so only the last one sorts and refreshes the grid.
                lock (Class11.ptbase_0.SpeedLineDic)
                {
                    Class11.ptbase_0.SpeedLineDic[text] = num;
                    if (Class11.ptbase_0.SpeedLineDic.Count != Class11.ptbase_0.LineList.Count)
                    {
                        return;
                    }
                }

                // Lines containing FirstPriorityLineKeyword go first. The rest sort fastest first
                // by measured time.
                Class11.ptbase_0.LineList.Sort((string_7, string_8) =>
                {
                    bool flag7 = !string.IsNullOrEmpty(string_7) && !string.IsNullOrEmpty(AppInfo.FirstPriorityLineKeyword) && string_7.Contains(AppInfo.FirstPriorityLineKeyword);
                    bool flag8 = !string.IsNullOrEmpty(string_8) && !string.IsNullOrEmpty(AppInfo.FirstPriorityLineKeyword) && string_8.Contains(AppInfo.FirstPriorityLineKeyword);
                    if (flag7 != flag8)
                    {
                        // The magnitude of 1000000 does not matter; only the sign puts keyword
                        // lines before the others.
                        return flag7 ? -1000000 : 1000000;
                    }
                    else
                    {
                        // Empty addresses, or lines without a timing, compare as equal and keep no
                        // defined order among themselves.
                        if (string.IsNullOrEmpty(string_7) || string.IsNullOrEmpty(string_8))
                        {
                            return 0;
                        }

                        if (!Class11.ptbase_0.SpeedLineDic.ContainsKey(string_7) ||
                            !Class11.ptbase_0.SpeedLineDic.ContainsKey(string_8))
                        {
                            return 0;
                        }

                        var num1 = Class11.ptbase_0.SpeedLineDic[string_7];
                        var num2 = Class11.ptbase_0.SpeedLineDic[string_8];
                        // Ascending by time: 120 ms against 300 ms gives -180, so the 120 ms line
                        // comes first.
                        return num1 - num2;
                    }
                });
                // Runs the refresh delegate on the UI thread, because this code runs on a timing
                // thread. Errors on the thread are swallowed.
                this.Invoke(Class11.speedLineLaterDelegate_0);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Refreshes the line grid's row count.
        /// </summary>
        private void CcBucYrOit()
        {
            method_68();
        }

        /// <summary>
        /// Aborts each recorded timing thread and waits until it reports Stopped, then forgets all
        /// of them.
        /// </summary>
        private void method_67()
        {
            foreach (string key in Class11.dictionary_0.Keys)
            {
                var thread = Class11.dictionary_0[key];
                while ((thread.ThreadState & ThreadState.Stopped) == 0)
                {
                    thread.Abort();
                    thread.Join();
                }
            }

            Class11.dictionary_0.Clear();
        }

        /// <summary>
        /// Rows are shown newest first. With 5 messages, row 0 reads ErrorMessage[4] and row 4
        /// reads ErrorMessage[0].
        /// </summary>
        private void egv_ExecutionHistory_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (this.egv_ExecutionHistory.RowCount == 0 || AppStatus.ErrorMessage.Count == 0)
            {
                return;
            }

            if (e.ColumnIndex > 3)
            {
                return;
            }

            var value = string.Empty;
            var executionHistory =
                AppStatus.ErrorMessage[AppStatus.ErrorMessage.Count() -
                                       e.RowIndex - 1];
            // Only columns 0 to 2 (type, message, time) get text; any other column stays empty.
            if (e.ColumnIndex == 0)
            {
                value = executionHistory.Type;
            }

            if (e.ColumnIndex == 1)
            {
                value = executionHistory.Message;
            }

            if (e.ColumnIndex == 2)
            {
                value = executionHistory.DateTime.ToString("yyyy/MM/dd HH:mm:ss");
            }

            e.Value = value;
        }

        /// <summary>
        /// Fills the line grid from ptbase_0.LineList by row index.
        /// </summary>
        private void Egv_PTLineList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (this.Egv_PTLineList.RowCount == 0 || Class11.ptbase_0.LineList.Count == 0)
            {
                return;
            }

            var dataGridViewCell = this.Egv_PTLineList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var value = "";
            if (e.ColumnIndex == 0)
            {
                value = Class11.ptbase_0.LineList[e.RowIndex];
                value = Class11.ptbase_0.GetLineString(value);
                // Only hand-added lines show their address. A built-in line shows a label numbered
                // by its row, so row 2 reads "线路2".
                if (!AppStatus.NewLines.Contains(value))
                {
                    value = string.Format("线路{0}", e.RowIndex);
                }
            }
            else if (e.ColumnIndex == 1)
            {
                var text = Class11.ptbase_0.LoginUrl;
                // The line currently used for login shows "登录中..." while a login runs and "使用"
                // otherwise, each in its own color.
                if (text == Class11.ptbase_0.LineList[e.RowIndex])
                {
                    value = Class11.ptbase_0.IsLoginRun ? "登录中..." : "使用";
                    var dataGridViewCellStyle = dataGridViewCell.Style;
                    Color color = Class11.ptbase_0.IsLoginRun ? Class11.smethod_4() : Class11.smethod_1();
                    dataGridViewCell.Style.ForeColor = color;
                    dataGridViewCellStyle.SelectionForeColor = color;
                }
                else
                {
                    var text2 = Class11.ptbase_0.LineList[e.RowIndex];
                    if (Class11.ptbase_0.SpeedLineDic.ContainsKey(text2))
                    {
                        var num = Class11.ptbase_0.SpeedLineDic[text2];
                        value = string.Format("{0}ms", num);
                        var color = Class11.smethod_1();
                        // A timing equal to int_9 (failed or too slow) shows "延迟". A timing of
                        // 1000 ms or more uses color_18; a faster one shows in the smethod_1
                        // color, and a line not timed yet stays blank.
                        if (num == Class11.int_9)
                        {
                            value = "延迟";
                            color = Class11.smethod_4();
                        }
                        else if (num >= 1000)
                        {
                            color = Class11.color_18;
                        }

                        dataGridViewCell.Style.ForeColor = color;
                        dataGridViewCell.Style.SelectionForeColor = color;
                    }
                    else
                    {
                        value = "";
                    }
                }
            }

            e.Value = value;
        }

        /// <summary>
        /// Passes the current line count to smethod_397 for the line grid. It is called after every
        /// change to LineList.
        /// </summary>
        private void method_68()
        {
            Class1.smethod_397(Egv_PTLineList, Class11.ptbase_0.LineList.Count);
        }

        /// <summary>
        /// Sorts platform names in descending order of a score. The score is the login count from
        /// dictionary_10 (0 if absent), except for names in the two configured lists, which get
        /// scores near int.MaxValue. With CXGLMNameList [A, B] and XYPTNameList [C], the scores are
        /// A = Max, B = Max - 1 and C = Max - 0 - 2, so A, B, C lead and the rest follow by login
        /// count. A name in both lists is scored by the XYPT rule. Any exception leaves the list as
        /// sorted so far.
        /// </summary>
        private void method_69(List<string> list_19)
        {
            try
            {
                list_19.Sort((string_7, string_8) =>
                {
                    var num = Class11.dictionary_10.ContainsKey(string_7)
                        ? Class11.dictionary_10[string_7]
                        : 0;
                    if (Class11.scaccountData_0.Configuration.XYPTNameList.Contains(string_7))
                    {
                        num = int.MaxValue
                            - Class11.scaccountData_0.Configuration.XYPTNameList.IndexOf(string_7)
                            - Class11.scaccountData_0.Configuration.CXGLMNameList.Count;
                    }
                    else if (Class11.scaccountData_0.Configuration.CXGLMNameList.Contains(string_7))
                    {
                        num = int.MaxValue - Class11.scaccountData_0.Configuration.CXGLMNameList.IndexOf(string_7);
                    }

                    var num2 = Class11.dictionary_10.ContainsKey(string_8)
                        ? Class11.dictionary_10[string_8]
                        : 0;
                    if (Class11.scaccountData_0.Configuration.XYPTNameList.Contains(string_8))
                    {
                        num2 = int.MaxValue
                            - Class11.scaccountData_0.Configuration.XYPTNameList.IndexOf(string_8)
                            - Class11.scaccountData_0.Configuration.CXGLMNameList.Count;
                    }
                    else if (Class11.scaccountData_0.Configuration.CXGLMNameList.Contains(string_8))
                    {
                        num2 = int.MaxValue - Class11.scaccountData_0.Configuration.CXGLMNameList.IndexOf(string_8);
                    }

                    return num2 - num;
                }
                );
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Sorts lotteries in descending order of login count from dictionary_11. The tie-break
        /// weights are added only when two counts are equal, so they never change the order of
        /// lotteries with different counts. With the weights from method_59, equal counts keep
        /// their original order: X 3, Y 2, Z 1 stays X, Y, Z.
        /// </summary>
        private void method_70(List<string> pLotteryList, Dictionary<string, int> pExtendCountDic)
        {
            try
            {
                pLotteryList.Sort((lottery1, lottery2) =>
                {
                    var num = Class11.dictionary_11.ContainsKey(lottery1)
                        ? Class11.dictionary_11[lottery1]
                        : 0;
                    var num2 = Class11.dictionary_11.ContainsKey(lottery2)
                        ? Class11.dictionary_11[lottery2]
                        : 0;
                    if (num == num2)
                    {
                        if (pExtendCountDic.ContainsKey(lottery1))
                        {
                            num += pExtendCountDic[lottery1];
                        }

                        if (pExtendCountDic.ContainsKey(lottery2))
                        {
                            num2 += pExtendCountDic[lottery2];
                        }
                    }

                    return num2 - num;
                }
                );
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Sets up the 17-column plan grid in virtual mode, with multi-select and both scrollbars.
        /// Cell text comes from Egv_PlanList_CellValueNeeded.
        /// </summary>
        private void method_71()
        {
            List<int> list = new List<int>
            {
                1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1, 1
            };
            List<string> listString = new List<string>
            {
                "投注时间",
                "投注彩种",
                "期数",
                "方案",
                "玩法",
                "注数",
                "倍数",
                "轮次",
                "金额",
                "盈亏",
                "方案盈亏",
                "连挂",
                "连中",
                "内容",
                "开奖号码",
                "中挂",
                "投注"
            };

            List<int> list2 = new List<int>
            {
                75,
                90,
                130,
                70,
                130,
                45,
                45,
                45,
                80,
                80,
                80,
                70,
                70,
                10,
                65,
                45,
                45
            };

            List<bool> list3 = new List<bool>
            {
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true
            };

            List<bool> list4 = new List<bool>
            {
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true
            };

            this.Egv_PlanList.method_0(list, listString, list2, list3, list4);
            this.Egv_PlanList.MultiSelect = true;
            this.Egv_PlanList.VirtualMode = true;
            this.Egv_PlanList.ScrollBars = ScrollBars.Both;
            Class1.smethod_395(this.Egv_PlanList, 11);
            this.Egv_PlanList.RowsDefaultCellStyle.ForeColor = Class11.color_2;
            // Column 13 (content) takes the remaining width. It is a Class17 column, and its
            // Event_0 opens the content viewer through yftuTraSgX.
            this.Egv_PlanList.Columns[13].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Egv_PlanList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.Egv_PlanList.CellValueNeeded += this.Egv_PlanList_CellValueNeeded;
            for (int index = 0; index < this.Egv_PlanList.ColumnCount; index++)
            {
                this.Egv_PlanList.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            ((Class17)(object)this.Egv_PlanList.Columns[13]).Event_0 += this.yftuTraSgX;
            this.Egv_PlanList.AllowUserToResizeColumns = true;
        }

        /// <summary>
        /// Returns false, meaning plan details may be shown, only when the follow dictionary has
        /// entries, the ShareCode stored in the string_6 settings is a key in it, and its value
        /// contains SendUserID. In every other case it returns true.
        /// </summary>
        private bool isPlanEncrypt()
        {
            if (Class11.scaccountData_0.CJEncryptFollowDic?.Count() != 0)
            {
                string text2 = Class1.smethod_10(string_6, "ShareCode", "");
                if (Class11.scaccountData_0.CJEncryptFollowDic.TryGetValue(text2, out var text3) &&
                    !string.IsNullOrEmpty(text3) && text3.Contains(Class11.scaccountData_0.SendUserID))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up the plan for a row in GetAutoBets().PlanViewList by row index. Nothing is
        /// filled while the grid's row count differs from that list's count, which avoids indexing
        /// a list that is being replaced; errors are swallowed.
        /// </summary>
        private void Egv_PlanList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (this.Egv_PlanList.RowCount == 0)
                {
                    return;
                }

                var autoBets = GetAutoBets();
                var planViewList = autoBets.PlanViewList;
                if (planViewList.Count == 0 || this.Egv_PlanList.RowCount != planViewList.Count)
                {
                    return;
                }

                var dataGridViewCell = this.Egv_PlanList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                var sCPlan = planViewList[e.RowIndex];
                var autoBet = autoBets.PlanList[e.RowIndex];
                var value = "";
                if (!sCPlan.IsNull)
                {
                    // The back color is chosen by issue number from ExpectBackColorDic, so all
                    // rows of one issue share a color, with color_1 as the default. Rows flagged
                    // IsNull stay blank.
                    dataGridViewCell.Style.BackColor = autoBets.ExpectBackColorDic.ContainsKey(sCPlan.CurrentExpect)
                        ? autoBets.ExpectBackColorDic[sCPlan.CurrentExpect]
                        : Class11.color_1;
                    if (e.ColumnIndex == 0)
                    {
                        value = sCPlan.UploadTime.ToString("HH:mm:ss");
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        value = sCPlan.LotteryName;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        value = sCPlan.CurrentExpect;
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        value = sCPlan.FNName;
                    }
                    else if (e.ColumnIndex == 4)
                    {
                        value = sCPlan.ViewPlay;
                    }
                    else if (e.ColumnIndex == 5)
                    {
                        // Columns 5, 6, 7 and 13 show "密" instead of their values when the plan is
                        // marked encrypted and isPlanEncrypt returns true.
                        if (sCPlan.IsViewFNEncrypt && isPlanEncrypt())
                        {
                            value = "密";
                        }
                        else
                        {
                            value = sCPlan.ViewFNAutoNumbe;
                        }
                    }
                    else if (e.ColumnIndex == 6)
                    {
                        if (sCPlan.IsViewFNEncrypt && isPlanEncrypt())
                        {
                            value = "密";
                        }
                        else
                        {
                            value = sCPlan.ViewFNAutoTimes;
                        }
                    }
                    else if (e.ColumnIndex == 7)
                    {
                        if (sCPlan.IsViewFNEncrypt && isPlanEncrypt())
                        {
                            value = "密";
                        }
                        else
                        {
                            value = sCPlan.ViewFNBTIndex;
                        }
                    }
                    else if (e.ColumnIndex == 8)
                    {
                        value = sCPlan.BetAmount;
                    }
                    else if (e.ColumnIndex == 9)
                    {
                        value = sCPlan.BetGain;
                        dataGridViewCell.Style.ForeColor = sCPlan.FNAutoGainForeColor;
                        dataGridViewCell.Style.SelectionForeColor = sCPlan.FNAutoGainForeColor;
                    }
                    else if (e.ColumnIndex == 10)
                    {
                        // Rounds to three places, using decimal.Round's default to-even midpoint
                        // rule: 1.23456 gives "1.235" and 1.2345 gives "1.234". A positive gain
                        // uses the smethod_4 color; zero or a loss uses smethod_0.
                        value = decimal.Round(sCPlan.GetSingleFNGain, 3).ToString("0.000");
                        Color color = sCPlan.GetSingleFNGain > 0.0m
                            ? Class11.smethod_4()
                            : Class11.smethod_0();
                        var dataGridViewCellStyle = dataGridViewCell.Style;
                        dataGridViewCell.Style.ForeColor = color;
                        dataGridViewCellStyle.SelectionForeColor = color;
                    }
                    else if (e.ColumnIndex == 11)
                    {
                        value = sCPlan.String_0;
                    }
                    else if (e.ColumnIndex == 12)
                    {
                        value = sCPlan.String_1;
                    }
                    else if (e.ColumnIndex == 13)
                    {
                        if (sCPlan.IsViewFNEncrypt && isPlanEncrypt())
                        {
                            value = "密";
                        }
                        else
                        {
                            // For plays where smethod_259 holds, an unencrypted plan shows a
                            // "click for details" prompt instead of its number string.
                            value = Class1.smethod_259(sCPlan.ViewPlay) && sCPlan.IsViewFNEncrypt == false
                                ? "详细请点击"
                                : sCPlan.ViewFNNumberString;
                        }
                    }
                    else if (e.ColumnIndex == 14)
                    {
                        value = sCPlan.Code;
                    }
                    else if (e.ColumnIndex == 15)
                    {
                        value = sCPlan.State;
                    }
                    else if (e.ColumnIndex == 16)
                    {
                        value = sCPlan.BetsState;
                    }
                }

                e.Value = value;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Opens FrmViewValue modally with the clicked plan's number string and play info. It skips
        /// rows while the grid and the plan list differ in count, and skips encrypted plans the
        /// user may not see.
        /// </summary>
        private void yftuTraSgX(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.Egv_PlanList.RowCount == 0)
            {
                return;
            }

            var autoBets = this.GetAutoBets();
            var planViewList = autoBets.PlanViewList;
            if (planViewList.Count == 0 || this.Egv_PlanList.RowCount != planViewList.Count)
            {
                return;
            }

            var sCPlan = planViewList[e.RowIndex];
            if (sCPlan.IsViewFNEncrypt && isPlanEncrypt())
            {
                return;
            }

            string text = sCPlan.ViewFNNumberString;

            var viewValue = new FrmViewValue(text, (sCPlan.PlayInfo));
            _ = viewValue.ShowDialog();
        }

        /// <summary>
        /// When checked, hides the time, lottery and play columns (0, 1 and 4); when unchecked,
        /// shows them again.
        /// </summary>
        private void Ckb_PlanShowHide_CheckedChanged(object sender, EventArgs e)
        {
            List<int> list = new List<int>
            {
                0,1,4
            };
            foreach (int index in list)
            {
                this.Egv_PlanList.Columns[index].Visible = !this.Ckb_PlanShowHide.Checked;
            }
        }

        private void Ckb_BetsSort_CheckedChanged(object sender, EventArgs e)
        {
            method_72();
        }
    }
}
