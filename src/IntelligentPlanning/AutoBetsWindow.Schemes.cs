/*
 * Manages the betting schemes listed in Egv_SchemeList. Class11.list_8 holds scheme names in row
 * order, and Class11.scaccountData_0.SchemeDic maps each name to its Scheme; every handler that
 * changes one also changes the other. Each scheme is mirrored to a text file named
 * "name-CHType.txt" under SchemePath. Most changes end by calling method_120, which rebuilds the
 * grid, and method_121, which resets buttons and panels from the scheme count and the edit flag
 * bool_1. The share buttons upload local schemes and the GJBT schemes in
 * Class11.list_7/dictionary_15 through Class21, or download a superior's shared schemes by share
 * code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace IntelligentPlanning
{
    /// <summary>
    /// 自动投注主窗口
    /// </summary>
    public partial class AutoBetsWindow : Form
    {
        /// <summary>
        /// Fills grid cells on demand. The row index picks a name from list_8, and that name keys
        /// SchemeDic. Columns 0 to 3 show Selected, ViewName, String_0 and ViewPlay, and any other
        /// column leaves e.Value unset. The catch swallows a missing key or a row past the end of
        /// list_8, so such a cell just shows nothing.
        /// </summary>
        private void Egv_SchemeList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {



                // Skips requests that arrive while the grid or the name list is empty, for example
                // between clearing the collections and resizing the grid.
                if (Egv_SchemeList.RowCount != 0 && Class11.list_8.Count != 0)
                {
                    string index = Class11.list_8[e.RowIndex];
                    ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[index];
                    DataGridViewCell cell = Egv_SchemeList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (e.ColumnIndex == 0)
                    {
                        e.Value = scheme.Selected;
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = scheme.ViewName;
                    }
                    else if (e.ColumnIndex == 2)
                    {
                        e.Value = scheme.String_0;
                    }

                    else if (e.ColumnIndex == 3)
                    {
                        e.Value = scheme.ViewPlay;
                    }
                    // The hint is set on whichever column is requested, because double-clicking
                    // any cell opens the editor.
                    cell.ToolTipText = "双击可编辑修改方案";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles edits written back from the grid. Only column 0, the selection checkbox, is
        /// stored; edits in other columns are dropped.
        /// </summary>
        private void Egv_SchemeList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {

                if (Egv_SchemeList.RowCount != 0 && Class11.list_8.Count != 0
                    && e.ColumnIndex == 0)
                {
                    // Row-to-name mapping matches the one in Egv_SchemeList_CellValueNeeded.
                    string name = Class11.list_8[e.RowIndex];
                    ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[name];
                    scheme.Selected = Convert.ToBoolean(e.Value);
                    if (scheme.Selected)
                    {
                        // The log line uses GetFileValue(true, false), while the file written by
                        // method_115 uses GetFileValue(false, false).
                        WebLog.WebLogAgent.Info("加入新方案 " + scheme.Name + " " + scheme.GetFileValue(true, false));
                    }
                    else
                    {
                        WebLog.WebLogAgent.Info("移除方案 " + scheme.Name);
                    }

                    // Writes the changed selection to the scheme's file right away, so the
                    // checkbox state survives a reload through method_113.
                    method_115(scheme.Name, "");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 从指定路径读取方案文件到全局变量 scaccountData_0.schemeDic
        /// </summary>
        /// <param name="path"></param>
        /// <param name="resetFromOldScheme"></param>
        private int method_113(string path, bool resetFromOldScheme)
        {
            // Counts only files that parse into a scheme; default schemes created further down are
            // not included in the returned number.
            int num = 0;
            // With resetFromOldScheme, Class1.smethod_129 and smethod_143 are run on the folder
            // and SchemeOldPath, then both collections are emptied so that only files found in
            // path remain. Without it, loaded schemes overwrite existing entries of the same name
            // and new names are appended.
            if (resetFromOldScheme)
            {
                Class1.smethod_129(path);
                string text = SchemeOldPath;
                Class1.smethod_143(text, path);
                Class11.scaccountData_0.SchemeDic.Clear();
                Class11.list_8.Clear();

            }
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] files = dir.GetFiles("*.txt");
            FileInfo[] array = files;
            foreach (FileInfo file in array)
            {
                try
                {
                    string name = Path.GetFileNameWithoutExtension(file.FullName);
                    // Removes the "-CHType" suffix that exportScheme appends. "Alpha-X.txt" gives
                    // "Alpha", and "A-B-X.txt" gives "A-B". The check is > 0, not >= 0, so a name
                    // whose only hyphen is its first character is kept whole.
                    if (name.LastIndexOf('-') > 0)
                    {
                        name = name.Substring(0, name.LastIndexOf('-'));
                    }
                    // A read or parse exception in this block skips just this file; the other
                    // files still load.
                    string text = Class1.smethod_40(file.FullName);
                    ConfigurationStatus.Scheme scheme = ConfigurationStatus.Scheme.GetSchemeByFileValue(text, name);
                    // A null result means the text is not a valid scheme; the file is skipped and
                    // not counted.
                    if (scheme != null)
                    {
                        Class11.scaccountData_0.SchemeDic[name] = scheme;
                        // Two files with the same name but different CHType map to the same key.
                        // The one enumerated later wins, and the name is listed once.
                        if (!Class11.list_8.Contains(name))
                        {
                            Class11.list_8.Add(name);
                        }
                        num++;
                    }
                }
                catch
                {
                }
            }
            // When Class11.bool_12 is false and no file gave a scheme, one default scheme is made
            // for each entry of list_7. Entry i-1 becomes the CHType of scheme "方案i". For example,
            // two entries give 方案1 and 方案2. These defaults are written at once with method_114.
            if (!Class11.bool_12 && Class11.scaccountData_0.SchemeDic.Count == 0)
            {
                for (int i = 1; i <= list_7.Count; i++)
                {
                    string text2 = string.Format("方案{0}", i);
                    string text3 = list_7[i - 1];
                    ConfigurationStatus.Scheme scheme = new ConfigurationStatus.Scheme(false, text2, text3, "", false, false, false, "", "", "");
                    Class11.scaccountData_0.SchemeDic[text2] = scheme;
                    Class11.list_8.Add(text2);
                }
                method_114("");
            }
            // The refresh order matches the add and copy handlers: list_8 goes to
            // Class1.smethod_329, then the grid is rebuilt, button states are set, the share
            // panels are updated, and the selected scheme is shown.
            Class1.smethod_329(Class11.list_8);
            method_120();
            method_121();
            method_123();
            method_122();
            Egv_SchemeList_CellClick(null, null);
            return num;
        }

        /// <summary>
        /// Writes every scheme in SchemeDic through exportScheme. An empty path means SchemePath.
        /// The path is joined by plain concatenation, so it must end with a separator;
        /// Ckb_ExportScheme_Click adds one for that reason.
        /// </summary>
        private void method_114(string path = "")
        {
            if (path == "")
            {
                path = SchemePath;
            }
            foreach (string schemeName in Class11.scaccountData_0.SchemeDic.Keys)
            {
                exportScheme(schemeName, path);
            }
        }

        /// <summary>
        /// Writes one scheme and lets exceptions reach the caller. A name missing from SchemeDic,
        /// or a folder that does not exist, throws here, unlike in method_115.
        /// </summary>
        private void exportScheme(string schemeName, string path)
        {
            if (path == "")
            {
                path = SchemePath;
            }
            ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[schemeName];
            string fileValue = scheme.GetFileValue(true, false);
            // With path "C:\S\", name "A" and CHType "X", this gives "C:\S\A-X.txt".
            string schemeFileName = path + schemeName + "-" + scheme.CHType + ".txt";
            DirectoryInfo dir = new DirectoryInfo(path);
            // The pattern "A-*.txt" also matches files of a scheme named "A-B". The check below
            // requires the last hyphen to sit right after the name. "A-Y.txt" (last hyphen at 1,
            // equal to the length of "A") is deleted as an old CHType copy, while "A-B-X.txt"
            // (last hyphen at 3) is kept.
            FileInfo[] files = dir.GetFiles(schemeName + "-*.txt");
            FileInfo[] array = files;
            FileInfo[] array2 = array;
            foreach (FileInfo fileInfo in array2)
            {
                if (fileInfo.Name.LastIndexOf('-') == schemeName.Length)
                {
                    fileInfo.Delete();
                }
            }
            // Only after stale copies are removed is the target name and content handed to
            // Class1.smethod_49, so a scheme has one file per name even after its CHType changes.
            Class1.smethod_49(schemeFileName, fileValue);
        }

        /// <summary>
        /// Same file layout and stale-file removal as exportScheme, but content comes from
        /// GetFileValue(false, false). Every exception is swallowed, so a failed write leaves the
        /// in-memory scheme changed without any message.
        /// </summary>
        private void method_115(string schemeName, string path = "")
        {
            try
            {
                if (path == "")
                {
                    path = SchemePath;
                }
                ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[schemeName];
                string fileValue = scheme.GetFileValue(false, false);
                string schemeFileName = path + schemeName + "-" + scheme.CHType + ".txt";
                DirectoryInfo dir = new DirectoryInfo(path);
                FileInfo[] files = dir.GetFiles(schemeName + "-*.txt");
                FileInfo[] array = files;
                foreach (FileInfo file in array)
                {
                    if (file.Name.LastIndexOf('-') == schemeName.Length)
                    {
                        file.Delete();
                    }
                }
                Class1.smethod_49(schemeFileName, fileValue);
            }
            catch (Exception)
            {

            }


        }

        /// <summary>
        /// Passes list_8.Count to Class1.smethod_397 along with the grid, then calls the grid's
        /// method_15. This is the step that brings the virtual rows in line with the name list.
        /// </summary>
        private void method_116()
        {
            Class1.smethod_397(Egv_SchemeList, Class11.list_8.Count);
            Egv_SchemeList.method_15();
        }

        /// <summary>
        /// 得到表格选中方案的名字
        /// </summary>
        private string method_117()
        {
            // The empty string is the "nothing selected" value that method_118 tests for.
            string result = "";
            if (Egv_SchemeList.Rows.Count != 0 && Egv_SchemeList.SelectedRows.Count != 0)
            {
                // Assumes grid row indexes line up one to one with list_8 positions. Every handler
                // that reorders or removes names therefore refreshes the grid.
                int index = Egv_SchemeList.SelectedRows[0].Index;
                result = Class11.list_8[index];
            }
            return result;
        }

        /// <summary>
        /// An empty name means the current grid selection. Null is returned only when no name can
        /// be found. A non-empty name that is not in SchemeDic throws KeyNotFoundException.
        /// </summary>
        private ConfigurationStatus.Scheme method_118(string schemeName = "")
        {
            if (schemeName == "")
            {
                schemeName = method_117();
            }
            if (schemeName == "")
            {
                return null;
            }
            return Class11.scaccountData_0.SchemeDic[schemeName];
        }

        /// <summary>
        /// 表格位置改变
        /// </summary>
        private void Egv_SchemeList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Also called with null arguments as a plain "show the selected scheme" refresh from
            // method_113, method_121 and the download path.
            ConfigurationStatus.Scheme scheme = method_118("");
            if (scheme != null)
            {
                ShowSchemeInfo(scheme);
            }
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        private void Ckb_DeleteScheme_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.Scheme scheme = method_118("");
            if (scheme != null)
            {
                // The file is found by the scheme's current CHType, matching the name that
                // method_115 writes.
                string path = SchemePath;
                string schemeName = scheme.Name;
                if (Class1.smethod_56("是否要删除【" + schemeName + "】？", true, MessageBoxIcon.Asterisk, ""))
                {

                    string text2 = path + schemeName + "-" + scheme.CHType + ".txt";
                    // File.Delete does not throw when the file is already gone, so a scheme
                    // without a file is still removed from both collections.
                    File.Delete(text2);
                    Class11.scaccountData_0.SchemeDic.Remove(schemeName);
                    Class11.list_8.Remove(schemeName);
                    method_120();
                    method_121();

                }
            }
        }

        /// <summary>
        /// 清空方案
        /// </summary>
        private void Ckb_ClearScheme_Click(object sender, EventArgs e)
        {
            // Both counts go into the confirmation text built by Class1.smethod_147, so the prompt
            // covers main schemes and GJBT schemes together.
            int mainSchemeCount1 = Class11.scaccountData_0.SchemeDic.Count;
            int baoDiPlanCount1 = Class11.list_7.Count;

            if (Class1.smethod_56(Class1.smethod_147("是否要清空当前", mainSchemeCount1, baoDiPlanCount1, true), false, MessageBoxIcon.Asterisk, ""))
            {
                method_119();
            }
        }

        /// <summary>
        /// 清空方案
        /// </summary>
        private void method_119()
        {
            // Files are deleted while enumerating the keys, and SchemeDic is cleared only after
            // the loop. Removing entries inside the loop would break the enumeration.
            foreach (string key in Class11.scaccountData_0.SchemeDic.Keys)
            {
                ConfigurationStatus.Scheme scheme = method_118(key);
                string text = SchemePath + key + "-" + scheme.CHType + ".txt";
                File.Delete(text);

            }

            Class11.scaccountData_0.SchemeDic.Clear();
            Class11.list_8.Clear();
            method_120();
            method_121();

            // GJBT scheme files are named "name.txt" under BTFNPath, with no CHType suffix.
            foreach (string @text in Class11.list_7)
            {
                string path = BTFNPath + @text + ".txt";
                File.Delete(path);
            }
            // list_7 and dictionary_15 are cleared together, so the list of names and the map of
            // GJBT schemes stay in step. method_150(true, false) then refreshes from the emptied
            // state.
            Class11.list_7.Clear();
            Class11.dictionary_15.Clear();

            method_150(true, false);
        }

        /// <summary>
        /// 导入方案
        /// </summary>
        private void Ckb_ImportScheme_Click(object sender, EventArgs e)
        {
            // Clearing is offered only when there is something to clear. Declining keeps current
            // schemes, and imported ones of the same name replace them.
            if (Class11.scaccountData_0.SchemeDic.Count + Class11.list_7.Count > 0
                && Class1.smethod_56("在导入方案之前是否要清空当前全部方案？\r\n确定：清空当前全部方案，取消：不清空", false, MessageBoxIcon.Asterisk, ""))
            {
                method_119();
            }
            string path = "";
            string des = "请选择导入方案的文件夹";
            if (Class1.smethod_112(ref path, Name, des))
            {
                // Loads from the chosen folder without a reset, which merges files into the
                // current collections. method_114 then writes everything back to SchemePath, so
                // imported schemes persist there.
                int num = method_113(path, false);
                method_114("");
                // GJBT schemes are read only from a "GJBTScheme" subfolder of the chosen folder.
                // Without it, importNum stays 0 and method_149 is not called.
                string importPath = path + "\\GJBTScheme\\";
                int importNum = 0;
                if (Directory.Exists(importPath))
                {
                    importNum = method_147(importPath);
                    method_149(false, "");
                }


                Class1.smethod_55(Class1.smethod_147("成功导入", num, importNum, false), true, MessageBoxIcon.Asterisk, "");
            }
        }

        /// <summary>
        /// 导出方案
        /// </summary>
        private void Ckb_ExportScheme_Click(object sender, EventArgs e)
        {
            string path = "";
            string des = "请选择保存导出方案的文件夹";
            if (Class1.smethod_112(ref path, Name, des))
            {
                // method_114 joins names directly onto the path, so the separator is added here.
                path = path + "\\";
                method_114(path);

                // The GJBTScheme subfolder is written only when there are GJBT schemes.
                if (Class11.dictionary_15.Count > 0)
                {
                    string text51 = path + "\\GJBTScheme\\";
                    method_149(false, text51);


                }
                Class1.smethod_55("导出成功！", true, MessageBoxIcon.Asterisk, "");
            }
        }

        /// <summary>
        /// 添加方案
        /// </summary>
        private void Ckb_AddScheme_Click(object sender, EventArgs e)
        {
            // Re-prompts until the name is new. An empty answer ends the loop without adding
            // anything.
            while (true)
            {
                string schemeName = Class1.smethod_57("请输入方案的名称", GetDefultSchemeName(), "", false, "");
                if (!(schemeName == ""))
                {
                    if (Class11.list_8.Contains(schemeName))
                    {
                        Class1.smethod_55("方案名【" + schemeName + "】已存在，请重新输入？", true, MessageBoxIcon.Asterisk, "");
                        continue;
                    }
                    // A new scheme takes its CHType from the type combo box as it stands right
                    // now.
                    string text2 = Cbb_FNCHType.Text;
                    string strSendUserID2 = string.Empty;
                    // When IsSendUserID is set, the scheme records the encoded share code of
                    // SendUserID as its creator. This matches the creator stamp applied on save.
                    if (Class11.scaccountData_0.Configuration.IsSendUserID)
                    {
                        strSendUserID2 = ConfigurationStatus.ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID);
                    }
                    ConfigurationStatus.Scheme scheme2 = new ConfigurationStatus.Scheme(false, schemeName, text2, "", false, false, false, "", "", strSendUserID2);
                    // The name is added to both collections before the write and grid refresh,
                    // because method_115 and method_120 read from them.
                    Class11.scaccountData_0.SchemeDic[schemeName] = scheme2;
                    Class11.list_8.Add(schemeName);
                    Class1.smethod_329(Class11.list_8);
                    method_115(schemeName, "");
                    method_120();
                    Class1.smethod_387(Egv_SchemeList, schemeName, 1);
                    method_121();
                }
                return;
            }
        }

        /// <summary>
        /// 复制方案
        /// </summary>
        private void Ckb_CopyScheme_Click(object sender, EventArgs e)
        {
            // Copies the selected scheme under a new name. If CheckFNEncrypt returns true, the
            // copy is refused before any prompt.
            ConfigurationStatus.Scheme scheme = method_118("");
            if (scheme != null)
            {
                if (CheckFNEncrypt(scheme)) return;
                while (true)
                {
                    string schemeName = Class1.smethod_57("请输入方案的名称", GetDefultSchemeName(), "", false, "");
                    if (!(schemeName == ""))
                    {
                        if (Class11.list_8.Contains(schemeName))
                        {
                            Class1.smethod_55("方案名【" + schemeName + "】已存在，请重新输入？", true, MessageBoxIcon.Asterisk, "");
                            continue;
                        }
                        // The copy comes from GetNewScheme with the new name. Name checks and
                        // refresh order are the same as for a new scheme.
                        Class11.scaccountData_0.SchemeDic[schemeName] = scheme.GetNewScheme(schemeName, true);
                        Class11.list_8.Add(schemeName);
                        Class1.smethod_329(Class11.list_8);
                        method_115(schemeName, "");
                        method_120();
                        Class1.smethod_387(Egv_SchemeList, schemeName, 1);
                        method_121();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuild chain after list_8 or SchemeDic changes. It calls method_126 and method_138,
        /// resizes the grid through method_116, and has BT_Main refresh its list.
        /// </summary>
        private void method_120()
        {
            method_126();
            method_138();
            method_116();
            BT_Main.RefreshBTList();
        }

        private void Egv_SchemeList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Ckb_EditScheme_Click(null, null);
        }

        /// <summary>
        /// 修改方案
        /// </summary>
        private void Ckb_EditScheme_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.Scheme scheme = method_118("");
            if (scheme != null)
            {
                // Schemes of type NZJH cannot be edited here.
                if (scheme.FNCHType == ConfigurationStatus.SchemeCHType.NZJH)
                {
                    Class1.smethod_55("暂时不支持内置计划！", true, MessageBoxIcon.Asterisk, "");
                    return;
                }

                if (CheckFNEncrypt(scheme)) return;

                // bool_1 is the edit-mode flag. method_121 reads it to lock the grid and unlock
                // the detail panels until save or cancel clears it.
                bool_1 = true;

                method_121();

            }
        }

        private void Ckb_SaveScheme_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.Scheme scheme = method_118("");
            // CHType and creator are set on the selected scheme before method_108 runs. They stay
            // set even when method_108 returns false.
            scheme.CHType = Cbb_FNCHType.Text;
            if (Class11.scaccountData_0.Configuration.IsSendUserID)
            {
                string strSendUserID2 = ConfigurationStatus.ShareBets.GetEncodeShareCode(Class11.scaccountData_0.SendUserID);
                scheme.SchemeCreator = strSendUserID2;
            }
            // Only when method_108 succeeds is the scheme written and edit mode left. On failure
            // bool_1 stays true, so the user remains in edit mode.
            if (method_108(ref scheme))
            {
                method_115(scheme.Name, "");
                bool_1 = false;
                method_121();
                method_116();
            }

            // The log entry is written whenever a plan is running, whether or not the save above
            // succeeded.
            var b = GetAutoBets("");
            if (b.PlanRun)
            {
                WebLog.WebLogAgent.Info("方案在執行中更變: " + scheme.GetFileValue(true, false));
            }
        }

        /// <summary>
        /// 取消修改方案
        /// </summary>
        private void Ckb_CancelScheme_Click(object sender, EventArgs e)
        {
            // Leaves edit mode without writing anything. Changes already made to the in-memory
            // scheme by this handler set are not rolled back here.
            bool_1 = false;
            method_121();
        }

        /// <summary>
        /// 更新各组件状态
        /// </summary>
        private void method_121()
        {
            // Every state below comes from two inputs: the number of schemes and bool_1. With 0
            // schemes, all scheme buttons except add are disabled and Pnl_SchemeMain is hidden.
            // While editing (bool_1 true), the grid and the bottom and top1 panels are locked and
            // the info and top2 panels are enabled; outside editing it is the reverse.
            int count = Class11.list_8.Count;
            Ckb_DeleteScheme.Enabled = count > 0;
            Ckb_CopyScheme.Enabled = count > 0;
            Ckb_EditScheme.Enabled = !bool_1 && count > 0;
            Ckb_BatchEdit.Enabled = count > 0;
            Ckb_ExportScheme.Enabled = count > 0;
            Ckb_ClearScheme.Enabled = count > 0;
            Egv_SchemeList.Enabled = (Pnl_SchemeBottom.Enabled = (Pnl_SchemeTop1.Enabled = !bool_1));
            Pnl_SchemeInfo.Enabled = (Pnl_SchemeTop2.Enabled = bool_1);
            Pnl_SchemeMain.Visible = count > 0;

            // Shows the selected scheme again, because the enabled panels may have changed.
            Egv_SchemeList_CellClick(null, null);
        }

        /// <summary>
        /// Shows the scheme-share panel only when a SendUserID exists. IsSendUserID picks upload
        /// (sender) or download (follower) wording. Ckb_ShareScheme_Click and
        /// Ckb_ShareSchemeManage_Click branch on these exact button texts, so the strings must stay
        /// in sync.
        /// </summary>
        private void method_122()
        {
            if (Class11.scaccountData_0.SendUserID != "")
            {
                if (Class11.scaccountData_0.Configuration.IsSendUserID)
                {
                    Ckb_ShareScheme.Text = "上传";
                    Ckb_ShareScheme.Image = Properties.Resources.WindowUp;
                    Ckb_ShareSchemeManage.Text = "共享管理";
                    toolTip_0.SetToolTip(Ckb_ShareSchemeManage, "添加或删除方案共享的下级");
                    toolTip_0.SetToolTip(Ckb_ShareScheme, "上传共享的方案，不在发送方案文件给下级");
                    Ckb_SuperEncrypt.Visible = true;
                }
                else
                {

                    Ckb_ShareScheme.Text = "下载";
                    Ckb_ShareScheme.Image = Properties.Resources.WindowDown;
                    Ckb_ShareSchemeManage.Text = "下载设置";
                    toolTip_0.SetToolTip(Ckb_ShareSchemeManage, "设置上级的信息");
                    toolTip_0.SetToolTip(Ckb_ShareScheme, "下载上级共享的方案");
                    Ckb_SuperEncrypt.Visible = false;
                }
                Pnl_SchemeShare.Visible = true;
            }
            else
            {
                Pnl_SchemeShare.Visible = false;
            }
        }

        /// <summary>
        /// Same split for bet sharing. Ckb_ShareBetsManage_Click compares Rdb_ShareBets.Text with
        /// "共享投注". Class11.bool_14 is set to match the visibility of the bets-type panel.
        /// </summary>
        private void method_123()
        {
            if (Class11.scaccountData_0.SendUserID != "")
            {
                if (Class11.scaccountData_0.Configuration.IsSendUserID)
                {
                    Rdb_ShareBets.Text = "共享投注";
                    toolTip_0.SetToolTip(Rdb_ShareBets, "将投注数据共享给指定的会员，建议开启模拟投注");
                    Ckb_ShareBetsManage.Text = "共享管理";
                    toolTip_0.SetToolTip(Ckb_ShareBetsManage, "添加或删除投注共享的下级");
                    Class1.smethod_142(errorProvider_0, Rdb_ShareBets, "上级投注什么，下级跟单投注，不用再担心方案的泄密");
                }
                else
                {
                    Rdb_ShareBets.Text = "跟单投注";
                    toolTip_0.SetToolTip(Rdb_ShareBets, "跟随上级投注");
                    Ckb_ShareBetsManage.Text = "跟单设置";
                    toolTip_0.SetToolTip(Ckb_ShareBetsManage, "设置上级的信息");
                    Class1.smethod_142(errorProvider_0, Rdb_ShareBets, "输入上级发给你的共享码，即可跟着上级投注，不在进行方案的设置");
                }
                Pnl_BetsType.Visible = true;
                Class11.bool_14 = true;
            }
            else
            {
                Pnl_BetsType.Visible = false;
                Class11.bool_14 = false;
            }
        }

        private void Ckb_BatchEdit_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.Scheme scheme = method_118("");
            // A scheme whose content is view-encrypted is not passed to the batch editor, which
            // then gets null instead.
            if (scheme != null && scheme.IsViewFNEncrypt)
            {
                scheme = null;
            }
            FrmBatchEdit frmBatchEdit = new FrmBatchEdit(scheme);
            if (frmBatchEdit.ShowDialog() == DialogResult.OK)
            {
                // After a confirmed batch edit, all schemes are written back to SchemePath.
                method_114("");
                method_121();
            }
        }

        private void Cbb_FNCHType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when bool_0 is set and edit mode is on, so changing the combo outside
            // editing does not touch any scheme.
            if (bool_0 && bool_1)
            {
                ConfigurationStatus.Scheme scheme = method_118("");
                scheme.CHType = Cbb_FNCHType.Text;

                // Changing the type replaces the scheme with a fresh default one that keeps only
                // its name and the new CHType. The other settings are dropped, and method_115
                // removes the old-type file before writing the new one.
                scheme = new ConfigurationStatus.Scheme(false, scheme.Name, scheme.CHType, "", false, false, false, "", "", "");
                Class11.scaccountData_0.SchemeDic[scheme.Name] = scheme;
                method_115(scheme.Name, "");
                method_121();
            }
        }

        /// <summary>
        /// 投注共享管理
        /// </summary>
        private void Ckb_ShareBetsManage_Click(object sender, EventArgs e)
        {
            // Without a SendUserID the share panels are hidden, and this handler does nothing.
            if (Class11.scaccountData_0.SendUserID == "")
            {
                return;
            }
            // The radio button text, set by method_123, decides between managing followers and
            // setting up following.
            if (Rdb_ShareBets.Text == "共享投注")
            {
                FrmSendBets frmSendBets = new FrmSendBets(true, string_6, ClientManageMode.Default);
                frmSendBets.ShowDialog();
            }
            else
            {
                FrmFollowBets frmFollowBets = new FrmFollowBets(string_6, "");
                if (frmFollowBets.ShowDialog() == DialogResult.OK)
                {
                    if (Class11.scaccountData_0.Configuration.FollowFNDSHint != "")
                    {
                        // 显示跟单锁定的说明
                        Class1.smethod_55(Class11.scaccountData_0.Configuration.FollowFNDSHint, true, MessageBoxIcon.Asterisk, "");
                    }
                }
            }
        }

        /// <summary>
        /// 方案共享管理
        /// </summary>
        private void Ckb_ShareSchemeManage_Click(object sender, EventArgs e)
        {
            if (Class11.scaccountData_0.SendUserID == "")
            {
                return;
            }
            // Dispatches on the text set by method_122: "上传" opens follower management, anything
            // else opens the download settings.
            if (Ckb_ShareScheme.Text == "上传")
            {
                FrmSendBets frmSendBets = new FrmSendBets(false, string_6, ClientManageMode.Default);
                frmSendBets.ShowDialog();
            }
            else
            {
                FrmFollowFN frmFollowFN = new FrmFollowFN(string_6);
                frmFollowFN.ShowDialog();
            }
        }


        private void Ckb_ShareScheme_Click(object sender, EventArgs e)
        {
            if (Class11.scaccountData_0.SendUserID == "")
            {
                return;
            }
            try
            {
                // Upload path. Class21.smethod_42 must succeed first, then each scheme and each
                // GJBT scheme is sent one at a time under a progress display sized to their total.
                if (Ckb_ShareScheme.Text == "上传")
                {
                    int mainSchemeCount1 = Class11.scaccountData_0.SchemeDic.Count;
                    int baoDiPlanCount1 = Class11.list_7.Count;
                    int num = 0;
                    int num2 = 0;
                    long max = (long)(mainSchemeCount1 + baoDiPlanCount1);
                    if (Class1.smethod_56(Class1.smethod_147("是否要上传当前", mainSchemeCount1, baoDiPlanCount1, true), false, MessageBoxIcon.Asterisk, ""))
                    {
                        // If smethod_42 fails, nothing is sent.
                        if (!Class21.smethod_42())
                        {
                            Class1.smethod_55("删除之前方案失败，请重新上传！", true, MessageBoxIcon.Asterisk, "");
                            return;
                        }
                        Class1.smethod_51(this, "", max, 2);
                        bool flag = false;

                        //上传方案
                        foreach (string text in Class11.scaccountData_0.SchemeDic.Keys)
                        {
                            // When Class1.smethod_52 returns true, the loop stops early. The count
                            // check below then reports an incomplete upload.
                            if (!Class1.smethod_52(ref flag))
                            {
                                ConfigurationStatus.Scheme scheme = Class11.scaccountData_0.SchemeDic[text];
                                if (Class21.smethod_40(Class11.configurationStatus_0.Lottery.GroupString, scheme.Name, scheme.CHType, scheme.fnbase_0.Play, scheme.GetFileValue(false, true)))
                                {
                                    num++;
                                }
                                continue;
                            }
                            break;
                        }

                        // 上传保底
                        foreach (string text2 in Class11.dictionary_15.Keys)
                        {
                            if (!Class1.smethod_52(ref flag))
                            {
                                ConfigurationStatus.GJBTScheme gJBTScheme = Class11.dictionary_15[text2];
                                // GJBT schemes are sent under the group "BTFN" with "无" as type
                                // and play, the same group the download path asks for.
                                if (Class21.smethod_40("BTFN", text2, "无", "无", gJBTScheme.GetFileValue()))
                                {
                                    num2++;
                                }
                                continue;
                            }
                            break;
                        }
                        Class1.smethod_53();

                        // smethod_41 with the final counts runs only when every item was sent. A
                        // partial upload stops at the message.
                        if (mainSchemeCount1 != num || baoDiPlanCount1 != num2)
                        {
                            Class1.smethod_55("方案没有全部上传，请重新上传！", true, MessageBoxIcon.Asterisk, "");
                            return;
                        }
                        if (Class21.smethod_41(num, num2))
                        {
                            Class1.smethod_55(Class1.smethod_147("成功上传", num, num2, false), true, MessageBoxIcon.Asterisk, "");
                        }
                        else
                        {
                            Class1.smethod_55("上传失败，请重新上传！", true, MessageBoxIcon.Asterisk, "");
                        }
                    }
                }
                else
                {
                    // Download path. The share code is read from the "ShareCode" setting in
                    // string_6 and decoded. An empty raw code and a code that fails to decode both
                    // reopen the settings dialog.
                    string str = Class1.smethod_10(this.string_6, "ShareCode", "");
                    string decodeShareCode = ConfigurationStatus.ShareBets.GetDecodeShareCode(str);
                    if (str == "")
                    {
                        Class1.smethod_55("请输入上级发给你的共享码！", true, MessageBoxIcon.Asterisk, "");
                        this.Ckb_ShareSchemeManage_Click(null, null);
                        return;
                    }
                    if (decodeShareCode == "")
                    {
                        Class1.smethod_55("您输入的共享码错误，请重新输入！", true, MessageBoxIcon.Asterisk, "");
                        this.Ckb_ShareSchemeManage_Click(null, null);
                        return;
                    }
                    string followUserList = Class21.GetFollowUserList(decodeShareCode);
                    // The allowed list is split on commas and compared as whole entries. In
                    // "12,34", ID "34" matches but "3" does not.
                    if (!followUserList.Split(new char[]
                    {
                            ','
                    }).Contains(Class11.scaccountData_0.ID))
                    {
                        Class1.smethod_55("您不在上级允许的清单中！", true, MessageBoxIcon.Asterisk, "");
                        return;
                    }
                    int shareSchemeCount = 0;
                    int shareBTCount = 0;
                    string message = "";
                    // smethod_43 reports how many schemes and GJBT schemes are shared, or fills
                    // message with the reason it failed.
                    if (!Class21.smethod_43(decodeShareCode, str, ref message, ref shareSchemeCount, ref shareBTCount))
                    {
                        Class1.smethod_55(message, true, MessageBoxIcon.Asterisk, "");
                        return;
                    }
                    if (Class11.scaccountData_0.SchemeDic.Count + Class11.list_7.Count > 0 && Class1.smethod_56("在下载方案之前是否要清空当前全部方案？\r\n确定：清空当前全部方案，取消：不清空", false, MessageBoxIcon.Asterisk, ""))
                    {
                        method_119();
                    }
                    int downloadedSchemeCount = 0;
                    int downloadedBTCount = 0;
                    long max2 = (long)(shareSchemeCount + shareBTCount);
                    if (Class1.smethod_56(Class1.smethod_147("是否要下载上级共享的", shareSchemeCount, shareBTCount, true), false, MessageBoxIcon.Asterisk, ""))
                    {
                        Class1.smethod_51(this, "", max2, 2);
                        bool flag2 = false;
                        // Items are fetched by index. A failed fetch is skipped and counted as
                        // missing, not retried.
                        for (int i = 0; i < shareSchemeCount; i++)
                        {
                            if (Class1.smethod_52(ref flag2))
                            {
                                break;
                            }
                            string schemeXml = "";
                            if (!Class21.smethod_44(Class11.configurationStatus_0.Lottery.GroupString, decodeShareCode, i, ref message, ref schemeXml))
                            {
                                continue;
                            }
                            XmlDocument xmlDocument = new XmlDocument();
                            // With no resolver, the XML parser does not load external resources
                            // named in the document.
                            xmlDocument.XmlResolver = null;
                            xmlDocument.LoadXml(schemeXml);
                            // Only the first Scheme/Item is read. Its FNName becomes the scheme
                            // name and its Value is the scheme text.
                            XmlNodeList xmlNodeList = xmlDocument.SelectNodes("Scheme/Item");
                            XmlNode xmlNode = xmlNodeList[0];
                            string innerText = xmlNode.SelectSingleNode("FNName").InnerText;
                            string text4 = xmlNode.SelectSingleNode("Value").InnerText;
                            ConfigurationStatus.Scheme schemeByFileValue = ConfigurationStatus.Scheme.GetSchemeByFileValue(text4, innerText);
                            // The name must pass IsPlainFileName, because method_114 later uses it
                            // as part of a file name under SchemePath.
                            if (schemeByFileValue != null && IsPlainFileName(innerText))
                            {
                                Class11.scaccountData_0.SchemeDic[innerText] = schemeByFileValue;
                                if (!Class11.list_8.Contains(innerText))
                                {
                                    Class11.list_8.Add(innerText);
                                }
                                downloadedSchemeCount++;
                            }
                        }
                        for (int j = 0; j < shareBTCount; j++)
                        {
                            if (Class1.smethod_52(ref flag2))
                            {
                                break;
                            }
                            string btXml = "";
                            if (!Class21.smethod_44("BTFN", decodeShareCode, j, ref message, ref btXml))
                            {
                                continue;
                            }
                            XmlDocument xmlDocument2 = new XmlDocument();
                            xmlDocument2.XmlResolver = null;
                            xmlDocument2.LoadXml(btXml);
                            XmlNodeList xmlNodeList2 = xmlDocument2.SelectNodes("Scheme/Item");
                            XmlNode xmlNode2 = xmlNodeList2[0];
                            string innerText2 = xmlNode2.SelectSingleNode("FNName").InnerText;
                            string text6 = xmlNode2.SelectSingleNode("Value").InnerText;
                            ConfigurationStatus.GJBTScheme bTFNByFileValue = ConfigurationStatus.GJBTScheme.GetBTFNByFileValue(text6);
                            if (bTFNByFileValue != null && IsPlainFileName(innerText2))
                            {
                                // Downloaded GJBT schemes update both dictionary_15 and list_7, so
                                // the two stay in step as they do elsewhere.
                                Class11.dictionary_15[innerText2] = bTFNByFileValue;
                                if (!Class11.list_7.Contains(innerText2))
                                {
                                    Class11.list_7.Add(innerText2);
                                }
                                downloadedBTCount++;
                            }
                        }
                        Class1.smethod_53();
                        // A partial download is reported, but whatever was received is still
                        // written and shown below.
                        if (shareSchemeCount != downloadedSchemeCount || shareBTCount != downloadedBTCount)
                        {
                            Class1.smethod_55("方案没有全部下载，请重新下载！", true, MessageBoxIcon.Asterisk, "");
                        }
                        else
                        {
                            Class1.smethod_55(Class1.smethod_147("成功下载", downloadedSchemeCount, downloadedBTCount, false), true, MessageBoxIcon.Asterisk, "");
                        }
                        // Writes the downloaded schemes and GJBT schemes to their folders, then
                        // rebuilds the grid and button states.
                        method_114("");
                        method_149(false, "");
                        Class1.smethod_329(Class11.list_8);
                        method_120();
                        method_121();
                        Egv_SchemeList_CellClick(null, null);
                    }
                }
            }
            catch
            {

            }
            // Also runs after an exception ends the try block, closing the progress display opened
            // by smethod_51.
            Class1.smethod_53();
        }

        /// <summary>
        /// Accepts a name only if it can be a single file name. Empty names, any character from
        /// Path.GetInvalidFileNameChars (including path separators such as in "a\b"), and the names
        /// "." and "..", which pass the character check, are all rejected.
        /// </summary>
        private static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name != "." && name != "..";
        }

        private void Ckb_SuperEncrypt_Click(object sender, EventArgs e)
        {
            // Opens the send-bets dialog in CJEncrypt mode. This button is visible only to
            // senders.
            FrmSendBets frmSendBets = new FrmSendBets(true, string_6, ClientManageMode.CJEncrypt);
            frmSendBets.ShowDialog();
        }

        /// <summary>
        /// Sets up the Egv_LSDataList grid: column lists go to method_0, single selection and
        /// virtual mode are turned on, and Egv_LSDataList_CellValueNeeded supplies the cell values.
        /// </summary>
        private void method_124()
        {
            List<int> widthList = new List<int>
            {
                1, 1, 1, 1, 1, 1, 1, 1, 1
            };

            List<string> titleList = new List<string>
            {
                "方案名称",
                "内容",
                "目前连中",
                "上次连中",
                "目前连错",
                "上次开出",
                "今日未出",
                "昨日未出",
                "一周未出"
            };
            // Has ten entries, while the title, visible and edit lists have nine; all are passed
            // to method_0 as they stand.
            List<int> indexList = new List<int>
            {
                90,
                130,
                71,
                71,
                71,
                71,
                71,
                71,
                71,
                71
            };
            List<bool> visibleList = new List<bool>
            {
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
            List<bool> canEdit = new List<bool>
            {
                false,
                true,
                true,
                true,
                true,
                true,
                true,
                true,
                true
            };

            Egv_LSDataList.method_0(widthList, titleList, indexList, visibleList, canEdit, null);
            Egv_LSDataList.MultiSelect = false;
            Egv_LSDataList.VirtualMode = true;
            Class1.smethod_395(Egv_LSDataList, 9);
            // Column 1, the content column, takes up the remaining width.
            Egv_LSDataList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_LSDataList.CellValueNeeded += new DataGridViewCellValueEventHandler(Egv_LSDataList_CellValueNeeded);
            // Has ten entries. The loop below reads only as many as the grid has columns.
            List<string> titleToolTip = new List<string>
            {
                "方案名称",
                "下期投注内容",
                "目前连中N轮",
                "上次连中N轮",
                "目前连错N轮",
                "上次第N轮开出",
                "今日最长N轮未出",
                "昨日最长N轮未出",
                "一周最长N轮未出",
                "一月最长N轮未出"
            };
            // Every column is made unsortable, and each header gets the tooltip at the same index.
            for (int i = 0; i < Egv_LSDataList.ColumnCount; i++)
            {
                Egv_LSDataList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                Egv_LSDataList.Columns[i].HeaderCell.ToolTipText = titleToolTip[i];
            }
        }
    }
}
