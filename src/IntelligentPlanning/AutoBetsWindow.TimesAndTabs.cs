/*
 * Handles the window's times-scheme list and its tab-visibility settings. The add, edit and delete
 * handlers get a scheme key from method_152, change that scheme's TimesSchemeList in
 * Class11.dictionary_15 in place, then call method_150(true, false). The tab code keeps list_14 of
 * ShowTap entries one-to-one with the TabPages in list_16, matched by each page's Tag text. Those
 * entries are loaded from and saved to the "ShowTapData" setting, shown in the virtual grid
 * Egv_ShowTapList, and applied by detaching or reinserting pages in Tab_Main. ShowSchemeInfo fills
 * the scheme name and shows only the FN_ panel matching the scheme's FNCHType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.Drawing;
using System.Data;
using IntelligentPlanning.CustomControls;
using DevExpress.XtraCharts;

namespace IntelligentPlanning
{
    public partial class AutoBetsWindow : Form
    {
        private void Ckb_AddTimes_Click(object sender, EventArgs e)
        {
            string schemeKey = method_152();
            // An empty key means there is no scheme to work on, so the handler does nothing.
            if (schemeKey == "")
            {
                return;
            }
            // The list is the one held by the stored scheme, so adding to it changes the scheme
            // directly.
            List<ConfigurationStatus.TimesScheme> pTimesList = Class11.dictionary_15[schemeKey].TimesSchemeList;
            {
                List<int> existIDs = new List<int>();
                foreach (ConfigurationStatus.TimesScheme item in pTimesList)
                {
                    existIDs.Add(item.ID);
                }
                // The new scheme's ID is chosen by GetDefultTimesID, using only the IDs already in
                // the list.
                int defultID = GetDefultTimesID(existIDs);
                ConfigurationStatus.TimesScheme newTimesScheme = new ConfigurationStatus.TimesScheme(defultID);
                FrmTimesInput frmTimesInput = new FrmTimesInput(newTimesScheme, true);
                if (frmTimesInput.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's result is read from the static FrmTimesInput.OutValue, not from
                    // the local instance, and it replaces the object that was passed in.
                    newTimesScheme = FrmTimesInput.OutValue;
                    pTimesList.Add(newTimesScheme);
                    // Keeps the list in ascending ID order after the append.
                    SortTimesSchemes(pTimesList);
                    method_150(true, false);
                    // Selects the grid's last row after method_150 has run.
                    Egv_BTFNTimesList.Rows[Egv_BTFNTimesList.RowCount - 1].Selected= true;
                }
            }
        }

        private void Ckb_SaveTimes_Click(object sender, EventArgs e)
        {
            // Delegates to method_149, passing true and an empty string.
            method_149(true, "");
        }

        private void Ckb_EditTimes_Click(object sender, EventArgs e)
        {
            string schemeKey = method_152();
            // The grid row index is used directly as the list index, so grid rows must stay in the
            // same order as TimesSchemeList.
            int selectedIndex = GetSelectedTimesIndex();
            if (schemeKey == "" || selectedIndex == -1)
            {
                return;
            }
            List<ConfigurationStatus.TimesScheme> pTimeList = Class11.dictionary_15[schemeKey].TimesSchemeList;
            ConfigurationStatus.TimesScheme timesScheme = pTimeList[selectedIndex];
            FrmTimesInput frmTimesInput = new FrmTimesInput(timesScheme, false);
            if (frmTimesInput.ShowDialog() == DialogResult.OK)
            {
                // The edited entry replaces the old one at the same index. No sort follows, so it
                // keeps its position even if its ID changed.
                timesScheme = pTimeList[selectedIndex] = FrmTimesInput.OutValue;
                method_150(true, false);
            }
        }

        private void Ckb_DeleteTimes_Click(object sender, EventArgs e)
        {
            string schemeKey = method_152();
            int selectedIndex = GetSelectedTimesIndex();
            if (schemeKey == "" || selectedIndex == -1)
            {
                return;
            }
            List<ConfigurationStatus.TimesScheme> pTimeList = Class11.dictionary_15[schemeKey].TimesSchemeList;
            // Removes by the selected row's index; the grid is then updated through method_150.
            pTimeList.RemoveAt(selectedIndex);
            method_150(true, false);
        }

        private void SortTimesSchemes(List<ConfigurationStatus.TimesScheme> pTimesList)
        {
            pTimesList.Sort((ConfigurationStatus.TimesScheme firstScheme, ConfigurationStatus.TimesScheme secondScheme) =>
            {
                int firstID = firstScheme.ID;
                int secondID = secondScheme.ID;
                // Subtracting gives ascending order by ID: for IDs 3 and 7 the result is -4, so 3
                // sorts first. List.Sort is not stable, so entries with equal IDs may swap places.
                return firstID - secondID;
            });
        }

        private int GetSelectedTimesIndex()
        {
            // Stays -1 when no row is selected, and the callers treat that as nothing to do.
            int index = -1;
            if (Egv_BTFNTimesList.SelectedRows.Count != 0)
            {
                index = Egv_BTFNTimesList.SelectedRows[0].Index;
            }
            return index;
        }

        private void InitShowTapList()
        {
            // Column 0 holds each entry's Selected flag and is editable. Column 1 holds the Name
            // and is read-only.
            List<int> columnTypes = new List<int>
            {
            0,
            1
            };
            List<string> columnHeaders = new List<string>
            {
            "辅助功能"
            };
            List<int> columnWidths = new List<int>
            {
            21,
            60
            };
            List<bool> columnReadOnly = new List<bool>
            {
            false,
            true
            };
            List<bool> columnVisible = new List<bool>
            {
            true,
            true
            };
            List<int> dropdownItems = null;
            Egv_ShowTapList.method_0(columnTypes, columnHeaders, columnWidths, columnReadOnly, columnVisible, dropdownItems);
            Egv_ShowTapList.MultiSelect = false;
            // In virtual mode the grid stores no cell values. It reads them through
            // CellValueNeeded and reports edits through CellValuePushed, which is why both
            // handlers are attached below.
            Egv_ShowTapList.VirtualMode = true;
            Class1.smethod_395(Egv_ShowTapList, 9);
            Egv_ShowTapList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Egv_ShowTapList.CellValueNeeded += new DataGridViewCellValueEventHandler(Egv_ShowTapList_CellValueNeeded);
            Egv_ShowTapList.CellValuePushed += new DataGridViewCellValueEventHandler(Egv_ShowTapList_CellValuePushed);
            // Turning sorting off keeps each row index equal to its index in list_14, which both
            // cell handlers depend on.
            for (int i = 0; i < Egv_ShowTapList.ColumnCount; i++)
            {
                Egv_ShowTapList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        private void LoadShowTapList()
        {
            // The setting is a comma-separated list, and each part is parsed by the
            // ShowTap(string) constructor. An empty string skips parsing.
            string value = Class1.smethod_10(string_6, "ShowTapData", "");
            if (value != "")
            {
                List<string> list = Class1.smethod_86(value, ",", -1);
                foreach (string item in list)
                {
                    ConfigurationStatus.ShowTap showTap = new ConfigurationStatus.ShowTap(item);
                    // Parts that leave Name null are dropped.
                    if (showTap.Name != null)
                    {
                        list_14.Add(showTap);
                    }
                }
            }
            // Only the counts are compared. For example, 12 saved entries against 13 pages throws
            // the saved data away and rebuilds the defaults.
            if (list_14.Count != list_16.Count)
            {
                list_14.Clear();
            }
            if (list_14.Count == 0)
            {
                for (int i = 0; i < list_16.Count; i++)
                {
                    TabPage tabPage = list_16[i];
                    // By default only the trend-view and settings tabs are shown. Each entry's
                    // Index is its position in list_16.
                    bool isSelected = tabPage == Tap_TrendView || tabPage == Tap_Setting;
                    ConfigurationStatus.ShowTap showTap2 = new ConfigurationStatus.ShowTap(tabPage.Tag.ToString(), isSelected, i);
                    list_14.Add(showTap2);
                }
            }
            RefreshShowTapList();
            // Passing true detaches every page whose entry is not selected.
            RefreshTabPages(true);
        }

        private void Egv_ShowTapList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // These guards and the catch leave the cell empty instead of throwing, for example
                // when e.RowIndex is past the end of list_14.
                if (Egv_ShowTapList.RowCount != 0 && list_14.Count != 0)
                {
                    ConfigurationStatus.ShowTap showTap = list_14[e.RowIndex];
                    if (e.ColumnIndex == 0)
                    {
                        e.Value = Convert.ToBoolean(showTap.Selected);
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = showTap.Name;
                    }
                }
            }
            catch
            {
                return;
            }
        }

        private void Egv_ShowTapList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only column 0 is written back. Passing false to ApplyShowTap skips refreshing
                // the grid that is being edited.
                if (Egv_ShowTapList.RowCount != 0 && list_14.Count != 0 && e.ColumnIndex == 0)
                {
                    ConfigurationStatus.ShowTap showTap = list_14[e.RowIndex];
                    bool selected = showTap.Selected = Convert.ToBoolean(e.Value);
                    ApplyShowTap(showTap, false);
                }
            }
            catch
            {
            }
        }

        private void RefreshShowTapList()
        {
            Class1.smethod_397(Egv_ShowTapList, list_14.Count - 1);
            Egv_ShowTapList.method_15();
        }

        private void SaveShowTapList()
        {
            List<string> list = new List<string>();
            foreach (ConfigurationStatus.ShowTap item in list_14)
            {
                list.Add(item.GetValue());
            }
            // Joined with the same separator that LoadShowTapList splits on, so each GetValue
            // string must parse back through ShowTap(string).
            string text = Class1.smethod_95(list, ",");
            Class1.smethod_13(string_6, "ShowTapData", text);
        }

        private void SetShowTapSelected(string tapName, bool selected, bool refreshList = true)
        {
            Dictionary<string, ConfigurationStatus.ShowTap> dictionary = GetShowTapDictionary();
            // Names with no entry are ignored.
            if (!dictionary.ContainsKey(tapName))
            {
                return;
            }
            var showTap = dictionary[tapName];
            showTap.Selected = selected;
            ApplyShowTap(showTap, refreshList);
        }

        private void ApplyShowTap(ConfigurationStatus.ShowTap showTap, bool refreshList = true)
        {
            // A page is matched when its Tag text equals the entry's Name. The break at the end
            // means only the first matching page is handled.
            foreach (TabPage item in list_16)
            {
                if (item.Tag.ToString() != showTap.Name)
                {
                    continue;
                }

                if (!showTap.Selected)
                {
                    // Setting Parent to null removes the page from its TabControl, but the page
                    // stays in list_16 and can be inserted again later.
                    item.Parent = null;
                }
                else
                {
                    // A page that is already shown needs no change, so the captions and the grid
                    // are not refreshed either.
                    if (item.Parent == Tab_Main)
                    {
                        break;
                    }
                    Dictionary<string, ConfigurationStatus.ShowTap> dictionary = GetShowTapDictionary();
                    // A re-shown tab goes in front of the first open tab whose stored Index is
                    // larger. For example, with open tabs at Index 0, 2 and 5, a tab with Index 3
                    // lands at position 2, before Index 5. If no open tab has a larger Index, the
                    // fallback is Count, which is after the tab that is currently last.
                    int insertIndex = Tab_Main.TabPages.Count;
                    for (int j = 0; j < Tab_Main.TabPages.Count; j++)
                    {
                        TabPage tabPage = Tab_Main.TabPages[j];
                        string key = tabPage.Tag.ToString();
                        if (dictionary.ContainsKey(key) && dictionary[key].Index > showTap.Index)
                        {
                            insertIndex = j;
                            break;
                        }
                    }
                    Tab_Main.TabPages.Insert(insertIndex, item);
                }
                if (refreshList)
                {
                    RefreshShowTapList();
                }
                // Renumbers the captions after a page is shown or hidden.
                RefreshTabPages(false);
                break;
            }
        }

        private void RefreshTabPages(bool hideUnselected = true)
        {
            if (hideUnselected)
            {
                Dictionary<string, ConfigurationStatus.ShowTap> dictionary = GetShowTapDictionary();
                // dictionary[key] throws KeyNotFoundException if a page's Tag has no entry in
                // list_14.
                for (int index = list_16.Count - 1; index >= 0; index--)
                {
                    TabPage tabPage = list_16[index];
                    string key = tabPage.Tag.ToString();
                    if (!dictionary[key].Selected)
                    {
                        tabPage.Parent = null;
                    }
                }
            }
            int count = Tab_Main.TabPages.Count;
            for (int i = 0; i < count; i++)
            {
                TabPage tabPage2 = Tab_Main.TabPages[i];
                string str = tabPage2.Tag.ToString();
                // Captions follow display order. For example, the third open page with Tag "X"
                // becomes "3-X", so every caption after a shown or hidden page changes.
                tabPage2.Text = (i + 1) + "-" + str;
            }
            // Tabs narrow as their number grows: 70 pixels wide at 13 or more pages, 80 at 10 to
            // 12, and 100 below 10, always 30 high.
            if (count >= 13)
            {
                Tab_Main.ItemSize = new Size(70, 30);
            }
            else if (count >= 10)
            {
                Tab_Main.ItemSize = new Size(80, 30);
            }
            else
            {
                Tab_Main.ItemSize = new Size(100, 30);
            }
        }

        private Dictionary<string, ConfigurationStatus.ShowTap> GetShowTapDictionary()
        {
            Dictionary<string, ConfigurationStatus.ShowTap> dictionary = new Dictionary<string, ConfigurationStatus.ShowTap>();
            foreach (ConfigurationStatus.ShowTap item in list_14)
            {
                // Assigning through the indexer means a duplicate Name does not throw; the later
                // entry wins.
                dictionary[item.Name] = item;
            }
            return dictionary;
        }

        private void ShowSchemeInfo(ConfigurationStatus.Scheme scheme)
        {
            try
            {
                // Any exception is swallowed, so a failure partway through leaves the fields set
                // before it in place.
                Txt_FNName.Text = scheme.Name;
                Class1.smethod_385(Cbb_FNCHType, scheme.CHType);
                // FNCHType holds a single value, so at most one of these panels is visible. A type
                // with no panel here, such as NZJH, leaves all of them hidden.
                FN_DMLH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.DMLH;
                FN_GJDMLH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.GJDMLH;
                FN_GJKMTM.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.GJKMTM;
                FN_LRWCH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.LRWCH;
                FN_WJJH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.WJJH;
                FN_SJCH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.SJCH;
                FN_YLCH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.YLCH;
                FN_ZJCH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.ZJCH;
                FN_KMTM.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.KMTM;
                FN_GDQM.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.GDQM;
                FN_LHKMTM.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.LHKMTM;
                FN_CJKMTM.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.CJKMTM;
                FN_ZHFNCH.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNCH;
                FN_ZHFNLT.Visible = scheme.FNCHType == ConfigurationStatus.SchemeCHType.ZHFNLT;
                method_110(scheme);
                // The encryption label covers the panel area whenever it is shown, and it is sent
                // behind the other controls when hidden.
                if (scheme.IsViewFNEncrypt || scheme.FNCHType == ConfigurationStatus.SchemeCHType.NZJH)
                {
                    Lbl_FNEncrypt.Visible = true;
                    Lbl_FNEncrypt.BringToFront();
                }
                else
                {
                    Lbl_FNEncrypt.Visible = false;
                    Lbl_FNEncrypt.SendToBack();
                }
            }
            catch
            {
            }
        }
    }
}
